/*
 * Decides whether the running application holds a usable license and keeps the result in one
 * status field that CheckLicenseStatus reports. AuthenticateLicense reads the application's
 * license type and sends it down one path. Site licenses run the license-entry check and then end
 * as undetermined. Subscription licenses go through LicenseCheck, with a fallback to the ALL
 * check. Session licenses validate through the session license object. Starter licenses either
 * pass through an environment variable or, after a connection check, open a dialog that reports
 * back through the m_ObjAppsLog event. Most methods cast m_MainApp to ApplicationBase, so the
 * object passed in must be one.
 */
using System;
using System.Collections;
using DRARINIX.EnSuiteUIUtility;
using DRARINIX.DRARINIXControls;

namespace DRARINIX.DocumentManager
{
    public class DRARINIXLicenseCheck
    {
        /// <summary>
        /// Values start at 1, so default(LICENSE_STATUS) is 0 and matches none of the named
        /// members.
        /// </summary>
        public enum LICENSE_STATUS
        {
            ValidKeys = 1,
            InvalidKeys,
            StatusUndetermined
        };

        /// <summary>
        /// ValidateStarterLicense adds UpdateDRARINIXLabsProductStatusFun as a handler before
        /// passing this delegate to the dialog, which lets the dialog write the final status back
        /// into this instance.
        /// </summary>
        public event UpdateDRARINIXLabsProductStatus m_ObjAppsLog;

        /// <summary>
        /// Starts as InvalidKeys and becomes ValidKeys only through a successful path. The starter
        /// path returns early when it is already ValidKeys, so the value also carries over between
        /// calls.
        /// </summary>
        LICENSE_STATUS m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
        IAppInterface m_MainApp;
        IsessionAppInterface m_MainAppSess = null;
        /// <summary>
        /// Filled from the application only on the session path with option 0, and stays null
        /// otherwise.
        /// </summary>
        DRARINIXSessionLicenseEntry m_sessionObj = null;

        #region Constructor - Destructor
        /// <summary>
        /// Only stores the two references; no license check runs until AuthenticateLicense is
        /// called.
        /// </summary>
        public DRARINIXLicenseCheck(IAppInterface mainApp, IsessionAppInterface mainAppSess)
        {
            m_MainApp = mainApp;
            m_MainAppSess = mainAppSess;
        }
        #endregion 

        // Authenticate License

