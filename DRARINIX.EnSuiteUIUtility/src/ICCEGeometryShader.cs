/*
 * Sets a shader colour from red, green, blue and alpha values.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEGeometryShader
    {
        void SetShaderColorUniform(double red, double green, double blue, double dAlpha);
    }
}
