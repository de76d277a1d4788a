/*
 * Connects the application to a licensing component that is loaded by reflection and does the
 * license checks. The constructor builds a flat string array from the caller's key data, the
 * user's profile and proxy settings, an install-instructions text and optional plugin data, then
 * passes it to the component with a callback. DRARINIXSubLicenseCheck starts a check under a lock
 * on the component. The component reports each step through the callback, which reads a tab code
 * from slot 0 of its array and shows the matching wizard page modally. Button clicks on that page
 * write the user's choices back into the same array and resume the component's flow.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DRARINIX.EnSuiteUIUtility;
using System.Xml.Serialization; 
using System.Reflection;
namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Bridges the application and the licensing component loaded from DRARINIXSafe.dll. It builds
    /// the string array the component is initialized with, runs license checks on request, and
    /// answers the component's callbacks by showing the matching wizard tab. Button results are
    /// written back into the same array before the flow is resumed.
    /// </summary>
    internal class DRARINIXLicenseEntry
    {
        #region Class Declarations.
        /// <summary>
        /// Component instance that all checks and flow resumes go through. It stays null when the
        /// reflection lookup in GetLicenseEntryInstance fails.
        /// </summary>
        private ILicenseEntry drarinixSafeUtilClassObj = null;
        /// <summary>
        /// Length of the array from the latest callback. Reply slots are counted back from the end:
        /// Length-1 holds the button token, Length-2 the user's choice, and Length-3 a dialog index
        /// for product registration.
        /// </summary>
        private int m_delegateArraySize = 0;
        private string m_strAppName = "EnSuite";
        private string m_strAppLicensePath = "";
        private string m_strAppLicenseMovePath = "";
        private string m_strAppFeaturePath = "";
        private string m_SalesEmailID = "";
        private string m_SupportEmailID = "";
        /// <summary>
        /// Last button token chosen for the flow, such as "Close", "Next" or "PauseFlowRoute".
        /// </summary>
        private object buttonString = null;
        private IAppInterface m_MainApp;
        private string m_userMailID;
        /// <summary>
        /// Set by DRARINIXSubLicenseCheck for options 3 and 4. When true, the LicenseRenew callback
        /// picks a token without opening the wizard.
        /// </summary>
        private bool m_bIsLicenserenewSilent;
        /// <summary>
        /// Starts true. The wizard's notify choice overwrites it, and after a notification check it
        /// is saved as a string into the notification setting.
        /// </summary>
        private bool m_bIsNofifyNeed;
        /// <summary>
        /// The component's own array from the latest callback, kept so that the BtnClick handler
        /// can write replies into it in place and hand it back through ResumeFlowRoute.
        /// </summary>
        private string[] m_pVars;
        /// <summary>
        /// Wizard shared by all callbacks. It is created on first use, reused while open, and set
        /// to null by the Close button, so the next callback builds a new one.
        /// </summary>
        private DRARINIXLicenseWizard licenseWizardObj;
        #endregion

        /// <summary>
        /// Copies the stored product settings into a wizard before it is shown. The name is always
        /// set. Each path and e-mail value is pushed only when non-empty, so an unset value leaves
        /// the wizard's own default in place.
        /// </summary>
        private void SetApplicationSpecficSettingsForWiz (DRARINIXLicenseWizard licenseWizardObj)
        {
            licenseWizardObj.SetProductName(m_strAppName);
            if (!String.IsNullOrEmpty (m_strAppLicensePath))
            {
                licenseWizardObj.SetProductLicenseUrlPath(m_strAppLicensePath);
            }
            if (!String.IsNullOrEmpty(m_strAppLicenseMovePath))
            {
                licenseWizardObj.SetProductLicenseMoveUrlPath(m_strAppLicenseMovePath);
            }
            if (!String.IsNullOrEmpty(m_strAppFeaturePath))
            {
                licenseWizardObj.SetProductFeatureUrlPath(m_strAppFeaturePath);
            }
            if (!String.IsNullOrEmpty(m_SalesEmailID))
            {
                licenseWizardObj.SetSalesEmailID(m_SalesEmailID);
            }
            if (!String.IsNullOrEmpty(m_SupportEmailID))
            {
                licenseWizardObj.SetSupportEmailID(m_SupportEmailID);
            }
            
        }
        /// <summary>
        /// Sets the flags to their starting state and builds the licensing environment at once.
        /// keyInfo must hold at least five strings, because slot 4 is replaced during setup.
        /// </summary>
        public DRARINIXLicenseEntry(object [] keyInfo, object[] pluginInfo,String appName, IAppInterface mainApp)
        {
            buttonString = null;
            m_delegateArraySize = 0;
            m_bIsLicenserenewSilent = false;
            m_bIsNofifyNeed = true;
            m_MainApp = mainApp;
            // A null appName keeps the default product name, which also appears in the install
            // text built during setup.
            if (appName != null)
            {
                m_strAppName= appName;
            }
            // If the component type cannot be found, setup stops early and
            // drarinixSafeUtilClassObj stays null. Later calls that lock on it or call into it
            // then throw.
            SetupLicenseEnv(keyInfo,pluginInfo);
        }

        /// <summary>
        /// Null or empty paths are ignored, so an earlier value is kept. The value takes effect the
        /// next time a wizard is configured.
        /// </summary>
        public void SetAppLicensePath(String urlPath)
        {
            if ( !String.IsNullOrEmpty(urlPath) )
            {
                m_strAppLicensePath = urlPath;
            }
        }

        public void SetAppLicenseMovePath(String urlPath)
        {
            if (!String.IsNullOrEmpty(urlPath))
            {
                m_strAppLicenseMovePath = urlPath;
            }
        }
        public void SetAppFeaturePath(String urlPath)
        {
            if (!String.IsNullOrEmpty(urlPath))
            {
                m_strAppFeaturePath = urlPath;
            }
        }

        /// <summary>
        /// Stores the value even when it is null or empty. The wizard setup then skips it, which
        /// leaves the wizard default in place.
        /// </summary>
        public void SetAppSalesEmailID(String SalesEmail)
        {
            m_SalesEmailID = SalesEmail;
        }

        public void SetAppSupportEmailID(String SuupportEmail)
        {
            m_SupportEmailID = SuupportEmail;
        }

        /// <summary>
        /// Builds the initialization array the component receives. Its layout is the key data, then
        /// five profile values, the install text, seven proxy entries and the plugin data. For
        /// example, six key strings with no plugins give 6 + 5 + 1 + 7 = 19 entries.
        /// </summary>
        private void SetupLicenseEnv(object [] keyInfo, object[] pluginInfo)
        {
            // Without a component the remaining setup is skipped, so no array is built and no
            // callback is registered.
            drarinixSafeUtilClassObj = GetLicenseEntryInstance();
            if (drarinixSafeUtilClassObj == null)
            {
                return;
            }
            ArrayList licInfo = new ArrayList();
            // Copying the items into a separate list means the slot-4 replacement below does not
            // change the caller's keyInfo array.
            Array tempLicInfo = (Array)keyInfo.Clone();
            
            for (int i = 0; i < tempLicInfo.Length; i++)
            {
                licInfo.Add(tempLicInfo.GetValue(i));
            }
            // Slot 4 of the key data is overwritten with the application's startup folder. The
            // ArrayList indexer throws ArgumentOutOfRangeException if keyInfo has fewer than five
            // items.
            licInfo[4] = Application.StartupPath;
            // The five profile values are added in a fixed order (name, e-mail, company, first
            // address line, phone), because the component reads them by position.
            licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userName);
            licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userEmail);
            licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userCompanyName);
            licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userAddress1);
            licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userPhoneNumber);
            // Text telling the user how to install the license on another computer, with the
            // product name inserted twice. It is passed to the component as one array entry.
            String LicenseInstallText;
            LicenseInstallText = "\r\n\r\nTo install ";
            LicenseInstallText = LicenseInstallText + m_strAppName + " ";
            LicenseInstallText = LicenseInstallText + "license at another computer, you must:";
            LicenseInstallText = LicenseInstallText + "\r\n   1. Install " + m_strAppName + " and run the application.";
            LicenseInstallText = LicenseInstallText + "\r\n   2. Fill your profile information.";
            LicenseInstallText = LicenseInstallText + "\r\n   3. Click menu Configure->License->Install.";
            LicenseInstallText = LicenseInstallText + "\r\n   4. In the product registration form, enter the RegID displayed above.";
            LicenseInstallText = LicenseInstallText + "\r\n   5. Click on Confirm to install the license on another computer.";
            licInfo.Add(LicenseInstallText);
            // The proxy block always adds seven entries, so the positions of the plugin data after
            // it do not depend on whether a proxy is configured.
            if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.IsProxyServer)
            {
                // In this block the first entry is "0" when a proxy server is set, and the last
                // entry is "1" only when Windows authentication is chosen.
                licInfo.Add("0");
                licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyAddress);
                licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport);
                licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName);
                licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword);
                licInfo.Add(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain);
                if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.UseWindowsAuth)
                {
                    licInfo.Add("1");
                }
                else
                {
                    licInfo.Add("0");
                }
            }
            else
            {
                // With no proxy the first entry is "1", the five detail slots are null, and the
                // authentication flag is "0".
                licInfo.Add("1");
                licInfo.Add(null);
                licInfo.Add(null);
                licInfo.Add(null);
                licInfo.Add(null);
                licInfo.Add(null);
                licInfo.Add("0");
            }

            // Plugin data is optional. When it is null the array simply ends after the proxy
            // block.
            if (pluginInfo != null)
            {
                Array arr = (Array)pluginInfo.Clone();
                for (int i = 0; i < arr.Length; i++)
                {
                    licInfo.Add(arr.GetValue(i));
                }
            }
            // The component takes a string array, so each item is cast to string. Null items stay
            // null, and an item of any other type throws InvalidCastException.
            String[] tempInfo = new String[licInfo.Count];
            for (int i = 0; i < licInfo.Count; i++)
            {
                tempInfo[i] = (string)licInfo[i];
            }
            // The delegate routes each step the component reports to the tab callback below. That
            // callback relies on this same component instance for ResumeFlowRoute.
            TabChangeEventHandler dlg = new TabChangeEventHandler(drarinixSafeUtilClassObj_OnValidateSubDRARINIXLicense);
            drarinixSafeUtilClassObj.Initialize2(tempInfo, dlg);
        }

        /// <summary>
        /// Loads DRARINIXSafe.dll from the startup folder and creates the license entry type
        /// through reflection. LoadFrom throws if the file is missing. The method returns null if
        /// the type is not found or does not implement ILicenseEntry.
        /// </summary>
        private ILicenseEntry GetLicenseEntryInstance()
        {
            ILicenseEntry drarinixSafeUtilClassObj = null;
            // Get the DRARINIXSafe.dll full path name.
            String strDRARINIXUtilityDllPath = Application.StartupPath + "\\DRARINIXSafe.dll";
            
            Assembly SafeUtilAssembly = System.Reflection.Assembly.LoadFrom(strDRARINIXUtilityDllPath);
            Type SafeUtilClassType = ApplicationDocument.GetTypeFromDocType("DRARINIXSafe.LicenseEntryClass", SafeUtilAssembly);
            if (SafeUtilClassType != null)
            {
                drarinixSafeUtilClassObj = Activator.CreateInstance(SafeUtilClassType) as ILicenseEntry;
            }
            return drarinixSafeUtilClassObj;
        }


        ~DRARINIXLicenseEntry()
		{
		}

        /// <summary>
        /// Runs one license operation chosen by option and returns the component's result code. The
        /// code stays 0 when no check runs, for example when notifications are disabled. The lock
        /// serializes checks on the shared component, and any wizard callbacks raised during the
        /// call run inside it.
        /// </summary>
        public int DRARINIXSubLicenseCheck(int option)
        {
            // Options 3 and 4 make the LicenseRenew step pick its button token without showing the
            // wizard. Every other option clears the flag, so it never carries over from an earlier
            // call.
            if ((option == 3) ||
                (option == 4))
            {
                m_bIsLicenserenewSilent = true;
            }
            else
            {
                m_bIsLicenserenewSilent = false;
            }
            int returnValue = 0;
            lock (drarinixSafeUtilClassObj)
            {
                // The integer is cast straight to the enum, so a value that matches no named case
                // goes to the default branch and is passed on unchanged.
                switch ((CCELICENSEOPTIONS)option)
                {
                    case CCELICENSEOPTIONS.OnLicenseMove:
                        {
                            drarinixSafeUtilClassObj.DRARINIXMoveLicense(0, ref returnValue);
                        }
                        break;
                    case CCELICENSEOPTIONS.OnLicenseInfo:
                        {
                            drarinixSafeUtilClassObj.DRARINIXLicenseInfo(0, ref returnValue);
                        }
                        break;
                    case CCELICENSEOPTIONS.OnLicenseNotification:
                        {
                            // The check runs only when the stored notify status converts to true.
                            // Convert.ToBoolean accepts "True" or "False" in any letter case and
                            // throws FormatException on other text.
                            if (Convert.ToBoolean(EnSuiteUIUtility.LicenseSettings.m_LicSettings.Notification.NotifyStatus))
                            {
                                // Blocks the calling thread for two seconds before the validation
                                // starts.
                                System.Threading.Thread.Sleep(2000);
                                // Any LicenseNotification page shown during this call can update
                                // m_bIsNofifyNeed through its buttons, and the saved status below
                                // takes that value.
                                drarinixSafeUtilClassObj.DRARINIXValidateSubscriptionLicense(option, ref returnValue);
                                // Saves the user's choice as "True" or "False". If it is false,
                                // the next notification check is skipped by the test above.
                                EnSuiteUIUtility.LicenseSettings.m_LicSettings.Notification.NotifyStatus = m_bIsNofifyNeed.ToString();
                                DateTime tempDate = DateTime.Today;
                                // DateTime.Today has no time part, and ToString formats it in the
                                // current culture.
                                EnSuiteUIUtility.LicenseSettings.m_LicSettings.lastupdatedate.LUDate = tempDate.ToString();
                            }
                        }
                        break;
                    case CCELICENSEOPTIONS.OnTranslation:
                        {
                            // A non-zero result means the validation failed. A separate wizard
                            // then shows a fixed message.
                            drarinixSafeUtilClassObj.DRARINIXValidateSubscriptionLicense(option, ref returnValue);
                            if (returnValue != 0)
                            {
                                // This wizard is not the shared one and has no BtnClick handler,
                                // so its buttons do not write into the component's array or resume
                                // its flow.
                                DRARINIXLicenseWizard tempLicObj = new DRARINIXLicenseWizard();
                                SetApplicationSpecficSettingsForWiz(tempLicObj);
                                String pValue0;
                                String pValue1;
                                pValue0 = "";
                                pValue1 = "Valid license is not available. Click \"Configure->License->Install\" menu for more details.";
                                tempLicObj.SetNofityErrorinfo(pValue1, pValue0);
                                tempLicObj.SetTabIndex(39);
                                tempLicObj.ShowDialog();
                            }

                        }
                        break;
                    default:
                        {
                            // Every other option, including the move and info values already
                            // handled above, is passed to the subscription validation as it is.
                            drarinixSafeUtilClassObj.DRARINIXValidateSubscriptionLicense(option, ref returnValue);
                        }
                        break;
                }
            }
            return returnValue;
        
        }
        /// <summary>
        /// Callback the component raises for each wizard step. Slot 0 of pVars holds the tab code,
        /// and slots 3 to 6 hold step data such as a registration ID, a status message, a date or
        /// contact details. The page is shown modally. Button clicks raised while it is open run
        /// licenseWizardObj_BtnClick. After the dialog returns, the last slot is set to tell the
        /// component whether the wizard is still open.
        /// </summary>
        private void drarinixSafeUtilClassObj_OnValidateSubDRARINIXLicense(string [] pVars)
        {
            // A Close click sets the shared wizard to null, so the next callback creates a new
            // wizard and attaches a new handler. Otherwise the open wizard is reused without
            // adding a second handler.
            if (licenseWizardObj == null)
            {
                licenseWizardObj = new DRARINIXLicenseWizard();
                licenseWizardObj.BtnClick += new DRARINIXLicenseWizard.BtnClickHandler(licenseWizardObj_BtnClick);
            }
            // The product settings are applied again on every callback, so setter changes made
            // since the last step show up on the next page.
            SetApplicationSpecficSettingsForWiz(licenseWizardObj);
            m_delegateArraySize = 0;
            // Keeps the array length for the reply slots. For example, with 12 entries the button
            // token goes to slot 11 and the user's choice to slot 10.
            m_delegateArraySize = pVars.GetLength(0);
            buttonString = "";
            // Slot 0 must hold the tab number as text. Convert.ToInt32 throws on non-numeric text.
            // A value that matches no case shows nothing and goes straight to the closing block.
            LICENSEWIZARDTABNAME tabName = (LICENSEWIZARDTABNAME)Convert.ToInt32(pVars.GetValue(0));
            // The array is stored before any dialog opens, because the BtnClick handler reads
            // m_pVars while the page is shown.
            m_pVars = pVars;
            switch (tabName)
            {
                // Demo License
                case LICENSEWIZARDTABNAME.ActiveDemoLicense:
                    {
                        // For this and the other active-license pages, slot 5 carries the date
                        // that is displayed.
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(34);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                // Subscription License
                case LICENSEWIZARDTABNAME.ActiveSubscriptionLicense:
                    {
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(27);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                // Interim License
                case LICENSEWIZARDTABNAME.ActiveInterimLicense:
                    {
                        licenseWizardObj.SetExpiringDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(35);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ActiveLicense:
                    {
                        licenseWizardObj.SetTabIndex(27);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ReleaseRequestInfo:
                    {
                        licenseWizardObj.SetTabIndex(28);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ReleaseConfirmation:
                    {
                        // Slot 4 carries the registration ID shown on the release confirmation
                        // page.
                        licenseWizardObj.SetNewRegID(pVars.GetValue(4).ToString(), m_userMailID);
                        licenseWizardObj.SetTabIndex(29);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ProductRegistration:
                    {
                        // A non-empty slot 5 is a status message from the component. It sets the
                        // status flag and is shown on the first tab. When slot 5 is empty a blank
                        // status is shown on the same tab.
                        String retStr = pVars.GetValue(5).ToString();
                        if (retStr.Length > 0)
                        {
                            licenseWizardObj.SetStatusFlag(true);
                        }
                        else
                        {
                            licenseWizardObj.SetStatusFlag(false);
                        }
                        if (retStr.Length > 0)
                        {
                            licenseWizardObj.ShowStatusMessage(retStr);
                            licenseWizardObj.SetTabIndex(0);
                            licenseWizardObj.drarinixTabControl1.SelectedTab = licenseWizardObj.drarinixTabControl1.Tabs[0];
                            licenseWizardObj.ShowDialog();
                        }
                        if (retStr.Length == 0)
                        {
                            licenseWizardObj.ShowStatusMessage(" ");
                            licenseWizardObj.SetTabIndex(0);
                            licenseWizardObj.ShowDialog();
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.ConfirmLicenseInstallation:
                    {
                        licenseWizardObj.SetTabIndex(1);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseRenew:
                    {
                        String retStr = null;
                        retStr = pVars.GetValue(5).ToString();
                        // In silent mode no page is shown. An empty slot 5 selects "Close" and any
                        // text selects "Next".
                        if (m_bIsLicenserenewSilent)
                        {
                            if (retStr.Length == 0)
                            {
                                buttonString = "Close";
                            }
                            else
                            {
                                buttonString = "Next";
                            }
                        }
                        else
                        {

                            // In interactive mode the same status-flag rule as product
                            // registration applies, and the page is shown at tab 2 with or without
                            // the message.
                            if (retStr.Length > 0)
                            {
                                licenseWizardObj.SetStatusFlag(true);
                            }
                            else
                            {
                                licenseWizardObj.SetStatusFlag(false);
                            }
                            if (retStr.Length > 0)
                            {
                                buttonString = "Next";
                                licenseWizardObj.ShowStatusMessage(retStr);
                                licenseWizardObj.SetTabIndex(2);
                                licenseWizardObj.ShowDialog();
                            }
                            if (retStr.Length == 0)
                            {
                                licenseWizardObj.ShowStatusMessage("");
                                licenseWizardObj.SetTabIndex(2);
                                licenseWizardObj.ShowDialog();
                            }
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.NewOrExistingUser:
                    {
                        licenseWizardObj.SetTabIndex(13);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.QuoteAndContact:
                    {
                        licenseWizardObj.SetTabIndex(14);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestForQuote:
                    {
                        // The profile values are the defaults. Each one is replaced by slots 3 to
                        // 6 in turn when that slot is non-null, non-empty and not the text "null"
                        // in any letter case. For example, "NULL" in slot 5 keeps the profile
                        // e-mail.
                        string UserName = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userName;
                        string CompanyName = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userCompanyName;
                        string MailID = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userEmail;
                        string Phnnum = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userPhoneNumber;

                        //if install option is chosen, then get the input from pVars array
                        if (pVars != null && pVars.Length >= 6)
                        {
                            //go with other contact info
                            if (pVars.GetValue(3) != null && pVars.GetValue(3).ToString() != "" && pVars.GetValue(3).ToString().ToLower () != "null")
                            {
                                UserName = pVars.GetValue(3).ToString();
                            }
                            if (pVars.GetValue(4) != null && pVars.GetValue(4).ToString() != "" && pVars.GetValue(4).ToString().ToLower() != "null")
                            {
                                CompanyName = pVars.GetValue(4).ToString();
                            }
                            if (pVars.GetValue(5) != null && pVars.GetValue(5).ToString() != "" && pVars.GetValue(5).ToString().ToLower() != "null")
                            {
                                MailID = pVars.GetValue(5).ToString();
                            }
                            if (pVars.GetValue(6) != null && pVars.GetValue(6).ToString() != "" && pVars.GetValue(6).ToString().ToLower() != "null")
                            {
                                Phnnum = pVars.GetValue(6).ToString();
                            }
                        }
                        // Prefills the quote form, whose edited values the BtnClick handler later
                        // writes back into slots 3 to 6.
                        licenseWizardObj.SetRequestForQuoteDetails(UserName, CompanyName, MailID, Phnnum);
                        licenseWizardObj.SetTabIndex(15);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegID:
                case LICENSEWIZARDTABNAME.PostDatedRegID:
                    {
                        // Slot 4 holds the registration ID. A non-empty slot 5 adds the post-dated
                        // message built from both values.
                        licenseWizardObj.SetRegistrationID(pVars.GetValue(4).ToString());

                        if (pVars.GetValue(5).ToString() != "")
                        {
                            licenseWizardObj.SetPostDatedRIDMsg(pVars.GetValue(4).ToString(), pVars.GetValue(5).ToString());
                        }

                        licenseWizardObj.SetTabIndex(3);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForPricingQuote:
                    {
                        licenseWizardObj.SetTabIndex(16);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomer:
                    {
                        licenseWizardObj.SetTabIndex(18);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMove:
                    {
                        licenseWizardObj.SetTabIndex(7);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ProductInfoRequest:
                    {
                        licenseWizardObj.SetTabIndex(17);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForAdditionalInfo:
                    {
                        licenseWizardObj.SetTabIndex(6);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase1:
                    {
                        licenseWizardObj.SetTabIndex(19);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_ForgotRegID:
                    {
                        licenseWizardObj.SetTabIndex(9);
                        licenseWizardObj.ShowDialog();
                        break;
                    }

                case LICENSEWIZARDTABNAME.ConfirmInformRequest:
                    {
                        licenseWizardObj.SetTabIndex(6);
                        licenseWizardObj.ShowDialog();
                        break;
                    }

                case LICENSEWIZARDTABNAME.LicenseMoveCase2:
                    {
                        licenseWizardObj.SetTabIndex(10);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase3:
                    {
                        licenseWizardObj.SetTabIndex(11);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ConfirmRequestForLicenseMove:
                    {
                        licenseWizardObj.SetTabIndex(12);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionReleased:
                    {
                        licenseWizardObj.SetTabIndex(21);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomerOtherIssues:
                    {
                        licenseWizardObj.SetTabIndex(17);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting1:
                    {
                        licenseWizardObj.SetTabIndex(4);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting2:
                    {
                        licenseWizardObj.SetTabIndex(5);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionActive:
                    {
                        licenseWizardObj.SetTabIndex(42);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpired:
                    {
                        licenseWizardObj.SetExpiredDate(pVars.GetValue (5).ToString ());
                        licenseWizardObj.SetTabIndex(23);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpiredMail:
                    {
                        licenseWizardObj.SetTabIndex(24);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.ConnectionFailure:
                    {
                        licenseWizardObj.SetTabIndex(36);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.NewUser:
                    {
                        licenseWizardObj.SetTabIndex(1);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.EmailInformation:
                    {
                        // Slot 4 carries the mail text shown on the e-mail information page.
                        String mailInformation = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetEmailInformation(mailInformation);                        
                        licenseWizardObj.SetTabIndex(37);
                        licenseWizardObj.ShowDialog();

                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForPaymentDetails:
                    {

                        licenseWizardObj.SetTabIndex(25);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_InvalidRegID:
                    {
                        licenseWizardObj.SetTabIndex(8);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionLicenseExpired:
                    {
                        licenseWizardObj.SetExpiredDate(pVars.GetValue(5).ToString ());
                        licenseWizardObj.SetTabIndex(30);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                // Uses the same override rule as the quote request, and it shares the quote form
                // at tab 15.
                case LICENSEWIZARDTABNAME.SubscriptionRenewalRequest:
                    {
                        string UserName = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userName;
                        string CompanyName = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userCompanyName;
                        string MailID = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userEmail;
                        string Phnnum = EnSuiteUIUtility.DRARINIXSettings.ProfileSettings.userPhoneNumber;

                        //if install option is chosen, then get the input from pVars array
                        if (pVars != null && pVars.Length >= 3)
                        {
                            //go with other contact info
                            if (pVars.GetValue(3) != null && pVars.GetValue(3).ToString() != "" && pVars.GetValue(3).ToString().ToLower () != "null")
                            {
                                UserName = pVars.GetValue(3).ToString();
                            }
                            if (pVars.GetValue(4) != null && pVars.GetValue(4).ToString() != "" && pVars.GetValue(4).ToString().ToLower() != "null")
                            {
                                CompanyName = pVars.GetValue(4).ToString();
                            }
                            if (pVars.GetValue(5) != null && pVars.GetValue(5).ToString() != "" && pVars.GetValue(5).ToString().ToLower() != "null")
                            {
                                MailID = pVars.GetValue(5).ToString();
                            }
                            if (pVars.GetValue(6) != null && pVars.GetValue(6).ToString() != "" && pVars.GetValue(6).ToString().ToLower() != "null")
                            {
                                Phnnum = pVars.GetValue(6).ToString();
                            }
                        }

                        licenseWizardObj.SetRequestForQuoteDetails(UserName,CompanyName,MailID,Phnnum);
                        licenseWizardObj.SetTabIndex(15);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case  LICENSEWIZARDTABNAME.InterimProductRegistration:
                    {
                        // Only the status flag and the message depend on slot 5. Both branches
                        // show tab 26.
                        String 	retStr = pVars.GetValue(5).ToString();
                        if (retStr.Length > 0)
                        {
                            licenseWizardObj.SetStatusFlag(true);
                        }
                        else
                        {
                            licenseWizardObj.SetStatusFlag(false);
                        }
                        if (retStr.Length > 0)
                        {
                            licenseWizardObj.ShowStatusMessage(retStr);
                            licenseWizardObj.SetTabIndex(26);
                            licenseWizardObj.ShowDialog();
                        }
                        else if (retStr.Length == 0)
                        {
                            licenseWizardObj.SetTabIndex(26);
                            licenseWizardObj.ShowDialog();
                        }

                    }
                    break;

                case LICENSEWIZARDTABNAME.SubRenewalRequestCompleted:
                    {
                        licenseWizardObj.SetTabIndex(31);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.DemoLicenseExpired:
                    {
                        licenseWizardObj.SetExpiredDate(pVars.GetValue(5).ToString());
                        licenseWizardObj.SetTabIndex(40);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.NotifyError:
                    {
                        String errorCode = pVars.GetValue(4).ToString();
                        // The description is taken from the last slot before the closing block
                        // overwrites it with a button token.
                        String errorDesc = pVars.GetValue(m_delegateArraySize-1).ToString();
                        licenseWizardObj.SetNofityErrorinfo(errorCode, errorDesc);
                        licenseWizardObj.SetTabIndex(39);
                        licenseWizardObj.ShowDialog();
        
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseNotification:
                    {
                        String notificationString = null;
                        // Slot 4 names the license kind and slot 5 the remaining days. For
                        // example, "Subscription" and "12" give licNumber 2, tab 45 and "Your
                        // Subscription license is going to expire in 12 days".
                        String licType = pVars.GetValue(4).ToString();
                        String remainDate = pVars.GetValue(5).ToString();
                        int licNumber=1;
                         // Only "Subscription" and "Interim" set a tab and a text. For any other
                         // kind the null prefix concatenates as empty, giving text such as "12
                         // days", with licNumber 1 and the tab index left unchanged.
                         if(licType == "Subscription")
                        {
                            licNumber = 2;
                            licenseWizardObj.SetTabIndex(45);
                            notificationString = "Your Subscription license is going to expire in ";

                        }
                        else if(licType == "Interim")
                        {
                            licNumber = 1;
                             licenseWizardObj.SetTabIndex(38);
                             notificationString = "Your Interim license is going to expire in ";

                        }
                        // Adds the remaining days and the word "days" to the prefix chosen above.
                        notificationString = notificationString+ remainDate;
                        notificationString = notificationString + " days";
                        licenseWizardObj.SetLicenseNotifyString(licNumber,notificationString);                                               
                        licenseWizardObj.ShowDialog(); 
                        break;
                    }
                case LICENSEWIZARDTABNAME.TamperKeySupportRequest:
                    {
                        licenseWizardObj.SetTabIndex(33);
                        licenseWizardObj.ShowDialog();
                        break;
                    }

                case LICENSEWIZARDTABNAME.SubscriptionNotFound:
                    {
                        licenseWizardObj.SetTabIndex(20);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionActiveLicenseIssue:
                    {
                        licenseWizardObj.SetTabIndex(22);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.TempEMailInformation:
                    {
                        String mailInformation = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetTempMailInformation(mailInformation);
                        licenseWizardObj.SetTabIndex(43);
                        licenseWizardObj.ShowDialog();

                        break;
                    }
                case LICENSEWIZARDTABNAME.TimeTamperedPage:
                    {
                        String mailInformation = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetTabIndex(46);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case  LICENSEWIZARDTABNAME.TamperKeyFixed:
                    {
                        licenseWizardObj.SetTabIndex(47);
                        licenseWizardObj.ShowDialog();
                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForTroubleShoot:
                    {
                        String mailInformation = pVars.GetValue(4).ToString();
                        licenseWizardObj.SetNofityErrorinfo(mailInformation);
                        licenseWizardObj.SetTabIndex(48);
                        licenseWizardObj.ShowDialog();
                        break;
                    }

                
            }

            // The wizard is null here only when a Close click during the dialog cleared it.
            // "PauseFlowRoute" tells the component that the wizard is still open. "Close" tells it
            // that the wizard was closed.
            if (licenseWizardObj != null)
            {
                buttonString = "PauseFlowRoute";
                pVars.SetValue(buttonString, m_delegateArraySize - 1);

            }
            else
            {
                // Length-1 here is the same slot as m_delegateArraySize-1, because the size was
                // taken from this array.
                buttonString = "Close";
                pVars.SetValue(buttonString, pVars.Length - 1 );
            }
            // The reference is stored again so that the handler and the component keep sharing one
            // array.
            m_pVars = pVars;
        }

        /// <summary>
        /// Handles a wizard button. The tab code is read from m_pVars, so a callback must have run
        /// first. Close shuts the wizard without resuming the component. Any other button writes
        /// the page's values into reply slots, puts the button text in the last slot and hands the
        /// array back through ResumeFlowRoute.
        /// </summary>
        void licenseWizardObj_BtnClick(string ButtonText)
        {
            string regID;
            int i;
            // Reads the tab code the latest callback saved, so each reply belongs to the page that
            // is currently shown.
            LICENSEWIZARDTABNAME tabName = (LICENSEWIZARDTABNAME)Convert.ToInt32(m_pVars.GetValue(0));
            // Close is handled before any other reply. The only value it keeps is the notify
            // choice from the notification page.
            if (ButtonText == "Close")
            {
                switch (tabName)
                {
                    case LICENSEWIZARDTABNAME.LicenseNotification:
                        {
                            // Keeps the choice even on Close, so DRARINIXSubLicenseCheck can save
                            // it after the check returns.
                            m_bIsNofifyNeed = licenseWizardObj.GetNotifyIndex();
                            break;
                        }
                }
                // Clearing the field makes the callback's closing block write "Close", and the
                // next callback creates a new wizard.
                licenseWizardObj.Close();
                licenseWizardObj = null;
                // Returning here skips ResumeFlowRoute. The component learns the outcome from the
                // last slot the callback writes after the dialog returns.
                return;
            }
            // Each page writes its result into reply slots counted from the end, mostly Length-2,
            // and a few pages also write fixed slots 3 to 6. The component reads these after the
            // resume.
            switch (tabName)
            {
                case LICENSEWIZARDTABNAME.ProductRegistration:
                    {
                        // Slot 5 still holds the status text the callback received for this page.
                        regID = m_pVars.GetValue(5).ToString();
                        // if no registration failure, then only give it away
                        if (regID.Length == 0)
                        {
                            // The new registration ID goes to Length-2 and the dialog index to
                            // Length-3, but only when slot 5 was empty.
                            m_pVars.SetValue(licenseWizardObj.GetNewRegID(), m_delegateArraySize - 2);
                            m_pVars.SetValue(licenseWizardObj.GetProductRegistrationDialogIndex (), m_delegateArraySize - 3);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.NewOrExistingUser:
                    {
                        // Radio-style choices are sent as fixed words. Index 0 is "New" and any
                        // other index is "Exist".
                        if (licenseWizardObj.GetNewUserIndex() == 0)
                        {
                            m_pVars.SetValue("New", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Exist", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.QuoteAndContact:
                    {
                        if (licenseWizardObj.GetQuoteContactIndex() == 0)
                        {
                            m_pVars.SetValue("Quote", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("ContactDRARINIX", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestForQuote:
                    {
                        // The edited contact details replace slots 3 to 6, which are the slots the
                        // callback read its defaults from. The chosen period goes to Length-2.
                        m_pVars.SetValue(licenseWizardObj.GetNewUserName(), 3);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserCompany(), 4);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserMail(), 5);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserPhNum(), 6);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserSubPeriod(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomer:
                    {
                        // Index 0 selects "License Move", index 1 selects "No valid subscription",
                        // and any other index selects "Other issues".
                        if (licenseWizardObj.GetExistingCustomerIndex() == 0)
                        {
                            m_pVars.SetValue("License Move", m_delegateArraySize - 2);
                        }
                        else if (licenseWizardObj.GetExistingCustomerIndex() == 1)
                        {
                            m_pVars.SetValue("No valid subscription", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Other issues", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMove:
                    {
                        if (licenseWizardObj.GetLicenseMoveIndex() == 0)
                        {
                            m_pVars.SetValue("License Released", m_delegateArraySize - 2);
                        }
                        else if (licenseWizardObj.GetLicenseMoveIndex() == 1)
                        {
                            m_pVars.SetValue("Did not release", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Unable to release", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.ProductInfoRequest:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetProductInfoDetails(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase3:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetLicenseMoveReason(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.ExistingCustomerOtherIssues:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetProductInfoDetails(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting1:
                    {
                        if (licenseWizardObj.GetNewReleasedIndex() == 0)
                        {
                            m_pVars.SetValue("New Subscription", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Released License", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpired:
                    {
                        // An available new registration ID is reported as "Product". Otherwise an
                        // empty string is written, so the slot never keeps its previous text.
                        if (licenseWizardObj.GetNewRegIDAvaliable())
                        {
                            m_pVars.SetValue("Product", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimLicenseExpiredMail:
                    {
                        // This page writes to fixed slots 5 and 6 rather than slots counted from
                        // the end.
                        m_pVars.SetValue(licenseWizardObj.GetInterimSubPeriod(),5);
                        m_pVars.SetValue(licenseWizardObj.GetPaymentDetails(),6);
                        break;
                    }

                case LICENSEWIZARDTABNAME.LicenseMoveCase1_InvalidRegID:
                    {
                        if (licenseWizardObj.GetLicenseMoveCase1Index() == 0)
                        {
                            m_pVars.SetValue("Entered RegID", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Not Remembered RegID", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionLicenseExpired:
                    {
                        if (licenseWizardObj.GetSubExpiredIndex() == 0)
                        {
                            m_pVars.SetValue("Send SubScription", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Enter RegID", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionRenewalRequest:
                    {
                        m_pVars.SetValue(licenseWizardObj.GetNewUserName(), 3);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserCompany(), 4);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserMail(), 5);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserPhNum(), 6);
                        m_pVars.SetValue(licenseWizardObj.GetNewUserSubPeriod(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.InterimProductRegistration:
                    {
                        regID = m_pVars.GetValue(5).ToString();
                        // The interim registration ID goes to Length-2. The regID read above is
                        // not used afterwards.
                        m_pVars.SetValue(licenseWizardObj.GetInterimRegID(), m_delegateArraySize - 2);
                        break;
                    }
                case LICENSEWIZARDTABNAME.DemoLicenseExpired:
                    {
                        if (licenseWizardObj.GetDemoExpIndex() == 0)
                        {
                            m_pVars.SetValue("Request for Quote", m_delegateArraySize - 2);
                        }
                        else
                        {
                            m_pVars.SetValue("Enter RegID", m_delegateArraySize - 2);
                        }
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseNotification:
                    {
                            m_bIsNofifyNeed = licenseWizardObj.GetNotifyIndex();
                        break;
                    }
                // The pages below write nothing extra, and the button text alone is the reply.
                case LICENSEWIZARDTABNAME.EmailInformation:
                    {
                       
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegID:
                    {
                        
                        break;
                    }
                case LICENSEWIZARDTABNAME.InvalidRegIDTroubleShooting2:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase1:
                    {

                        break;
                    }
               
                case LICENSEWIZARDTABNAME.LicenseMoveCase1_ForgotRegID:
                    {
                        
                        break;
                    }
                case LICENSEWIZARDTABNAME.LicenseMoveCase2:
                    {
                        
                        break;
                    }
            
                case LICENSEWIZARDTABNAME.LicenseRenew:
                    {
                        
                        break;
                    }
                case LICENSEWIZARDTABNAME.NewUser:
                    {
                        
                        break;
                    }
                case LICENSEWIZARDTABNAME.NotifyError:
                    {
                        
                        break;
                    }
                case LICENSEWIZARDTABNAME.ReleaseConfirmation:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.ReleaseRequestInfo:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForAdditionalInfo:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForPaymentDetails:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.RequestCompletedForPricingQuote:
                    {

                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionActive:
                    {
                        break;
                    }
                case LICENSEWIZARDTABNAME.SubscriptionActiveLicenseIssue:
                    {
                        break;
                    }
            }
            // The button text always goes to the last slot, after all page values have been
            // written.
            m_pVars.SetValue(ButtonText, m_delegateArraySize - 1);
            // The length is passed by reference with the array, as ResumeFlowRoute expects.
            i = m_delegateArraySize;
            // Resuming can raise further callbacks that run before this handler returns, and those
            // callbacks may replace m_pVars and the stored size.
            drarinixSafeUtilClassObj.ResumeFlowRoute(m_pVars, ref i);
        }
        /// <summary>
        /// Asks the component for a plugin's license state. It returns the component's code and
        /// fills LicenseStatus with its text. A null details array skips the call and returns -7
        /// with a fixed message.
        /// </summary>
        public int CheckPlugInStatus(string[] pluginDetails, ref string LicenseStatus)
        {
            int rtnStatus = -7;
            LicenseStatus = "Plugin product details is missing";
            if (pluginDetails != null)
            {
                LicenseStatus = "";
                // The message is cleared before the call so that the component starts from an
                // empty string. The returned value is assigned after the call and replaces
                // anything the component wrote through the ref status argument.
                rtnStatus = drarinixSafeUtilClassObj.CheckPluginStatus(pluginDetails, ref LicenseStatus, ref rtnStatus);
            }
            return rtnStatus;
            
        }



    }


}
