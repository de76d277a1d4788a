/*
 * Declares mouse wheel, button and move handlers, the latter taking a point and button, plus the
 * cursor to show.
 */
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    public interface IMouseEvents
    {
		void OnMouseWheel(int NoofPixelsToMove);
		void OnButtonDown(System.Drawing.Point e, MouseButtons Mousebutton);
		void OnButtonUp(System.Drawing.Point e, MouseButtons Mousebutton);
		void OnMouseMove(System.Drawing.Point e, MouseButtons Mousebutton);
		Cursor GetCursor();
    }
}
