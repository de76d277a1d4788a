namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Values run 0 to 10 in declaration order; None is 0.
    /// </summary>
    public enum  ViewMode
    {
        None = 0x00000000,    
        Pick,
        Rotate, //Right Shift for rotation
        Zoom, //Right Shift for zoom
        WinZoom,
        ZoomInOut,
        Pan,
        Fit,
        Section,
        Refresh,
        ReRender
    }
}
