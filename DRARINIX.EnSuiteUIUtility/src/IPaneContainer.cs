/*
 * Contract for a holder of panes: add, remove, and list them as an untyped ArrayList.
 */
namespace DRARINIX.EnSuiteUIUtility
{
	public interface IPaneContainer
	{
		void AddPane(IPane pane);
		void RemovePane(IPane pane);
        System.Collections.ArrayList GetPanes();
	}
}
