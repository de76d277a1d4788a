/*
 * Declares the buffer-based rendering contract for a document. Buffer data is prepared through
 * ProcessBufferData or AppendGLData, drawn by the Display methods with ActiveShader, and
 * DrawBufferForPick and GetPickedInfo serve picking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;

namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICADGL4Operations
    {
        /// <summary>
        /// Omitting drawCategory selects DRAWCATEGORY.GEOMETRY; as an optional parameter, that
        /// default is compiled into each call site.
        /// </summary>
        void DisplayInstancedBufferData(ShadeMode displayType, float fIsolateAlphaFactor, DRAWCATEGORY drawCategory = DRAWCATEGORY.GEOMETRY);
        void DisplayPointCloudData();
        void DisplaySectionOutline(ShadeMode displayType, float fIsolateAlphaFactor);

        //called from OCSP,OCSUP,Selection.
        void DrawBufferForPick(int Pickfilter);

        /// <summary>
        //Get entities From Selection window
        /// </summary>
        /// 
        bool GetPickedInfo(Point pt, int pickFilter, ref List<PickEntityDetail> pickedInfo, bool isselOther);
        void ProcessBufferData(ICCEProgress progress, ICCEUniformIndex currIndex);
        void AppendGLData(ICCEProgress Progress, ITreeItem insertedNode);
        ICCEShader ActiveShader { get; set; }
        ICCEGLDataTable DocumentGLRenderTable { get; }
    }
}
