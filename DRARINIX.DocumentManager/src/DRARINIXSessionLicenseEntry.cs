/*
 * Keeps one application's login session: the user ID, session ID and up to two key strings taken
 * from a login dialog. ValidateSessionLicense shows the login wizard modally over the main window
 * and stores what it returns on success. ValidateSessionLicenseWithRID clears user and session and
 * gates that dialog on sub-license checks. LogOffApplication sends the stored values to the
 * passport service. SetApplicationObject has to be called before validating, since the wizard is
 * built from that object and it is cast to ApplicationBase.
 */
using System;
using DRARINIX.DocumentManager.DRARINIX_EnSuitePassport;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.DocumentManager
{
    // common license related functions is implemented here
    public class DRARINIXSessionLicenseEntry
    {
        /// <summary>
        /// Null until a validation returns key data, then two slots; a slot stays null when the
        /// wizard returned an empty string for it.
        /// </summary>
        string[] sArrayKeyStrings = null;
        public string m_userID = null;
        public string m_sessionID = "";
        /// <summary>
        /// Slots 1 and 3 are read as strings, so at least four items are expected.
        /// </summary>
        object[] m_keyInfo = null;
        object[] m_pluginInfo = null;
        string m_appName = null;
        string m_appIcon = null;
        string m_appLicenseUrlPath = null;         
        IAppInterface m_appInterface = null;
        DRARINIXLoginWizard objLoginWizard = null;

        public DRARINIXSessionLicenseEntry(object[] keyInfo, object[] pluginInfo, string appName, string appIcon, string appLicenseUrlPath)
        {
            m_keyInfo = keyInfo;
            m_pluginInfo = pluginInfo;
            m_appName = appName;
            m_appIcon = appIcon;
            m_appLicenseUrlPath = appLicenseUrlPath;
        }

        public void SetApplicationObject(IAppInterface appInterface)
        {
            m_appInterface = appInterface;
        }

        public string[] GetKeyString()
        {
            return sArrayKeyStrings;
        }

        public void ClearKeyString()
        {
            sArrayKeyStrings = null;
            m_sessionID = "";
            // The wizard's static session ID is cleared too, so it doesn't keep the old session.
            DRARINIXLoginWizard.m_SessionID = "";
        }
        
        public bool LogOffApplication()
        {
            try
            {
                EnsuitePassport passport = new EnsuitePassport();
                ApplicationUtility.SetProxyInformation(passport);
                // The ID from key slot 1 is sent with the session and user; any exception,
                // including one from a null key array, gives false.
                return passport.LogoutUserFromApp(m_sessionID, m_userID, m_keyInfo[1].ToString());
            }
            catch
            {
            }
            return false;
        }

        public bool ValidateSessionLicense(string defLogin)
        {
            bool bReturn = false;
            // Reset to null at the end, so each call builds and shows a fresh dialog.
            if (objLoginWizard == null)
            {
                objLoginWizard = new DRARINIXLoginWizard(m_appInterface);
                objLoginWizard.SetProductInfo(m_appName, m_keyInfo[1].ToString(), m_keyInfo[3].ToString(), (m_appInterface as ApplicationBase).GetApplicationBuildDate());
                objLoginWizard.SetProductIconPath(m_appIcon);
                objLoginWizard.SetProductLoginUrlPath(m_appLicenseUrlPath);
                objLoginWizard.SetApplicationObject();

                IntPtr mainFormHandle = (m_appInterface as ApplicationBase).GetMainWindowHandle();
                System.Windows.Forms.DialogResult result = objLoginWizard.ShowDialog(new WindowWrapper(mainFormHandle));                

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Filled by IsValidUser as user ID, session ID and two key strings.
                    object[] objReturn = new object[4];
                    bReturn = objLoginWizard.IsValidUser(ref objReturn);
                    
                    if (bReturn)
                    {
                        m_userID = objReturn[0] as string;
                        m_sessionID = objReturn[1] as string;

                        // Key strings are replaced only when slot 2 is set, and slot 3 is then
                        // read as a string too; otherwise the earlier array is kept.
                        if (objReturn[2] != null)
                        {
                            sArrayKeyStrings = new string[2];

                            if ((objReturn[2] as string).ToString().Length > 0)
                                sArrayKeyStrings[0] = objReturn[2] as string;
                            if ((objReturn[3] as string).ToString().Length > 0)
                                sArrayKeyStrings[1] = objReturn[3] as string;
                        }
                    }
                }
                objLoginWizard = null;
            }
            return bReturn;
        }

        public bool ValidateSessionLicenseWithRID(string defLogin)
        {
            bool bReturn = false;
            // reset the session and uid values
            m_sessionID = null;
            m_userID = null;
            // Check 7 is tried first and check 1 only if it fails; the dialog opens when either
            // returns 0, else false is returned with user and session left null.
            int ret = ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(7);
            if (ret == 0)
            {
                bReturn = ValidateSessionLicense(defLogin);
            }
            else
            {
                ret = ApplicationBase.GetLicenseEntryObject().DRARINIXSubLicenseCheck(1);
                if (ret == 0)
                {
                    bReturn = ValidateSessionLicense(defLogin);
                }
            }
            return bReturn;
        }

        public bool ModifySessionLicensePassword()
        {
            // Bails out only when both are null, as after a failed call to
            // ValidateSessionLicenseWithRID.
            if (m_userID == null && m_sessionID == null)
                return false;

            DRARINIXLoginWizard form = new DRARINIXLoginWizard(m_userID, m_sessionID, DRARINIXLoginWizard.CCEPASSPORT_TABINDEX.CCEPASSPORT_CHANGEPASSWORD, m_appInterface);
            form.SetProductName(m_appName);
            form.SetProductIconPath(m_appIcon);
            form.SetProductLoginUrlPath(m_appLicenseUrlPath);
            form.ShowDialog();
            // True means the dialog was shown, not that the password changed.
            return true;
        }
    }
}
