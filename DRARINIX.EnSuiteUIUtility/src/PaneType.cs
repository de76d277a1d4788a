/*
 * Pane kinds numbered 0 to 2: base pane, entity tree and feature.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum PANETYPE
    {
        BASEPANE = 0,
        ENTITYTREE,
        FEATURE
    }
}
