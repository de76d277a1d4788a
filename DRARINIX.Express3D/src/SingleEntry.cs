/*
 * Gives the host what it needs for single-instance handling: the static GetType returns the
 * SingleInstanceProxy type, and GetSingleInstanceEnforcer returns the application UI for an
 * Express3DClass and null for any other interface.
 */
using System;

namespace DRARINIX.Express3D
{
    /// <summary>
    /// Provide SingleInstance Proxy interface if not available for application.
    /// </summary>
    public sealed class SingleEntry
    {
        public static Type GetType()
        {
            return typeof(DRARINIX.EnSuiteUIUtility.SingleInstanceProxy);
        }

        public static DRARINIX.EnSuiteUIUtility.IApplicationUI GetSingleInstanceEnforcer(DRARINIX.EnSuiteUIUtility.IAppInterface appIntf)
        {
            Express3DClass appClass = appIntf as Express3DClass;
            if (appClass != null)
            {
                return appClass.GetApplicationUI();
            }
            return null;
        }
    }
}
