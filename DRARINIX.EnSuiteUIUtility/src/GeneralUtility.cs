using System;
using System.Collections;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace DRARINIX.EnSuiteUIUtility
{
    public class GeneralUtility
    {
        [DllImport("user32.dll")]
        public static extern IntPtr LoadCursorFromFile(String lpFileName);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        public GeneralUtility()
        {
        }
        public static int m_MajorFormatVersion = 5;
        public static int m_MinorFormatVersion = 0;
        static String m_cmdLineOpFileName = String.Empty;
        public static int m_MajorEsImageFormatVersion = 1;
        public static int m_MinorEsImageFormatVersion = 0;
        public static String m_ModelerVersionName = "PARASOLID";
        public static int m_ModelerVersion = 19;
        static string m_sAppDataFolder ="WELVIFEN";
        public static string LabsUSerEmail = string.Empty;
        public static string LabsUserFName = string.Empty;
        public static string LabsUserLName = string.Empty;
        private static int LabsSetNumFilesLeft = -1;

        /// <summary>
        /// Machine identity gathered by GetSystemInformation (empty until it has run).
        /// </summary>
        public static string m_CPUID
        {
            get { return SystemInfo.m_SystemInfoSettings.CPUID ?? string.Empty; }
        }
        public static string m_OtherCPUIDs
        {
            get { return SystemInfo.m_SystemInfoSettings.OtherCPUIDs ?? string.Empty; }
        }
        public static string m_MotherBoardSerialNum
        {
            get { return SystemInfo.m_SystemInfoSettings.MotherBrdSlNumCompl ?? string.Empty; }
        }
        public static string m_BIOSSerialNum
        {
            get { return SystemInfo.m_SystemInfoSettings.BiosSlNumCompl ?? string.Empty; }
        }
        public static string m_LabsProcessorID
        {
            get { return SystemInfo.m_SystemInfoSettings.ProcessorID ?? string.Empty; }
        }

        /// <summary>
        /// Days left on the user's licence. No licence period is held on this side, so it is
        /// always -1 (none known).
        /// </summary>
        public static int GetUserDaysLeft()
        {
            return -1;
        }
        private static string strExplore3DBuildDate = "20161020";
        public static string StrExplore3DBuildDate
        {
            get { return strExplore3DBuildDate; }
            set { strExplore3DBuildDate = value; }
        }
        /// <summary>
        /// Sets Num of files left fro IDocument to use
        /// </summary>
        /// <param name="strNumFiles"></param>
        public static void SetNumofFilesLeft(int strNumFiles)
        {
            LabsSetNumFilesLeft = strNumFiles;
        }
        /// <summary>
        /// Gets Num of files left fro IDocument to use
        /// </summary>
        public static int GetNumofFilesLeft()
        {
            return LabsSetNumFilesLeft;
        }

        public static String cmdLnTransOpFileName 
        {
            get 
            {
                return m_cmdLineOpFileName;
            }
            set 
            {
                m_cmdLineOpFileName = value;
            }
        }

        /// <summary>
        /// Application Data Folder Name - SettingsFolder.Configurations
        /// </summary>
        public static string APPDATAFOLDER
        {
            get { return m_sAppDataFolder; }
            // Null or empty values are ignored so the folder name is never blank.
            set { if (!string.IsNullOrEmpty(value)) m_sAppDataFolder = value; }
        }

        public static int MaxTabNameLength
        {
            get
            {
                return 20;

            }
        }


        public static int WM_CMDLINE_FILE_NAME
        {
            get
            {
                // WM_COPYDATA: Windows copies the COPYDATASTRUCT's data into the receiving process, where a pointer
                // sent in lParam alone is not valid.
                return 0x004A;
            }
        }

        /// <summary>
        /// The data of WM_CMDLINE_FILE_NAME: the quick-view flag (0 or 1) in dwData, the path as a null-terminated
        /// wide string of cbData bytes at lpData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
        public static int WM_QUERYENDSESSION
        { 
            get
            {
                return 0x11;
            }
        }
        /// <summary>
        ///  Gets the xml documents from the resources
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetEsConvertXmlDocument()
        {
            Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();

            string sName = GetManifestResourceName(m_asm, "EsConvert.xml");

            return GetXMLDocument(m_asm, sName);
        }

        /// <summary>
        /// Returns the EsSettings.xml document
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetEsSettingsXmlDocument()
        {
            Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();
            string sName = GetManifestResourceName(m_asm, "EsSettings.xml");
            return GetXMLDocument(m_asm, sName);
        }

        /// <summary>
        /// Returns the EsViewerXmlDocumnet
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetEsViewerXmlDocumnet()
        {
            Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();
            string sName = GetManifestResourceName(m_asm, "EsViewer.xml");
            return GetXMLDocument(m_asm, sName);

        }

        /// <summary>
        /// Returns the EsWriterXmlDocument
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetEsWriterXmlDocument()
        {
            Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();
            string sName = GetManifestResourceName(m_asm, "EsWriter.xml");
            return GetXMLDocument(m_asm, sName);
        }

        /// <summary>
        /// Returns the VaultTypes.xml
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetVaultTypesXmlDocument()
        {
            Assembly m_asm = System.Reflection.Assembly.GetExecutingAssembly();
            string sName = GetManifestResourceName(m_asm, "VaultTypes.xml");
            return GetXMLDocument(m_asm, sName);
        }

       /// <summary>
        /// This function gets the XMlDocument from within this dll resources
        /// </summary>
        /// <param name="pAssembly"></param>
        /// <param name="resName"></param>
        /// <returns></returns>
        public static XmlDocument GetXMLDocument(Assembly pAssembly, string resName)
        {
            System.IO.Stream theResStream = pAssembly.GetManifestResourceStream(resName);

            XmlDocument doc = new XmlDocument();

            doc.Load(theResStream);

            return doc;
        }

       /// <summary>
        /// This function gets the resource name from within this dll assembly
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="Xmlfilename"></param>
        /// <returns></returns>
        public static string GetManifestResourceName(Assembly assembly, string Xmlfilename)
        {
            // Returns the first resource name that contains the given file name, or null when none
            // does.
            string[] names = assembly.GetManifestResourceNames();

            for (int countername = 0; countername < names.Length; countername++)
            {
                if (names[countername].Contains(Xmlfilename))
                {
                    return names[countername];
                }
            }

            return null;        
        }

        /// <summary>
        /// This function provides the application data folder path attaches the Folder name to it if required 
        /// </summary>
        /// <param name="strAppName"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static string GetApplicationDataPath(string strAppName, string strFileName)
        {
            // Creates the folder under the roaming application data path when it is missing; the
            // file itself is not created.
            string strAppDataPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APPDATAFOLDER), strAppName);

            if (!Directory.Exists(strAppDataPath))
            {
                Directory.CreateDirectory(strAppDataPath);
            }

            return strAppDataPath + "\\" + strFileName;
        }

     
        
        /// <summary>
        /// This method gets the modified tab name depending on the tab name length and file name
        /// </summary>
        /// <param name="actualName"></param>
        /// <returns></returns>
        public static string GetModifiedTabName(string actualName,short docType,string sourceFileName)
        {
                         
            if(actualName == null)
                return null ;
                

            
            string modifiedname = "";

            int modifiedTabNameLength = MaxTabNameLength;
            int extensionStartIndex = 0;

            // For Pro/ENGINEER files the extension is searched as ".prt" or ".asm" rather than the
            // last dot, because those names can carry a trailing version number after the
            // extension.
            if(docType == DOCUMENTTYPE.CAD3D)
            {
                bool bIsProEngFile = false;
                bool bPartFile = false;
                if(sourceFileName!=null)
                {
                    bIsProEngFile = FileDialogs.IsProEngineerFile( sourceFileName,  ref  bPartFile);            
                }
                if(bIsProEngFile)
                {
                    string actualFileName = actualName.ToLower();
                    if(bPartFile)
                    {                        
                        extensionStartIndex = actualFileName.LastIndexOf(".prt");
                    }
                    else
                    {
                        extensionStartIndex = actualFileName.LastIndexOf(".asm");	
                    }
                }
                else
                {
                    extensionStartIndex = actualName.LastIndexOf('.');        
                }                 
            }
            else
            {
                extensionStartIndex = actualName.LastIndexOf('.');
            }
                       
            // Worked example with MaxTabNameLength 20: for "bracket_housing_left_side.step" the
            // extension ".step" is 5 characters, so 20 - 5 - 1 = 14 leading characters are kept,
            // then "~", then ".step", giving a 20-character title.
            if(extensionStartIndex>0)
            {
                string extension = actualName.Remove(0,extensionStartIndex);
                
                string fileName = actualName.Remove(extensionStartIndex); 
             
                
                int lengthofstring = modifiedTabNameLength - extension.Length-1;
                
                for(int i=0;i<lengthofstring;i++)
                {
                    modifiedname += actualName[i];
                }

                modifiedname += '~';

                modifiedname += extension;
            }
            else
            {     
                for(int j=0;j<modifiedTabNameLength-1;j++)
                {
                    modifiedname += actualName[j];
                }
                modifiedname += '~';
            }

            return modifiedname;
          
        }


        /// <summary>
        /// This function retrieves the system information.
        /// </summary>
        public static void GetSystemInformation()
        {
            // Retrieve system information
            ArrayList cpuidlist = GetCPUIDS();

            // Index 0 of the list from GetCPUIDS is the primary address and index 1, when present,
            // is already a comma-joined list of the others.
            if (cpuidlist.Count > 0)
            {
                SystemInfo.m_SystemInfoSettings.CPUID = (string)cpuidlist[0];

                // if there is more than one cpuid just get it
                if (cpuidlist.Count > 1)
                {
                    SystemInfo.m_SystemInfoSettings.OtherCPUIDs = (string)cpuidlist[1];
                }
            }

            // Get Processor Information
            ManagementClass processorMangClass = new ManagementClass("win32_processor");

            foreach (ManagementObject mgtObj in processorMangClass.GetInstances())
            {
                string processorName = mgtObj.Properties["Name"].Value.ToString();
                if (processorName.Length > 0)
                {
                    SystemInfo.m_SystemInfoSettings.ProcessorName = processorName;
                }

                string processorID = mgtObj.Properties["processorID"].Value.ToString();
                if (processorID.Length > 0)
                {
                    SystemInfo.m_SystemInfoSettings.ProcessorID = processorID;
                }

                // break out if we have processorname and ProcessorId
                if (!(string.IsNullOrEmpty(processorName) || string.IsNullOrEmpty(processorID)))
                {
                    break;
                }

            }

            System.Management.ManagementObjectSearcher mybosMB = new System.Management.ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");

            System.Management.ManagementObjectCollection BBSerialNumber = mybosMB.Get();

            string motherBoard_serial_no = "";
            foreach (ManagementObject mo in BBSerialNumber)
            {
                motherBoard_serial_no = mo["SerialNumber"].ToString();
                SystemInfo.m_SystemInfoSettings.MotherBrdSlNumCompl = motherBoard_serial_no;
                break;
            }

            System.Management.ManagementObjectSearcher mybosBIOS = new System.Management.ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS");

            System.Management.ManagementObjectCollection BIOSserialnumber = mybosBIOS.Get();
            string strBios = "";

            foreach (ManagementObject mo in BIOSserialnumber)
            {
                strBios = mo["SerialNumber"].ToString();
                SystemInfo.m_SystemInfoSettings.BiosSlNumCompl = strBios;
                break;
            }


            // Worked example: a board serial "ABC/XYZ123" splits into "ABC" and "XYZ123"; BIOSNum
            // is set only when "abc" equals the lower-cased BIOS serial, and MotherBrdNum becomes
            // "XYZ123".
            string[] slashparams = motherBoard_serial_no.Split(new char[] { '/', '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (slashparams.Length > 1)
            {
                if (string.Compare(slashparams[0].ToLower(), strBios.ToLower()) == 0)
                    SystemInfo.m_SystemInfoSettings.BIOSNum = strBios;

                // if we have valid MotherBLNm then we will modify it else we will take BIOS as it is.
                if (slashparams[1].Length > 0)
                {
                    SystemInfo.m_SystemInfoSettings.MotherBrdNum = slashparams[1];
                }
            }
            else if (slashparams.Length > 0)
            {
                SystemInfo.m_SystemInfoSettings.MotherBrdNum = slashparams[0];
            }

        }

        /// <summary>
        /// This function retrieves CPUIDS as an ArrayList.
        /// If both Ethernet and Wireless network cards are available it returns NIC cards in the following order.
        /// if physical address of any NIC matches with NIC connected to internet,
        ///      that will be chosen as primary CPUid and rest will be reported as OtherCPUIDs.
        ///      if intenet connected NIC has a invalid CPUid(with “00” or more than 4 “0”s those are not considred as valid),
        ///      then other CPUIDs will be selected as primary or secondary.
        ///      Internet Connected Physical Address match will overwrite “0” only conditions.  
        /// if not chooses any one of the Eithernet and other network cards as primary and reports rest of them in 
        /// OtherCPUIDs list.
        /// </summary>
        /// <returns></returns>
        private static ArrayList GetCPUIDS()
        {
            // Ethernet and non-Ethernet addresses are gathered separately so that a matching
            // Ethernet address can be chosen as the primary identifier before any wireless one.
            string strEthernetCPUIDS = "";
            string strWirelessCPUIDS = "";
            string strInternetCPUIDS = "";
            string strOtherCPUIDS = "";

            ArrayList cpuIdList = new ArrayList();

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string strCpuId = nic.GetPhysicalAddress().ToString();

                // Only addresses passing ParseCPUID are kept: exactly 12 characters, all letters
                // or digits, and no more than four zeros.
                if (ParseCPUID(strCpuId))
                {
                    if (nic.NetworkInterfaceType.ToString().ToLower() == "ethernet")
                    {
                        if (strEthernetCPUIDS.Length > 0)
                        {
                            strEthernetCPUIDS += ",";
                            strEthernetCPUIDS += strCpuId;
                        }
                        else
                        {
                            strEthernetCPUIDS = strCpuId;
                        }
                    }
                    else
                    {
                        if (strWirelessCPUIDS.Length > 0)
                        {
                            strWirelessCPUIDS += ",";
                            strWirelessCPUIDS += strCpuId;
                        }
                        else
                        {
                            strWirelessCPUIDS = strCpuId;
                        }
                    }
                }//end of if(ParseCpuID(strCpuid))
            
            }

            // Check if any one of the NIC address match with address connected to Internet.
            string[] strEthernetMatchNICArray = strEthernetCPUIDS.Split(new char[] { ',' });
            // The first interface that is Up supplies the address compared against the Ethernet
            // list, whether or not it is itself Ethernet.
            String strInternetConnectedNICs = NetworkInterface.GetAllNetworkInterfaces()
                         .Where(nic => nic.OperationalStatus == OperationalStatus.Up)
                         .Select(nic => nic.GetPhysicalAddress().ToString()).FirstOrDefault().ToString();

            for (int iLoop = 0; iLoop < strEthernetMatchNICArray.Length; iLoop++)
            {
                if ((strInternetConnectedNICs.ToUpper()) == (strEthernetMatchNICArray[iLoop].ToUpper()))
                {
                    strInternetCPUIDS = strEthernetMatchNICArray[iLoop];
                }
                else
                {
                    if (strOtherCPUIDS.Length > 0)
                    {
                        if (strEthernetMatchNICArray[iLoop].Length == 12)
                        {
                            strOtherCPUIDS += ",";
                            strOtherCPUIDS += strEthernetMatchNICArray[iLoop];
                        }
                    }
                    else
                    {
                        strOtherCPUIDS = strEthernetMatchNICArray[iLoop];
                    }
                }//end of else

            }//end of for(int iLoop = 0; iLoop < strEthenetMatchNICArray.Length; iLoop++)

            string[] strWirelessMatchNICArray = strWirelessCPUIDS.Split(new char[] { ',' });

            // With no Ethernet address matching the Up interface, the first wireless address
            // becomes the primary identifier and the rest are appended to the others list.
            if (strInternetCPUIDS.Length <= 0)//Internet Connected NIC has a invalid CPUID
            {
                for (int iLoop = 0; iLoop < strWirelessMatchNICArray.Length; iLoop++)
                {
                    if (iLoop == 0)
                    {
                        // Assigning first element as InternetConncetedNIC.
                        strInternetCPUIDS = strWirelessMatchNICArray[iLoop];
                    }
                    else
                    {
                        if (strOtherCPUIDS.Length > 0)
                        {
                            if (strWirelessMatchNICArray[iLoop].Length == 12)
                            {
                                strOtherCPUIDS += ",";
                                strOtherCPUIDS += strWirelessMatchNICArray[iLoop];
                            }
                        }
                        else
                        {
                            strOtherCPUIDS = strWirelessMatchNICArray[iLoop];
                        }
                    }//end of else

                }//end of for (int iLoop = 0; iLoop < strWirelessMatchNICArray.Length; iLoop++)

            }//end of if (strInternetCPUIDS.Length <= 0)
            else
            {
                for (int iLoop = 0; iLoop < strWirelessMatchNICArray.Length; iLoop++)
                {
                    if (strOtherCPUIDS.Length > 0)
                    {
                        if (strWirelessMatchNICArray[iLoop].Length == 12)
                        {
                            strOtherCPUIDS += ",";
                            strOtherCPUIDS += strWirelessMatchNICArray[iLoop];
                        }
                    }
                    else
                    {
                        strOtherCPUIDS = strWirelessMatchNICArray[iLoop];
                    }

                }//end of for (int iLoop = 0; iLoop < strWirelessMatchNICArray.Length; iLoop++)
            }//end of else

            // The returned list holds at most two strings: index 0 is the primary identifier and
            // index 1 is a comma-separated list of the remaining addresses.
            if (strInternetCPUIDS.Length > 0)
            {
                cpuIdList.Add(strInternetCPUIDS);
            }
            if (strOtherCPUIDS.Length > 0)
            {
                cpuIdList.Add(strOtherCPUIDS);
            }

            return cpuIdList;
        }

        /// <summary>
        /// Parses CPUID
        /// </summary>
        /// <param name="strCPUID"></param>
        /// <returns></returns>
        private static bool ParseCPUID(string strCPUID)
        {
            bool bReturnValue = true;

            // check CPUID Length
            if (strCPUID.Length != 12)
            {
                return false;
            }

            // check if CPUID has more than 4 occurrences of 0
            string[] strTemp = strCPUID.Split(new char[] { '0' });
            if (strTemp.Length - 1 > 4)
            {
                return false;
            }

            // Count Number of characters that are digits or characters to make sure CPUID has 12
            // characters that are digits or characters.
            int charcnt = 0;
            for (int iCnt = 0; iCnt < strCPUID.Length; iCnt++)
            {
                if (Char.IsLetterOrDigit(strCPUID, iCnt))
                {
                    charcnt++;
                }

            }

            if (charcnt != 12)
            {
                return false;
            }

            return bReturnValue;
        }

        public static string GetApplicationBuildDateFromLocalXmlFile(string ManagerID)
        {
            return "";
        }

        public static CCEUNITS ConvertStringToDRARINIXUnits(string value)
        {
            switch (value)
            {
                case "millimeter":
                    return CCEUNITS.MM;
                case "inch":
                    return CCEUNITS.INCH;
                case "meter":
                    return CCEUNITS.M;
                case "centimeter":
                    return CCEUNITS.CM;
                default:
                    // Any unrecognised text, including null, is treated as meters.
                    return CCEUNITS.M;
            }
        }

        public static string ConvertDRARINIXUnitToString(CCEUNITS unit)
        {
            string utype = null;
            switch (unit)
            {
                case CCEUNITS.CM:
                    utype = "centimeter";
                    break;
                case CCEUNITS.INCH:
                    utype = "inch";
                    break;
                case CCEUNITS.M:
                    utype = "meter";
                    break;
                case CCEUNITS.MM:
                    utype = "millimeter";
                    break;
            }

            // Returns null for a unit with no matching case.
            return utype;
        }

        /// <summary>
        /// This method is used to create a new node.
        /// </summary>
        /// <param name="mainDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="mainText"></param>
        /// <param name="innerText"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode CreateNode(System.Xml.XmlDocument mainDoc, System.Xml.XmlNode parentNode,String mainText,String innerText)
        {

            System.Xml.XmlNode node = mainDoc.CreateNode("element", mainText,"");
            node.InnerText = innerText;
            parentNode.AppendChild(node);
            return node;

        }
        


        /// <summary>
        /// This function find the explore3Dviewer trasnlator window handle
        /// </summary>
        /// <returns></returns>
        public static IntPtr GetRunningAppWndHandle()
        {
            String appname = Process.GetCurrentProcess().MainModule.ModuleName; 

            // GetProcessesByName expects the name without ".exe", so the last four characters are
            // removed.
            if(appname.Contains(".exe"))
            {
                int length = appname.Length;
                appname = appname.Remove(length-4,4);
            }
            Process [] explore3DProcess = Process.GetProcessesByName(appname);
            
            // Returns the first process of the same name that has a main window, which may be this
            // process or another instance.
            foreach(Process process1 in explore3DProcess)
            {
                IntPtr appHandle = process1.MainWindowHandle;
                if (appHandle !=  IntPtr.Zero)
                {                    
                    return appHandle;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// This function verifies that the called and calling assemblies carry the same public key token to see if the dll has been tampered with or not
        /// </summary>
        /// <param name="CalledAssembly"></param>
        /// <param name="callingAssembly"></param>
        public static void DRARINIXSecurityCheck(Assembly CalledAssembly,Assembly callingAssembly)
        {            
            string calledAssemblyInfo = CalledAssembly.FullName;
            string callingAssemblyInfo = callingAssembly.FullName;            

            // A full assembly name ends in "PublicKeyToken=" (15 characters) followed by the 16
            // hex digits of the token, so 31 characters cover the key and its value.
            int calledPktStartIndex = calledAssemblyInfo.LastIndexOf("PublicKeyToken");
            int callinPktStartIndex = callingAssemblyInfo.LastIndexOf("PublicKeyToken");

            // The process is ended outright when either name is too short to hold a token or the
            // two tokens differ.
            if(calledAssemblyInfo.Length < calledPktStartIndex+31 || callingAssemblyInfo.Length < callinPktStartIndex+31)
            {
                Process.GetCurrentProcess().Kill(); 
            }

            string calledPublicKeyToken = calledAssemblyInfo.Substring(calledPktStartIndex, 31);

            string callingPublicKeyToken = callingAssemblyInfo.Substring(callinPktStartIndex, 31);

            if(!calledPublicKeyToken.Equals(callingPublicKeyToken))
            {
                Process.GetCurrentProcess().Kill(); 
            }            
        }

        public static string GetComponentBuildDate(string componentName)
        {
            System.Xml.XmlDocument buildXml = new System.Xml.XmlDocument();
            buildXml.Load(System.Windows.Forms.Application.StartupPath + "\\installertemp\\" + componentName.Replace(" ", ""));
            System.Xml.XmlNodeList xmlNodeList = buildXml.SelectNodes("DRARINIX_List");

            // Returns the first BuildNumber found, or empty when the file has no such node.
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                System.Xml.XmlNode node = xmlNodeList[i].SelectSingleNode("BuildNumber");

                if (node.InnerText != null)
                {
                    return node.InnerText;
                }
            }

            return string.Empty;
        }

        public static bool CheckComponentInstallStatus(string componentName)
        {
            bool state = false; ;
            if (System.IO.File.Exists(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\installertemp", componentName.Replace(" ", ""))))
            {
                state = true;
            }

            return state;
        }

        public static string GetComponentsMissingMessage(string strCompName)
        {
            StringBuilder buidler = new StringBuilder();
            buidler.Append("This operation could not be performed, as it needs some components to be installed. ");
            buidler.Append("Following are the components required for this operation.<br/><br/>");
            buidler.Append("     * " + strCompName + "<br/>");

            buidler.Append("<br/><br/><br/><br/>");
            buidler.Append("Note:To Add the components use&nbsp;<span style=\"font-weight:bold;\"> Configure -> Manage Components</span> menu.");

            return buidler.ToString();
        }


        /// <summary>
        /// Returns true when the file needs companion files to view, and fills reqextnlist with the
        /// extensions of those files; the list is always cleared first.
        /// </summary>
        public static bool NeedSupportingFilesForViewing(string filePath, ref System.Collections.ArrayList reqextnlist)
        {
            string fileExtension = System.IO.Path.GetExtension(filePath).ToLower();
            reqextnlist.Clear();

            switch (fileExtension)
            {
                case ".model":
                case ".exp":
                case ".x_t":
                case ".x_b":
                case ".xyz":
                case ".igs":
                case ".stp":
                case ".csv":
                case ".xmt_txt":
                case ".xmt_bin":
                case ".catpart":
                case ".sldprt":
                case ".iges":
                case ".step":
                    {
                        return false;
                    }

                case ".session":
                    {
                        reqextnlist.Add(".model");
                        return true;
                    }

                case ".sldasm":
                    {
                        reqextnlist.Add(".sldprt");

                        return true;
                    }
                case ".catproduct":
                    {
                        reqextnlist.Add(".catpart");

                        return true;
                    }

                case ".asm":
                    {
                        // Both ".prt." and ".prt" are listed so that numbered part files such as
                        // "x.prt.3" are matched as well as plain ones.
                        reqextnlist.Add(".prt.");
                        reqextnlist.Add(".prt");
                        return true;
                    }
                case ".prt":
                    {
                        bool isPart = false, bIsProEngFile = false;
                        bIsProEngFile = FileDialogs.IsProEngineerFile(filePath, ref isPart);
                        if (bIsProEngFile == true)
                        {
                            return false;
                        }
                        //For UG file assembly can have both part and asm extensions.
                        System.IO.StreamReader reader = new System.IO.StreamReader(filePath);
                        while (reader != null && reader.EndOfStream == false)
                        {
                            if (reader.ReadLine().Contains("OCC_instance") == true)
                            {
                                reqextnlist.Add(".prt");
                                return true;
                            }
                            if (reader.EndOfStream)
                                return false;
                        }
                        break;
                    }
            }

            int locOfLastSlash = filePath.LastIndexOf('\\');
            string fileName = filePath.Remove(0, locOfLastSlash + 1);

            // Extensions after the first dot are checked so numbered names like "top.asm.2" are
            // recognised as assemblies and "x.prt.5" as parts.
            int locOfFirstDot = fileName.IndexOf('.');

            if (locOfFirstDot == -1)
            {
                return false;
            }

            string restOfFileExt = fileName.Remove(0, locOfFirstDot + 1).ToLower();

            if (restOfFileExt.Contains("prt."))
            {
                return false;
            }

            if (restOfFileExt.Contains("asm."))
            {
                reqextnlist.Add(".prt.");
                reqextnlist.Add(".prt");
                return true;
            }

            return false;
        }

        //This function checks write permission by trying to write into directory or into file's directory
        public static bool HasWritePermission(string strPath, bool IsFile)
        {
            // Write access is tested by creating and then deleting a probe file in the target
            // folder; any failure to create counts as no permission.
            System.IO.FileStream fs = null;
            try
            {
                if (IsFile == true)
                    fs = System.IO.File.Create(System.IO.Path.GetDirectoryName(strPath) + @"\Es2temp_CheckWrite.txt");
                else
                    fs = System.IO.File.Create(strPath + @"\Es2temp_CheckWrite.txt");
            }
            catch (System.Exception ex)
            { fs = null; }

            if (fs != null)
            {
                fs.Close();
                if (IsFile == true)
                 System.IO.File.Delete(System.IO.Path.GetDirectoryName(strPath) + @"\Es2temp_CheckWrite.txt");
                else
                    System.IO.File.Delete(strPath + @"\Es2temp_CheckWrite.txt");
                return true;
            }
            else
            {
                return false;
            }
        }

        //This function will return startup path for UI applications like ES-Convert, ES-View, ES-Writer
        public static string GetStartUpPath(string strSourceFileName)
        {

            strSourceFileName = FileDialogs.RemoveInvalidCharactersInFilePath(strSourceFileName);
            // The temp folder is named after the source file; when the path exceeds 200 UTF-8
            // bytes only the first 10 characters of the file name are used.
            String tempfolder = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(strSourceFileName);
            if (new UTF8Encoding().GetByteCount(tempfolder) > 200)//For IPG folder is fixed hence ignoring 50 chars of IPG folder path.
            {
                string filenamewithoutextension = System.IO.Path.GetFileNameWithoutExtension(strSourceFileName);
                tempfolder = System.IO.Path.GetTempPath() + filenamewithoutextension.Substring(0, 10);
            }
            string templeft = tempfolder;
            // A counter is appended until an unused name is found, e.g. "part", then "part1",
            // "part2"; the folder itself is not created here.
            int iCount = 0;
            while (true)
            {
                if (!System.IO.Directory.Exists(tempfolder))
                    break;

                iCount++;
                tempfolder = templeft + iCount.ToString();
            }

            return tempfolder;

        }

        //This function will perform basic check on email id 
        public static Boolean ValidateEmailIDBasic(String EmailId)
        {
            // Rejects null, empty and the literal text "null"; beyond that only the presence of
            // one "@" and one "." is required.
            if ((EmailId == null) || EmailId.Length<1 || EmailId.ToLower() == "null")
                return false;

            String EmailIdSearchString = "@";
            String firststring = ".";
            int EmailAtIndex = EmailId.IndexOf(EmailIdSearchString);
            int EmailLength = EmailId.Length;
            int EmailDotIndex = EmailId.IndexOf(firststring);

            if (EmailId.IndexOf(EmailIdSearchString) == -1 || EmailId.IndexOf(firststring) == -1)
            {
                return false;
            }
            return true;
        }
        //This function will validate email id
        public static Boolean ValidateEmailID(String EmailId)
        {

            String EmailIdSearchString = "@";
            String firststring = ".";
            int EmailAtIndex = EmailId.IndexOf(EmailIdSearchString);
            int EmailLength = EmailId.Length;
            int EmailDotIndex = EmailId.IndexOf(firststring);

            if (EmailId.IndexOf(EmailIdSearchString) == -1)
            {
                return false;
            }
            // The "@" must not be the first or last character.
            if (EmailId.IndexOf(EmailIdSearchString) == -1 ||
                    EmailId.IndexOf(EmailIdSearchString) == 0 ||
                    EmailId.IndexOf(EmailIdSearchString) == EmailLength - 1)
            {
                return false;
            }
            if (EmailId.IndexOf(firststring) == -1 ||
                EmailId.IndexOf(firststring) == 0 ||
                EmailId.IndexOf(firststring) == EmailLength)
            {
                return false;
            }


            // A second "@" anywhere after the first makes the address invalid.
            if (EmailId.IndexOf(EmailIdSearchString, EmailAtIndex + 1) != -1)
            {
                return false;
            }

            // A dot may not sit directly before or after the "@".
            if (EmailId.Substring(EmailAtIndex - 1, 1) == firststring || EmailId.Substring(EmailAtIndex + 1, 1) == firststring)
            {
                return false;
            }

            if (EmailId.IndexOf(firststring, EmailAtIndex + 2) == -1)
            {
                return false;
            }

            if (EmailId.IndexOf(" ") != -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function return the first document and second document of set as string.
        /// Return true if user selected one without cancelling out of dialog.
        /// </summary>
        /// <param name="documentsList"></param>
        /// <param name="l_sFirstFile"></param>
        /// <param name="l_sFirstModelNo"></param>
        /// <param name="l_sSecondFile"></param>
        /// <param name="l_iSecModelNo"></param>
        /// <returns></returns>
        public static bool PrepareCompareFiles(ArrayList documentsList, string featureAssemblyName, string featureAssemblyDll, 
            ref string l_sFirstFile, ref int l_sFirstModelNo, ref string l_sSecondFile, ref int l_iSecModelNo)
        {
            Assembly assem = null;
            if(System.IO.File.Exists(Application.StartupPath + "\\" + featureAssemblyDll))
                assem = Assembly.LoadFrom(Application.StartupPath + "\\" + featureAssemblyDll);

            object[] arg = new object[1];
            List<IDocument> availableFormats = GetCompareSupportedDocList(documentsList);
            arg[0] = availableFormats;
            Type actualType = ApplicationDocument.GetTypeFromDocType(featureAssemblyName, assem);
            var compareWindow = Activator.CreateInstance(actualType, arg);
            
            DialogResult dialogResult = DialogResult.None; 
    
            if (featureAssemblyName == "DRARINIX.EnSuiteUIUtility.DRARINIXCompareFiles")
            {
                DRARINIXCompareFiles windowObj = compareWindow as DRARINIXCompareFiles;
                if(windowObj != null)
                {
                    windowObj.InitializeControls();
                    windowObj.ShowDialog();
                    l_sFirstFile = windowObj.FIRSTDOC;
                    l_sFirstModelNo = windowObj.FIRSTDOCMODELNO;
                    l_sSecondFile = windowObj.SECONDDOC;
                    l_iSecModelNo = windowObj.SECONDDOCMODELNO;
                    dialogResult = windowObj.DialogResult;
                    windowObj = null;
                }
                
            }
            else if (featureAssemblyName == "DRARINIX.EnSuiteUIUtility.WPFModelCompare")
            {
                // In its own method, so that WindowsFormsIntegration is loaded only for this dialog.
                dialogResult = ShowWPFModelCompare(compareWindow, ref l_sFirstFile, ref l_sFirstModelNo, ref l_sSecondFile, ref l_iSecModelNo);
            }
            
            // Succeeds only when the dialog closed with OK and both file names were filled; an
            // unrecognised feature name always yields false.
            if (string.IsNullOrEmpty(l_sFirstFile) || string.IsNullOrEmpty(l_sSecondFile) || dialogResult != DialogResult.OK)
                return false;            
                        
            return true;
        }

        private static DialogResult ShowWPFModelCompare(object compareWindow, ref string l_sFirstFile, ref int l_sFirstModelNo, ref string l_sSecondFile, ref int l_iSecModelNo)
        {
            DialogResult dialogResult = DialogResult.None;
            WPFModelCompare windowObj = compareWindow as WPFModelCompare;

            if(windowObj != null)
            {
                windowObj.InitializeControls();
                windowObj.ShowDialog();
                l_sFirstFile = windowObj.FIRSTDOC;
                l_sFirstModelNo = windowObj.FIRSTDOCMODELNO;
                l_sSecondFile = windowObj.SECONDDOC;
                l_iSecModelNo = windowObj.SECONDDOCMODELNO;
                dialogResult = windowObj.DialogResult;
                windowObj = null;
            }
            return dialogResult;
        }

        /// <summary>
        /// This function returns reference to documen which was newly created as a result of quick view.
        /// its null for normal view process.
        /// </summary>
        /// <param name="l_sFileName"></param>
        /// <param name="bIsQuickView"></param>
        /// <returns></returns>
        public static IDocument ViewFile(IAppInterface pMainApp, string l_sFileName, bool bIsQuickView)
        {
            ArrayList docsOldList = pMainApp.GetDocumentsList();
            ArrayList listNewFiles = new ArrayList();
                        
            pMainApp.ViewFile(new String[] { l_sFileName }, bIsQuickView, listNewFiles);             

            //check for views or files already opened manner
            ArrayList docsNewList = pMainApp.GetDocumentsList();
           
            IDocument returnDoc = null;
            // Same document count and no new files means an already open file was re-shown, so the
            // active tab with that source file is returned; otherwise the first document not in
            // the old list is returned.
            if (docsOldList.Count == docsNewList.Count && listNewFiles.Count < 1)//Re-open Existing in manual mode
            {                
                foreach (IDocument doc in docsNewList)
                {
                    IFormatDocument cadDoc = doc as IFormatDocument;
                    if (cadDoc != null && cadDoc.SourceFileName == l_sFileName && doc.IsActiveTab)
                    {
                        returnDoc = doc;
                        break;  
                    }
                }
               
            }
            else
            {
                foreach (IDocument iDoc in docsNewList)
                {
                    if (!docsOldList.Contains(iDoc))
                    {
                        returnDoc = iDoc;
                        break;
                    }
                }
            }
                        
            docsOldList.Clear();
            listNewFiles.Clear();
            docsNewList.Clear();
            return returnDoc;
        }

        /// <summary>
        /// This function will compare if model is already loaded and view is available in system 
        /// </summary>
        /// <param name="selectedFile"></param>
        /// <param name="SelModelNumber"></param>
        /// <param name="openedDocList"></param>
        /// <returns></returns>
        public static bool IsModelOpened(string selectedFile, int SelModelNumber, ArrayList openedDocList, ref IDocument openDocument)
        {
            bool arehasModel = false;            

            // Every entry must be an IFormatDocument; a match needs both the same source file and
            // the same model number.
            foreach (IFormatDocument formatDoc in openedDocList)
            {
                if (formatDoc.SourceFileName == selectedFile)
                {
                    ICADDocument cadDoc = formatDoc as ICADDocument;                    
                    if (cadDoc != null && cadDoc.ModelNumber == SelModelNumber)
                    {
                        arehasModel = true;
                        openDocument = cadDoc as IDocument;                    
                        break;                    
                    }                   
                }
            }
           
            return arehasModel;
        }

        /// <summary>
        /// This function provides list of models supported by Compare function.
        /// It filters cad3d, tessellation and cloud documents from documentslist
        /// </summary>
        /// <param name="documentsList"></param>
        /// <returns></returns>
        private static List<IDocument> GetCompareSupportedDocList(ArrayList documentsList)
        {
            List<IDocument> availableFormats = new List<IDocument>();
            foreach (IDocument loadedDoc in documentsList)
            {
                short docType = loadedDoc.GetDocumentType();
                // Only 3D CAD, tessellated and point-cloud documents can be compared.
                if (docType == DOCUMENTTYPE.CAD3D || docType == DOCUMENTTYPE.TESSELATION || docType == DOCUMENTTYPE.POINTCLOUD)
                {
                    availableFormats.Add(loadedDoc);
                }
            }
            return availableFormats;
        }


        /// <summary>
        /// Used to get UTF-8 encoded string
        /// </summary>
        /// <param name="InputString_in"></param>
        /// <returns></returns>
        public static unsafe sbyte* GetUTF8EncodedBytes(String InputString_in)
        {
            UTF8Encoding UTF8EncodingObj = new UTF8Encoding();
            Byte[] EncodedBytes = UTF8EncodingObj.GetBytes(InputString_in);

            int ByteCount = EncodedBytes.Length;

            if (ByteCount <= 0)
                return null;
            // The buffer holds the UTF-8 bytes plus a terminating zero; the caller owns it and
            // must release it with Marshal.FreeCoTaskMem. An empty string returns null and
            // allocates nothing.
            sbyte* UTF8String = (sbyte*)System.Runtime.InteropServices.Marshal.AllocCoTaskMem(ByteCount + 1);

            for (int ByteIndex = 0; ByteIndex < ByteCount; ByteIndex++)
            {
                UTF8String[ByteIndex] = unchecked((sbyte)EncodedBytes[ByteIndex]);
            }

            UTF8String[ByteCount] = 0;
            EncodedBytes = null;
            return UTF8String;
        }

        /// <summary>
        /// Gets UTF-8 String from Bytes
        /// </summary>
        /// <param name="UTF8EncodedBytes_in"></param>
        /// <returns></returns>
        public static unsafe string GetStringFromUTF8EncodedBytes(sbyte* UTF8EncodedBytes_in)
        {
            // Stops at the first zero byte of the input, which is why GetUTF8EncodedBytes writes a
            // terminator.
            String InputStringForBytes = new string(UTF8EncodedBytes_in);

            int ByteCount = InputStringForBytes.Length;
            if (ByteCount <= 0)
                return null;

            Byte[] UTF8EncodedBytes = new Byte[ByteCount];
            for (int ByteIndex = 0; ByteIndex < ByteCount; ByteIndex++)
            {
                UTF8EncodedBytes[ByteIndex] = (Byte)UTF8EncodedBytes_in[ByteIndex];
            }
            UTF8Encoding UTF8EncodingObj = new UTF8Encoding();

            String InputString = UTF8EncodingObj.GetString(UTF8EncodedBytes);
            UTF8EncodedBytes = null;
            return InputString;
        }
        /// <summary>
        /// Grant an Users Group full control permission to a folder and all the files and subfolders it contains.
        /// </summary>
        /// <param name="fullPath">Path to a folder that will be granted full control.</param>
        public static Boolean GrantAccess(string fullPath)
        {
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // The rule is inherited by child folders and files but only one level down, because of
            // NoPropagateInherit.
            dSecurity.AddAccessRule(new FileSystemAccessRule("everyone", FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);
            return true;
        }


        public static string LoadCodeFromResources(string resourceName, System.Reflection.Assembly assem)
        {
            if (assem == null)
                return string.Empty;

            return GetFromResources(resourceName, assem);
        }

        private static string GetFromResources(string resourceName, System.Reflection.Assembly assem)
        {
            using (Stream resourceStream = assem.GetManifestResourceStream(resourceName))              
            {
                try
                {
                    using (StreamReader reader = new StreamReader(resourceStream))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    // Read failures are rethrown with the resource name so the missing or
                    // unreadable resource can be identified.
                    throw new Exception("Error retrieving from Resources. Tried '" + resourceName + "'\r\n" + e.ToString());
                }
            }
        }


        /// <summary>
        /// Function to return optimum number of threads after considering 
        /// no of cores , RAM etc.
        /// major logic is , each thread should have a min of 2GB RAM
        /// </summary>
        /// <returns></returns>
        public static int GetOptimumThreadCountForSMP()
        {
            int processorCount = Environment.ProcessorCount;

            //Get RAM Information
            Microsoft.VisualBasic.Devices.ComputerInfo computerInfo = new Microsoft.VisualBasic.Devices.ComputerInfo();
            // Memory is rounded to whole gigabytes, e.g. 15.6 GB counts as 16.
            int iTotalRAMInGB = Convert.ToInt32(Math.Round(computerInfo.TotalPhysicalMemory / (1024 * 1024 * 1024.0f), 0));

            if(processorCount == 1 || iTotalRAMInGB == 1)
            {
                return 1;
            }
            

            // assuming minimum of 2GB per thread , 2 x = iTotalRAMInGB => x = iTotalRAMInGB/2
            return Math.Min(processorCount, (iTotalRAMInGB / 2));
        }

        /// <summary>
        /// Converts the string into file system datetime
        /// </summary>
        /// <param name="dateTimeString"></param>
        /// <returns></returns>
        public static DateTime String2DateTime(string dateTimeString)
        {
            DateTime dateTime = DateTime.Today;
            try
            {

                // Text with "/" is parsed as a calendar date; anything else is read as a Windows
                // file time count. Any parse failure falls back to today's date at midnight.
                if (dateTimeString.Contains("/"))
                {
                    dateTime = DateTime.Parse(dateTimeString);
                }
                else
                {
                    
                    dateTime = DateTime.FromFileTime(Convert.ToInt64(dateTimeString));
                }
            }
            catch (Exception ex)
            {

            }

            return dateTime;
        }

        /// <summary>
        /// Get original command line argument string of the running process.
        /// Null if unable to. More info visit:
        /// [http://social.msdn.microsoft.com/Forums/en-US/b101cdda-155f-4160-bb9e-9c0d397db077/how-to-get-command-line-for-a-particular-process-via-c?forum=csharpgeneral]
        /// </summary>
        /// <param name="_process"></param>
        /// <returns></returns>
        public static string GetCommandlineArgument(Process _process)
        {
            System.Text.StringBuilder commandLine = new System.Text.StringBuilder();

            string _strQuery = "SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + _process.Id.ToString();
           ManagementObjectSearcher prcsMngmnt = new ManagementObjectSearcher(string.Format(_strQuery));
            foreach (ManagementObject commandl in prcsMngmnt.Get())
            {
                if (commandl["CommandLine"] != null)
                {
                    commandLine.Append(commandl["CommandLine"]);
                }
            }
            // Splitting on quotes drops the quoted executable path: for "\"C:\\app.exe\"
            // model.stp" piece 2 is " model.stp", trimmed to "model.stp".
            string[] cmdParts = commandLine.ToString().Split('"');
            return cmdParts.Length > 2 ? cmdParts[2].Trim() : null;
        }

        /// <summary>
        /// Returns whether the given file format is supported by Preview process or not from the list:
        /// CATIAV5, CATIAV6, INVENTOR, ProENGINEER, SOLIDWORKS, SOLIDEDGE, UNIGRAPHICS, EDRAWINGS
        /// </summary>        
        public static bool FilePreviewSupportedFormats(string _FileFormat)
        {
            bool bIsValid = false;
            if(string.IsNullOrEmpty(_FileFormat))return bIsValid;
            List<string> slist = new List<string>() { "CATIAV5", "CATIAV6", "INVENTOR", "ProENGINEER", "SOLIDWORKS", "SOLIDEDGE", "UNIGRAPHICS", "EDRAWINGS" };
            if (slist.Contains(_FileFormat)) bIsValid = true;
            return bIsValid;
        }

        /// <summary>
        /// Returns an image with proper scale
        /// </summary>
        /// <param name="prevImage"></param>
        public static Image GetScaledImage(Image prevImage)
        {
            if (prevImage == null)
                return null;

            Size sz = prevImage.Size;
            int minPreviewDimension = 150;

            float aspectRatio = (float)sz.Width / (float)sz.Height;
            float Width = sz.Width;
            float Height = sz.Height;
            // The longer side is capped at 150 pixels and the other keeps the aspect ratio:
            // 600x300 becomes 150x75, and images within 150x150 keep their size.
            if (sz.Width > minPreviewDimension || sz.Height > minPreviewDimension)
            {
                if (sz.Width > sz.Height)
                {
                    Width = minPreviewDimension;
                    Height = (float)minPreviewDimension / aspectRatio;
                }
                else
                {
                    Height = minPreviewDimension;
                    Width = aspectRatio * minPreviewDimension;
                }
            }
            return new Bitmap(prevImage, new Size((int)Width, (int)Height));
        }

        /// <summary>
        /// this function returns image from supplied path
        /// if there is any error, it will return null;
        /// </summary>
        /// <param name="ImagePath"></param>
        /// <returns></returns>
        public static Image GetImgfromFilePath(string ImagePath, bool bDeleteOrgImage = true)
        {
            Image orgImage = null;
            FileInfo fInfo = new FileInfo(ImagePath);
            if (fInfo.Length == 0)//If file is empty return Null.
            {
                return null;
            }
            if (ImagePath != null)
            {
                try
                {
                    // The image is copied into a memory stream and the file-backed image disposed,
                    // so the file is no longer held open and can be deleted below.
                    Image img = Image.FromFile(ImagePath);
                    MemoryStream memImage = new MemoryStream();
                    img.Save(memImage, System.Drawing.Imaging.ImageFormat.Bmp);
                    img.Dispose();
                    orgImage = Image.FromStream(memImage);
                }
                catch
                {
                }
                // The source file is deleted by default even when loading it failed.
                if (bDeleteOrgImage && File.Exists(ImagePath))
                    File.Delete(ImagePath);
            }
            return orgImage;
        }
        /// <summary>
        /// This method using Graphics interface computes the current DPI of screen
        /// and calculates how much we need to scale icons etc to look clear and consistent
        /// </summary>
        /// <returns></returns>
        public static double GetCurrentDPIofScreen()
        {
            IntPtr hdc = Graphics.FromHwnd(IntPtr.Zero).GetHdc();
            // getting logical vertical resolution (VERTRES) of screen
            int currentppi = GetDeviceCaps(hdc, 10);
            // physical vertical resolution (DESKTOPVERTRES) against logical one
            return Math.Round(((double)GetDeviceCaps(hdc, 117)) / ((double)currentppi), 2) * 100.0;
        }
    }
    
}