        public void AuthenticateLicense(int option)
        {
            GeneralSettings.LicenseType licType;

            // The license type is read from the application again on every call rather than
            // cached.
            licType = ((ApplicationBase)m_MainApp).GetApplicationLicensing();

            ((ApplicationBase)m_MainApp).SetApplicationLicenseTypeMenus();

            // License types not listed here fall through the switch and leave the status
            // unchanged.
            switch (licType)
            {
                case GeneralSettings.LicenseType.SITELICENSE:
                    {
                        ((ApplicationBase)m_MainApp).CloseSplashWindow();
                        ((ApplicationBase)m_MainApp).SetLicenseTypeSelected();
                        // The result of LicenseCheck is not used, and the status it sets is
                        // overwritten on the next line, so a site license ends as
                        // StatusUndetermined, which CheckLicenseStatus reports as false.
                        LicenseCheck((int)ApplicationBase.DRARINIX_LICENSE_CHECK.ALL);
                        m_LicenseStatus = LICENSE_STATUS.StatusUndetermined;
                    }
                    break;
                case GeneralSettings.LicenseType.SUBSCRIPTION:
                    {
                        AuthenticateSubscriptionLicense(option);
                    }
                    break;
                case GeneralSettings.LicenseType.SESSION:
                    {
                        AuthenticateSessionLicense(option);
                    }
                    break;
                case GeneralSettings.LicenseType.STARTER:
                    {
                        // When the environment check passes, the starter license is accepted
                        // without any connection or dialog.
                        if (CheckTestEnv() == true)
                        {
                            m_LicenseStatus = LICENSE_STATUS.ValidKeys;
                        }
                        else
                        {
                            // The CSTARTER option skips validation and keeps the current status.
                            if (option != (int)ApplicationBase.DRARINIX_LICENSE_CHECK.CSTARTER)
                            {
                                // Already validated in this instance, so the dialog is not shown
                                // again.
                                if (m_LicenseStatus == LICENSE_STATUS.ValidKeys)
                                    return;

                                // Any connection status other than 0 stops here without changing
                                // the status. This includes the -1 returned when checkConnection
                                // throws.
                                if (CheckNetConnection(option) != 0 )
                                    return;
                                ValidateStarterLicense();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Used for setting proxy and checking the connection to the site 
        /// </summary>
        public int CheckNetConnection(int option)
        {
            // Stays -1 if checkConnection throws, because the catch block never assigns it.
            int iConnectionStatus = -1;
            DRARINIX_EnSuitePassport.EnsuitePassport spp = new DRARINIX_EnSuitePassport.EnsuitePassport();
            // Proxy settings are applied to the passport object before the connection is
            // attempted.
            ApplicationUtility.SetProxyInformation(spp);
            
            {
                try
                {
                    iConnectionStatus = spp.checkConnection();
                }
                catch (Exception)
                {
                    //activate connection msg;
                    string sAppName = ((ApplicationBase)m_MainApp).GetApplicationName();
                    string strValue1, strValue2;

                    strValue1 = "Internet connection is not available on this computer. Please check your internet settings in Internet Explorer at \"Tools->Options->Connections\".";
                    
                    strValue2 = "License not found";
                    
                    // The error window is shown here, so callers only need to test the returned
                    // value.
                    DRARINIX.DRARINIXControls.GeneralUI.ActivateErrorMsgWnd(null, sAppName, strValue2, strValue1);

                }
            }
            return iConnectionStatus;
        }

        /// <summary>
        /// Used for checking if license is authenticated.
        /// </summary>
        public bool CheckLicenseStatus()
        {
            // Only ValidKeys counts; StatusUndetermined and InvalidKeys both give false.
            if (m_LicenseStatus == LICENSE_STATUS.ValidKeys)
                return true;
            return false;
        }

        // LicenseAuthorisation Function
        private int LicenseCheck(int check)
        {
            int iReturnValue = 0;
            string[] lpsValues;
            GeneralSettings.LicenseType licType;

            licType = ((ApplicationBase)m_MainApp).GetApplicationLicensing();
            // Session licenses are judged only by whether two key strings can be read; other types
            // go through the shared license-entry object.
            if (licType == GeneralSettings.LicenseType.SESSION)
            {
                lpsValues = new string[2];
                if(((ApplicationBase)m_MainApp).GetKeyStrings(ref lpsValues) == false)
                    iReturnValue = (int)ApplicationBase.DRARINIX_LICENSE_ERR.INVALID_REGISTRY_DATA;
            }
            else
            {

                // The license-entry object is created on first use and then reused through
                // ApplicationBase.
                if (ApplicationBase.GetLicenseEntryObject() == null)
                    ((ApplicationBase)m_MainApp).CreateLicenseEntryObj();
                iReturnValue = (int)ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(check);
            }

            // Any result other than ALL_OK sets StatusUndetermined, not InvalidKeys. Callers such
            // as AuthenticateSubscriptionLicense decide whether to mark the license invalid.
            if (iReturnValue == (int)ApplicationBase.DRARINIX_LICENSE_ERR.ALL_OK)
                m_LicenseStatus = LICENSE_STATUS.ValidKeys;
            else
                m_LicenseStatus = LICENSE_STATUS.StatusUndetermined;

            return iReturnValue;
        }


        private void AuthenticateSessionLicense(int m_option)
        {
            // Only option 0 and CSESSIONPRELOGIN do anything; any other option leaves the status
            // unchanged.
            switch (m_option)
            {
                case 0:
                case (int)ApplicationBase.DRARINIX_LICENSE_CHECK.CSESSIONPRELOGIN:
                    // Pre-login only creates the session object; key validation waits for a later
                    // call with option 0.
                    if (m_option == (int)ApplicationBase.DRARINIX_LICENSE_CHECK.CSESSIONPRELOGIN)
                    {
                        ((ApplicationBase)m_MainApp).CreateSessionObject();
                        return;
                    }
                    m_sessionObj = ((ApplicationBase)m_MainApp).GetSessionLicObject();
                    // In offline mode the session is treated as valid without any key check.
                    if (m_MainApp.GetWorkOfflineStatus())
                    {
                        m_LicenseStatus = LICENSE_STATUS.ValidKeys;
                        ((ApplicationBase)m_MainApp).SetApplicationTitle();
                        ((ApplicationBase)m_MainApp).SetSessionLicenseTypeTools();
                    }
                    else
                    {
                        // If the session object already holds a key string, nothing below runs and
                        // the status keeps its earlier value.
                        if (m_sessionObj.GetKeyString() == null)
                        {
                            m_sessionObj.SetApplicationObject(m_MainApp);
                            // A passing validation is not enough: a key string must also exist
                            // afterwards for the status to become ValidKeys.
                            if(m_sessionObj.ValidateSessionLicense(""))
                            {
                                if (m_sessionObj.GetKeyString() == null)
                                    m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
                                else
                                {
                                    // The post-login action and the title and tool updates run
                                    // only once a key string is in place.
                                    m_LicenseStatus = LICENSE_STATUS.ValidKeys;
                                    // Post Login Auth Call
                                    m_MainAppSess.PostLoginAction(m_sessionObj.m_sessionID);
                                    ((ApplicationBase)m_MainApp).SetApplicationTitle();
                                    ((ApplicationBase)m_MainApp).SetSessionLicenseTypeTools();
                                }
                            }
                            else
                            {
                                m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
                            }
                        }
                    }

            
                    break;
            }
        }

        private void AuthenticateSubscriptionLicense(int m_option)
        {
            // Option 0 means the default and is mapped to the CSUBSCRIPTION check.
            if (m_option == 0)
                m_option = (int)ApplicationBase.DRARINIX_LICENSE_CHECK.CSUBSCRIPTION;

            // With CSUBSCRIPTION, a negative result triggers a second LicenseCheck with ALL, and
            // only if that is also negative does the status become InvalidKeys. With ALL, no
            // second check runs. Any result of 0 or more takes the else branch and sets ValidKeys,
            // replacing the StatusUndetermined that LicenseCheck sets for non-ALL_OK results.
            if (LicenseCheck(m_option) < 0)
            {
                if (m_option == (int)ApplicationBase.DRARINIX_LICENSE_CHECK.ALL || LicenseCheck((int)ApplicationBase.DRARINIX_LICENSE_CHECK.ALL) < 0)
                    m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
            }
            else
                m_LicenseStatus = LICENSE_STATUS.ValidKeys;
        }

        #region Public Methods

        /// <summary>
        /// Lets the next starter check run again, since that path returns early only when the
        /// status is ValidKeys.
        /// </summary>
        public void ResetLicStatus()
        {
            m_LicenseStatus = LICENSE_STATUS.InvalidKeys;
        }

        /// <summary>
        /// Does nothing for non-subscription licenses. For subscriptions it runs the ALL check, so
        /// there is no second fallback check.
        /// </summary>
        internal void CheckLocalLicense()
        {
            if (((ApplicationBase)m_MainApp).GetApplicationLicensing() == GeneralSettings.LicenseType.SUBSCRIPTION)
            {
                AuthenticateSubscriptionLicense((int)ApplicationBase.DRARINIX_LICENSE_CHECK.ALL);
            }
        }

        #endregion Public Methods

        private void ValidateStarterLicense()
        {
            m_ObjAppsLog += new UpdateDRARINIXLabsProductStatus(UpdateDRARINIXLabsProductStatusFun);

            // The dialog gets the event delegate and the details list; the status changes only if
            // the dialog raises the event.
            DRARINIXAppsLab apps = new DRARINIXAppsLab(m_MainApp, m_ObjAppsLog, GetAppDetails());
            apps.ShowDialog();
        }

        private ArrayList GetAppDetails()
        {
            // Entries are added in a fixed order: name, build date, version, then the
            // authorisation URL with hardware query parameters.
            ArrayList applist = new ArrayList();
            String strAppName, strBuildDate, strAppVersion, phpUrlAdd;

            strAppName = ((ApplicationBase)m_MainApp).GetApplicationName();

            strBuildDate = ((ApplicationBase)m_MainApp).GetApplicationBuildDate();

            strAppVersion = ((ApplicationBase)m_MainApp).GetApplicationVersion();

            phpUrlAdd = ((ApplicationBase)m_MainApp).GetApplicationOpenAuthorisationUrlPath();
            string m_processor = GeneralUtility.m_LabsProcessorID;
            string m_phpUrlAdd = phpUrlAdd;
            // Each hardware value is joined with "&", so the URL path is expected to carry a query
            // string already. An empty value still adds the parameter name with nothing after "=",
            // for example "&CPUID=", so all five parameters always appear.
            if (m_processor.Length > 0)
                m_phpUrlAdd = m_phpUrlAdd + "&PCInfo=" + m_processor;
            else
                m_phpUrlAdd = m_phpUrlAdd + "&PCInfo=";

            if (DRARINIX.EnSuiteUIUtility.GeneralUtility.m_CPUID.Length > 0)
                m_phpUrlAdd = m_phpUrlAdd + "&CPUID=" + DRARINIX.EnSuiteUIUtility.GeneralUtility.m_CPUID;
            else
                m_phpUrlAdd = m_phpUrlAdd + "&CPUID=";

            if (DRARINIX.EnSuiteUIUtility.GeneralUtility.m_OtherCPUIDs.Length > 0)
                m_phpUrlAdd = m_phpUrlAdd + "&OtherCPUIDs=" + DRARINIX.EnSuiteUIUtility.GeneralUtility.m_OtherCPUIDs;
            else
                m_phpUrlAdd = m_phpUrlAdd + "&OtherCPUIDs=";

            if (DRARINIX.EnSuiteUIUtility.GeneralUtility.m_MotherBoardSerialNum.Length > 0)
                m_phpUrlAdd = m_phpUrlAdd + "&MotherSN=" + DRARINIX.EnSuiteUIUtility.GeneralUtility.m_MotherBoardSerialNum;
            else
                m_phpUrlAdd = m_phpUrlAdd + "&MotherSN=";

            if (DRARINIX.EnSuiteUIUtility.GeneralUtility.m_BIOSSerialNum.Length > 0)
                m_phpUrlAdd = m_phpUrlAdd + "&BIOSSN=" + DRARINIX.EnSuiteUIUtility.GeneralUtility.m_BIOSSerialNum;
            else
                m_phpUrlAdd = m_phpUrlAdd + "&BIOSSN=";
            applist.Add(strAppName);
            applist.Add(strBuildDate);
            applist.Add(strAppVersion);
            applist.Add(m_phpUrlAdd);

            return applist;
        }

        public void UpdateDRARINIXLabsProductStatusFun(LICENSE_STATUS AppslabLicStatus)
        {
            // Writes whatever status the dialog reports, including StatusUndetermined.
            m_LicenseStatus = AppslabLicStatus;
        }


        private bool CheckTestEnv()
        {
            bool buseTestApp = false;
            string buseTestAppstr = Environment.GetEnvironmentVariable("CCETESTAPPSTLIC");
            if (buseTestAppstr != null)
            {
                // Only the integer value 1 turns this on; other numbers leave it off, and a
                // non-numeric value makes Convert.ToInt32 throw a FormatException.
                if (Convert.ToInt32(buseTestAppstr) == 1)
                {
                    buseTestApp = true;
                }

            }
            return buseTestApp;
 
        }
    }
}
