/*
 * Declares license calls that each take an integer option and return an integer while reporting a
 * registration status by ref, plus CPU ID lookup, plugin status checks, initialization with a tab
 * change handler and flow resumption.
 */
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// LicenseEntry interface to be used with plugin ui
    /// </summary>
    public interface ILicenseEntry
    {
        string DRARINIXGetCPUID();

        /// <summary>
        /// Each _MC method below shares the signature of its plain counterpart.
        /// </summary>
        int DRARINIXLicenseInfo(int Option, ref int RegStatus);
        int DRARINIXLicenseInfo_MC(int Option, ref int RegStatus);
        int DRARINIXMoveLicense(int Option, ref int RegStatus);
        int DRARINIXMoveLicense_MC(int Option, ref int RegStatus);
        int DRARINIXValidateSubscriptionLicense(int Option, ref int RegStatus);
        int DRARINIXValidateSubscriptionLicense_MC(int Option, ref int RegStatus);
        int CheckPluginStatus(string[] pSA, ref string LicenseStatus, ref int retVal);
        int Initialize_MC(string[] gArrInit, TabChangeEventHandler raise_OnTabChanged);
        int Initialize2(string[] gArrInit, TabChangeEventHandler raise_OnTabChanged);
        void ResumeFlowRoute(string[] pSA, ref int RegStatus);
    }
}
