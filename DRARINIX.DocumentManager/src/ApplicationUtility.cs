/*
 * Routes a web service client's calls through the proxy held in the shared settings when proxy use
 * is enabled there. The credentials, port and address are read from those settings, and the
 * resulting WebProxy is assigned to the client that was passed in.
 */
using System;
using System.Net;

namespace DRARINIX.DocumentManager
{
    class ApplicationUtility
    {
        public static void SetProxyInformation(System.Web.Services.Protocols.HttpWebClientProtocol PassportObj)
        {
            if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.IsProxyServer == true)
            {
                NetworkCredential ProxyCredential = new NetworkCredential();

                // The domain and password are applied only when a user name is present; with no
                // user name the credential stays empty.
                if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
                {
                    ProxyCredential.UserName = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName;
                   
                    if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
                    {
                        ProxyCredential.Domain = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain;
                    }
                    if (EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
                    {
                        ProxyCredential.Password = EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword;
                    }
                }

                // The port is 80 unless one is configured; a configured value is parsed as a
                // 16-bit integer, so "8080" gives 8080, while non-numeric text or values over
                // 32767 throw.
                int Port = 80;
                if(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
                {
                    Port = Convert.ToInt16(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport);
                }

                WebProxy Proxy = new WebProxy(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyAddress, Port);
                
                
                // With Windows authentication the credential built above goes unused, and the
                // proxy sends the current user's default credentials instead.
                if(EnSuiteUIUtility.DRARINIXSettings.ProxySettings.UseWindowsAuth == true)
                {
                    Proxy.UseDefaultCredentials = true;
                }
                else
                {
                    Proxy.Credentials = ProxyCredential;
                }

                PassportObj.Proxy = Proxy;

            }
        }
    }
}
