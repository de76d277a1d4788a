/*
 * Pairs an interaction kind enum with a contract reporting which kind applies.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum INTERACTION
    {
        SELECTION = 0,
        DIRECTION = 1,
        PRESELECTION = 2,
        LOCATION2D = 3
    }

    public interface IInteraction
    {
		 INTERACTION GetInteractionType();
    }
}
