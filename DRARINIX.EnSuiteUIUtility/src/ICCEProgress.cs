/*
 * Receives status messages with current and total counts, verbose messages and a completion
 * notice.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEProgress
    {
        #region INTERFACE_METHODS
        void CustomizeStatusMessage(string status_message, int current_entity, int total_entity);
        void CustomizeVerboseMessage(string verbose_message);
        void ProcessCompleted();
        #endregion
    }
}
