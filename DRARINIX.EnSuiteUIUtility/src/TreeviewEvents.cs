namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// NodeSelected is 0 and NodeUnSelected is 1.
    /// </summary>
    public enum TreeviewEvents
    {
        /** Node being selected*/
        NodeSelected = 0,
        NodeUnSelected
    }
}
