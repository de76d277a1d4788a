// Stand-in for the licence component DRARINIXSafe.dll (outside code): it always refuses. No licence is ever valid, whatever is entered.
using System;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIXSafe
{
    /// <summary>
    /// Licence entry loaded by DRARINIXLicenseEntry and DRARINIXSafeUtility. Every check answers -1
    /// (no licence). A check that is not silent drives the licence wizard through the callback: the
    /// RegID entry page, then, for any RegID entered, the invalid RegID page.
    /// </summary>
    public class LicenseEntryClass : ILicenseEntry
    {
        private const int NoLicense = -1;
        private const int VarsLength = 10;

        private TabChangeEventHandler m_onTabChanged;

        public string DRARINIXGetCPUID()
        {
            return string.Empty;
        }

        public int DRARINIXLicenseInfo(int Option, ref int RegStatus)
        {
            return DRARINIXValidateSubscriptionLicense(Option, ref RegStatus);
        }

        public int DRARINIXLicenseInfo_MC(int Option, ref int RegStatus)
        {
            return DRARINIXValidateSubscriptionLicense(Option, ref RegStatus);
        }

        public int DRARINIXMoveLicense(int Option, ref int RegStatus)
        {
            // There is no licence to move.
            RegStatus = NoLicense;
            return NoLicense;
        }

        public int DRARINIXMoveLicense_MC(int Option, ref int RegStatus)
        {
            return DRARINIXMoveLicense(Option, ref RegStatus);
        }

        /// <summary>
        /// Options 3 and 4 are the silent checks and show nothing; any other option shows the RegID
        /// entry page. The answer is always no licence.
        /// </summary>
        public int DRARINIXValidateSubscriptionLicense(int Option, ref int RegStatus)
        {
            if (Option != 3 && Option != 4)
            {
                RaiseTab("ProductRegistration", string.Empty);
            }
            RegStatus = NoLicense;
            return NoLicense;
        }

        public int DRARINIXValidateSubscriptionLicense_MC(int Option, ref int RegStatus)
        {
            return DRARINIXValidateSubscriptionLicense(Option, ref RegStatus);
        }

        public int CheckPluginStatus(string[] pSA, ref string LicenseStatus, ref int retVal)
        {
            LicenseStatus = "No valid license";
            retVal = NoLicense;
            return NoLicense;
        }

        public int Initialize_MC(string[] gArrInit, TabChangeEventHandler raise_OnTabChanged)
        {
            return Initialize2(gArrInit, raise_OnTabChanged);
        }

        public int Initialize2(string[] gArrInit, TabChangeEventHandler raise_OnTabChanged)
        {
            m_onTabChanged = raise_OnTabChanged;
            return 0;
        }

        /// <summary>
        /// Called by the wizard's buttons. Next on the RegID entry page refuses the RegID entered
        /// (slot size-2); Back on the refusal page returns to the RegID entry page.
        /// </summary>
        public void ResumeFlowRoute(string[] pSA, ref int RegStatus)
        {
            RegStatus = NoLicense;
            if (pSA == null || pSA.Length < VarsLength)
            {
                return;
            }
            int tab = Convert.ToInt32(pSA[0]);
            string button = pSA[pSA.Length - 1];
            if (tab == TabCode("ProductRegistration") && button == "Next")
            {
                RaiseTab("InvalidRegID", pSA[pSA.Length - 2] ?? string.Empty);
            }
            else if (tab == TabCode("InvalidRegID") && button == "Back")
            {
                RaiseTab("ProductRegistration", string.Empty);
            }
        }

        private void RaiseTab(string tabName, string regID)
        {
            if (m_onTabChanged == null)
            {
                return;
            }
            // Slot 0 is the page, slot 4 the RegID, slot 5 an empty message; the last three slots
            // are the dialog choice, the answer and the button, as DRARINIXLicenseEntry reads them.
            string[] pVars = new string[VarsLength];
            for (int i = 0; i < VarsLength; i++)
            {
                pVars[i] = string.Empty;
            }
            pVars[0] = TabCode(tabName).ToString();
            pVars[4] = regID;
            m_onTabChanged(pVars);
        }

        /// <summary>
        /// The page numbers are the host's LICENSEWIZARDTABNAME values, looked up by name.
        /// </summary>
        private static int TabCode(string tabName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in SafeGetTypes(assembly))
                {
                    if (type.IsEnum && type.Name == "LICENSEWIZARDTABNAME")
                    {
                        return Convert.ToInt32(Enum.Parse(type, tabName));
                    }
                }
            }
            return -1;
        }

        private static Type[] SafeGetTypes(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                return Array.FindAll(e.Types, t => t != null);
            }
        }
    }
}
