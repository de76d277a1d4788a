/*
 * Shader program categories numbered 0 to 14, from Default through WorldAxesPick, and a
 * parameterless callback for re-rendering wireframe entities.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum ShaderProgramCategory
    {
        Default = 0,
        Alpha,
        Highlight,
        Pick,
        Line,
        LineStipple,
        FaceToLine,
        Background,
        DisplayFace,
        DisplayEdge,
        SilhouetteEdge,
        Pmi,
        PointCloud,
        WorldAxes,
        WorldAxesPick
    }

    public delegate void ReRenderWireFrameEntities();
}
