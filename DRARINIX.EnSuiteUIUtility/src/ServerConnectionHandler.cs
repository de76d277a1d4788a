/*
 * Callback type that carries a server connection message as one string.
 */
namespace DRARINIX.EnSuiteUIUtility
{
   public  delegate void ServerConnectionEvent(string strConnectionMessage);

  
}
