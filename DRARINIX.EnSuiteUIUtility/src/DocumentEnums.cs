namespace DRARINIX.EnSuiteUIUtility
{
    public enum DOCUMENTSTATE
    {
        NOTSET = 0,
        NONE,
        NEW,
        EXISTING,
        MODIFIED,
        DIRTY,
        READONLY,
        Close
    }

    public enum DOCUMENTMODE
    {
        EDITABLE = 0,
        READONLY
    }

    /// <summary>
    /// Format kind of a file; same numbers as DOCUMENTTYPE (FORMATTYPE nodes of the format lists).
    /// </summary>
    public enum FORMATTYPE
    {
        CAD3D = 0,
        CAD2D = 1,
        IMAGE = 2
    }

    /// <summary>
    /// Kind of CAD document; 0 in the extension lists means unspecified. CAD is 2: the export list
    /// (FileDialogs.GetExportFileNames) offers the formats of that subtype.
    /// </summary>
    public enum CADDOCSUBTYPE
    {
        NONE = 0,
        NATIVE = 1,
        CAD = 2,
        CAD2D = 3,
        TESSELATION = 4,
        CLOUD = 5
    }
}
