/*
 * Declares what a core profile display control exposes: shader creation and the shader map by
 * category, the uniform buffer collection and index source, viewport and transformation data, and
 * GL extension checks.
 */
using DRARINIX.MathUtil;
using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICoreProfileDisplayControl
    {
        #region InterfaceMethod
        bool CreateShaders();

        void UpdateViewPortData();
        Dictionary<ShaderProgramCategory, ICCEShader> ShaderList { get; }
        ICCEUBOCollection UBOCollection { get; }
        bool CheckSupportForGLExtensions();
        void GetCurrentTransformation(ref double[] x, ref double[] y, ref double[] z);
        void SetUpInstanceUBOHandles(ICCEGLDataTable glDataTable);
        ICCEUniformIndex UniformIndex { get; }
        #endregion
    }
}
