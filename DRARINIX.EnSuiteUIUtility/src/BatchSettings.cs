/*
 * Keeps the batch conversion settings in one static StructBatchSettings and synchronises it with
 * an XML file whose path each constructed BatchSettings sets. ReadBatchXmlFile loads the file and,
 * when the OutputOptions count is wrong, appends nodes for missing FileTypeAttributeNames values.
 * It then drops InputOptions and routes each OutputOptions node by its first attribute into the
 * matching per-format struct, adding default nodes for settings that older files lack, and saves.
 * SaveBatchXmlFile writes the struct back into the nodes that exist and creates some that do not.
 * SaveSettings retries once after CreateDefaultFile when a save throws. Exit clears the shared
 * path, so reads and saves do nothing until another instance is constructed.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    using Infragistics.Win.UltraWinListView;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Instances hold no values of their own; every setting and the file path are static, so all
    /// instances read and write the same struct and, at any moment, the same file.
    /// </summary>
    public class BatchSettings : SettingsBase, ISettings
    {
        /// <summary>
        /// Shared by every instance and filled by ReadBatchXmlFile. Its fields keep their values
        /// from earlier reads wherever a node is missing and the read does not assign a default.
        /// </summary>
        public static StructBatchSettings m_BatchSettings;
        /// <summary>
        /// Both static methods resolve every load and save through this one path, so whichever
        /// instance was constructed last decides which file they touch.
        /// </summary>
        private static string m_BatchXmlFile;

        /// <summary>
        /// ReadSettings and SaveSettings on any instance act on the one static struct; the instance
        /// matters only through the path it stores here.
        /// </summary>
        public BatchSettings(string strAppnName, ApplicationCategory appCategory, XmlNode pNode)
            : base(strAppnName, appCategory, pNode)
        {
            // The path is static, so constructing a second instance redirects every static read
            // and save to that instance's file.
            m_BatchXmlFile = GetSettingsFileWithPath();
        }

        /// <summary>
        /// The read has no exception handling around it, so a malformed file or a missing required
        /// node reaches the caller, unlike SaveSettings.
        /// </summary>
        public void ReadSettings()
        {
            ReadBatchXmlFile();
        }

        /// <summary>
        /// Any failure while saving, including a missing file or a missing node, causes the default
        /// file to be created and the save to be retried once; an exception on the retry is not
        /// caught.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                SaveBatchXmlFile();
            }
            catch (Exception)
            {
                // The retry writes the current m_BatchSettings over whatever CreateDefaultFile
                // leaves at m_BatchXmlFile, so values set in memory are kept rather than replaced
                // by defaults wherever the target nodes exist.
                CreateDefaultFile();
                SaveBatchXmlFile();
            }
        }

        /// <summary>
        /// Clears the file path, so any later read or save finds no file and does nothing.
        /// </summary>
        public void Exit()
        {
            m_BatchXmlFile = null;
            Delete();
        }

        /// <summary>
        /// Creates one element carrying a single attribute, appends it as the last child of
        /// ParentNode and returns the appended node. Because that attribute is the only one, it is
        /// also the first, which the Attributes[0] lookups in both read and save depend on.
        /// </summary>
        private static XmlNode CreateNodeWithAttribute(XmlDocument mainDoc, XmlNode ParentNode, string nodeName, string attributeName, string attributeValue)
        {
            XmlElement elmMainNode = mainDoc.CreateElement(nodeName);
            elmMainNode.SetAttribute(attributeName, attributeValue);

            return (ParentNode.AppendChild(elmMainNode));
        }

        /// <summary>
        /// Writes the four input flags as child nodes of the given parent, in this order.
        /// </summary>
        private static void CreateInputNodes(XmlDocument mainDoc, XmlNode parentNode, string processSolids, string processSheets, string processWireFrame, string processHidden)
        {
            GeneralUtility.CreateNode(mainDoc, parentNode, "Solids", processSolids);
            GeneralUtility.CreateNode(mainDoc, parentNode, "Sheets", processSheets);
            GeneralUtility.CreateNode(mainDoc, parentNode, "Wireframe", processWireFrame);
            GeneralUtility.CreateNode(mainDoc, parentNode, "ProcessHiddenEntities", processHidden);
        }

        /// <summary>
        /// Loads the batch XML into m_BatchSettings and, in the same pass, adds any nodes absent
        /// from older files with their default values, then saves the file. Nothing happens when
        /// the file does not exist, so m_BatchSettings keeps whatever values it held before.
        /// </summary>
        public static void ReadBatchXmlFile()
        {
            // File.Exists returns false for a null or empty path as well as for a missing file, so
            // this one check also covers the state after Exit and before any instance exists.
            if (File.Exists(m_BatchXmlFile) == true)
            {
                XmlDocument mainDoc = new XmlDocument();
                // Load throws on malformed XML and nothing here catches it; such a file leaves
                // m_BatchSettings unchanged and is not rewritten.
                mainDoc.Load(m_BatchXmlFile);
                XmlElement mainNode = mainDoc.DocumentElement;

                XmlAttributeCollection attributeCollection = mainNode.Attributes;
                // Files without a formatVersion attribute count as 1.0. At 1.0 the ValidateSolid
                // values are not read and default to "Yes"; SaveBatchXmlFile rewrites an existing
                // attribute as 1.1 but never adds one.
                double formatVersion = 1.0;
                // The attribute is found by name, so its position on the root does not matter. The
                // invariant culture makes "1.1" parse as 1.1 on every machine; a value that is not
                // a number throws FormatException before any setting is read.
                for (int j = 0; j < attributeCollection.Count; j++)
                {
                    if (attributeCollection[j].Name == "formatVersion")
                    {
                        formatVersion = Convert.ToDouble(attributeCollection[j].Value, CultureInfo.InvariantCulture);
                        break;
                    }
                }

                //Added check for availability of new  file type attribute. if new file attribute available append newly added file type
                XmlNodeList outputOptionsList = mainNode.GetElementsByTagName("OutputOptions");
                // The file is treated as complete only when it holds one OutputOptions node per
                // FileTypeAttributeNames value; with ten values, a file holding eight gets the two
                // missing ones appended here. A count equal to ten skips the check even if one
                // type is duplicated and another absent.
                int totalCount = Enum.GetValues(FileTypeAttributeNames.CATIAV4.GetType()).Length;
                if (totalCount != outputOptionsList.Count)
                {
                    // Each missing type gets an empty OutputOptions node whose only content is the
                    // FileType attribute, and the file is saved at once after each append. The
                    // per-type branches below then read child nodes such as Units or Version from
                    // that empty node.
                    foreach (object name in Enum.GetValues(FileTypeAttributeNames.CATIAV4.GetType()))
                    {
                        bool isAvailable = false;
                        // Because outputOptionsList is live, nodes appended in earlier passes of
                        // the outer loop are part of later searches; their FileType differs from
                        // the type being sought, so they never produce a false match.
                        foreach (XmlNode outputOptionsNode in outputOptionsList)
                        {
                            // Only the first attribute is compared, so FileType must stay the
                            // first attribute on every OutputOptions node for the match to work.
                            if (name.ToString() == outputOptionsNode.Attributes[0].Value)
                            {
                                isAvailable = true;
                                break;
                            }
                        }

                        if (!isAvailable)
                        {
                            // ACIS is not a FileTypeAttributeNames value, so it is never appended
                            // here; its settings are read only if the file already carries an ACIS
                            // node.
                            CreateNodeWithAttribute(mainDoc, mainNode, "OutputOptions", "FileType", name.ToString());
                            mainDoc.Save(m_BatchXmlFile);
                        }
                    }
                }

                // Every InputOptions node is dropped from the loaded document, so the save at the
                // end of this method writes the file without them. The loop runs backwards because
                // GetElementsByTagName returns a live list that shrinks as nodes are removed.
                XmlNodeList inputOptionsList = mainNode.GetElementsByTagName("InputOptions");
                if (inputOptionsList.Count > 0)
                {
                    for (int i = inputOptionsList.Count - 1; i >= 0; i--)
                    {
                        // RemoveChild throws ArgumentException for a node that is not a direct
                        // child of mainNode, so InputOptions must sit directly under the root for
                        // this loop to finish.
                        mainNode.RemoveChild(inputOptionsList[i]);
                    }
                }

                // The list is fetched again so that nodes appended by the completeness check above
                // are included.
                outputOptionsList = mainNode.GetElementsByTagName("OutputOptions");
                // A node whose FileType matches no case is skipped by the switch. If two nodes
                // share a type, the later one's values overwrite the earlier one's in
                // m_BatchSettings.
                for (int i = 0; i < outputOptionsList.Count; i++)
                {
                    XmlNode outputOptionNode = outputOptionsList.Item(i);
                    // The file type is again taken from the first attribute of the node.
                    string fileType = outputOptionsList.Item(i).Attributes[0].Value;
                    switch (fileType)
                    {
                        case "CATIAV4":
                            // Units and ModelDimension have no defaults: both must exist, because
                            // InnerText is read straight from the SelectSingleNode result.
                            m_BatchSettings.CatiaV4Opt.Units = outputOptionNode.SelectSingleNode("Units").InnerText;
                            m_BatchSettings.CatiaV4Opt.ModelDimension = outputOptionNode.SelectSingleNode("ModelDimension").InnerText;
                            break;

                        case "CATIAV5":
                            // Version must exist; unlike ExportTessData below, no default node is
                            // created for it.
                            m_BatchSettings.CatiaV5Opt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            XmlNode exportTessData = outputOptionNode.SelectSingleNode("ExportTessData");
                            if (exportTessData != null)
                            {
                                // Only "yes" in any letter case means true; any other text reads
                                // as false. A missing node is written back as "No", and the field
                                // is left as it was.
                                if (exportTessData.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.CatiaV5Opt.bExportTessData = true;
                                }
                                else
                                {
                                    m_BatchSettings.CatiaV5Opt.bExportTessData = false;
                                }
                            }
                            else
                            {
                                // The field is not set on this branch, so it keeps its prior
                                // value, which is false for a freshly created static struct.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportTessData", "No");
                            }
                            break;

                        case "PARASOLID":
                            // Version must exist here for every formatVersion; only ValidateSolid
                            // depends on the version check.
                            m_BatchSettings.ParasolidOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            if (formatVersion > 1.0)
                            {
                                // From format 1.1 on, ValidateSolid must be present, or
                                // SelectSingleNode returns null and the read throws.
                                m_BatchSettings.ParasolidOpt.ValidateSolid = outputOptionNode.SelectSingleNode("ValidateSolid").InnerText;
                            }
                            else
                            {
                                m_BatchSettings.ParasolidOpt.ValidateSolid = "Yes";
                            }
                            break;

                        case "UNIGRAPHICS":
                            // Version and Units must both exist; ValidateSolid follows the same
                            // formatVersion rule as in the PARASOLID branch.
                            m_BatchSettings.UnigraphicsOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            m_BatchSettings.UnigraphicsOpt.Units = outputOptionNode.SelectSingleNode("Units").InnerText;

                            if (formatVersion > 1.0)
                            {
                                m_BatchSettings.UnigraphicsOpt.ValidateSolid = outputOptionNode.SelectSingleNode("ValidateSolid").InnerText;
                            }
                            else
                            {
                                m_BatchSettings.UnigraphicsOpt.ValidateSolid = "Yes";
                            }

                            // A missing node is added with "0"; only the exact text "1" means
                            // true.
                            if (outputOptionNode.SelectSingleNode("MultibodyPartAsUGAssembly") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "MultibodyPartAsUGAssembly", "0");
                                m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly = false;
                            }
                            else if (outputOptionNode.SelectSingleNode("MultibodyPartAsUGAssembly").InnerText == "1")
                            {
                                m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly = true;
                            }
                            else
                            {
                                m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly = false;
                            }
                            // The comparison ignores case: "YES" or "Yes" gives true, while "1" or
                            // "true" gives false.
                            XmlNode outputBodyExt = outputOptionNode.SelectSingleNode("AppendInputFileExtension");
                            if (outputBodyExt != null)
                            {
                                if (outputBodyExt.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt = true;
                                }
                                else
                                {
                                    m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt = false;
                                }
                            }
                            else
                            {
                                // Missing nodes are created with the same default that is
                                // assigned, so the file and the in-memory value agree after the
                                // save at the end.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "AppendInputFileExtension", "No");
                                m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt = false;
                            }
                            XmlNode processinstanceFlag = outputOptionNode.SelectSingleNode("Processinstanceproperty");
                            if (processinstanceFlag != null)
                            {
                                if (processinstanceFlag.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.UnigraphicsOpt.processinstanceprop = true;
                                }
                                else
                                {
                                    m_BatchSettings.UnigraphicsOpt.processinstanceprop = false;
                                }
                            }
                            else
                            {
                                // Unlike the other flags, a missing Processinstanceproperty
                                // defaults to "Yes" and true.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Processinstanceproperty", "Yes");
                                m_BatchSettings.UnigraphicsOpt.processinstanceprop = true;
                            }
                            break;
                        case "SOLIDWORKS":
                            if (formatVersion > 1.0)
                            {
                                m_BatchSettings.SolidWorksOpt.ValidateSolid = outputOptionNode.SelectSingleNode("ValidateSolid").InnerText;
                            }
                            else
                            {
                                m_BatchSettings.SolidWorksOpt.ValidateSolid = "Yes";
                            }

                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                // Version is created before the read below so that the read always
                                // finds a node.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "2003");
                            }
                            m_BatchSettings.SolidWorksOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            // ExportTessData follows the same case-insensitive "yes" rule as in
                            // the CATIAV5 branch.
                            XmlNode solidWorksExportTessData = outputOptionNode.SelectSingleNode("ExportTessData");
                            if (solidWorksExportTessData != null)
                            {
                                if (solidWorksExportTessData.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.SolidWorksOpt.bExportTessData = true;
                                }
                                else
                                {
                                    m_BatchSettings.SolidWorksOpt.bExportTessData = false;
                                }
                            }
                            else
                            {
                                // As in the CATIAV5 branch, the field is left unchanged when the
                                // node is missing.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportTessData", "No");
                            }
                            break;

                        case "IGES":
                            // Units must exist. The comparison is case-sensitive, so "mm" becomes
                            // "INCH"; after this read the field only ever holds "MM" or "INCH".
                            string unit = outputOptionNode.SelectSingleNode("Units").InnerText;
                            // Units may be stored as the code "0" or as a name; "0" and "MM" both
                            // become "MM", and any other value, including an empty one, becomes
                            // "INCH".
                            if (unit == "0" || unit == "MM")
                            {
                                m_BatchSettings.IGESOpt.Units = "MM";
                            }
                            else
                            {
                                m_BatchSettings.IGESOpt.Units = "INCH";
                            }
                            // SolidAs and TrimOption must exist; no default node is created for
                            // either.
                            string solidas = outputOptionNode.SelectSingleNode("SolidAs").InnerText;
                            // A SolidAs value of "0" is mapped to "MSBO"; any other text is kept
                            // as it stands.
                            if (String.Compare(solidas, "0") == 0)
                            {
                                solidas = "MSBO";
                            }
                            m_BatchSettings.IGESOpt.SolidAs = solidas;
                            m_BatchSettings.IGESOpt.TrimOption = outputOptionNode.SelectSingleNode("TrimOption").InnerText;

                            // Only a missing Version is given a default; a Version node that
                            // exists but is empty is read as empty text.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "5.2");
                            }

                            m_BatchSettings.IGESOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;

                            // The match ignores case, as with ExportTessData, but here a missing
                            // node also resets the field to false, so the file and memory agree
                            // after the save.
                            XmlNode ConvertAsNURBS = outputOptionNode.SelectSingleNode("ConvertAsNURBS");
                            if (ConvertAsNURBS != null)
                            {
                                if (ConvertAsNURBS.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.IGESOpt.ConvertAsNURBS = true;
                                }
                                else
                                {
                                    m_BatchSettings.IGESOpt.ConvertAsNURBS = false;
                                }
                            }
                            else
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ConvertAsNURBS", "No");
                                m_BatchSettings.IGESOpt.ConvertAsNURBS = false;
                            }

                            // A missing FileStructure becomes "0" in the file and MONOLITHIC in
                            // memory, the same value, so the save at the end of the method keeps
                            // them in step.
                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                                m_BatchSettings.IGESOpt.FileStructure = FILE_STRUCTURE.MONOLITHIC;
                            }
                            else
                            {
                                // The stored integer is cast to FILE_STRUCTURE without a range
                                // check: 0 is MONOLITHIC, 1 PER_PART, 2 FULL_SHATTER, and text
                                // that is not a number throws.
                                int filestructure = Convert.ToInt16(outputOptionNode.SelectSingleNode("FileStructure").InnerText);
                                // Convert.ToInt16 also throws OverflowException for numbers
                                // outside -32768 to 32767, before the cast is reached.
                                m_BatchSettings.IGESOpt.FileStructure = (FILE_STRUCTURE)filestructure;
                            }
                            break;

                        case "STEP":
                            // Format must exist and is stored as text without any check of its
                            // value.
                            m_BatchSettings.StepOpt.Format = outputOptionNode.SelectSingleNode("Format").InnerText;
                            // IsDoubleTranslation is kept as text, not as a bool; a missing node
                            // is created as "No".
                            if (outputOptionNode.SelectSingleNode("IsDoubleTranslation") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "IsDoubleTranslation", "No");
                                m_BatchSettings.StepOpt.IsDoubleTranslation = "No";
                            }
                            else
                            {
                                m_BatchSettings.StepOpt.IsDoubleTranslation = outputOptionNode.SelectSingleNode("IsDoubleTranslation").InnerText;
                            }
                            XmlNode stepConvertAsNURBS = outputOptionNode.SelectSingleNode("ConvertAsNURBS");
                            if (stepConvertAsNURBS != null)
                            {
                                if (stepConvertAsNURBS.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.StepOpt.ConvertAsNURBS = true;
                                }
                                else
                                {
                                    m_BatchSettings.StepOpt.ConvertAsNURBS = false;
                                }
                            }
                            else
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ConvertAsNURBS", "No");
                                m_BatchSettings.StepOpt.ConvertAsNURBS = false;
                            }

                            // FileStructure uses the same integer encoding and the same "0"
                            // default as the IGES branch, and non-numeric text throws here too.
                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                                m_BatchSettings.StepOpt.FileStructure = FILE_STRUCTURE.MONOLITHIC;
                            }
                            else
                            {
                                int filestructure = Convert.ToInt16(outputOptionNode.SelectSingleNode("FileStructure").InnerText);
                                m_BatchSettings.StepOpt.FileStructure = (FILE_STRUCTURE)filestructure;
                            }
                            break;

                        // A missing Version is created as "R14" before the read; an existing but
                        // empty node keeps its empty text.
                        case "CGR":
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "R14");
                            }
                            m_BatchSettings.CGROpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            break;

                        case "JT":

                            // MultibodyPartAsJTAssembly uses the same "1"/"0" encoding as the
                            // Unigraphics multibody flag, with "0" and false when the node is
                            // missing.
                            if (outputOptionNode.SelectSingleNode("MultibodyPartAsJTAssembly") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "MultibodyPartAsJTAssembly", "0");
                                m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly = false;
                            }
                            else if (outputOptionNode.SelectSingleNode("MultibodyPartAsJTAssembly").InnerText == "1")
                            {
                                m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly = true;
                            }
                            else
                            {
                                m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly = false;
                            }
                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                                m_BatchSettings.JTOpt.FileStructure = FILE_STRUCTURE.MONOLITHIC;
                            }
                            else
                            {
                                int filestructure = Convert.ToInt16(outputOptionNode.SelectSingleNode("FileStructure").InnerText);
                                m_BatchSettings.JTOpt.FileStructure = (FILE_STRUCTURE)filestructure;
                            }
                            // As in the other branches, the Version default is added only when the
                            // node is absent, and the field is always read from the node.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "8.1");
                            }
                            m_BatchSettings.JTOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            // Same case-insensitive rule and "No" default as the Unigraphics
                            // AppendInputFileExtension flag.
                            XmlNode outputBodyExtJT = outputOptionNode.SelectSingleNode("AppendInputFileExtension");
                            if (outputBodyExtJT != null)
                            {
                                if (outputBodyExtJT.InnerText.ToLower() == "yes")
                                {
                                    m_BatchSettings.JTOpt.bAppendInputFileExt = true;
                                }
                                else
                                {
                                    m_BatchSettings.JTOpt.bAppendInputFileExt = false;
                                }
                            }
                            else
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "AppendInputFileExtension", "No");
                                m_BatchSettings.JTOpt.bAppendInputFileExt = false;
                            }
                            break;

                        case "STLB":

                            // A missing ExportColor is added as "Yes" and read as true; this and
                            // Processinstanceproperty are the only per-format flags here whose
                            // missing default is true.
                            if (outputOptionNode.SelectSingleNode("ExportColor") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportColor", "Yes");
                                m_BatchSettings.STLBOpt.ExportColor = true;
                            }
                            else
                            {
                                // Only the exact text "Yes" means true here; the match is
                                // case-sensitive, unlike the ExportTessData and ConvertAsNURBS
                                // reads.
                                if (outputOptionNode.SelectSingleNode("ExportColor").InnerText == "Yes")
                                {
                                    m_BatchSettings.STLBOpt.ExportColor = true;
                                }
                                else
                                {
                                    m_BatchSettings.STLBOpt.ExportColor = false;
                                }
                            }
                            break;

                        case "ACIS":
                            // A Version default of "7.0" is added only when the ACIS node lacks
                            // one.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "7.0");
                            }
                            m_BatchSettings.ACISOpt.Version = outputOptionNode.SelectSingleNode("Version").InnerText;
                            break;
                    }
                }

                XmlNode showWarning;
                XmlNode tessQualityCurveTol, tessQualitySurfaceTol;
                // ShowWarning is true only for the exact text "Yes". When the whole
                // ChangeOutputFileType block is missing, it is created with "Yes".
                showWarning = mainNode.SelectSingleNode("ChangeOutputFileType/ShowWarning");
                if (showWarning != null)
                {
                    // This is an exact, case-sensitive match: "yes" or "YES" read as false, and
                    // SaveBatchXmlFile then writes "No" back.
                    if (showWarning.InnerText == "Yes")
                        m_BatchSettings.ChgOutputFileTyp.ShowWarning = true;
                    else
                        m_BatchSettings.ChgOutputFileTyp.ShowWarning = false;
                }
                else
                {
                    // The check is on the full path, so a ChangeOutputFileType block that exists
                    // without ShowWarning also lands here and a second block is appended; on later
                    // reads the path resolves to the child of that new block.
                    XmlElement mainElement = mainDoc.CreateElement("ChangeOutputFileType");
                    XmlNode mainNewNode = mainNode.AppendChild(mainElement);
                    GeneralUtility.CreateNode(mainDoc, mainNewNode, "ShowWarning", "Yes");
                    mainNewNode = null;
                    m_BatchSettings.ChgOutputFileTyp.ShowWarning = true;
                }

                // TessQuality is looked up as a block first, so a missing tolerance node is added
                // inside the existing block instead of a new block being appended.
                XmlNode tessQualityNode = mainNode.SelectSingleNode("TessQuality");
                if (tessQualityNode != null)
                {
                    tessQualityCurveTol = tessQualityNode.SelectSingleNode("CurveTol");
                    if (tessQualityCurveTol != null)
                    {
                        if (tessQualityCurveTol.InnerText == "")
                        {
                            m_BatchSettings.TessQuality.CurveTol = 0;
                        }
                        else
                        {
                            m_BatchSettings.TessQuality.CurveTol = Convert.ToDouble(tessQualityCurveTol.InnerText);
                        }
                    }
                    else
                    {
                        GeneralUtility.CreateNode(mainDoc, tessQualityNode, "CurveTol", "");
                        m_BatchSettings.TessQuality.CurveTol = 0;
                    }

                    // SurfaceTol follows the same empty-means-0 rule as CurveTol, and a missing
                    // node is created empty.
                    tessQualitySurfaceTol = tessQualityNode.SelectSingleNode("SurfaceTol");
                    if (tessQualitySurfaceTol != null)
                    {
                        if (tessQualitySurfaceTol.InnerText == "")
                        {
                            m_BatchSettings.TessQuality.SurfaceTol = 0;
                        }
                        else
                        {
                            m_BatchSettings.TessQuality.SurfaceTol = Convert.ToDouble(tessQualitySurfaceTol.InnerText);
                        }
                    }
                    else
                    {
                        GeneralUtility.CreateNode(mainDoc, tessQualityNode, "SurfaceTol", "");
                        m_BatchSettings.TessQuality.SurfaceTol = 0;
                    }
                }
                else
                {
                    // When the block is missing, both children are created empty, which matches
                    // the 0 stored in memory.
                    XmlElement mainElement = mainDoc.CreateElement("TessQuality");
                    XmlNode childNode = mainNode.AppendChild(mainElement);
                    GeneralUtility.CreateNode(mainDoc, childNode, "CurveTol", "");
                    GeneralUtility.CreateNode(mainDoc, childNode, "SurfaceTol", "");
                    m_BatchSettings.TessQuality.CurveTol = 0;
                    m_BatchSettings.TessQuality.SurfaceTol = 0;
                    childNode = null;
                }
                XmlNode autoOpenFileSaveAs;
                // AutoSaveAs is true only for the exact text "Yes", like ShowWarning.
                autoOpenFileSaveAs = mainNode.SelectSingleNode("AutoOpenFileSaveAs/AutoSaveAs");
                if (autoOpenFileSaveAs != null)
                {
                    if (autoOpenFileSaveAs.InnerText == "Yes")
                        m_BatchSettings.autoOpenFileSaveAs.SaveAs = true;
                    else
                        m_BatchSettings.autoOpenFileSaveAs.SaveAs = false;
                }
                else
                {
                    // A missing AutoOpenFileSaveAs block takes its value from the CAD settings, so
                    // those must be read before the batch file for the default to be meaningful.
                    m_BatchSettings.autoOpenFileSaveAs.SaveAs = CADSettings.m_CADSettings.autoOpenFileSaveAs.SaveAs;
                    // The new block stores the value just copied from the CAD settings, as "Yes"
                    // or "No", so file and memory match.
                    XmlElement element = mainDoc.CreateElement("AutoOpenFileSaveAs");
                    XmlNode node = mainNode.AppendChild(element);
                    if (node != null)
                    {
                        if (m_BatchSettings.autoOpenFileSaveAs.SaveAs)
                        {
                            GeneralUtility.CreateNode(mainDoc, node, "AutoSaveAs", "Yes");
                        }
                        else
                        {
                            GeneralUtility.CreateNode(mainDoc, node, "AutoSaveAs", "No");
                        }
                    }
                    node = null;
                }
                XmlNode outputFolderOptionsNode = mainNode.SelectSingleNode("OutputFolderOptions");
                if (outputFolderOptionsNode != null)
                {
                    // A missing child node leaves the field at its prior value; the children are
                    // added only when the whole OutputFolderOptions block is absent.
                    XmlNode sameAsInputFolderPath = outputFolderOptionsNode.SelectSingleNode("bSameAsInputFolderPath");
                    if (sameAsInputFolderPath != null)
                    {
                        // Exact match again: only "Yes" sets bSameAsInputFolderPath to true.
                        if (sameAsInputFolderPath.InnerText == "Yes")
                            m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = true;
                        else
                            m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = false;
                    }

                    XmlNode outputFolderPath = outputFolderOptionsNode.SelectSingleNode("FolderPath");
                    if (outputFolderPath != null)
                    {
                        // InnerText is never null, so an empty FolderPath node and the else branch
                        // both give string.Empty.
                        string strFolderPath = outputFolderPath.InnerText;
                        if (!String.IsNullOrEmpty(strFolderPath))
                            m_BatchSettings.outputFolderOptions.FolderPath = strFolderPath;
                        else
                            m_BatchSettings.outputFolderOptions.FolderPath = string.Empty;
                    }
                }
                else
                {
                    // A missing block is created with "Yes" and an empty path, and the fields
                    // receive the same values.
                    XmlElement element = mainDoc.CreateElement("OutputFolderOptions");
                    XmlNode node = mainNode.AppendChild(element);
                    GeneralUtility.CreateNode(mainDoc, node, "bSameAsInputFolderPath", "Yes");
                    GeneralUtility.CreateNode(mainDoc, node, "FolderPath", "");

                    m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath = true;
                    m_BatchSettings.outputFolderOptions.FolderPath = string.Empty;
                    node = null;
                }
                // The document is saved even when nothing was added, so every read rewrites the
                // file.
                mainDoc.Save(m_BatchXmlFile);
            }
        }

        /// <summary>
        /// Writes m_BatchSettings back into the existing file. Nothing is written if the file is
        /// missing, and SaveSettings handles that case through its catch. Most nodes are only
        /// updated; blocks such as AutoOpenFileSaveAs and OutputFolderOptions are not recreated
        /// here, so their values are lost if the block is absent.
        /// </summary>
        public static void SaveBatchXmlFile()
        {
            if (File.Exists(m_BatchXmlFile) == true)
            {
                XmlDocument mainDoc = new XmlDocument();
                // Load throws on malformed XML; inside SaveSettings that exception leads to
                // CreateDefaultFile and the single retry.
                mainDoc.Load(m_BatchXmlFile);

                XmlElement mainNode = mainDoc.DocumentElement;

                XmlAttributeCollection attributeCollection = mainNode.Attributes;
                for (int i = 0; i < attributeCollection.Count; i++)
                {
                    if (attributeCollection[i].Name == "formatVersion")
                    {
                        // The version is raised only when the attribute already exists; a file
                        // without it stays at the 1.0 defaults when read again.
                        attributeCollection[i].Value = "1.1";
                        break;
                    }
                }

                // Nodes are matched by their first attribute, as in ReadBatchXmlFile. A node whose
                // type has no case is left untouched, and a type that appears twice has the same
                // values written into both nodes.
                XmlNodeList outputOptionsList = mainNode.GetElementsByTagName("OutputOptions");
                for (int i = 0; i < outputOptionsList.Count; i++)
                {
                    XmlNode outputOptionNode = outputOptionsList.Item(i);
                    string attributeNameType = outputOptionsList.Item(i).Attributes[0].Value;
                    switch (attributeNameType)
                    {
                        case "CATIAV4":
                            // Units and ModelDimension are written into existing nodes only; no
                            // node is created for CATIAV4.
                            outputOptionNode.SelectSingleNode("Units").InnerText = m_BatchSettings.CatiaV4Opt.Units;
                            outputOptionNode.SelectSingleNode("ModelDimension").InnerText = m_BatchSettings.CatiaV4Opt.ModelDimension;
                            break;

                        case "CATIAV5":
                            // Version must exist. ExportTessData is created from the current flag
                            // when missing, unlike FileStructure in other branches, which is
                            // created as "0".
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.CatiaV5Opt.Version;
                            if (outputOptionNode.SelectSingleNode("ExportTessData") == null)
                            {
                                string tessData = m_BatchSettings.CatiaV5Opt.bExportTessData ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportTessData", tessData);
                            }
                            else
                            {
                                outputOptionNode.SelectSingleNode("ExportTessData").InnerText = m_BatchSettings.CatiaV5Opt.bExportTessData ? "Yes" : "No";
                            }
                            break;

                        case "PARASOLID":
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.ParasolidOpt.Version;
                            // For PARASOLID, UNIGRAPHICS, IGES and STEP, the nodes written by
                            // plain SelectSingleNode must exist. An OutputOptions node that was
                            // appended empty by ReadBatchXmlFile makes these writes throw, and
                            // SaveSettings then falls back to recreating the default file.
                            outputOptionNode.SelectSingleNode("ValidateSolid").InnerText = m_BatchSettings.ParasolidOpt.ValidateSolid.ToString();
                            break;

                        case "UNIGRAPHICS":
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.UnigraphicsOpt.Version;
                            outputOptionNode.SelectSingleNode("Units").InnerText = m_BatchSettings.UnigraphicsOpt.Units;
                            // ToString on the string field returns the same text, so the field
                            // must be non-null here; each read sets it on one of the formatVersion
                            // branches.
                            outputOptionNode.SelectSingleNode("ValidateSolid").InnerText = m_BatchSettings.UnigraphicsOpt.ValidateSolid.ToString();

                            // "1"/"0" is the encoding that ReadBatchXmlFile checks with its exact
                            // "1" test, so true and false round-trip.
                            if (outputOptionNode.SelectSingleNode("MultibodyPartAsUGAssembly") == null)
                            {
                                string multibodyUG = m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly ? "1" : "0";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "MultibodyPartAsUGAssembly", multibodyUG);
                            }
                            else
                            {
                                if (m_BatchSettings.UnigraphicsOpt.MultibodyPartAsUGAssembly)
                                {
                                    outputOptionNode.SelectSingleNode("MultibodyPartAsUGAssembly").InnerText = "1";
                                }
                                else
                                {
                                    outputOptionNode.SelectSingleNode("MultibodyPartAsUGAssembly").InnerText = "0";
                                }

                            }
                            // Written as "Yes"/"No", which the case-insensitive read turns back
                            // into the same flag; a missing node is created from the current
                            // value, not from a fixed default.
                            XmlNode multiBodyFileStructure = outputOptionNode.SelectSingleNode("AppendInputFileExtension");
                            if (multiBodyFileStructure != null)
                            {
                                multiBodyFileStructure.InnerText = m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt ? "Yes" : "No";
                            }
                            else
                            {
                                string UseExistingFiles = m_BatchSettings.UnigraphicsOpt.bAppendInputFileExt ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "AppendInputFileExtension", UseExistingFiles);
                            }
                            // Processinstanceproperty likewise takes the current flag, so a value
                            // set in memory is kept even when the node was absent.
                            XmlNode UgProcessinstanceProp = outputOptionNode.SelectSingleNode("Processinstanceproperty");
                            if (UgProcessinstanceProp != null)
                            {
                                UgProcessinstanceProp.InnerText = m_BatchSettings.UnigraphicsOpt.processinstanceprop ? "Yes" : "No";
                            }
                            else
                            {
                                string UseExistingFiles = m_BatchSettings.UnigraphicsOpt.processinstanceprop ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Processinstanceproperty", UseExistingFiles);
                            }
                            break;
                        case "SOLIDWORKS":
                            // A null ValidateSolid, as in a struct that was never read, is stored
                            // as "Yes" so that the node never holds an empty value.
                            if (m_BatchSettings.SolidWorksOpt.ValidateSolid != null)
                            {
                                outputOptionNode.SelectSingleNode("ValidateSolid").InnerText = m_BatchSettings.SolidWorksOpt.ValidateSolid;
                            }
                            else
                            {
                                outputOptionNode.SelectSingleNode("ValidateSolid").InnerText = "Yes";
                            }

                            // The "2003" node exists only so the next line has a node to
                            // overwrite; the saved Version is always SolidWorksOpt.Version.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "2003");
                            }
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.SolidWorksOpt.Version;

                            // ExportTessData is created or updated from the current flag, as in
                            // the CATIAV5 branch.
                            if (outputOptionNode.SelectSingleNode("ExportTessData") == null)
                            {
                                string tessData = m_BatchSettings.SolidWorksOpt.bExportTessData ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportTessData", tessData);
                            }
                            else
                            {
                                outputOptionNode.SelectSingleNode("ExportTessData").InnerText = m_BatchSettings.SolidWorksOpt.bExportTessData ? "Yes" : "No";
                            }
                            break;

                        case "IGES":
                            // The values written are the normalised ones, so a file that held
                            // Units "0" and SolidAs "0" holds "MM" and "MSBO" after one read and
                            // save.
                            outputOptionNode.SelectSingleNode("Units").InnerText = m_BatchSettings.IGESOpt.Units;
                            outputOptionNode.SelectSingleNode("SolidAs").InnerText = m_BatchSettings.IGESOpt.SolidAs;
                            outputOptionNode.SelectSingleNode("TrimOption").InnerText = m_BatchSettings.IGESOpt.TrimOption;
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.IGESOpt.Version;
                            XmlNode ConvertAsNURBS = outputOptionNode.SelectSingleNode("ConvertAsNURBS");
                            // The text is computed once and used by both the update and the create
                            // path.
                            string iges_ConvertAsNURBS = m_BatchSettings.IGESOpt.ConvertAsNURBS ? "Yes" : "No";
                            if (ConvertAsNURBS != null)
                            {
                                ConvertAsNURBS.InnerText = iges_ConvertAsNURBS;
                            }
                            else
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ConvertAsNURBS", iges_ConvertAsNURBS);
                            }

                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                // When the node is absent it is created as "0" rather than from
                                // the current value, so a FileStructure chosen before the node
                                // existed is saved as MONOLITHIC.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                            }
                            else
                            {
                                // The enum is written as its integer, for example PER_PART as "1"
                                // and FULL_SHATTER as "2", which the Convert.ToInt16 read turns
                                // back into the same member.
                                int filestructure = (int)m_BatchSettings.IGESOpt.FileStructure;
                                outputOptionNode.SelectSingleNode("FileStructure").InnerText = filestructure.ToString();
                            }
                            break;

                        case "STEP":
                            // Format must exist. ReadBatchXmlFile creates IsDoubleTranslation when
                            // it is missing and saves the file, so after a read that node is
                            // present for this write.
                            outputOptionNode.SelectSingleNode("Format").InnerText = m_BatchSettings.StepOpt.Format;
                            outputOptionNode.SelectSingleNode("IsDoubleTranslation").InnerText = m_BatchSettings.StepOpt.IsDoubleTranslation.ToString();
                            XmlNode stepConvertAsNURBS = outputOptionNode.SelectSingleNode("ConvertAsNURBS");
                            if (stepConvertAsNURBS != null) {
                                stepConvertAsNURBS.InnerText = m_BatchSettings.StepOpt.ConvertAsNURBS ? "Yes" : "No";
                            }
                            else
                            {
                                string step_ConvertAsNURBS = m_BatchSettings.StepOpt.ConvertAsNURBS ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ConvertAsNURBS", step_ConvertAsNURBS);
                            }

                            // FileStructure is handled as for IGES: an absent node is created as
                            // "0", not from StepOpt.FileStructure.
                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                            }
                            else
                            {
                                int filestructure = (int)m_BatchSettings.StepOpt.FileStructure;
                                outputOptionNode.SelectSingleNode("FileStructure").InnerText = filestructure.ToString();
                            }
                            break;

                        case "CGR":
                            // As in the SOLIDWORKS branch, the "R14" node is overwritten at once
                            // with CGROpt.Version.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "R14");
                            }
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.CGROpt.Version;
                            break;

                        case "JT":
                            // The multibody flag uses the same "1"/"0" encoding and
                            // create-from-current-value rule as the Unigraphics flag.
                            if (outputOptionNode.SelectSingleNode("MultibodyPartAsJTAssembly") == null)
                            {
                                string multibody = m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly ? "1" : "0";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "MultibodyPartAsJTAssembly", multibody);
                            }
                            else
                            {
                                if (m_BatchSettings.JTOpt.MultibodyPartAsJTAssembly)
                                {
                                    outputOptionNode.SelectSingleNode("MultibodyPartAsJTAssembly").InnerText = "1";
                                }
                                else
                                {
                                    outputOptionNode.SelectSingleNode("MultibodyPartAsJTAssembly").InnerText = "0";
                                }
                            }
                            if (outputOptionNode.SelectSingleNode("FileStructure") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "FileStructure", "0");
                            }
                            else
                            {
                                int filestructure = (int)m_BatchSettings.JTOpt.FileStructure;
                                outputOptionNode.SelectSingleNode("FileStructure").InnerText = filestructure.ToString();
                            }
                            // The "8.1" node is overwritten on the next line, so only
                            // JTOpt.Version is saved.
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "8.1");
                            }
                            outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.JTOpt.Version;
                            XmlNode jtAppendInputFileExtension = outputOptionNode.SelectSingleNode("AppendInputFileExtension");
                            if (jtAppendInputFileExtension != null)
                            {
                                jtAppendInputFileExtension.InnerText = m_BatchSettings.JTOpt.bAppendInputFileExt ? "Yes" : "No";
                            }
                            else
                            {
                                string useInputBodyExt = m_BatchSettings.JTOpt.bAppendInputFileExt ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "AppendInputFileExtension", useInputBodyExt);
                            }
                            break;

                        case "STLB":

                            // Writes exactly "Yes" or "No", the spelling that the case-sensitive
                            // ExportColor read recognises.
                            if (outputOptionNode.SelectSingleNode("ExportColor") == null)
                            {
                                string useExportColor = m_BatchSettings.STLBOpt.ExportColor ? "Yes" : "No";
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "ExportColor", useExportColor);
                            }
                            else
                            {
                                if (m_BatchSettings.STLBOpt.ExportColor)
                                {
                                    outputOptionNode.SelectSingleNode("ExportColor").InnerText = "Yes";
                                }
                                else
                                {
                                    outputOptionNode.SelectSingleNode("ExportColor").InnerText = "No";
                                }
                            }
                            break;

                        case "ACIS":
                            if (outputOptionNode.SelectSingleNode("Version") == null)
                            {
                                // When the node is absent it is created as "7.0" and the current
                                // ACIS version is not written on this save.
                                GeneralUtility.CreateNode(mainDoc, outputOptionNode, "Version", "7.0");
                            }
                            else
                            {
                                outputOptionNode.SelectSingleNode("Version").InnerText = m_BatchSettings.ACISOpt.Version;
                            }
                            break;
                    }
                }


                XmlNode showWarning;
                // ShowWarning is written as "Yes" or "No" to match the exact-text read.
                showWarning = mainNode.SelectSingleNode("ChangeOutputFileType/ShowWarning");
                if (showWarning != null)
                {
                    if (m_BatchSettings.ChgOutputFileTyp.ShowWarning)
                        showWarning.InnerText = "Yes";
                    else
                        showWarning.InnerText = "No";
                }
                else
                {
                    XmlElement mainElement = mainDoc.CreateElement("ChangeOutputFileType");
                    XmlNode mainNewNode = mainNode.AppendChild(mainElement);
                    // A missing block is recreated with "Yes", whatever the current ShowWarning
                    // value is.
                    GeneralUtility.CreateNode(mainDoc, mainNewNode, "ShowWarning", "Yes");
                    mainNewNode = null;
                }

                XmlNode tessQualityCurveTol, tessQualitySurfaceTol;
                // Only nodes reached by these paths are updated. If the TessQuality block is
                // missing, neither tolerance is written, and the next read recreates both empty,
                // which reads as 0.
                tessQualityCurveTol = mainNode.SelectSingleNode("TessQuality/CurveTol");
                if (tessQualityCurveTol != null)
                {
                    // Tolerances of 0 or below are saved as empty text, which ReadBatchXmlFile
                    // reads back as 0. ToString uses the current culture, matching the
                    // culture-dependent parse on read.
                    if (m_BatchSettings.TessQuality.CurveTol > 0)
                        tessQualityCurveTol.InnerText = m_BatchSettings.TessQuality.CurveTol.ToString();
                    else
                        tessQualityCurveTol.InnerText = "";
                }
                tessQualitySurfaceTol = mainNode.SelectSingleNode("TessQuality/SurfaceTol");
                if (tessQualitySurfaceTol != null)
                {
                    if (m_BatchSettings.TessQuality.SurfaceTol > 0)
                        tessQualitySurfaceTol.InnerText = m_BatchSettings.TessQuality.SurfaceTol.ToString();
                    else
                        tessQualitySurfaceTol.InnerText = "";
                }

                XmlNode autoOpenFileSaveAs;
                // AutoSaveAs is updated only when present. A later ReadBatchXmlFile that finds it
                // missing takes the value from the CAD settings, not from this struct.
                autoOpenFileSaveAs = mainNode.SelectSingleNode("AutoOpenFileSaveAs/AutoSaveAs");
                if (autoOpenFileSaveAs != null)
                {
                    if (m_BatchSettings.autoOpenFileSaveAs.SaveAs)
                        autoOpenFileSaveAs.InnerText = "Yes";
                    else
                        autoOpenFileSaveAs.InnerText = "No";
                }

                XmlNode outputFolderOptions_SameAsInputPath;
                // Each OutputFolderOptions child is looked up on its own path, so one can be saved
                // while the other is missing.
                outputFolderOptions_SameAsInputPath = mainNode.SelectSingleNode("OutputFolderOptions/bSameAsInputFolderPath");
                if (outputFolderOptions_SameAsInputPath != null)
                {
                    if (m_BatchSettings.outputFolderOptions.bSameAsInputFolderPath)
                        outputFolderOptions_SameAsInputPath.InnerText = "Yes";
                    else
                        outputFolderOptions_SameAsInputPath.InnerText = "No";
                }

                XmlNode outputFolderOptions_OutputFolderPath;
                // FolderPath is written as held, including an empty string.
                outputFolderOptions_OutputFolderPath = mainNode.SelectSingleNode("OutputFolderOptions/FolderPath");
                if (outputFolderOptions_OutputFolderPath != null)
                    outputFolderOptions_OutputFolderPath.InnerText = m_BatchSettings.outputFolderOptions.FolderPath;

                // All changes above are saved together here; if any earlier write threw, nothing
                // from this call reaches the file.
                mainDoc.Save(m_BatchXmlFile);
            }
        }

        /// <summary>
        /// Filled from the OutputFolderOptions block: bSameAsInputFolderPath is "Yes"/"No" in the
        /// file, and FolderPath is plain text that a read sets to string.Empty when the node is
        /// empty.
        /// </summary>
        public struct OutputFolderOptions
        {
            public bool bSameAsInputFolderPath;
            public string FolderPath;
        }

        /// <summary>
        /// Its default for a missing block comes from CADSettings.m_CADSettings rather than from a
        /// constant.
        /// </summary>
        public struct AutoOpenFileSaveAs
        {
            public bool SaveAs;
        }

        /// <summary>
        /// Defaults to true when the block is missing from the file.
        /// </summary>
        public struct ChangeOutputFileType
        {
            public bool ShowWarning;
        }

        public struct TessellationQuality
        {
            public double CurveTol;
            public double SurfaceTol;
        }

        /// <summary>
        /// bExportTessData is "Yes"/"No" in the file and is read without regard to case.
        /// </summary>
        public struct CatiaV5Options
        {
            public string Version;
            public bool bExportTessData;
        }

        /// <summary>
        /// ValidateSolid is kept as text; reads of format 1.0 files set it to "Yes".
        /// </summary>
        public struct ParasolidOptions
        {
            public string Version;
            public string ValidateSolid;
        }

        public struct SolidWorksOptions
        {
            public string ValidateSolid;
            public string Version;
            public bool bExportTessData;
        }

        /// <summary>
        /// The file uses two encodings for these flags: MultibodyPartAsUGAssembly as "1"/"0", and
        /// bAppendInputFileExt and processinstanceprop as "Yes"/"No".
        /// </summary>
        public struct UnigraphicsOptions
        {
            public string Units;
            public string Version;
            public string ValidateSolid;
            public bool MultibodyPartAsUGAssembly;
            public bool bAppendInputFileExt;
            public bool processinstanceprop;
        }

        public struct CatiaV4Options
        {
            public string Units;
            public string ModelDimension;
            public string OutputFiletype;
        }

        /// <summary>
        /// Stored in the file as its integer value, so the order of these members must not change.
        /// </summary>
        public enum FILE_STRUCTURE
        {
            MONOLITHIC,
            PER_PART,
            FULL_SHATTER
        }

        /// <summary>
        /// Units holds "MM" or "INCH" after a read; FileStructure is stored in the file as its
        /// integer value.
        /// </summary>
        public struct IGESOptions
        {
            public string Units;
            public string SolidAs;
            public string TrimOption;
            public string Version;
            public bool ConvertAsNURBS;
            public FILE_STRUCTURE FileStructure;
        }

        /// <summary>
        /// IsDoubleTranslation stays a string, unlike the bool flags beside it, and is saved
        /// exactly as held.
        /// </summary>
        public struct STEPOptions
        {
            public string Format;
            public string IsDoubleTranslation;
            public bool ConvertAsNURBS;
            public FILE_STRUCTURE FileStructure;
        }

        public struct CGROptions
        {
            public string Version;
        }

        /// <summary>
        /// The multibody flag is stored as "1"/"0" and bAppendInputFileExt as "Yes"/"No".
        /// </summary>
        public struct JTOptions
        {
            public bool MultibodyPartAsJTAssembly;
            public string Version;
            public FILE_STRUCTURE FileStructure;
            public bool bAppendInputFileExt;
        }

        /// <summary>
        /// ExportColor is read with a case-sensitive "Yes" match.
        /// </summary>
        public struct STLBOptions
        {
            public bool ExportColor;
        }

        /// <summary>
        /// Because m_BatchSettings is a static field, assignments such as
        /// m_BatchSettings.IGESOpt.Units = ... change the shared value in place. Copying a nested
        /// struct like IGESOpt into a local and editing that copy would leave the shared settings
        /// unchanged.
        /// </summary>
        public struct StructBatchSettings
        {
            public CatiaV4Options CatiaV4Opt;
            public CatiaV5Options CatiaV5Opt;
            public ParasolidOptions ParasolidOpt;
            public UnigraphicsOptions UnigraphicsOpt;
            public SolidWorksOptions SolidWorksOpt;
            public IGESOptions IGESOpt;
            public STEPOptions StepOpt;
            public CGROptions CGROpt;
            public ChangeOutputFileType ChgOutputFileTyp;
            public TessellationQuality TessQuality;
            public JTOptions JTOpt;
            public STLBOptions STLBOpt;
            public AutoOpenFileSaveAs autoOpenFileSaveAs;
            public OutputFolderOptions outputFolderOptions;
            public bool b_UseExistingCompFiles;
            public ACISOptions ACISOpt;
        }

        /// <summary>
        /// The read and completeness check require exactly one OutputOptions node per value here,
        /// matched by name to the FileType attribute. Adding a value makes older files gain an
        /// empty node for it on the next read.
        /// </summary>
        private enum FileTypeAttributeNames
        {
            /// <summary>
            /// ToString on each value gives its member name, for example CATIAV4 gives "CATIAV4",
            /// which is the text compared with and written as the FileType attribute.
            /// </summary>
            CATIAV4,
            CATIAV5,
            SOLIDWORKS,
            UNIGRAPHICS,
            PARASOLID,
            IGES,
            STEP,
            CGR,
            JT,
            STLB
        }

        public struct ACISOptions
        {
            public string Version;
        }
    }
}
