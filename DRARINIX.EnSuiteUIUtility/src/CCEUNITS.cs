namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Linear display units, in the order of the default unit index of the CAD settings.
    /// </summary>
    public enum CCEUNITS
    {
        MM = 0,
        CM,
        M,
        INCH
    }

    public enum CCEANGULARUNITS
    {
        DEGREE = 0,
        RADIAN
    }

    /// <summary>
    /// Horizontal direction of the front view; stored as its position (0 to 5).
    /// </summary>
    public enum FRONT_VIEW_DIRECTIONS
    {
        XP = 0,
        XN,
        YP,
        YN,
        ZP,
        ZN
    }
}
