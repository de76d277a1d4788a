using System;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// How the application was started. The launcher passes the value as a number.
    /// </summary>
    public enum APPLICATIONINVOCATION
    {
        NEW = 0,
        NORMAL = 1,
        COMMAND_LINE = 2,
        COMMAND_LINE_RESTART = 3,
        COMMANDLINE = COMMAND_LINE
    }

    /// <summary>
    /// View a document opens in. Stored as a number in the load settings.
    /// </summary>
    public enum DefaultView
    {
        Normal = 0,
        QuickView = 1,
        TABBEDVIEW = 2,
        PROPERTY = 3,
        TEXT = 4,
        GRAPHICAL = Normal
    }

    /// <summary>
    /// Views a product supports; combined as flags in the application info (Tools/APPSupportedViews).
    /// </summary>
    [Flags]
    public enum AppSupportedViews
    {
        TEXT = 0x1,
        PROPERTY = 0x2,
        S2D_STRUCTURAL = 0x4,
        SAVEVIEW = 0x8
    }

    public enum ApplicationCategory
    {
        Viewer = 0,
        Creator,
        CreatorEditor,
        FREEVERSION
    }

    /// <summary>
    /// Option passed to the update command, as the update wizard reads it (1 add/remove, 2 update check).
    /// </summary>
    public enum UpdateDialogType
    {
        UPDATESOFTWARE = 2,
        ADDREMCOMPONENTS = 1
    }
}
