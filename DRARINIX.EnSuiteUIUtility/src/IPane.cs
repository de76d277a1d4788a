/*
 * Contract for a pane that exposes its type, panel, control, caption and icon, and receives add
 * and remove notifications.
 */
using System.Windows.Forms;
namespace DRARINIX.EnSuiteUIUtility
{
	public interface IPane
	{
		PANETYPE GetPaneType();
		Panel    GetPanel();
        Control  GetControl();
		void PaneAdded();
		void PaneRemoved();
		string GetText();
		System.Drawing.Image GetIcon();

	}
}
