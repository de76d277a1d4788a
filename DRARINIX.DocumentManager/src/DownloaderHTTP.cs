/*
 * Downloads one URL to a local file in chunks of up to 1024 bytes and reports the outcome as an
 * UPDATE_MESSAGE_NEW value rather than throwing. When the shared settings enable a proxy,
 * StartDownload builds the proxy and its credentials from those settings and installs it as the
 * process-wide default before creating the request. The response is obtained before the old file
 * is deleted and the new one is created. Any exception ends with the writer closed and the request
 * aborted.
 */
using System;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace DRARINIX.DocumentManager
{
	/// <summary>
	/// Downloads a file over HTTP.
	/// </summary>
	internal class DownloaderHTTP
	{
		private BinaryWriter m_BinaryFileWriter;
		private string m_strFilepath;
		private HttpWebRequest m_HttpWebRequest;
        private string m_strDownloadURL;
        private string m_strDestfolder;
        /// <summary>
        /// Byte count from the last read; ReadBytes checks it so that reading stops once a read has
        /// returned 0.
        /// </summary>
        private int m_iBytesToDownload;

        public DownloaderHTTP(string sFilePath, string sDownLoadURL)
		{
			m_strFilepath = sFilePath;
			m_strDownloadURL = sDownLoadURL;       
		} 

		public UPDATE_MESSAGE_NEW StartDownload()
		{
			UPDATE_MESSAGE_NEW objCEnum = UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
            // Each read asks for at most 1024 bytes into the buffer below.
            int intIncomeBufferSize = 1024;

            // Read data in specific Increments
            byte[] intByteIncomeData = new byte[1025];
			NetworkCredential objLoginCredentials = null;
			CredentialCache objCredentialCache = null;

			try
			{
				//Handling of NTLM Authentication for downloads.
				if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.IsProxyServer)
				{
					objLoginCredentials = new NetworkCredential();
					// Credentials are filled only when a proxy user name is set; otherwise an
					// empty NetworkCredential is still created and used below.
					if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName.Length > 0)
					{
						objLoginCredentials.UserName = DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyUserName;
						if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain.Length > 0)
						{
							objLoginCredentials.Domain = DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyDomain;
						}
						if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword.Length > 0)
						{
							objLoginCredentials.Password = DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyPassword;
						}
					}
					int nProxyPort = 80;
					if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport.Length > 0)
					{
						// Defaults to 80; a set value is parsed with Convert.ToInt16, so e.g.
						// "8080" works but "70000" throws OverflowException, which the outer catch
						// turns into UPDATE_UNKNOWN_ERROR.
						nProxyPort = Convert.ToInt16(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.Proxyport);
					}
                    WebProxy objLeadProxy = new WebProxy(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.ProxyAddress, nProxyPort);
					if(DRARINIX.EnSuiteUIUtility.DRARINIXSettings.ProxySettings.UseWindowsAuth == true)
					{
						objLeadProxy.UseDefaultCredentials = true;
					}
					else
					{
						objLeadProxy.Credentials   = objLoginCredentials;
					}
					// Sets the default proxy for the whole process, so later web requests
					// elsewhere in the process also go through this proxy.
					GlobalProxySelection.Select = objLeadProxy;
				}

				#region Build HTTP Request object
				// Open the Internet Web Address for download it
				this.m_HttpWebRequest = (HttpWebRequest)(HttpWebRequest.Create (m_strDownloadURL));
				m_HttpWebRequest.AllowAutoRedirect = true;
				m_HttpWebRequest.PreAuthenticate = true; 
				// Only when a proxy is configured are the same credentials offered to the download
				// server, under the Negotiate scheme; if building the cache throws, the plain
				// credentials are used instead.
				if(objLoginCredentials != null)
				{
					try
					{
						objCredentialCache = new CredentialCache();
						objCredentialCache.Add(new Uri(m_strDownloadURL), "Negotiate", objLoginCredentials);
						m_HttpWebRequest.Credentials = objCredentialCache;
					}
					catch
					{
						m_HttpWebRequest.Credentials = objLoginCredentials;
					}
				}
				#endregion

				// The request completes before the existing file is touched, so a server or
				// network failure leaves any earlier download in place.
				HttpWebResponse httpWebResponse = (HttpWebResponse)(m_HttpWebRequest.GetResponse ());

                if (File.Exists(m_strFilepath))
                {
                    try
                    {
                        File.Delete(m_strFilepath);
                    }
                    catch
                    {
                        return UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
                    }
                }

				// CreateNew throws if the file exists, which is why any old copy is deleted first;
				// if that copy cannot be deleted, the method returns UPDATE_UNKNOWN_ERROR.
				m_BinaryFileWriter = new BinaryWriter(new FileStream (m_strFilepath, FileMode.CreateNew, FileAccess.Write, FileShare.None));
				BinaryReader objReader	= new BinaryReader (httpWebResponse.GetResponseStream ());

                m_iBytesToDownload = objReader.Read (intByteIncomeData, 0, intIncomeBufferSize);

				// A read of 0 bytes marks the end of the response stream and ends the loop; each
				// chunk is written with its actual length, which may be less than 1024.
				while (m_iBytesToDownload > 0) 
				{
					m_BinaryFileWriter.Write(intByteIncomeData, 0, m_iBytesToDownload);
					m_iBytesToDownload = ReadBytes (intIncomeBufferSize, intByteIncomeData, objReader);
				}

				if(m_BinaryFileWriter != null)
				{
					m_BinaryFileWriter.Close ();
				}
				if(m_HttpWebRequest != null)
				{
					// Ends the request once the whole body has been copied to disk.
					m_HttpWebRequest.Abort ();
				}
			}
			#region catch
			catch(Exception)
			{
				// Any failure, including proxy-port parsing, connection or disk errors, closes the
				// writer and aborts the request; bytes already written stay in the partly written
				// file.
				if(m_BinaryFileWriter != null)
				{
					m_BinaryFileWriter.Close();
				}
				if(m_HttpWebRequest != null)
				{
					m_HttpWebRequest.Abort ();
				}
				objCEnum = UPDATE_MESSAGE_NEW.UPDATE_UNKNOWN_ERROR;
				return objCEnum;
			}
			#endregion catch
			finally
			{
				// Runs on every exit path; closing a writer that is already closed has no further
				// effect.
				if(m_BinaryFileWriter != null)
				{
					m_BinaryFileWriter.Close ();
				}
			}
			objCEnum = UPDATE_MESSAGE_NEW.UPDATE_DOWNLOAD_OVER;
			return objCEnum;
		}

		/// <summary>
		/// Reads the next chunk only while the previous read returned bytes; otherwise it returns
		/// that stored count without touching the stream.
		/// </summary>
		private int ReadBytes (int count, byte[] buffer, BinaryReader reader)
		{
			if(this.m_iBytesToDownload > 0)
			{
				return reader.Read(buffer, 0, count);
			}
			return this.m_iBytesToDownload;
		}
	}
}
