// UPDATE_MESSAGE_NEW is the same enum as DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE: worker results of
// one are unboxed as the other, so both names have to carry the same values.
global using UPDATE_MESSAGE_NEW = DRARINIX.EnSuiteUIUtility.UPDATE_MESSAGE;

namespace DRARINIX.DocumentManager
{
    /// <summary>
    /// Tabs of DRARINIXUpdateWizard. The values are the positions of the tabs in the wizard's tab
    /// control (SelectedTab.Index is cast to this enum and the values index Tabs[]).
    /// </summary>
    public enum UPDATE_TABINDEX
    {
        UPDATE_MANUAL = 0,
        UPDATE_AUTO = 1,
        UPDATE_RESUME = 2,
        UPDATE_CONNECTION = 3,
        UPDATE_AVAILABLE = 4,
        UPDATE_LATEST_OR_FORCE_UPDATE = 5,
        UPDATE_ADD_UPDATE_AVAILABLE_OR_SINGLEFILE = 5,
        UPDATE_PREREQUISITE = 6,
        UPDATE_SESSON_ERROR = 7,
        UPDATE_IMAGE_DOWNLOAD = 8,
        UPDATE_ADD_REMOVE_COMP_LIST = 9,
        UPDATE_MAJOR_NOTIFICATION_MSG = 10,
        UPDATE_FIX_COMPONENTS = 11,
        UPDATE_FIX_COMPONENTS_WIN7 = 12,
        UPDATE_ADD_CUSTOMCOMPONENT = 13,
        UPDATE_DISCLAIMER = 14,
        UPDATE_ADMIN_RIGHTS_REQUIRED = 15
    }

    /// <summary>
    /// Action chosen for a component in the add/remove list (UpdateManager.CompoententsList.AddRemove).
    /// </summary>
    public enum COMPONENT_USER_SELECTION
    {
        MGR_COMPONENT_ACTION_ADD = 1,
        MGR_COMPONENT_ACTION_REMOVE = 2
    }

    /// <summary>
    /// Value of MGR_AdminInstall in the master XML.
    /// </summary>
    public enum ADMIN_RESTART_SELECTION
    {
        MGR_ADMIN_YES = 1
    }

    /// <summary>
    /// Result of installing one component package.
    /// </summary>
    public enum SW_MESSAGE
    {
        SW_NO_ERROR = 0,
        SW_COMPONENT_INSTALLATION_FAILURE = 1
    }

    public delegate void ProgressEventUpdateManager(int ProgressValue);
}
