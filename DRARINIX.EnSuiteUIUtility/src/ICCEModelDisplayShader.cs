/*
 * Adds a write-only lights factor and a top-level colour to the geometry shader.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEModelDisplayShader : ICCEGeometryShader
    {
        float ConsiderLights { set; }
        void SetShaderTopLevelColor(double red, double green, double blue, double dAlpha);
    }
}
