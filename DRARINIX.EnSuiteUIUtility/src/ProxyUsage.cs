/*
 * Proxy choices numbered 0 to 3, each one more than the previous.
 */
namespace DRARINIX.EnSuiteUIUtility
{
   public enum ProxyUsage
    {
        Preconfig = 0,
        NoProxy = Preconfig + 1,
        Override = NoProxy + 1,
        AutoDetect = Override + 1
    };
}
