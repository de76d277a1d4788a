using System;
using System.Web.Mail;
using System.Net;
using System.Web.Services.Protocols;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Sends user feedback through the generated web service proxy, routing through the configured
    /// proxy server when one is set.
    /// </summary>
    public class EMail
    {   
        /// <summary>
        /// Send the mail which consists of improvement/issue/crash occured while using application.
        /// </summary>
        /// <param name="ToAddress">Receipent address</param>
        /// <param name="UserName">User Name</param>
        /// <param name="cc">Cascaded Email Address</param>
        /// <param name="Subject">Type of Problem - likes improvement/crash occured while working on Editor  </param>
        /// <param name="EmailBody">Mail body comments added by the user </param>
        /// <returns></returns>
        public static bool SendEmailToDRARINIX(string ToAddress, string UserName, string cc, string Subject, string EmailBody)
        {            
            int iResult = -1;
            DRARINIXLabsEmailWebReference.DRARINIX_Email drarinixLabsEmail;

            try
            {
                drarinixLabsEmail = new DRARINIXLabsEmailWebReference.DRARINIX_Email();
                // The proxy has to be applied before the call, or the request bypasses the
                // configured proxy server.
                SetProxyInformation(drarinixLabsEmail);

                iResult = drarinixLabsEmail.drarinix_SendEmail_Plain(ToAddress, UserName, cc, Subject, EmailBody);               
            }
            catch (Exception)
            {
                // Any failure, including proxy setup or network errors, is reported only as false.
                // The exception details are discarded.
                return false;                
            }

            // Only a service return value of exactly 1 counts as success.
            if (iResult == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the files as attachments of a plain-text mail through the same web service; false
        /// when a file cannot be read or the service call fails.
        /// </summary>
        public static bool SendEmailWithAttachments(string ToAddress, string UserName, string cc, string Subject, string EmailBody, string[] files)
        {
            try
            {
                byte[][] contents = new byte[files.Length][];
                string[] names = new string[files.Length];
                for (int i = 0; i < files.Length; i++)
                {
                    contents[i] = System.IO.File.ReadAllBytes(files[i]);
                    names[i] = System.IO.Path.GetFileName(files[i]);
                }
                DRARINIXLabsEmailWebReference.DRARINIX_Email drarinixLabsEmail = new DRARINIXLabsEmailWebReference.DRARINIX_Email();
                SetProxyInformation(drarinixLabsEmail);
                drarinixLabsEmail.drarinix_SendEmail_Plain_Attach(ToAddress, UserName, cc, Subject, EmailBody, contents, names);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Method to set the proxy information if available
        /// </summary>
        /// <param name="PassportObj"></param>
        public static void SetProxyInformation(HttpWebClientProtocol PassportObj)
        {
            // When proxy use is off, the client is left with whatever proxy it already had.
            if (DRARINIXSettings.ProxySettings.IsProxyServer)
            {
                NetworkCredential proxyCredentials = new NetworkCredential();
                // Domain and password are applied only when a user name is set.
                if (DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    //Setting UserName            
                    proxyCredentials.UserName = DRARINIXSettings.ProxySettings.ProxyUserName;
                    //Setting Doman                    
                    if (DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        proxyCredentials.Domain = DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    //Setting Password                    
                    if (DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        proxyCredentials.Password = DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }
                // Port 80 is used when no port is configured.
                int port = 80;
                //Setting Port                
                if (DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    // Convert.ToInt16 throws on text that is not a number or is above 32767. Here
                    // that reaches SendEmailToDRARINIX's catch and shows up as false.
                    port = Convert.ToInt16(DRARINIXSettings.ProxySettings.Proxyport);
                }
                WebProxy readWebProxySettings = new WebProxy(DRARINIXSettings.ProxySettings.ProxyAddress, port);
                //Setting Infomation for proxy web service                
                if (DRARINIXSettings.ProxySettings.UseWindowsAuth == true)
                {
                    readWebProxySettings.UseDefaultCredentials = true;
                }
                else
                {
                    readWebProxySettings.Credentials = proxyCredentials;
                }
                
                PassportObj.Proxy = readWebProxySettings;
            }
        }

    }//EMail
}
