/*
 * Hooks that run after login and after logoff, each given the session id.
 */
namespace DRARINIX.EnSuiteUIUtility
{
   public interface IsessionAppInterface
    {
        void PostLoginAction(string SessionID);        
        void PostLogoffAction(string SessionID);
        
    }
}
