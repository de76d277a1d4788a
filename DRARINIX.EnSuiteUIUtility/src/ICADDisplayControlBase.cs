using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web.UI;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Pair holds untyped First and Second objects, so callers must cast them back to what each
    /// entity pair stores.
    /// </summary>
    public interface ICADDisplayControlBase
    {
        /// <summary>
        /// Get CAD Document associated with this display control
        /// </summary>
        ICADDocument CADDOCUMENT { get; }
        /// <summary>
        /// Get Highlighted List.
        /// </summary>
        List<Pair> HighlightedList
        {
            // Only a getter, but the returned List can still be changed by whoever holds it.
            get;
        }
        /// <summary>
        /// Get Selected List.
        /// </summary>
        List<Pair> SelectedList
        {
            get;
        }
        bool AllowMultiSelect
        {
            get;
            set;
        }
        /// <summary>
        /// Get Current profile Type.
        /// </summary>
        DISPLAYCONTROLPROFILE DisplayControlProfileType { get; }

        /// <summary>
        /// To clear selection.
        /// </summary>
        void ClearSelectedEntities();
        /// <summary>
        /// To clear highlight..
        /// </summary>
        void ClearHighLightedEntities();
        /// <summary>
        /// To clear Axes Highlight.
        /// </summary>
        bool ClearWorldAxesHighlight();
        /// <summary>
        /// To add selected entity.
        /// </summary>
        void AddSelectedEntity(Pair entity);
        /// <summary>
        /// To remove selected entity.
        /// </summary>
        void RemoveSelectedEntity(Pair entity);
        /// <summary>
        /// To add Highlight entity.
        /// </summary>
        bool AddHighlightedEntity(Pair obj);
        /// <summary>
        /// OpenGL calls act on the context current on the calling thread, so call this before
        /// issuing GL work from another entry point.
        /// </summary>
        void MakeRenderingContextCurrent();

        /// <summary>
        //Get entities From Selection window
        /// </summary>
        /// 
        HybridDictionary GetPickedIDs(Point pt, int pickFilter, bool isselOther);

        void ProcessSelectionChange();
        void DisplayHighlightEntity(List<Pair> highLightedList);
        /// <summary>
        /// Used when Drawing is to be updated with Selected list entity
        /// </summary>
        void DisplaySelectedEntity(List<Pair> selectedList);
        /// <summary>
        /// The arrays are passed by ref, so the implementer may replace them.
        /// ICoreProfileDisplayControl declares the same signature, so one public method serves
        /// both.
        /// </summary>
        void GetCurrentTransformation(ref double[] x, ref double[] y, ref double[] z);
        void CreateGLOperationsObject(ITreeItem RootFileItemNode, CADDOCSUBTYPE CadDocumentSubtype);
    }
}
