/*
 * Encrypts and decrypts files with DES and strings with Triple DES. All of them are keyed from an
 * eight-character string that GetEncDecKey builds either from the caller's key or from the first
 * processor's ID read through WMI. Each public method first rejects a caller key that is not 4 to
 * 8 characters by returning -1. It then derives the key, runs the transform, and returns 0 on
 * success or a negative code when an exception is caught. Text encrypted with the default empty
 * key can only be read back where the same processor ID is reported.
 */
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Text;


namespace DRARINIX.EnSuiteUIUtility
{
    public class EncryptDecrypt
    {
        /// <summary>
        /// Imports the kernel routine that fills Length bytes at Destination with zeros.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        public static extern bool ZeroMemory(IntPtr Destination, int Length);

        /// <summary>
        /// Creates a DES provider, whose Key holds 8 freshly generated bytes, and returns those
        /// bytes decoded as ASCII text.
        /// </summary>
        public static string GenerateKey()
        {
            //Generate a Key.
            DESCryptoServiceProvider desCrypto = (DESCryptoServiceProvider)DES.Create();
            return ASCIIEncoding.ASCII.GetString(desCrypto.Key);
        }

        /// <summary>
        /// Returns an eight-character key. With an empty strKey it takes the processorID property
        /// of the first Win32_Processor instance; otherwise it uses strKey itself. Text longer than
        /// 8 characters is cut to its first 8, shorter text is padded, and text of exactly 8 is
        /// used as it is.
        /// </summary>
        public static string GetEncDecKey(string strKey = "")
        {
            string strEncryptKey = "";
            string strProcessorId = "";
            try
            {
                if (strKey == "")
                {
                    ManagementClass mc = new ManagementClass("win32_processor");
                    ManagementObjectCollection moc = mc.GetInstances();
                    // Only the first processor instance is read, because the loop breaks after it.
                    foreach (ManagementObject mo in moc)
                    {
                        strProcessorId = mo.Properties["processorID"].Value.ToString();
                        break;
                    }
                }
                else
                {
                    strProcessorId = strKey;
                }

                if (strProcessorId.Length > 8)
                {
                    strEncryptKey = strProcessorId.Substring(0, 8);                  
                }
                else if (strProcessorId.Length < 8)
                {
                    strEncryptKey = strProcessorId;

                    // Padding appends the index of each missing position. For example, "abcde" has
                    // length 5, so it gains "5", "6" and "7" and becomes "abcde567".
                    for (int i = strProcessorId.Length; i < 8; i++)
                    {
                        strEncryptKey = strEncryptKey + i.ToString();
                    }
                }
                else
                {
                    strEncryptKey = strProcessorId;
                }
            }
            catch
            {
                
            }
            // The key is empty when an exception was caught, for instance when processorID had no
            // value.
            return strEncryptKey;
        }

        public static int EncryptFile(string sInputFilename, string sOutputFilename, string sKey = "")
        {
            string strEncryptKey = "";

            try
            {
                FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);

                // A caller key must be 4 to 8 characters long. The empty default selects the
                // processor-ID key instead.
                if (sKey != "")
                {
                    if (sKey.Length < 4 || sKey.Length > 8)
                    {
                        return -1;
                    }
                }

                strEncryptKey = GetEncDecKey(sKey);

                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                // ASCII gives one byte per character, so the 8-character key yields the 8 bytes
                // DES needs. The same bytes serve as the IV, so DecryptFile must derive the
                // identical string to read the file back.
                DES.Key = ASCIIEncoding.ASCII.GetBytes(strEncryptKey);
                DES.IV = ASCIIEncoding.ASCII.GetBytes(strEncryptKey);
                ICryptoTransform desencrypt = DES.CreateEncryptor();
                CryptoStream cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);
                // The whole input is read into one array sized from the file length and written
                // through the crypto stream. Closing the crypto stream writes the final padded
                // block into fsEncrypted, so it has to close before the output file.
                byte[] bytearrayinput = new byte[fsInput.Length];
                fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
                cryptostream.Close();
                fsInput.Close();
                fsEncrypted.Close();
            }
            catch
            {
                return -2;
            }
            return 0;
        }

        public static int DecryptFile(string sInputFilename, string sOutputFilename, string sKey = "")
        {
            string strDecryptKey = "";

            try
            {
                if (sKey != "")
                {
                    if (sKey.Length < 4 || sKey.Length > 8)
                    {
                        return -1;
                    }
                }

                strDecryptKey = GetEncDecKey(sKey);

                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                
                DES.Key = ASCIIEncoding.ASCII.GetBytes(strDecryptKey);
                DES.IV = ASCIIEncoding.ASCII.GetBytes(strDecryptKey);
                FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);

                ICryptoTransform desdecrypt = DES.CreateDecryptor();

                CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);
                // The plaintext is decoded by a StreamReader and rewritten through a StreamWriter,
                // so the output file holds that decoded text rather than the raw decrypted bytes.
                StreamWriter fsreadable = new StreamWriter(sOutputFilename);

                fsreadable.Write(new StreamReader(cryptostreamDecr).ReadToEnd());
                fsreadable.Flush();
                fsreadable.Close();
                fsread.Flush();
                fsread.Close();
            }
            catch
            {
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 with the Base64 ciphertext in strEncrypt, -1 for a caller key outside 4 to 8
        /// characters, or -2 when an exception is caught. strEncrypt is assigned on every path
        /// because it is an out parameter.
        /// </summary>
        public static int EncryptString(string toEncrypt, out string strEncrypt, string strKey = "")
        {
            string strEncryptKey = "";
            try
            {
                if (strKey != "")
                {
                    if (strKey.Length < 4 || strKey.Length > 8)
                    {
                        // Invalid key
                        strEncrypt = "";
                        return -1;
                    }
                }
                strEncryptKey = GetEncDecKey(strKey);

                byte[] keyArray;
                byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // MD5 of the UTF-8 key bytes always gives 16 bytes, which is a valid Triple DES
                // key size whatever the key string's length.
                keyArray = hashmd5.ComputeHash(ASCIIEncoding.UTF8.GetBytes(strEncryptKey));
                hashmd5.Clear();

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                // ECB uses no IV, so DecryptString can rebuild the transform from the key alone.
                // PKCS7 pads to the 8-byte block: 5 bytes of text become one 8-byte block, and 8
                // bytes become two blocks.
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();
                strEncrypt = Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch
            {
                strEncrypt = "";
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// Reverses EncryptString. It Base64-decodes the input, rebuilds the same MD5-derived
        /// Triple DES key, mode and padding, removes the padding and decodes UTF-8. Invalid Base64,
        /// a wrong key or bad padding throw, and the catch turns that into -1, the same code used
        /// for a rejected key length.
        /// </summary>
        public static int DecryptString(string cipherString, out string strDecrypt, string strKey = "")
        {
            string strDecryptKey = "";
            try
            {
                if (strKey != "")
                {
                    if (strKey.Length < 4 || strKey.Length > 8)
                    {
                        // Invalid key
                        strDecrypt = "";
                        return -1;
                    }
                }

                strDecryptKey = GetEncDecKey(strKey);

                byte[] keyArray;
                byte[] toDecryptArray = Convert.FromBase64String(cipherString);

                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(ASCIIEncoding.UTF8.GetBytes(strDecryptKey));
                hashmd5.Clear();

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();

                byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
                tdes.Clear();

                strDecrypt = ASCIIEncoding.UTF8.GetString(resultArray);
            }
            catch
            {
                strDecrypt = "";
                return -1;
            }
            return 0;
        }
    }
}
