/*
 * Receives tree node selection, which returns a boolean, and loss of tree focus.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ITreeEvents
    {
        bool OnTreeNodeSelected(object sender, ITreeItem node);
        void OnTreeLostFocus(); 
                
    }
}
