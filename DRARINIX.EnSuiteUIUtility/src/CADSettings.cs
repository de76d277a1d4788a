/*
 * Loads, defaults and saves CAD viewer settings kept in an XML file, holding them in one static
 * StructCADSettings value that the rest of the program reads and changes. The constructor stores
 * the file path in a static field, and both static read and save methods depend on it, so an
 * instance must be constructed before either is called. ReadCADSettingXmlFile walks the file
 * section by section and fills the struct. For many absent sections it appends the element with
 * its default and saves at once, so a first read fills out a sparse file. SaveCADSettingXmlFile
 * writes the struct back into the existing elements, or builds a small new file when none exists.
 * The ISettings methods forward to these static methods, and Exit clears the shared path.
 */
using System;
using System.Xml;
using System.IO;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Joins SettingsBase, whose constructor takes the application name, category and XML node,
    /// with the ISettings read, save and exit calls. All setting values and the file path live in
    /// static members, so every instance shares one set of settings and one file.
    /// </summary>
    public class CADSettings : SettingsBase, ISettings
    {
        #region  Structure
        /// <summary>
        /// Holds the auto save-as flag taken from AutoOpenFileSaveAs/AutoSaveAs. The reader deletes
        /// that element right after reading it, and the save never writes it, so after the first
        /// read the value exists in memory alone for the rest of the run.
        /// </summary>
        public struct AutoOpenFileSaveAs
        {
            public bool SaveAs;
        }

        /// <summary>
        /// Groups the number of decimal places and the default unit index. The reader falls back to
        /// 3 decimals when Units/Decimal is absent, and keeps defaultUnitIdx within 0 to 3.
        /// </summary>
        public struct Units
        {
            public int decimalPoint;
            /// <summary>
            /// Index into a list of four units. A value outside 0..3 is replaced with 0 on read,
            /// and is written to the file as "0" on save.
            /// </summary>
            public int defaultUnitIdx;
        }

        public struct DisplayUnit
        {
            /// <summary>
            /// Stored as "Yes" or "No" under DisplayUnit/ShowWarning. Any text other than an exact
            /// "Yes" reads as false, and an absent element reads as true.
            /// </summary>
            public bool ShowWarning;
        }
        /// <summary>
        /// Tree view flags. TreeView and ShowOnlyAsmStructure round-trip through the
        /// DisplayTreeView children. ShowNativeCADName is set by the reader without looking at the
        /// file's ShowNativeCADName text, and the save does not write it back.
        /// </summary>
        public struct DisplaytreeView
        {
            public bool TreeView;
            public bool ShowOnlyAsmStructure;
			public bool ShowNativeCADName;
        }
        /// <summary>
        /// Not read by the reader. The save removes the ConfigDialogUI element from the file rather
        /// than writing this value.
        /// </summary>
        public struct ConfigDialogUI
        {
            public bool ShowUI;
        }
        /// <summary>
        /// Not read by the reader. The save removes the PointCloudDialogUI element from the file
        /// rather than writing this value.
        /// </summary>
        public struct PointCloudDialogUI
        {
            public bool ShowUI;
        }

        /// <summary>
        /// Standard view settings, stored as integers under StandardViewOrientation. Each is
        /// range-checked against a fixed count or an enum length before it is kept or written.
        /// </summary>
        public struct StandardViewOrientation
        {
            /// <summary>
            /// Accepted values are 0 and 1. Anything else becomes 0 on both read and save.
            /// </summary>
            public int Mode;
            public VIEW_AS_CAD_TYPE ViewAsCAD;
            /// <summary>
            /// Kept as the enum, but stored as its integer value. The valid range runs from zero up
            /// to, but not including, the member count of FRONT_VIEW_DIRECTIONS.
            /// </summary>
            public FRONT_VIEW_DIRECTIONS FrontViewHorDir;
            /// <summary>
            /// Kept as a plain int and limited to two fewer values than the member count of
            /// FRONT_VIEW_DIRECTIONS.
            /// </summary>
            public int FrontViewverDir;
        }

        /// <summary>
        /// Aggregate of every CAD setting, held in the static m_CADSettings. Its nested members are
        /// structs too, so a change must be assigned through m_CADSettings itself. Copying a nested
        /// struct out, changing the copy and not assigning it back leaves the stored settings
        /// unchanged.
        /// </summary>
        public struct StructCADSettings
        {
            public AutoOpenFileSaveAs autoOpenFileSaveAs;
            public Units units;
            public DisplayUnit displayUnit;
            public DisplaytreeView TreeViewOnOff;
            public ConfigDialogUI configDialogUI;
            public PointCloudDialogUI pointCloudDlgUI;
            public StandardViewOrientation standardView;
            /// <summary>
            /// Defaults to true when the SetFlatModeToCameraToolBar element is absent.
            /// </summary>
            public bool FlatModeToCameraToolBar;
            /// <summary>
            /// Set to true at the end of every read that finds the file. It is not taken from the
            /// file.
            /// </summary>
            public bool UseConfigurations;
            /// <summary>
            /// Mapped to and from the text "0" to "3" in CameratoolBarDockedPosition.
            /// </summary>
            public TOOLBAR_DOCK_STYLE CameraToolBarDockStyle;
            /// <summary>
            /// Raw text of the ToolbarsBase element, or "WPF" when the element is absent. No check
            /// is made on the text.
            /// </summary>
            public string m_ToolbarsBase;
            public bool  NeedCADBackGroundColor;
            /// <summary>
            /// Three shorts that the save joins with commas. {-1,-1,-1} marks that no value is
            /// stored, and while all three stay negative the save leaves the file's text as it is.
            /// </summary>
            public short[] BackGroundTopColor;
            public short[] BackGroundBottomColor;
            public bool NeedCADBackGroundColorForDrawingDoc;
            public short[] DrawingDocBackGroundTopColor;
            public short[] DrawingDocBackGroundBottomColor;
            /// <summary>
            /// Stored as "1" or "0" in ShowFilePreviewonOFD.
            /// </summary>
            public bool ShowFilePreview;
            /// <summary>
            /// Read case-insensitively from DispCtrlPadding, so "yes", "Yes" and "YES" all give
            /// true.
            /// </summary>
            public bool bNeedDisplayCtrlPadding;
            /// <summary>
            /// Holds 0, 1 or 2. Any STLBColorScheme text other than "0" or "1" reads as 2.
            /// </summary>
            public int STLBColorFormat;
        }

        #endregion

        /// <summary>
        /// Full path of the settings file, set by each constructor from GetSettingsFileWithPath.
        /// Because the field is static, the most recently constructed instance decides which file
        /// the static methods use. Exit sets it to null.
        /// </summary>
        private static string m_CADsettingXmlFile;
        /// <summary>
        /// Process-wide settings filled by ReadCADSettingXmlFile and written by
        /// SaveCADSettingXmlFile. Before any read its bools are false, its ints and enums are zero,
        /// and its strings and arrays are null.
        /// </summary>
        public static StructCADSettings m_CADSettings; 
        /// <summary>
        /// Passes its arguments to SettingsBase, then records the path the base class resolves. The
        /// static read and save rely on that path.
        /// </summary>
        public CADSettings(string strAppnName, ApplicationCategory appCategory, XmlNode pNode) : base(strAppnName, appCategory, pNode)
        {
            m_CADsettingXmlFile = GetSettingsFileWithPath();
        }

        #region static Methods
        /// <summary>
        /// Reads CAD setting xml file
        /// </summary>
        public static void ReadCADSettingXmlFile()
        {
            // When the file is absent nothing is read or created, and m_CADSettings keeps its
            // current values; SaveCADSettingXmlFile is the method that creates a new file.
            // File.Exists also returns false for a null path, so after Exit this method does
            // nothing.
            if (File.Exists(m_CADsettingXmlFile))
            {

                XmlDocument XmlDocument = new XmlDocument();
                // XmlDocument.Load throws if the file is not well-formed XML, and nothing in this
                // method catches it. In that case no setting is changed.
                XmlDocument.Load(m_CADsettingXmlFile);
                XmlElement root = XmlDocument.DocumentElement;

                //------>Read Auto Save As On startup
                XmlNode node = root.SelectSingleNode("AutoOpenFileSaveAs/AutoSaveAs");
                if ((node != null))
                {
                    // The comparison is case-sensitive, so "yes" or "1" give false.
                    if (node.InnerText == "Yes")
                    {
                        m_CADSettings.autoOpenFileSaveAs.SaveAs = true;
                    }
                    else
                    {
                        m_CADSettings.autoOpenFileSaveAs.SaveAs = false;
                    }

                    // After reading, the whole AutoOpenFileSaveAs element is deleted and the file
                    // saved. Later reads skip this block and SaveAs keeps the value from this read
                    // for the rest of the run. When AutoSaveAs itself is absent, the element is
                    // left in place.
                    node = root.SelectSingleNode("AutoOpenFileSaveAs");
                    if (node != null)
                    {
                        root.RemoveChild(node);
                        XmlDocument.Save(m_CADsettingXmlFile);
                    }
                }

                #region //------> read Number of digits after decimal
                //---------------////////////////                   /////////////
                //---------------Read Number of digits after decimal/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("Units/Decimal");
                // An absent Decimal element leaves 3 in memory without adding the element to the
                // file. int.Parse throws on text that is not an integer, such as "" or "3.5", and
                // nothing here catches it.
                if ((node != null))
                {
                    m_CADSettings.units.decimalPoint = int.Parse(node.InnerText);
                }
                else
                {
                    m_CADSettings.units.decimalPoint = 3;       //default
                }
                #endregion 
                #region //------> Display Unit warnings
                //---------------////////////////                   /////////////
                //---------------Display Unit warnings/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("DisplayUnit/ShowWarning");
                if ((node != null))
                {
                    if (node.InnerText == "Yes")
                    {
                        m_CADSettings.displayUnit.ShowWarning = true;
                    }
                    else
                    {
                        m_CADSettings.displayUnit.ShowWarning = false;
                    }
                }
                else
                {
                    // The default "Yes" goes both into a newly appended DisplayUnit element and
                    // into memory. The file is saved at once, so the next read finds the element.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "DisplayUnit");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "ShowWarning", "Yes");
                    xparent = null;

                    //------>Display Unit warnings Default
                    m_CADSettings.displayUnit.ShowWarning = true;
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion

                #region //------> Show/Hide Tree
                //---------------////////////////                   /////////////
                //------------Show/Hide Tree/////////////
                //---------------////////////////                   /////////////
                if (root.SelectSingleNode("DisplayTreeView") != null)
                {
                    // Inside an existing DisplayTreeView, an absent ShowTree child means the tree
                    // is shown.
                    XmlNode xnode = root.SelectSingleNode("DisplayTreeView/ShowTree");
                    if (xnode != null && xnode.InnerText != null)
                    {
                        if (xnode.InnerText == "Yes")
                        {
                            m_CADSettings.TreeViewOnOff.TreeView = true;
                        }
                        else
                        {
                            m_CADSettings.TreeViewOnOff.TreeView = false;
                        }
                    }
                    else
                    {
                         m_CADSettings.TreeViewOnOff.TreeView = true;
                    }
                    // If ShowOnlyAsmStructure is absent, the field keeps its previous value, which
                    // is false on a first read because the struct starts zeroed.
                    xnode = root.SelectSingleNode("DisplayTreeView/ShowOnlyAsmStructure");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != null)
                        {
                            if (xnode.InnerText == "Yes")
                            {
                                m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure = true;
                            }
                            else
                            {
                                m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure = false;
                            }
                        }
                    }
					// Set to true whenever DisplayTreeView exists. Its ShowNativeCADName child is
					// never consulted here.
					m_CADSettings.TreeViewOnOff.ShowNativeCADName = true;
                }
                else
                {
                    // An absent section is written with ShowTree "Yes", ShowOnlyAsmStructure "No"
                    // and ShowNativeCADName "No". The same three values go into memory.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "DisplayTreeView");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "ShowTree", "Yes");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "ShowOnlyAsmStructure", "No");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "ShowNativeCADName", "No");
                    xparent = null;

                    //------>Show/Hide Tree  Default
                    m_CADSettings.TreeViewOnOff.TreeView = true;
                    m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure = false;
                    m_CADSettings.TreeViewOnOff.ShowNativeCADName = false;
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion

                #region //------> Default Local Unit
                //---------------////////////////                   /////////////
                //---------------Default Local Unit/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("DefaultUnit/SelectedIndex");
                if ((node != null))
                {
                    if (node.InnerText != null)
                    {
                        // Convert.ToInt32 throws a FormatException on non-numeric text such as ""
                        // or "two". A number outside 0..3, such as 7, falls back to unit 0.
                        int unitIndex = Convert.ToInt32(node.InnerText);
                        if ((0 <= unitIndex) && (unitIndex < 4 /*maximum units available*/))
                        {
                            // Parses the same text a second time, which gives the same value as
                            // unitIndex.
                            m_CADSettings.units.defaultUnitIdx = Convert.ToInt32(node.InnerText);
                        }
                        else
                        {
                            m_CADSettings.units.defaultUnitIdx = 0;         //default
                        }
                    }
                }
                else
                {
                    // Appends a new DefaultUnit element with SelectedIndex "0" and saves. The next
                    // read then takes the branch above.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "DefaultUnit");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "SelectedIndex", "0");
                    xparent = null;

                    //------> Default Local Unit  Default
                    m_CADSettings.units.defaultUnitIdx = 0;         //default
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion

                #region //------> Standard View Orientation
                //---------------////////////////                   /////////////
                //---------------Standard View Orientation/////////////
                //---------------////////////////                   /////////////
                if (root.SelectSingleNode("StandardViewOrientation") != null)
                {
                    //---------Mode---------
                    XmlNode xnode = root.SelectSingleNode("StandardViewOrientation/Mode");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != null)
                        {
                            // Mode accepts 0 and 1. For example, a stored 2 or -1 becomes 0.
                            int mode = Convert.ToInt32(xnode.InnerText);
                            if ((0 <= mode) && (mode < 2))
                            {
                                m_CADSettings.standardView.Mode = mode;
                            }
                            else
                            {
                                m_CADSettings.standardView.Mode = 0;     // default        
                            }
                        }
                    }
                    //---------CADSystem---------
                    xnode = root.SelectSingleNode("StandardViewOrientation/CADSystem");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != null)
                        {
                            int cadType = Convert.ToInt32(xnode.InnerText);
                            // The upper bound is the member count of VIEW_AS_CAD_TYPE, so the
                            // accepted range grows if members are added. The check works as a
                            // validity test when the members are numbered from 0 with no gaps,
                            // since the int is then cast straight to the enum.
                            int NumCADTypes = Enum.GetValues(typeof(VIEW_AS_CAD_TYPE)).Length;
                            if ((0 <= cadType) && (cadType < NumCADTypes))
                            {
                                m_CADSettings.standardView.ViewAsCAD = (VIEW_AS_CAD_TYPE)cadType;
                            }
                            else
                            {
                                m_CADSettings.standardView.ViewAsCAD = VIEW_AS_CAD_TYPE.DEFAULT;     // default        
                            }
                        }
                    }
                    //---------FrontViewHorDir---------
                    xnode = root.SelectSingleNode("StandardViewOrientation/FrontViewHorDir");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != null)
                        {
                            int viewHorDir = Convert.ToInt32(xnode.InnerText);
                            // Uses the same bound rule as CADSystem, applied to
                            // FRONT_VIEW_DIRECTIONS. An out-of-range value falls back to XP.
                            int NumHorDirTypes = Enum.GetValues(typeof(FRONT_VIEW_DIRECTIONS)).Length;
                            if ((0 <= viewHorDir) && (viewHorDir < NumHorDirTypes))
                            {
                                m_CADSettings.standardView.FrontViewHorDir = (FRONT_VIEW_DIRECTIONS)viewHorDir;
                            }
                            else
                            {
                                m_CADSettings.standardView.FrontViewHorDir = FRONT_VIEW_DIRECTIONS.XP;     // default        
                            }
                        }
                    }
                    //---------FrontViewVerDir---------
                    xnode = root.SelectSingleNode("StandardViewOrientation/FrontViewVerDir");
                    if (xnode != null)
                    {
                        if (xnode.InnerText != null)
                        {
                            int viewVerDir = Convert.ToInt32(xnode.InnerText);
                            // The vertical direction accepts two fewer values than the horizontal
                            // one. For example, if FRONT_VIEW_DIRECTIONS had six members, 0
                            // through 3 would pass and 4 would become 0.
                            int NumVerDirTypes = Enum.GetValues(typeof(FRONT_VIEW_DIRECTIONS)).Length - 2;
                            if ((0 <= viewVerDir) && (viewVerDir < NumVerDirTypes))
                            {
                                m_CADSettings.standardView.FrontViewverDir = viewVerDir;
                            }
                            else
                            {
                                m_CADSettings.standardView.FrontViewverDir = 0;     // default        
                            }
                        }
                    }
                }
                else
                {
                    // An absent section is created with all four children set to "0". Memory gets
                    // Mode 0, VIEW_AS_CAD_TYPE.DEFAULT, FRONT_VIEW_DIRECTIONS.XP and vertical
                    // direction 0, and the file is saved once afterwards.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "StandardViewOrientation");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "Mode", "0");
                    m_CADSettings.standardView.Mode = 0;                                        //default
                    GeneralUtility.CreateNode(XmlDocument, xparent, "CADSystem", "0");
                    m_CADSettings.standardView.ViewAsCAD = VIEW_AS_CAD_TYPE.DEFAULT;            //default
                    GeneralUtility.CreateNode(XmlDocument, xparent, "FrontViewHorDir", "0");
                    m_CADSettings.standardView.FrontViewHorDir = FRONT_VIEW_DIRECTIONS.XP;      //default
                    GeneralUtility.CreateNode(XmlDocument, xparent, "FrontViewVerDir", "0");
                    m_CADSettings.standardView.FrontViewverDir = 0;                             //default
                    xparent = null;

                    //------>Standard View Orientation Default
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion

                //------>Set Flat Mode To CameraToolBar
                node = root.SelectSingleNode("SetFlatModeToCameraToolBar");
                if (node != null)
                {
                    // Exact "Yes" gives true. Any other text, including "yes", gives false.
                    if (node.InnerText == "Yes")
                    {
                        m_CADSettings.FlatModeToCameraToolBar = true;
                    }
                    else
                    {
                        m_CADSettings.FlatModeToCameraToolBar = false;
                    }
                }
                else
                {
                    m_CADSettings.FlatModeToCameraToolBar = true;
                    // An absent element means true. It is created with "Yes" as the element's own
                    // text rather than as a child element, which is the form the lookup above
                    // expects.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "SetFlatModeToCameraToolBar");
                    xparent.InnerText = "Yes";
                    XmlDocument.Save(m_CADsettingXmlFile);
                }

                //------>CameratoolBarDockedPosition
                node = root.SelectSingleNode("CameratoolBarDockedPosition");
                if (node != null)
                {
                    // The texts "1", "2" and "3" select Bottom, Left and Right. "0", an empty
                    // string or any other text maps to Top, which mirrors the save's default of
                    // "0".
                    switch (node.InnerText)
                    {
                        case "1":
                            m_CADSettings.CameraToolBarDockStyle = TOOLBAR_DOCK_STYLE.Bottom;
                            break;
                        case "2":
                            m_CADSettings.CameraToolBarDockStyle = TOOLBAR_DOCK_STYLE.Left;
                            break;
                        case "3":
                            m_CADSettings.CameraToolBarDockStyle = TOOLBAR_DOCK_STYLE.Right;
                            break;
                        default:
                            m_CADSettings.CameraToolBarDockStyle = TOOLBAR_DOCK_STYLE.Top;
                            break;
                    }
                }
                else
                {
                    // When the element is absent it is created with "0", but
                    // CameraToolBarDockStyle is not assigned here. The field keeps its previous
                    // value, which on a first read is the enum's zero value.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "CameratoolBarDockedPosition");
                    xparent.InnerText = "0";
                    XmlDocument.Save(m_CADsettingXmlFile);
                }

                //------>Show File Preview  Default
                node = root.SelectSingleNode("ShowFilePreviewonOFD");
                if (node != null)
                {
                    // Only "1" counts as true, so "Yes" or "true" read as false.
                    m_CADSettings.ShowFilePreview = ((node.InnerText == "1") ? true : false);
                }
                else
                {
                    // An absent element means the preview is shown, and it is written back as "1"
                    // so the save finds it.
                    m_CADSettings.ShowFilePreview = true;
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "ShowFilePreviewonOFD");
                    xparent.InnerText = "1";
                    XmlDocument.Save(m_CADsettingXmlFile);
                }

                #region//------>bNeedDisplayCtrlPadding  Default
                //---------------////////////////                   /////////////
                //------>bNeedDisplayCtrlPadding  Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("DispCtrlPadding");
                if (node != null)
                {
                    // String.Compare is called with ignoreCase true, so any casing of YES gives
                    // true. Any other text gives false.
                    m_CADSettings.bNeedDisplayCtrlPadding = (String.Compare(node.InnerText, "YES", true) == 0 ? true:false);
                }
                else
                {
                    // For an absent element, "No" is written to the file but
                    // bNeedDisplayCtrlPadding is not assigned, so it keeps its previous value,
                    // false on a first read. SaveCADSettingXmlFile does not write this element.
                    CreateParentNode(XmlDocument, root, "DispCtrlPadding").InnerText = "No";
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>STLBColorFormat  Default
                //---------------////////////////                   /////////////
                //-----STLBColorFormat    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("STLBColorScheme");
                if (node != null)
                {
                    // The exact texts "0" and "1" map to themselves. Anything else, including "2",
                    // "" or " 1", gives 2.
                    if (node.InnerText == "0")
                    {
                        m_CADSettings.STLBColorFormat = 0;                        
                    }
                    else if (node.InnerText == "1")
                    {
                        m_CADSettings.STLBColorFormat = 1;
                    }
                    else
                    {
                        m_CADSettings.STLBColorFormat = 2;
                    }
                }
                else
                {
                    // An absent element is not added during the read. SaveCADSettingXmlFile
                    // creates it from the current value.
                    m_CADSettings.STLBColorFormat = 0;                        
                }
#endregion
                #region//------>m_ToolbarsBase  Default
                //---------------////////////////                   /////////////
                //-----m_ToolbarsBase    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("ToolbarsBase");
                if (node != null)
                {
                    // Taken as is, so an empty element gives an empty string, not "WPF".
                    m_CADSettings.m_ToolbarsBase = node.InnerText;
                }
                else
                {
                    m_CADSettings.m_ToolbarsBase = "WPF";
                    GeneralUtility.CreateNode(XmlDocument, root, "ToolbarsBase", "WPF");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>NeedCADBackGroundColor    default
                //---------------////////////////                   /////////////
                //-----NeedCADBackGroundColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("NeedCADBackgroundColor");
                if (node != null)
                {
                    // Exact "Yes" gives true. Any other text gives false.
                    if (node.InnerText == "Yes")
                    {
                        m_CADSettings.NeedCADBackGroundColor = true;
                    }
                    else
                    {
                        m_CADSettings.NeedCADBackGroundColor = false;
                    }
                }
                else
                {
                    // An absent element means true, and it is written back as "Yes".
                    m_CADSettings.NeedCADBackGroundColor = true;
                    GeneralUtility.CreateNode(XmlDocument, root, "NeedCADBackgroundColor", "Yes");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>BackGroundTopColor    default
                //---------------////////////////                   /////////////
                //-----BackGroundTopColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("BackgroundTopColor");
                if (node != null)
                {
                    // Non-empty text is parsed by
                    // GeneralSettings.CommonSettings.GetColorFromString. Empty text, such as the
                    // text written by the branch below, gives the {-1,-1,-1} marker.
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        m_CADSettings.BackGroundTopColor = GeneralSettings.CommonSettings.GetColorFromString(node.InnerText);
                    }
                    else
                    {
                        m_CADSettings.BackGroundTopColor = new short[3] { -1, -1, -1 };
                    }
                }
                else
                {
                    // The element is added with empty text. The next read takes the empty-text
                    // branch and ends with the same marker.
                    m_CADSettings.BackGroundTopColor = new short[3] { -1, -1, -1 };
                    GeneralUtility.CreateNode(XmlDocument, root, "BackgroundTopColor", "");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>BackGroundBottomColor    default
                //---------------////////////////                   /////////////
                //-----BackGroundBottomColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("BackgroundBottomColor");
                if (node != null)
                {
                    // Same rule as the top colour: non-empty text is parsed, and empty text gives
                    // {-1,-1,-1}.
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        m_CADSettings.BackGroundBottomColor = GeneralSettings.CommonSettings.GetColorFromString(node.InnerText);
                    }
                    else
                    {
                        m_CADSettings.BackGroundBottomColor = new short[3] { -1, -1, -1 };
                    }
                }
                else
                {
                    // The element is added empty, so the next read again gives the {-1,-1,-1}
                    // marker.
                    m_CADSettings.BackGroundBottomColor = new short[3] { -1, -1, -1 };
                    GeneralUtility.CreateNode(XmlDocument, root, "BackgroundBottomColor", "");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>NeedCADBackGroundColorForDrawingDoc    default
                //---------------////////////                   /////////////
                //-----NeedCADBackGroundColorForDrawingDoc    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("NeedCADBackgroundColorForDrawingDocument");
                if (node != null)
                {
                    // Exact "Yes" gives true for drawing documents. Any other text gives false.
                    if (node.InnerText == "Yes")
                    {
                        m_CADSettings.NeedCADBackGroundColorForDrawingDoc = true;
                    }
                    else
                    {
                        m_CADSettings.NeedCADBackGroundColorForDrawingDoc = false;
                    }
                }
                else
                {
                    // An absent element means true, and it is written back as "Yes".
                    m_CADSettings.NeedCADBackGroundColorForDrawingDoc = true;
                    GeneralUtility.CreateNode(XmlDocument, root, "NeedCADBackgroundColorForDrawingDocument", "Yes");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>DrawingDocBackGroundTopColor   default
                //---------------////////////////                   /////////////
                //-----DrawingDocBackGroundTopColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("DrawingDocBackgroundTopColor");
                if (node != null)
                {
                    // Non-empty text is parsed by GetColorFromString. Empty text gives {-1,-1,-1}.
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        m_CADSettings.DrawingDocBackGroundTopColor = GeneralSettings.CommonSettings.GetColorFromString(node.InnerText);
                    }
                    else
                    {
                        m_CADSettings.DrawingDocBackGroundTopColor = new short[3] { -1, -1, -1 };
                    }
                }
                else
                {
                    // The element is added empty, which reads back as the {-1,-1,-1} marker.
                    m_CADSettings.DrawingDocBackGroundTopColor = new short[3] { -1, -1, -1 };
                    GeneralUtility.CreateNode(XmlDocument, root, "DrawingDocBackgroundTopColor", "");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion
                #region//------>DrawingDocBackGroundBottomColor   default
                //---------------////////////////                   /////////////
                //-----DrawingDocBackGroundBottomColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("DrawingDocBackgroundBottomColor");
                if (node != null)
                {
                    // Non-empty text is parsed by GetColorFromString. Empty text gives {-1,-1,-1}.
                    if (!String.IsNullOrEmpty(node.InnerText))
                    {
                        m_CADSettings.DrawingDocBackGroundBottomColor = GeneralSettings.CommonSettings.GetColorFromString(node.InnerText);
                    }
                    else
                    {
                        m_CADSettings.DrawingDocBackGroundBottomColor = new short[3] { -1, -1, -1 };
                    }
                }
                else
                {
                    // The element is added empty, which reads back as the {-1,-1,-1} marker.
                    m_CADSettings.DrawingDocBackGroundBottomColor = new short[3] { -1, -1, -1 };
                    GeneralUtility.CreateNode(XmlDocument, root, "DrawingDocBackgroundBottomColor", "");
                    XmlDocument.Save(m_CADsettingXmlFile);
                }
                #endregion

                // Set unconditionally; no element in the file controls it.
                m_CADSettings.UseConfigurations = true;
            }
        }

        /// <summary>
        /// Saves CAD setting to xml file.
        /// </summary>
        public static void SaveCADSettingXmlFile()
        {
            // Updates an existing file in place, or builds a new minimal file when none exists.
            // The four colour arrays are indexed directly further down, so a read must have filled
            // them before this is called on an existing file.
            if (File.Exists(m_CADsettingXmlFile))
            {
                XmlDocument XmlDocument = new XmlDocument();
                XmlDocument.Load(m_CADsettingXmlFile);
                XmlElement root = XmlDocument.DocumentElement;

                #region  //------> Number of digits after decimal
                //---------------////////////////                   /////////////
                //---------------Number of digits after decimal/////////////
                //---------------////////////////                   /////////////
                XmlNode node = root.SelectSingleNode("Units/Decimal");
                // An absent Units/Decimal is created with "3" rather than the current
                // decimalPoint. A new Units element is appended whether or not one already exists.
                if ((node != null))
                {
                    node.InnerText = m_CADSettings.units.decimalPoint.ToString();
                }
                else
                {
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "Units");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "Decimal", "3");       //default
                    xparent = null;
                }
                #endregion

                #region  //------> Display Unit warnings
                //---------------////////////////                   /////////////
                //---------------Display Unit warnings/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("DisplayUnit/ShowWarning");
                if ((node != null))
                {
                    if (m_CADSettings.displayUnit.ShowWarning)
                    {
                        node.InnerText = "Yes";
                    }
                    else
                    {
                        node.InnerText = "No";
                    }
                }
                else
                {
                    // An absent ShowWarning is created as "Yes" whatever the current flag holds.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "DisplayUnit");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "ShowWarning", "Yes");
                    xparent = null;
                }
                #endregion

                #region  //------> Show/Hide Tree
                //---------------////////////////                   /////////////
                //---------------Show/Hide Tree/////////////
                //---------------////////////////                   /////////////
                XmlNode parent = root.SelectSingleNode("DisplayTreeView");
                XmlNode xnode = root.SelectSingleNode("DisplayTreeView/ShowTree");
                if ((xnode != null))
                {
                    if (m_CADSettings.TreeViewOnOff.TreeView)
                    {
                        xnode.InnerText = "Yes";
                    }
                    else
                    {
                        xnode.InnerText = "No";
                    }
                }
                else
                {
                    // An absent ShowTree is added as "Yes" rather than from TreeView.
                    // ShowNativeCADName is not written by this method.
                    GeneralUtility.CreateNode(XmlDocument, parent, "ShowTree", "Yes");
                }
                XmlNode xnode1 = root.SelectSingleNode("DisplayTreeView/ShowOnlyAsmStructure");
                if ((xnode1 != null))
                {
                    if (m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure)
                    {
                        xnode1.InnerText = "Yes";
                    }
                    else
                    {
                        xnode1.InnerText = "No";
                    }
                }
                else
                {
                    // An absent ShowOnlyAsmStructure is added as "No" rather than from the current
                    // flag.
                    GeneralUtility.CreateNode(XmlDocument, parent, "ShowOnlyAsmStructure", "No");
                }

                #endregion

                #region  //------> Show Configuration Dialog
                //---------------////////////////                   /////////////
                //---------------Show Configuration Dialog/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("ConfigDialogUI");
                if (node != null)
                {
                    // The ConfigDialogUI section is removed from the file whenever it is found.
                    // The configDialogUI struct field is not written anywhere.
                    root.RemoveChild(node);
                }
                #endregion

                #region  //------> PointCloud Dialog Show UI
                //---------------////////////////                   /////////////
                //---------------PointCloud Dialog Show UI/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("PointCloudDialogUI");
                if (node != null)
                {
                    // The PointCloudDialogUI section is removed in the same way. The
                    // pointCloudDlgUI field is not written.
                    root.RemoveChild(node);
                }
                #endregion

                #region  //------> Default Local Unit
                //---------------////////////////                   /////////////
                //---------------Default Local Unit/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("DefaultUnit/SelectedIndex");
                if ((node != null))
                {
                    // An out-of-range index such as 5 is stored as "0". The in-memory value itself
                    // is left unchanged.
                    if ((0 <= m_CADSettings.units.defaultUnitIdx) && (m_CADSettings.units.defaultUnitIdx < 4 /* number of units available*/))
                    {
                        node.InnerText = m_CADSettings.units.defaultUnitIdx.ToString();
                    }
                    else
                    {
                        node.InnerText = "0";
                    }
                }
                else
                {
                    // An absent SelectedIndex is created as "0" whatever the current index is.
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "DefaultUnit");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "SelectedIndex", "0");
                    xparent = null;
                }
                #endregion

                #region  //------> Standard View Orientation
                //---------------////////////////                   /////////////
                //---------------Standard View Orientation/////////////
                //---------------////////////////                   /////////////
                node = root.SelectSingleNode("StandardViewOrientation/Mode");
                // Each absent child in this section gets its own newly appended
                // StandardViewOrientation element, because CreateParentNode appends a new element
                // rather than reusing an existing one.
                if ((node != null))
                {
                    int mode = (int)m_CADSettings.standardView.Mode;
                    // Values outside 0..1 are written as "0", matching the read's fallback.
                    if ((0 <= mode) && (mode < 2))
                    {
                        node.InnerText = mode.ToString();
                    }
                    else
                    {
                        node.InnerText = "0";       //Default
                    }
                }
                else
                {
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "StandardViewOrientation");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "Mode", "0");
                    xparent = null;
                }
                node = root.SelectSingleNode("StandardViewOrientation/CADSystem");
                if ((node != null))
                {
                    int cadType = (int)m_CADSettings.standardView.ViewAsCAD;
                    // Uses the same bound as the read, so any value written here passes the read's
                    // check.
                    int NumCADTypes = Enum.GetValues(typeof(VIEW_AS_CAD_TYPE)).Length;
                    if ((0 <= cadType) && (cadType < NumCADTypes))
                    {
                        node.InnerText = cadType.ToString();
                    }
                    else
                    {
                        node.InnerText = "0";       //Default
                    }
                }
                else
                {
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "StandardViewOrientation");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "CADSystem", "0");
                    xparent = null;
                }
                node = root.SelectSingleNode("StandardViewOrientation/FrontViewHorDir");
                if ((node != null))
                {
                    int viewType = (int)m_CADSettings.standardView.FrontViewHorDir;
                    // Bounded by the full member count of FRONT_VIEW_DIRECTIONS, as in the read.
                    int NumViewTypes = Enum.GetValues(typeof(FRONT_VIEW_DIRECTIONS)).Length;
                    if ((0 <= viewType) && (viewType < NumViewTypes))
                    {
                        node.InnerText = viewType.ToString();
                    }
                    else
                    {
                        node.InnerText = "0";       //Default
                    }
                }
                else
                {
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "StandardViewOrientation");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "FrontViewHorDir", "0");
                    xparent = null;
                }
                node = root.SelectSingleNode("StandardViewOrientation/FrontViewVerDir");
                if ((node != null))
                {
                    int viewType = (int)m_CADSettings.standardView.FrontViewverDir;
                    // Two fewer than the enum member count, matching the read's range for the
                    // vertical direction.
                    int NumViewTypes = Enum.GetValues(typeof(FRONT_VIEW_DIRECTIONS)).Length - 2;
                    if ((0 <= viewType) && (viewType < NumViewTypes))
                    {
                        node.InnerText = viewType.ToString();
                    }
                    else
                    {
                        node.InnerText = "0";       //Default
                    }
                }
                else
                {
                    XmlNode xparent = CreateParentNode(XmlDocument, root, "StandardViewOrientation");
                    GeneralUtility.CreateNode(XmlDocument, xparent, "FrontViewVerDir", "0");
                    xparent = null;
                }
                #endregion

            #region //------>Set Flat Mode To CameraToolBar
                node = root.SelectSingleNode("SetFlatModeToCameraToolBar");
                // A missing node is added here and then given the current value.
                if (node == null)
                {
                    node = CreateParentNode(XmlDocument, root, "SetFlatModeToCameraToolBar");
                }
                // Written as "Yes" or "No", which the read maps back to true or false.
                if (m_CADSettings.FlatModeToCameraToolBar)
                {
                    node.InnerText = "Yes";
                }
                else
                {
                    node.InnerText = "No";
                }
                #endregion
            #region //------>CameratoolBarDockedPosition
                node = root.SelectSingleNode("CameratoolBarDockedPosition");
                // Unlike the flat-mode flag, an absent CameratoolBarDockedPosition is not created
                // here. The next read adds it with "0".
                if (node != null)
                {
                    // Bottom, Left and Right are written as "1" to "3". Top and any other style
                    // are written as "0", the reverse of the read's mapping.
                    switch (m_CADSettings.CameraToolBarDockStyle)
                    {
                        case TOOLBAR_DOCK_STYLE.Bottom:
                            node.InnerText = "1";
                            break;
                        case TOOLBAR_DOCK_STYLE.Left:
                            node.InnerText = "2";
                            break;
                        case TOOLBAR_DOCK_STYLE.Right:
                            node.InnerText = "3";
                            break;
                        default:
                            node.InnerText = "0";
                            break;
                    }
                }
                #endregion
            #region //------>Show File Preview
                node = root.SelectSingleNode("ShowFilePreviewonOFD");
                // An absent ShowFilePreviewonOFD is not created here. The next read adds it as
                // "1".
                if (node != null)
                {
                    node.InnerText = (m_CADSettings.ShowFilePreview == true) ? "1" : "0";
                }
                #endregion
            #region //------>STLB Color Format
                node = root.SelectSingleNode("STLBColorScheme");
                if (node != null)
                {
                    // Stores the number as decimal text. The next read maps any text other than
                    // "0" or "1" to 2.
                    node.InnerText = m_CADSettings.STLBColorFormat.ToString();
                }
                else
                {
                    // When the element is absent it is created from the current value. Most other
                    // absent elements in this method get fixed defaults instead.
                    int nStolbColorFormat = m_CADSettings.STLBColorFormat;
                    string strStlbFormat = nStolbColorFormat.ToString();
                    GeneralUtility.CreateNode(XmlDocument, root, "STLBColorScheme", strStlbFormat);
                }
                #endregion
                #region//------>m_ToolbarsBase  Default
                //---------------////////////////                   /////////////
                //-----m_ToolbarsBase    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("ToolbarsBase");
                if (node != null)
                {
                    // Writes back the text the read produced, so an empty value stays empty.
                    node.InnerText = m_CADSettings.m_ToolbarsBase;
                }
                else
                {
                    // An absent element gets "WPF" whatever m_ToolbarsBase holds.
                    GeneralUtility.CreateNode(XmlDocument, root, "ToolbarsBase", "WPF");
                }
                #endregion
                #region//------>NeedCADBackGroundColor    default
                //---------------////////////////                   /////////////
                //-----NeedCADBackGroundColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("NeedCADBackgroundColor");
                if (node != null)
                {
                    // Written as "Yes" or "No", which the read maps back to true or false.
                    if (m_CADSettings.NeedCADBackGroundColor)
                    {
                        node.InnerText = "Yes";
                    }
                    else
                    {
                        node.InnerText = "No";
                    }
                }
                else
                {
                    GeneralUtility.CreateNode(XmlDocument, root, "NeedCADBackgroundColor", "Yes");
                }
                #endregion
                #region//------>BackGroundTopColor    default
                //---------------////////////////                   /////////////
                //-----BackGroundTopColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("BackgroundTopColor");
                if (node != null)
                {
                    // Writes "a,b,c" when at least one component is zero or more. For example,
                    // {255,128,0} becomes "255,128,0" and {10,-1,-1} becomes "10,-1,-1", while
                    // {-1,-1,-1} leaves the existing text untouched.
                    if ((m_CADSettings.BackGroundTopColor[0] >= 0) || ((m_CADSettings.BackGroundTopColor[1] >= 0)) || (m_CADSettings.BackGroundTopColor[2] >= 0))
                    {
                        // The char ',' joins as text because the left operand is already a string.
                        node.InnerText = m_CADSettings.BackGroundTopColor[0].ToString() + ',' + m_CADSettings.BackGroundTopColor[1].ToString() + ',' + m_CADSettings.BackGroundTopColor[2].ToString();
                    }
                }
                else
                {
                    // An absent element is added empty, which the read turns into the {-1,-1,-1}
                    // marker.
                    GeneralUtility.CreateNode(XmlDocument, root, "BackgroundTopColor", "");
                }
                #endregion
                #region//------>BackGroundBottomColor    default
                //---------------////////////////                   /////////////
                //-----BackGroundBottomColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("BackgroundBottomColor");
                if (node != null)
                {
                    // Same rule as the top colour: the text is written when any component is zero
                    // or more, and kept as it was when all three are negative.
                    if ((m_CADSettings.BackGroundBottomColor[0] >= 0) || ((m_CADSettings.BackGroundBottomColor[1] >= 0)) || (m_CADSettings.BackGroundBottomColor[2] >= 0))
                    {
                        node.InnerText = m_CADSettings.BackGroundBottomColor[0].ToString() + ',' + m_CADSettings.BackGroundBottomColor[1].ToString() + ',' + m_CADSettings.BackGroundBottomColor[2].ToString();
                    }
                }
                else
                {
                    // An absent element is added empty, which the read turns into the {-1,-1,-1}
                    // marker.
                    GeneralUtility.CreateNode(XmlDocument, root, "BackgroundBottomColor", "");
                }
                #endregion
                #region//------>NeedCADBackGroundColorForDrawingDoc    default
                //---------------////////////////                   /////////////
                //-----NeedCADBackGroundColorForDrawingDoc    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("NeedCADBackgroundColorForDrawingDocument");
                if (node != null)
                {
                    // Written as "Yes" or "No", which the read maps back to true or false.
                    if (m_CADSettings.NeedCADBackGroundColorForDrawingDoc)
                    {
                        node.InnerText = "Yes";
                    }
                    else
                    {
                        node.InnerText = "No";
                    }
                }
                else
                {
                    GeneralUtility.CreateNode(XmlDocument, root, "NeedCADBackgroundColorForDrawingDocument", "Yes");
                }
                #endregion
                #region//------>DrawingDocBackGroundTopColor    default
                //---------------////////////////                   /////////////
                //-----DrawingDocBackGroundTopColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("DrawingDocBackgroundTopColor");
                if (node != null)
                {
                    // Writes "a,b,c" when any component is zero or more. When all three are
                    // negative, the existing text is kept.
                    if ((m_CADSettings.DrawingDocBackGroundTopColor[0] >= 0) || (m_CADSettings.DrawingDocBackGroundTopColor[1] >= 0) || (m_CADSettings.DrawingDocBackGroundTopColor[2] >= 0))
                    {
                        node.InnerText = m_CADSettings.DrawingDocBackGroundTopColor[0].ToString() + ',' + m_CADSettings.DrawingDocBackGroundTopColor[1].ToString() + ',' + m_CADSettings.DrawingDocBackGroundTopColor[2].ToString();
                    }
                }
                else
                {
                    // An absent element is added empty, which reads back as {-1,-1,-1}.
                    GeneralUtility.CreateNode(XmlDocument, root, "DrawingDocBackgroundTopColor", "");
                }
                #endregion
                #region//------>DrawingDocBackGroundBottomColor    default
                //---------------////////////////                   /////////////
                //-----DrawingDocBackGroundBottomColor    Default
                //---------------////////////////                   /////////
                node = root.SelectSingleNode("DrawingDocBackgroundBottomColor");
                if (node != null)
                {
                    // Writes "a,b,c" when any component is zero or more. When all three are
                    // negative, the existing text is kept.
                    if ((m_CADSettings.DrawingDocBackGroundBottomColor[0] >= 0) || (m_CADSettings.DrawingDocBackGroundBottomColor[1] >= 0) || (m_CADSettings.DrawingDocBackGroundBottomColor[2] >= 0))
                    {
                        node.InnerText = m_CADSettings.DrawingDocBackGroundBottomColor[0].ToString() + ',' + m_CADSettings.DrawingDocBackGroundBottomColor[1].ToString() + ',' + m_CADSettings.DrawingDocBackGroundBottomColor[2].ToString();
                    }
                }
                else
                {
                    // An absent element is added empty, which reads back as {-1,-1,-1}.
                    GeneralUtility.CreateNode(XmlDocument, root, "DrawingDocBackgroundBottomColor", "");
                }
                #endregion

                // A single save at the end writes every change made above. If any step above
                // throws, the file on disk stays as it was.
                XmlDocument.Save(m_CADsettingXmlFile);
            }
            else
            {
                //Create a new xml document
                XmlDocument profile = new XmlDocument();
                // No file exists, so a new document is built holding the root, units, display-unit
                // warning, tree view and UseCoreProfileGL elements. The first read afterwards adds
                // most of the remaining sections with their defaults and saves them.
                XmlProcessingInstruction xpi;

                String PItext = "version=\"1.0\" \"encoding = \"utf-8\"";

                xpi = profile.CreateProcessingInstruction("xml-stylesheet", PItext);
                profile.AppendChild(xpi);

                // The root is named CADSettings and carries formatVersion "1.0". The read takes
                // DocumentElement whatever its name, and all its paths are relative to it.
                XmlElement itmRootNode = profile.CreateElement("CADSettings");
                itmRootNode.SetAttribute("formatVersion", "1.0");
                XmlNode itmNode = profile.AppendChild(itmRootNode);

                #region //------> Number of digits after decimal
                //---------------////////////////                   /////////////
                //---------------Number of digits after decimal/////////////
                //---------------////////////////                   /////////////
                XmlNode parent = CreateParentNode(profile, itmNode, "Units");
                // Writes the current decimalPoint, which is 0 if no read has filled the struct.
                GeneralUtility.CreateNode(profile, parent, "Decimal", m_CADSettings.units.decimalPoint.ToString());
                parent = null;
                #endregion

                #region  //------> Display Unit warnings
                //---------------////////////////                   /////////////
                //---------------Display Unit warnings/////////////
                //---------------////////////////                   /////////////
                parent = CreateParentNode(profile, itmNode, "DisplayUnit");
                // Written as "Yes" or "No", matching the read, which treats only "Yes" as true.
                GeneralUtility.CreateNode(profile, parent, "ShowWarning", m_CADSettings.displayUnit.ShowWarning ? "Yes" : "No");
                parent = null;
                #endregion

                #region  //------> Show/Hide Tree
                //---------------////////////////                   /////////////
                //---------------Show/Hide Tree/////////////
                //---------------////////////////                   /////////////
                parent = CreateParentNode(profile, itmNode, "DisplayTreeView");
                // Both tree flags are written as "Yes" or "No" from the current values.
                // ShowNativeCADName is not written.
                GeneralUtility.CreateNode(profile, parent, "ShowTree", m_CADSettings.TreeViewOnOff.TreeView ? "Yes" : "No");
                GeneralUtility.CreateNode(profile, parent, "ShowOnlyAsmStructure", m_CADSettings.TreeViewOnOff.ShowOnlyAsmStructure ? "Yes" : "No");
                parent = null;
                #endregion

                #region  //------> Use core profile in OpenGL 3.2

                // UseCoreProfileGL is created as "No" in new files. Neither method in this class
                // reads or updates it afterwards.
                GeneralUtility.CreateNode(profile, itmNode, "UseCoreProfileGL", "No");
                #endregion
                // XmlDocument.Save throws if the target directory does not exist. Nothing here
                // creates the directory.
                profile.Save(m_CADsettingXmlFile);
            }
        }

        /// <summary>
        /// Creates parent node
        /// </summary>
        /// <param name="mainDoc">Xml doc</param>
        /// <param name="ParentNode">Xml parent node</param>
        /// <param name="nodeName">new name of parent node</param>
        /// <returns>Returns xml node</returns>
        private static XmlNode CreateParentNode(XmlDocument mainDoc, XmlNode ParentNode, string nodeName)
        {
            // Appends a new element in every call, even when ParentNode already has a child of
            // that name. It returns the appended node so callers can add children to it or set its
            // text.
            XmlElement parente = mainDoc.CreateElement(nodeName);
            return ParentNode.AppendChild(parente);
        }

        /// <summary>
        /// Reads En settings.
        /// </summary>
        /// <returns>Returns auto open save as settings.</returns>
        public static string ReadEsSettings()
        {
            // Reads App_Settings/AutoOpenSaveAsFile from the general settings file named by
            // GeneralSettings.m_SettingsFile, not from the CAD file. Returns null when that file
            // or element is absent.
            if (!File.Exists(GeneralSettings.m_SettingsFile))
            {
                return (null);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(GeneralSettings.m_SettingsFile);

            XmlNode xnode = xmldoc.DocumentElement.SelectSingleNode("App_Settings/AutoOpenSaveAsFile");
            if (xnode == null)
            {
                return null;
            }
            string autoSaveAs = xnode.InnerText;
            // The element is removed and the file saved before the text is returned. Each stored
            // value is therefore handed out once, and a second call returns null.
            xnode.ParentNode.RemoveChild(xnode);
            xmldoc.Save(GeneralSettings.m_SettingsFile);
            return (autoSaveAs);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads settings
        /// </summary>
        public void ReadSettings()
        {
            // ISettings entry point. It forwards to the static reader, which works on the shared
            // path and the shared m_CADSettings.
            ReadCADSettingXmlFile();
        }

        /// <summary>
        /// Saves settings
        /// </summary>
        public void SaveSettings()
        {
            // ISettings entry point. It forwards to the static save, which writes the shared
            // m_CADSettings to the shared path.
            SaveCADSettingXmlFile();
        }

        /// <summary>
        /// Exits CAD Settings
        /// </summary>
        public void Exit()
        {
            // Clearing the shared path makes later static reads do nothing, since
            // File.Exists(null) is false. Because the field is static, this affects every
            // instance.
            m_CADsettingXmlFile = null;
            Delete();
        }
        #endregion
    }
}
