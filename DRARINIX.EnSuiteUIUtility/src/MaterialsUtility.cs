using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Reads material templates, categories and per-material properties from the embedded
    /// MaterialTypes.xml or, for the "MY MATERIALS" template, from the user file set by
    /// SetMyMaterialTypesXmlPath. All members are static, so the user path is shared by every
    /// caller.
    /// </summary>
    public class MaterialsUtility
    {
        // path of where the user xml file exist
        private static String userMaterialPath;

        /// <summary>
        /// Finds the System.XmlDocument for the MaterialTypes.
        /// </summary>
        /// <returns>Returns XmlDocument, which contains all the subnodes of MaterialTypes node.</returns>
        public static XmlDocument GetMaterialTypeXMLDocument()
        {
            // The resource is looked up in the assembly that contains this class, so
            // MaterialTypes.xml has to stay embedded in this project for lookups to find it.
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            String resourceName = GeneralUtility.GetManifestResourceName(assembly, "MaterialTypes.xml");
            XmlDocument document = GeneralUtility.GetXMLDocument(assembly, resourceName);

            return document;
        }

        /// <summary>
        /// Gets Material Node Name from the MaterialName.
        /// </summary>
        /// <param name="MaterialName">Material Name to be looked for to get the Material Node Name.</param>
        public static String GetMaterialNodeName(String MaterialName)
        {
            // With no "//" in the name, the whole input comes back unchanged.
            String MaterialNodeName = MaterialName;

            if (MaterialName.Contains("//"))
            {
                // LastIndexOf keeps only the final segment, so "Template//Category//Steel" gives
                // "Steel". A name that ends in "//" gives an empty string.
                int index = MaterialName.LastIndexOf("//");
                MaterialNodeName = MaterialName.Substring(index + 2, (MaterialName.Length - (index + 2)));
            }

            return MaterialNodeName;
        }

        /// <summary>
        /// Finds the MaterialType for the given template in MaterialTypes Xml Document.
        /// </summary>
        /// <param name="materialTemplateName">Name of the MaterialTemplate for which the corresponding MaterialTypes are to be searched.</param>
        public static Hashtable ObtainMaterialTypes(String materialTemplateName)
        {
            // Keys compare without regard to case. A second material with the same name in the
            // template, even in a different source, is skipped and the first entry is kept.
            Hashtable arrMaterials = CollectionsUtil.CreateCaseInsensitiveHashtable();

            XmlDocument document = GetMaterialTypeXMLDocument();

            if (document != null)
            {
                foreach (XmlNode rootNode in document.DocumentElement.SelectNodes("/MaterialTypes/MaterialTemplate"))
                {
                    // Template names match without regard to case here, but ObtainMaterialProperty
                    // matches them exactly. A template with no Name attribute throws here.
                    if (((XmlElement)rootNode).Attributes["Name"].Value.ToLower() == materialTemplateName.ToLower())
                    {
                        // load the material node names in to the display
                        foreach (XmlNode materialSource in rootNode.ChildNodes)
                        {
                            // The first attribute of each source node is taken as its name
                            // whatever that attribute is called, so attribute order in the XML
                            // matters.
                            String MaterilaSourceName = materialSource.Attributes[0].Value;
                            foreach (XmlNode materialType in materialSource.ChildNodes)
                            {
                                if (materialType != null && materialType.InnerText != null)
                                {
                                    XmlNode MaterialNameNode = materialType.SelectSingleNode("Name");

                                    string MaterialName = String.Empty;
                                    if (MaterialNameNode != null && MaterialNameNode.InnerText != null)
                                    {
                                        MaterialName = MaterialNameNode.InnerText;
                                        // The value stored is the name of the source the material
                                        // came from, not any property of the material.
                                        if (!arrMaterials.ContainsKey(MaterialName))
                                        {
                                            arrMaterials.Add(MaterialName, materialSource.Attributes[0].Value);
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }
            }
            return arrMaterials;
        }

        /// <summary>
        /// Finds the MaterialTemplateName List present in MaterialTypes Xml Document.
        /// </summary>        
        public static ArrayList GetMaterailTemplateNameList()
        {
            XmlDocument document = GetMaterialTypeXMLDocument();
            ArrayList xmlMaterialNode = new ArrayList();

            if (document != null)
            {
                foreach (XmlNode rootNode in document.DocumentElement.SelectNodes("/MaterialTypes/MaterialTemplate"))
                {
                    // Templates with no Name attribute are skipped instead of throwing, unlike in
                    // ObtainMaterialProperty.
                    if (rootNode != null && ((XmlElement)rootNode).Attributes["Name"] != null)
                    {
                        xmlMaterialNode.Add(((XmlElement)rootNode).Attributes["Name"].Value);
                    }                    
                }
            }
            return xmlMaterialNode;
        }

        /// <summary>
        /// Obtains the material properties from the XML for the given material template and property name.
        /// </summary>
        /// <param name="materialName">The Name of the Material without Template Name.</param>
        /// <param name="propertyName">The Property Name such as Density, Failure Stress, Youngs Modulus, WorkHardeningFactor.</param>
        /// <returns>The property value for the given material as a string.</returns>
        public static string ObtainMaterialProperty(string materialName, string propertyName)
        {
            string materialPropertyValue = null;
            XmlNodeList rootNodes = null;
            XmlDocument document = new XmlDocument();

            // The name has to have the form "Template//Category//Material". Anything with no "//"
            // returns null without reading any XML.
            if (materialName != "Not Set" && materialName.Contains("//"))
            {
                int index = materialName.IndexOf("//");
                string MaterialTemplate = materialName.Substring(0, index);
                // The category is the text between the first and the last "//". With "A//B//C" it
                // gives "B". With only one "//" (for example "A//C") the length works out to -2
                // and Substring throws.
                string MaterialCategory = materialName.Substring(index + 2, materialName.LastIndexOf("//") - index - 2);                    

                // Only this exact upper-case template name switches to the user file.
                // userMaterialPath must already be set by SetMyMaterialTypesXmlPath before this
                // call.
                if (MaterialTemplate == "MY MATERIALS")
                {
                    // Clearing the resolver stops external DTDs and entities in the user file from
                    // being fetched while it loads.
                    document.XmlResolver = null;
                    document.Load(userMaterialPath);
                }
                else 
                {
                    document = MaterialsUtility.GetMaterialTypeXMLDocument();
                }

                if (document != null)
                {
                    string rootNodePath = "/MaterialTypes/MaterialTemplate";
                    rootNodes = document.DocumentElement.SelectNodes(rootNodePath);
                }
            
                if (rootNodes != null && rootNodes.Count > 0)
                {
                    // Enumerate through all the MaterialTemplates to fetch Material Template.
                    foreach (XmlNode MaterialTemplateNode in rootNodes)
                    {
                        // Matching here is case-sensitive, and every template and category node
                        // needs Name and Category attributes or the lookup throws.
                        if (MaterialTemplateNode.Attributes["Name"].Value == MaterialTemplate)
                        {
                            // Enumerate through Category to fetch the Material Category
                            foreach (XmlNode MaterialTypeCategoryNode in MaterialTemplateNode.ChildNodes)
                            {
                                if (MaterialTypeCategoryNode.Attributes["Category"].Value == MaterialCategory)
                                {
                                    // Enumerate through all material to search for match.
                                    foreach (XmlNode material in MaterialTypeCategoryNode.ChildNodes)
                                    {
                                        if (material != null && material.InnerText != null)
                                        {
                                            XmlNode names = material.SelectSingleNode("Name");
                                            XmlNode property = material.SelectSingleNode(propertyName);

                                            // The name matches without regard to case. The
                                            // property has to be a direct child element whose name
                                            // equals propertyName exactly.
                                            if (names != null && property != null && names.InnerText.Equals(MaterialsUtility.GetMaterialNodeName(materialName), StringComparison.CurrentCultureIgnoreCase))
                                            {
                                                materialPropertyValue = property.InnerText;
                                                // This break ends only the innermost loop. Later
                                                // categories and templates are still searched, and a
                                                // later match overwrites the value.
                                                break;
                                            }
                                        }
                                    }                                    
                                }
                            }                            
                        }
                    }                    
                }
            }

            // Returns null when the template, category, material or property is not found.
            return materialPropertyValue;
        }

        /// <summary>
        /// Get Material Template based on Format
        /// </summary>
        /// <param name="matTemplateFormat">Format of Material Template</param>
        /// <returns></returns>
        public static List<String> GetMaterialTemplates(String matTemplateFormat)
        {
            XmlDocument document = GetMaterialTypeXMLDocument();            
            List<String> materialTemplateNames = new List<String>();

            if (document != null)
            {
                foreach (XmlNode rootNode in document.DocumentElement.SelectNodes("/MaterialTypes/MaterialTemplate"))
                {
                    XmlAttribute format = ((XmlElement)rootNode).Attributes["Format"];

                    // Format matches without regard to case. Templates with no Format attribute
                    // never match.
                    if (format != null && format.Value != null && format.Value.ToLower() == matTemplateFormat.ToLower())
                    {
                        XmlAttribute name = ((XmlElement)rootNode).Attributes["Name"];
                        if (name != null && name.Value != null)
                        {
                            materialTemplateNames.Add(name.Value);
                        }
                    }
                }
            }

            return materialTemplateNames;
        }
   
        /// <summary>
        /// Sets User MaterialTypes Xml path
        /// </summary>
        /// <param name="userxmlPath"></param>
        public static void SetMyMaterialTypesXmlPath(String userxmlPath)
        {
            // The path is only stored, not checked. It is read the next time a "MY MATERIALS"
            // property is looked up.
            userMaterialPath = userxmlPath;
        }
    }
}
