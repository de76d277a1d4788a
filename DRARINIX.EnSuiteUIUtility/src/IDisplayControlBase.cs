using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Interface shared by all Display controls.
    /// </summary>
    public interface IDisplayControlBase
    {
        /// <summary>
        ///  To Zoom into the given rectangular area
        /// </summary>
        void ZoomArea(Point startPt, Point endPt);
        //Zoom In/Out at fixed Center
        void ZoomInOut(Point startPt, Point endPt);
        /// <summary>
        /// Unlike the Point pairs taken by the other view operations, this takes a pixel count and
        /// a single position.
        /// </summary>
        void ZoomWheel(int NumOfPixels, Point MousePostion);
        /// <summary>
        /// To Pan the geometry to new location
        /// </summary>
        void Pan(Point startPt, Point endPt);
        /// <summary>
        /// To rotate the model
        /// </summary>
        void Rotate(Point startPt, Point endPt);
        /// <summary>
        /// To rotate the model only in Z 
        /// </summary>
        void Spin(Point startPt, Point endPt);
        /// <summary>
        /// To fit the geometry
        /// </summary>
        void Fit();

        /// <summary>
        /// To set non standard view
        /// </summary>
        /// <param name="pickedFace"></param>
        /// 
        void SetNonStandardViews(DiceEntity pickedFace);

        /// <summary>
        /// Handler for display mouse move event
        /// </summary>
        /// This is the place where actual mouse operations are performed.
        void OnDisplayMouseMove(Point pt, MouseButtons mousebutton);
        /// <summary>
        /// Handler for display mouse down event
        /// </summary>
        void OnDisplayMouseDown(Point pt, MouseButtons mousebutton);
        /// <summary>
        /// Handler for display mouse up event
        /// </summary>
        void OnDisplayMouseUp(Point pt, MouseButtons mousebutton);
        /// <summary>
        /// Handler for display mouse wheel event
        /// </summary>
        /// This is the place where actual mouse operations are performed.
        void OnDisplayMouseWheel(Point pt, MouseButtons mousebutton);
        /// <summary>
        /// Set the cursor to display control
        /// </summary>
        void SetCursor(Cursor cursor);
        /// <summary>
        /// Called at various place to refresh display.Optimized to render only geometry that changes.
        /// </summary>
        void RefreshDisplay();

        //For shared display controls
        ArrayList SharedControls { get; }
        void ProcessEntities();
    }
}
