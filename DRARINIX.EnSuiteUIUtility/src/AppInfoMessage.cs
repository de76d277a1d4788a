/*
 * Declares application message codes and a load callback that receives an int parent value.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum LabS_APP_INFO_MSG_TYPE
    {
        REMAINING_FILES_COUNT = 0,
        DRAG_DROP_MULTIPLE_FILES,
        EXPORT_FROM_CHILD_DOCUMENT,
        /// <summary>
        /// This is an alias that shares the value 1 with DRAG_DROP_MULTIPLE_FILES, so a switch can
        /// carry only one of the two names as a case label.
        /// </summary>
        RESTRICT_DRAG_N_DROP = DRAG_DROP_MULTIPLE_FILES
    }

    public delegate void LoadHandler(int parent);
}
