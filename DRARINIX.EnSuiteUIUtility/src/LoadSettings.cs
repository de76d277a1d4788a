/*
 * Loads and stores the options for reading and showing CAD files in an XML file, mirrored in the
 * static m_LoadSettings structure and a few separate static fields. These cover which geometry
 * categories to import, simplification, hidden items, tolerances, lighting, the pick limit, search
 * folders, the default view and more. The constructor sets the shared file path.
 * ReadLoadSettingXmlFile then fills each field node by node, picking a default for any missing
 * node, and never modifies the file. SaveLoadSettingXmlFile writes the fields back, creating
 * missing nodes except DefaultView, and saves once at the end. Both methods are static and use the
 * path last set by a constructor.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// This class is used to get Preferences for Various  options..........
    /// </summary>

    public class LoadSettings : SettingsBase, ISettings
    {  
       
        /// <summary>
        /// Shared by all instances and by the static methods; set by each constructor and cleared
        /// by Exit. Both methods pass it straight to XmlDocument.Load, so the file must exist
        /// before reading or saving.
        /// </summary>
        private static string m_LoadsettingXmlFile = null; // string file load Settings
        /// <summary>
        /// Value-type struct in a static field: assignments through m_LoadSettings.x.y change the
        /// shared copy, but a local copy of it is detached and is not what SaveLoadSettingXmlFile
        /// writes.
        /// </summary>
        public static LoadSettings.StructLoadCADSettings m_LoadSettings; // Global Structure to be exposed
        /// <summary>
        /// Stored outside the structure but read from and saved to the same file as the
        /// UseSoftwaredriver node.
        /// </summary>
        public static bool UseSoftwaredriver = false;
        public static DefaultView Defaultview = DefaultView.Normal;
        /// <summary>
        /// Fallback pick count used whenever the stored value is missing, not a number, out of int
        /// range or not positive.
        /// </summary>
        private const int PICKDEFAULTCOUNT = 1024;
        public static int PickableEntitiesCount = PICKDEFAULTCOUNT;
        /// <summary>
        /// Filled from UseKernelBasedBox on each read; after a read it is true unless that node
        /// holds exactly No, despite this initializer.
        /// </summary>
        public static bool m_PSBoxComputation = false;
       
        /// <summary>
        /// Constructor
        /// </summary>
        public LoadSettings(string strAppnName,ApplicationCategory appCategory ,XmlNode pNode):base(strAppnName, appCategory, pNode)
        {                      
            // Overwrites the static path, so the static reader and saver follow whichever instance
            // was constructed last.
            m_LoadsettingXmlFile = GetSettingsFileWithPath();                       
        }

        /// <summary>
        /// This method reads Load settings xml file
        /// </summary>
        public static void ReadLoadSettingXmlFile()
        {
            // There is no existence check here, so a missing file makes Load throw and no field is
            // changed.
            XmlDocument doc = new XmlDocument();
            doc.Load(m_LoadsettingXmlFile);

            XmlElement rootElement = doc.DocumentElement;
           
            // Boolean nodes follow one of two rules. Nodes tested against Yes, like this one, are
            // true only for exactly Yes (case-sensitive), so yes or an empty node gives false.
            // Nodes tested against No are true for any other text. A missing node takes its own
            // default, which can differ from what an empty node gives.
            XmlNode nodeSolids = rootElement.SelectSingleNode("Solids");
          
            if (nodeSolids != null)
            {
                if (nodeSolids.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.Solids = true;  
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Solids = false;
                }

            }
            else
            {
                // Solids, Sheets, Wireframe and Points all default to true when their node is
                // absent.
                m_LoadSettings.loadCADSettings.Solids = true;
            }

            XmlNode nodesheets = rootElement.SelectSingleNode("Sheets");
                      

            if (nodesheets != null)
            {
                if (nodesheets.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.Sheets = true;  
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Sheets = false;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.Sheets = true;
            }

            XmlNode nodeWireframe = rootElement.SelectSingleNode("Wireframe");

            if (nodeWireframe != null)
            {
                if (nodeWireframe.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.Wireframe = true;  
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Wireframe = false;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.Wireframe = true;
            }

            XmlNode nodePoints = rootElement.SelectSingleNode("Points");
           
            if (nodePoints != null)
            {
                if (nodePoints.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.Points = true;  
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Points = false;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.Points = true;
            }

            //Default Facets should be false while loading CAD File
            XmlNode nodeFacets = rootElement.SelectSingleNode("Facets");
           
            if (nodeFacets != null)
            {
                if (nodeFacets.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.Facets = true;  
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Facets = false;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.Facets = false;
            }

            //Default DatumEntities should be False while loading CAD File
            XmlNode nodeDatum = rootElement.SelectSingleNode("DatumEntities");
            
            if (nodeDatum != null)
            {
                // DatumEntities, ProductManufacturingInformation and ProcessHiddenEntities test
                // for No, so Yes, yes or empty text all give true, while an absent node gives
                // false.
                if (nodeDatum.InnerText == "No")
                {
                    m_LoadSettings.loadCADSettings.DatumEntities = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.DatumEntities  = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.DatumEntities = false;
            }

            XmlNode PM = rootElement.SelectSingleNode("ProductManufacturingInformation");
            
            if (PM != null)
            {
                if (PM.InnerText == "No")
                {
                    m_LoadSettings.loadCADSettings.ProductManufacturingInformation = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.ProductManufacturingInformation = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.ProductManufacturingInformation = false;
            }

            XmlNode nodeT = rootElement.SelectSingleNode("ProcessHiddenEntities");
            if (nodeT != null)
            {
                if (nodeT.InnerText == "No")
                {
                    m_LoadSettings.loadCADSettings.ProcessHiddenEntities = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.ProcessHiddenEntities = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.ProcessHiddenEntities = false;
            }

             XmlNode nodeC = rootElement.SelectSingleNode("ProcessHiddenComponents");
            
            if (nodeC != null)
            {
                // Tested against Yes and false when absent, so this option is on only when the
                // file says exactly Yes.
                if (nodeC.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.ProcessHiddenComponents = true;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.ProcessHiddenComponents = false;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.ProcessHiddenComponents = false;
            }

            XmlNode nodeF = rootElement.SelectSingleNode("SimplifyFaces");
          
            if (nodeF != null)
            {
                if (nodeF.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.SimplifyFaces= true;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.SimplifyFaces = false;
                }
            }

            else // XML Value not present or is 0 tone in this call
            {
                // SimplifyFaces and SimplifyEdges default to true when absent, though any text
                // other than exactly Yes turns them off.
                m_LoadSettings.loadCADSettings.SimplifyFaces = true;
            }

            XmlNode nodeE = rootElement.SelectSingleNode("SimplifyEdges");
            
            if (nodeE != null)
            {
                if (nodeE.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.SimplifyEdges = true;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.SimplifyEdges = false;
                }
            }
            else // XML Value not present or is 0 tone in this call
            {
                m_LoadSettings.loadCADSettings.SimplifyEdges = true;
            }

            XmlNode nodeEmptyPS = rootElement.SelectSingleNode("EmptyProductStructure");
            
            // Same Yes rule in one expression: true only when the node exists and holds exactly
            // Yes, so an absent node gives false.
            m_LoadSettings.loadCADSettings.EmptyProductStructure = nodeEmptyPS != null && nodeEmptyPS.InnerText == "Yes" ? true : false;

            // Goes into the static m_PSBoxComputation rather than the structure; only exactly No
            // turns it off, and an absent node leaves it on.
            XmlNode nodeFCAD = rootElement.SelectSingleNode("UseKernelBasedBox");
           
            if (nodeFCAD != null)
            {
                if (nodeFCAD.InnerText == "No")
                {
                    m_PSBoxComputation = false;
                }
                else
                {
                    m_PSBoxComputation = true;
                }
            }
            else
            {
                m_PSBoxComputation = true;
            }

            XmlNode nodeACAD = rootElement.SelectSingleNode("LightingScheme");
            
            if (nodeACAD != null)
            {
                // int.Parse throws for empty or non-numeric text, ending the read with later
                // settings unchanged; only an absent node falls back to 0.
                m_LoadSettings.displayQuality.lightingScheme = int.Parse(nodeACAD.InnerText);
            }
            else // XML Value not present or is 0 tone in this call
            {
                m_LoadSettings.displayQuality.lightingScheme = 0;
            }

            XmlNode nodeSoftDriver = rootElement.SelectSingleNode("UseSoftwaredriver");
            
            if (nodeSoftDriver != null)
            {
                if (nodeSoftDriver.InnerText == "Yes")
                {
                    UseSoftwaredriver = true;
                }
                else
                {
                    UseSoftwaredriver = false;
                }
            }
            else // XML Value not present or is 0 tone in this call
            {
                UseSoftwaredriver = false;
            }

            XmlNode nodePickableEntitiesCount = rootElement.SelectSingleNode("PickableEntitiesCount");
            
            if (nodePickableEntitiesCount != null)
            {
                // Starts at the default so a failed conversion keeps 1024: abc or an oversized
                // number makes Convert.ToInt32 throw, the empty catch swallows it, and 1024 stays.
                // Values -5 or 0 fail the positive test and also give 1024, while 500 is kept.
                int temp = PICKDEFAULTCOUNT;
                try
                {
                    temp = Convert.ToInt32(nodePickableEntitiesCount.InnerText);
                }
                catch { }

                if (temp > 0)
                {
                    PickableEntitiesCount = temp;
                }
                else
                {
                    PickableEntitiesCount = PICKDEFAULTCOUNT;
                }
            }
            else // XML Value not present in this call 
            {
                PickableEntitiesCount = PICKDEFAULTCOUNT;
            }

            XmlNode nodeSewIgesTSAsSolid = rootElement.SelectSingleNode("SewIgesTrimmedSurfacesAsSolid");
            
            if (nodeSewIgesTSAsSolid != null)
            {
                // SewIgesTrimmedSurfacesAsSolid, SolidsUsingKnitting, UseTighterTolerance and
                // ProcessFeatureDetailsNew use 0/1 text: only exactly 0 means false, any other
                // text including empty means true, and an absent node means false.
                if (nodeSewIgesTSAsSolid.InnerText == "0")
                {
                    m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid = false;
                }
                else
                {
                    m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid = true;
                }
            }
            else
            {
                m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid = false;//false by default
            }

            XmlNode nodeSldUsingKnitting = rootElement.SelectSingleNode("SolidsUsingKnitting");
            if (nodeSldUsingKnitting != null)
            {
                if (nodeSldUsingKnitting.InnerText == "0")
                {
                    m_LoadSettings.loadCADSettings.isSolidsUsingKnitting = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.isSolidsUsingKnitting = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.isSolidsUsingKnitting = false;//false by default
            }
            XmlNode nodeUserTighterTolerance = rootElement.SelectSingleNode("UseTighterTolerance");
            if (nodeUserTighterTolerance != null)
            {
                if (nodeUserTighterTolerance.InnerText == "0")
                {
                    m_LoadSettings.loadCADSettings.UsetighterTolerance = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.UsetighterTolerance = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.UsetighterTolerance = false;//false by default
            }
            // The ProcessFeatureDetailsNew node feeds the Features field of the structure.
            XmlNode nodeFeatures = rootElement.SelectSingleNode("ProcessFeatureDetailsNew");
            if (nodeFeatures != null)
            {
                if (nodeFeatures.InnerText== "0")
                {
                    m_LoadSettings.loadCADSettings.Features = false;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.Features = true;
                }
            }
            else
            {
                m_LoadSettings.loadCADSettings.Features = false;//false by default
            }

            XmlNode nodesearchFoldersPath = rootElement.SelectSingleNode("SearchFoldersPath");
           
            if (nodesearchFoldersPath != null)
            {
                // The search folders are kept as the single combined string found in the file;
                // nothing here splits it.
                if (string.IsNullOrEmpty(nodesearchFoldersPath.InnerText))
                {
                    m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath = string.Empty;
                }
                else
                {
                    m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath = nodesearchFoldersPath.InnerText;
                }

            }
            else
            {
                m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath = string.Empty;
            }

            XmlNode Nodeview = rootElement.SelectSingleNode("DefaultView");
            
            if (Nodeview != null)
            {
                // Convert.ToInt32 throws on non-numeric text and is not caught; the enum cast
                // accepts any integer, so a number with no named DefaultView member is stored as
                // is.
                Defaultview = (DefaultView)(Convert.ToInt32(Nodeview.InnerText));
            }
            else
            {             
                Defaultview = DefaultView.Normal; //By default
            }

            XmlNode nodeNXFData = rootElement.SelectSingleNode("NXFileDataLoad");
            if (nodeNXFData != null)
            {
                // Any integer is accepted as read; empty or non-numeric text throws and stops the
                // read.
                int value = Convert.ToInt32(nodeNXFData.InnerText);
                m_LoadSettings.loadCADSettings.NXFileDataLoad = value;
            }
            else
            {
                m_LoadSettings.loadCADSettings.NXFileDataLoad = 0;
            }

            XmlNode nodeJTNode = rootElement.SelectSingleNode("UseSubnodeOptionforJT");
            if (nodeJTNode != null)
            {
                if (nodeJTNode.InnerText == "Yes")
                {
                    m_LoadSettings.loadCADSettings.UseSubnodeOptionforJT = true;
                }
                else
                {
                    m_LoadSettings.loadCADSettings.UseSubnodeOptionforJT = false;
                }
            }
            else
            {
                // Defaults to true when absent, but any present text other than exactly Yes gives
                // false.
                m_LoadSettings.loadCADSettings.UseSubnodeOptionforJT = true;
            }

            // Logging is reset to 0 on every read instead of being taken from the file, and
            // mGLLogFilePath is left as it was.
            m_LoadSettings.EnableLogging.enableLogging = 0;
        }

        /// <summary>
        /// This menthod saves the settings to xml file
        /// </summary>
        public static void SaveLoadSettingXmlFile()
        {
           
            // Nodes are changed in place or appended in memory and the document is saved once at
            // the end, so an exception partway through leaves the file as it was.
            XmlDocument doc = new XmlDocument();
            doc.Load(m_LoadsettingXmlFile);

            XmlElement rootElement = doc.DocumentElement;
            // A missing node here is created with a fixed default, not the current field value.
            // With Facets set to true and no Facets node, the first save writes No, and only the
            // next save, now finding the node, writes Yes. This holds for every node through
            // EmptyProductStructure and for UseSubnodeOptionforJT.
            XmlNode nodeSolids = rootElement.SelectSingleNode("Solids");
                        
            if (nodeSolids != null)
            {
                if (m_LoadSettings.loadCADSettings.Solids)
                {
                    nodeSolids.InnerText = "Yes";
                }
                else
                {
                    nodeSolids.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "Solids", "Yes");
            }

            XmlNode nodesheets = rootElement.SelectSingleNode("Sheets");
          
            if (nodesheets != null)
            {
                if (m_LoadSettings.loadCADSettings.Sheets == true)
                {
                    nodesheets.InnerText = "Yes";
                }
                else
                {
                    nodesheets.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "Sheets", "Yes");
            }

            XmlNode nodeWireframe = rootElement.SelectSingleNode("Wireframe");
            if (nodeWireframe != null)
            {
                if (m_LoadSettings.loadCADSettings.Wireframe == true)
                {
                    nodeWireframe.InnerText = "Yes";
                }
                else
                {
                    nodeWireframe.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "Wireframe", "Yes");
            }

            XmlNode nodeFacets = rootElement.SelectSingleNode("Facets");

            if (nodeFacets != null)
            {
                if (m_LoadSettings.loadCADSettings.Facets == true)
                {
                    nodeFacets.InnerText = "Yes";
                }
                else
                {
                    nodeFacets.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "Facets", "No");
            }

            XmlNode nodePoints = rootElement.SelectSingleNode("Points");

            if (nodePoints != null)
            {
                if (m_LoadSettings.loadCADSettings.Points == true)
                {
                    nodePoints.InnerText = "Yes";
                }
                else
                {
                    nodePoints.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "Points", "Yes");
            }

            XmlNode nodeDatum = rootElement.SelectSingleNode("DatumEntities");

            if (nodeDatum != null)
            {
                if (m_LoadSettings.loadCADSettings.DatumEntities == true)
                {
                    nodeDatum.InnerText = "Yes";
                }
                else
                {
                    nodeDatum.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "DatumEntities", "No");
            }

            XmlNode nodePMI = rootElement.SelectSingleNode("ProductManufacturingInformation");
           
            if (nodePMI != null)
            {
                if (m_LoadSettings.loadCADSettings.ProductManufacturingInformation == true)
                {
                    nodePMI.InnerText = "Yes";
                }
                else
                {
                    nodePMI.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "ProductManufacturingInformation", "No");
            }

            XmlNode nodeT = rootElement.SelectSingleNode("ProcessHiddenEntities");
          
            if (nodeT != null)
            {
                if (m_LoadSettings.loadCADSettings.ProcessHiddenEntities == true)
                {
                    nodeT.InnerText = "Yes";
                }
                else
                {
                    nodeT.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "ProcessHiddenEntities", "No");
            }

            XmlNode nodeC = rootElement.SelectSingleNode("ProcessHiddenComponents");
            
            if (nodeC != null)
            {
                if (m_LoadSettings.loadCADSettings.ProcessHiddenComponents == true)
                {
                    nodeC.InnerText = "Yes";
                }
                else
                {
                    nodeC.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "ProcessHiddenComponents", "No");
            }

            XmlNode nodeF = rootElement.SelectSingleNode("SimplifyFaces");
            
            if (nodeF != null)
            {
                if (m_LoadSettings.loadCADSettings.SimplifyFaces == true)
                {
                    nodeF.InnerText = "Yes";
                }
                else
                {
                    nodeF.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "SimplifyFaces", "Yes");
            }

            XmlNode nodeE = rootElement.SelectSingleNode("SimplifyEdges");
            
            if (nodeE != null)
            {
                if (m_LoadSettings.loadCADSettings.SimplifyEdges == true)
                {
                    nodeE.InnerText = "Yes";
                }
                else
                {
                    nodeE.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "SimplifyEdges", "Yes");
            }

            XmlNode nodeEmptyPS = rootElement.SelectSingleNode("EmptyProductStructure");
            if (nodeEmptyPS != null)
            {
                if (m_LoadSettings.loadCADSettings.EmptyProductStructure == true)
                {
                    nodeEmptyPS.InnerText = "Yes";
                }
                else
                {
                    nodeEmptyPS.InnerText = "No";
                }
            }
            else
            {
                // Created as No whatever the field holds, so a true value reaches the file only on
                // the second save.
                GeneralUtility.CreateNode(doc, rootElement, "EmptyProductStructure", "No");
            }

            XmlNode nodeACAD = rootElement.SelectSingleNode("LightingScheme");
            
            if (nodeACAD != null)
            {
                if (m_LoadSettings.displayQuality.lightingScheme.ToString().Length > 0)
                {
                    // lightingScheme is an int, so its decimal text is written and int.Parse on
                    // the read side turns it back into the same number.
                    nodeACAD.InnerText = m_LoadSettings.displayQuality.lightingScheme.ToString();
                }
                else
                {
                    nodeACAD.InnerText = "0";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "LightingScheme", m_LoadSettings.displayQuality.lightingScheme.ToString());
            }

            // Unlike the nodes above, a missing node gets the current value, so true is saved as
            // Yes and false as No on the first save.
            XmlNode nodeFBRep = rootElement.SelectSingleNode("UseKernelBasedBox");
           
            if (nodeFBRep != null)
            {
                nodeFBRep.InnerText = m_PSBoxComputation ? "Yes" : "No";
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "UseKernelBasedBox", m_PSBoxComputation ? "Yes" : "No");
            }

            // Any ForceSoftwareRender node is removed from the root on every save, and nothing in
            // this class reads it.
            XmlNode nodeForceSWRender = rootElement.SelectSingleNode("ForceSoftwareRender");
            if (nodeForceSWRender != null)
            {
                rootElement.RemoveChild(nodeForceSWRender);
            } 

            // Written from the current static value whether the node exists or not, as Yes or No,
            // matching the Yes test used when reading.
            XmlNode nodeSoftDriver = rootElement.SelectSingleNode("UseSoftwaredriver");
            
            if (nodeSoftDriver != null)
            {
                if (UseSoftwaredriver)
                {
                    nodeSoftDriver.InnerText = "Yes";
                }
                else
                {
                    nodeSoftDriver.InnerText = "No";
                }
            }
            else
            {
                if (UseSoftwaredriver)
                {
                    GeneralUtility.CreateNode(doc, rootElement, "UseSoftwaredriver", "Yes");
                }
                else
                {
                    GeneralUtility.CreateNode(doc, rootElement, "UseSoftwaredriver", "No");
                }
            }

            XmlNode nodePickableEntitiesCount = rootElement.SelectSingleNode("PickableEntitiesCount");
            if (nodePickableEntitiesCount != null)
            {
                // Non-positive counts are written as 1024, matching the read rule; the static
                // PickableEntitiesCount itself is not changed.
                if (PickableEntitiesCount > 0)
                {
                    nodePickableEntitiesCount.InnerText = PickableEntitiesCount.ToString();
                }
                else
                {
                    nodePickableEntitiesCount.InnerText = PICKDEFAULTCOUNT.ToString();
                }
            }
            else // XML Value not present in this call create
            {
                if (PickableEntitiesCount > 0)
                {
                    GeneralUtility.CreateNode(doc, rootElement, "PickableEntitiesCount", PickableEntitiesCount.ToString());
                }
                else
                {
                    GeneralUtility.CreateNode(doc, rootElement, "PickableEntitiesCount", PICKDEFAULTCOUNT.ToString()); // default value
                }
            }

            XmlNode nodeSewIgesTSAsSolid = rootElement.SelectSingleNode("SewIgesTrimmedSurfacesAsSolid");
            
            if (nodeSewIgesTSAsSolid != null)
            {
                if (m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid)
                {
                    // Written as 1 or 0, which the read side maps back through its rule that only
                    // 0 is false.
                    nodeSewIgesTSAsSolid.InnerText = "1";
                }
                else
                {
                    nodeSewIgesTSAsSolid.InnerText = "0";
                }
            }
            else // XML Value not present in this call create
            {
                // For a missing node the current value is written, so the first save already
                // reflects it, as for the following three 0/1 nodes.
                String InnerValue = m_LoadSettings.SewTrimmedSurfacesAsSolid.SewTrimSurfacesAsSolid ? "1" : "0";
                GeneralUtility.CreateNode(doc, rootElement, "SewIgesTrimmedSurfacesAsSolid", InnerValue);
            }

            XmlNode nodeSldUsingKnitting = rootElement.SelectSingleNode("SolidsUsingKnitting");
            if (nodeSldUsingKnitting != null)
            {
                if (m_LoadSettings.loadCADSettings.isSolidsUsingKnitting)
                {
                    nodeSldUsingKnitting.InnerText = "1";
                }
                else
                {
                    nodeSldUsingKnitting.InnerText = "0";
                }
            }
            else // XML Value not present in this call create
            {
                String InnerValue = m_LoadSettings.loadCADSettings.isSolidsUsingKnitting ? "1" : "0";
                GeneralUtility.CreateNode(doc, rootElement, "SolidsUsingKnitting", InnerValue);
            }
            XmlNode nodeUserTighterTolerance = rootElement.SelectSingleNode("UseTighterTolerance");
            if (nodeUserTighterTolerance != null)
            {
                if (m_LoadSettings.loadCADSettings.UsetighterTolerance )
                {
                    nodeUserTighterTolerance.InnerText = "1";
                }
                else
                {
                    nodeUserTighterTolerance.InnerText = "0";
                }
            }
            else // XML Value not present in this call create
            {
                String InnerValue = m_LoadSettings.loadCADSettings.UsetighterTolerance ? "1" : "0";
                GeneralUtility.CreateNode(doc, rootElement, "UseTighterTolerance", InnerValue);
            }

            XmlNode nodeFeatures = rootElement.SelectSingleNode("ProcessFeatureDetailsNew");
            if (nodeFeatures != null)
            {
                if (m_LoadSettings.loadCADSettings.Features)
                {
                    nodeFeatures.InnerText = "1";
                }
                else
                {
                    nodeFeatures.InnerText = "0";
                }
            }
            else // XML Value not present in this call create
            {
                String InnerValue = m_LoadSettings.loadCADSettings.Features ? "1" : "0";
                GeneralUtility.CreateNode(doc, rootElement, "ProcessFeatureDetailsNew", InnerValue);
            }

            XmlNode Nodepath = rootElement.SelectSingleNode("SearchFoldersPath");
            if (Nodepath != null)
            {
                // A null or empty path is written as empty text, and any other path is copied
                // unchanged.
                if (!string.IsNullOrEmpty(m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath))
                {
                    Nodepath.InnerText = m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath;
                }
                else
                {
                    Nodepath.InnerText = string.Empty;
                }

            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "SearchFoldersPath", m_LoadSettings.searchFoldersCollection.searchFolderscombinedPath);
            }

            XmlNode Nodeview = rootElement.SelectSingleNode("DefaultView");

            if (Nodeview != null)
            {
                // Written as a number through an Int16 cast. No node is created when it is absent,
                // so the next read falls back to Normal.
                Nodeview.InnerText = ((Int16)Defaultview).ToString();
            }

            XmlNode nodeNXFData = rootElement.SelectSingleNode("NXFileDataLoad");
            if (nodeNXFData != null)
            {
                // Written as plain decimal text, which the reader turns back into an int with
                // Convert.ToInt32.
                nodeNXFData.InnerText = m_LoadSettings.loadCADSettings.NXFileDataLoad.ToString();
            }
            else
            {
                String InnerValue = m_LoadSettings.loadCADSettings.NXFileDataLoad.ToString();
                GeneralUtility.CreateNode(doc, rootElement, "NXFileDataLoad", InnerValue);
            }

            XmlNode nodeJTNode = rootElement.SelectSingleNode("UseSubnodeOptionforJT");
            if (nodeJTNode != null)
            {
                if (m_LoadSettings.loadCADSettings.UseSubnodeOptionforJT)
                {
                    nodeJTNode.InnerText = "Yes";
                }
                else
                {
                    nodeJTNode.InnerText = "No";
                }
            }
            else
            {
                // create node for saving Settings as this node Doesn't exists
                GeneralUtility.CreateNode(doc, rootElement, "UseSubnodeOptionforJT", "Yes");
            }

            doc.Save(m_LoadsettingXmlFile);
        }       

        #region Interface Callouts

        //---------------------------------------------------------
        //Interface method
        //---------------------------------------------------------
        public void ReadSettings()
        {
            // Instance wrapper over the static reader; it uses the path set by the most recent
            // constructor, which may belong to another instance.
            ReadLoadSettingXmlFile();
        }

        //---------------------------------------------------------
        //Interface method
        //---------------------------------------------------------
        public void SaveSettings()
        {
            // Instance wrapper over the static saver, writing whatever the shared static fields
            // currently hold.
            SaveLoadSettingXmlFile();
        }

        //---------------------------------------------------------
        // method to exit when application closes
        //---------------------------------------------------------
        public void Exit()
        {
            // Clearing the shared path affects every instance and the static methods, so a new
            // instance must be constructed before settings are used again; Delete is inherited
            // from SettingsBase.
            m_LoadsettingXmlFile = null;
            Delete();
        }
        
        #endregion
        
        #region structures

        /// <summary>
        /// Groups the option blocks held in the static m_LoadSettings; the pick count,
        /// software-driver flag, default view and box flag live outside it as separate static
        /// fields.
        /// </summary>
        public struct StructLoadCADSettings
        {
            public LoadCADSettings loadCADSettings;
            public DisplayQuality displayQuality;
            public SewIgsTrimmedSurfAsSolid     SewTrimmedSurfacesAsSolid;
            public SearchFoldersCollection searchFoldersCollection;
            public EnableLogging EnableLogging;
        }

        public struct LoadCADSettings
        {
            public bool Solids;
            public bool Sheets;
            public bool Wireframe;
            public bool Points;
            public bool Facets;
            public bool DatumEntities;
            public bool ProcessHiddenEntities;
            public bool ProcessHiddenComponents;
            public bool ProductManufacturingInformation;
            public bool EmptyProductStructure;
            public bool SimplifyFaces;
            public bool SimplifyEdges;
            public bool isSolidsUsingKnitting;	
            public bool UsetighterTolerance;
            public bool Features;
            /// <summary>
            /// The only integer option in this block, stored as read and 0 when its node is absent.
            /// </summary>
            public int NXFileDataLoad;
            public bool UseSubnodeOptionforJT;
        }
        public struct DisplayQuality
        {
            public int lightingScheme;
        }


        public struct EnableLogging
        {
            /// <summary>
            /// Forced to 0 by every read and never written back to the file.
            /// </summary>
            public int enableLogging;
            /// <summary>
            /// Neither read nor written anywhere in this class.
            /// </summary>
            public string mGLLogFilePath;
        }
        
        public struct SearchFoldersCollection
        {

            /// <summary>
            /// Holds every search folder as one string exactly as found in the SearchFoldersPath
            /// node.
            /// </summary>
            public string searchFolderscombinedPath;
        }

        public struct SewIgsTrimmedSurfAsSolid
        {
            /// <summary>
            /// Backed by the SewIgesTrimmedSurfacesAsSolid node, stored as 0 or 1 text.
            /// </summary>
            public bool SewTrimSurfacesAsSolid;
        }

        #endregion
    }
}
