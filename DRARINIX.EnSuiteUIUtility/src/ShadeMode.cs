/*
 * Display shading choices numbered 0 to 4, each tagged with a Description attribute whose text
 * equals its member name.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum ShadeMode
    {
        /// <summary>
        /// The Description text is a separate literal, so renaming a member leaves the shown text
        /// unchanged unless this string is edited as well.
        /// </summary>
        [System.ComponentModel.Description("ShadedWithEdge")]
        ShadedWithEdge=0,
        [System.ComponentModel.Description("ShadedWithoutEdge")]
        ShadedWithoutEdge,
        [System.ComponentModel.Description("WireframeWithHiddenline")]
        WireframeWithHiddenline,
        [System.ComponentModel.Description("WireframeWithoutHiddenline")]
        WireframeWithoutHiddenline,
        [System.ComponentModel.Description("WireframeHiddenLineinGray")]
        WireframeHiddenLineinGray
    }
}
