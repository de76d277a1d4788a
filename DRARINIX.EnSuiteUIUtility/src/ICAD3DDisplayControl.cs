/*
 * Exposes one read-only integer display quality value to callers.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICAD3DDisplayControl
    {
        int DISPLAYQUALITY { get; }
    }
}
