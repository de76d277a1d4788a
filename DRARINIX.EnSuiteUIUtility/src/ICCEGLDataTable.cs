/*
 * Declares a render table's edge and section cap flags, per-instance transform updates and
 * disposal.
 */
using DRARINIX.MathUtil;
using System.Collections.Generic;

namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEGLDataTable
    {
        #region interface method
        bool HasEdges { get; }
        bool IsSectionCapDraw { get; set; }
        /// <summary>
        /// The shader map is passed by ref, so an implementation may replace the caller's
        /// dictionary.
        /// </summary>
        void UpdateInstanceTransformation(uint nodeId, int itemObjId, EsTransfMatrix transfMatrix, ref Dictionary<ShaderProgramCategory,
                                                                                ICCEShader> shaderList);
        void Dispose();
        #endregion
    }
}
