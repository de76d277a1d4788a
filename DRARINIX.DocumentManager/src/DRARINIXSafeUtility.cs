/*
 * Loads DRARINIXSafe.dll from the application's startup folder, resolves a license entry type in
 * it, creates an instance and returns the CPU ID string it reports, or null when the type isn't
 * found or doesn't implement ILicenseEntry.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace DRARINIX.DocumentManager
{
    class DRARINIXSafeUtility
    {
        internal static string GetCPUIDFromCCESAFE()
        {
            string rtnVal = null;

            DRARINIX.EnSuiteUIUtility.ILicenseEntry objLicenseEntry = null;
            string assemblyPathName = Application.StartupPath + "\\DRARINIXSafe.dll";
            // LoadFrom throws if the file is absent or can't be loaded, and nothing here catches
            // that.
            Assembly oAssembly = Assembly.LoadFrom(assemblyPathName);
            Type aType = EnSuiteUIUtility.ApplicationDocument.GetTypeFromDocType("DRARINIXSafe.LicenseEntryClass", oAssembly);
            if (aType != null)
            {
                objLicenseEntry = Activator.CreateInstance(aType) as DRARINIX.EnSuiteUIUtility.ILicenseEntry;
                if (objLicenseEntry != null)
                {
                    rtnVal = objLicenseEntry.DRARINIXGetCPUID();
                }
            }

            return rtnVal;
        }
    }
}
