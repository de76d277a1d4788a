/*
 * Declares the contract a CAD document offers to UI code: document structure queries, pick filter
 * editing, model identity, display units with conversion factors, bounding box, image export and
 * render control. Callers read values through getters and change the pick filter through the Set,
 * Add, Remove and Reset calls.
 */
using DRARINIX.MathUtil;
using System.Collections;
using System.Web.UI;

namespace DRARINIX.EnSuiteUIUtility
{
	public interface ICADDocument
	{
        
        #region FunctionalInterface
        void GetAssemblyChildPartFiles(out ArrayList PartFilesList);
        bool IsAssembly();
        IEntityTree GetDocumentTree();
        int GetPickFilter();
        void SetPickFilter(int pickFilter);
        void AddPickFilter(int pickFilter);
        void RemovePickFilter(int pickFilter);
        void ResetPickFilter();
        /// <summary>
        /// The model name is passed by ref, so an implementation may read and replace it while
        /// returning the number.
        /// </summary>
        int GetModelNumber(ref string modelName);
        #endregion

        int  ModelNumber { get; set; }
        string ModelName { get; set; }
        bool QuickViewMode { get; set; }
        bool HasTransparentEntities { get; }

        bool GetEntitySelState(EntityBit entity);

        CCEUNITS GetDocumentDisplayUnit();
        CCEANGULARUNITS GetDocumentAngularDisplayUnit();

        string GetDocumentDisplayUnitAsString();
        string GetDocumentDisplayAngularUnitAsString();

        int  GetDocumentPrecession();
        double GetDisplayConverFactor();
        double GetAngularDisplayConverFactor();
        Box3D GetDocumentBoundingBox();
        void SaveAsImageFile(string SaveAsFileName);
        string GetCADFileFormat();
        void StopGLRefresh(bool bStop);
        bool IsDocumentInCoreProfileMode();
    }
}
