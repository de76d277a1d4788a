/*
 * A shader handle holding two int switches for lights and isolation, plus CAD look presets whose
 * Description text gives the display name.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public struct ShaderHandle
    {
        public int   ConsiderLights;
        public int    ConsiderIsolate;
    }
    public enum VIEW_AS_CAD_TYPE
    {
        [System.ComponentModel.Description("Default")]
        DEFAULT = 0,
        [System.ComponentModel.Description("Catia V5")]
        CATIA_V5,
        [System.ComponentModel.Description("NX")]
        NX,
        /// <summary>
        /// Here the description, Creo, differs from the member name PROE, so display text must be
        /// read from the attribute rather than from ToString.
        /// </summary>
        [System.ComponentModel.Description("Creo")]
        PROE,
        [System.ComponentModel.Description("SolidWorks")]
        SOLIDWORKS,
        [System.ComponentModel.Description("SolidEdge")]
        SOLIDEDGE,
        [System.ComponentModel.Description("Inventor")]
        INVENTOR
    };

}
