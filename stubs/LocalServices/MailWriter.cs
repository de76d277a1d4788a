// Stand-in for the maker's mail delivery behind the DRARINIX_Email SOAP service: each message is written as a file into a mail folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace LocalServices
{
    /// <summary>
    /// Writes one SendEmail call as a MIME message (.eml) into the mail folder. Parameters are
    /// matched by name: to/ToAddress, from/UserName, cc, subject, body/EmailBody; the remaining text
    /// parameters become X-Param headers. Parameters carrying base64 byte arrays (one value, or an
    /// array of values) are decoded and attached; they are also saved as plain files in the folder
    /// "&lt;message&gt;.attachments". Attachment names come from a parameter whose name contains
    /// "name" together with "file" or "attach", else attachment1.bin, attachment2.bin, ...
    /// </summary>
    internal sealed class MailWriter
    {
        private static readonly string[] s_To = { "to", "toaddress", "toaddr", "toemail", "mailto", "recipient" };
        private static readonly string[] s_From = { "from", "fromaddress", "fromemail", "username", "useremail", "sender" };
        private static readonly string[] s_Cc = { "cc", "ccaddress" };
        private static readonly string[] s_Subject = { "subject" };
        private static readonly string[] s_Body = { "body", "emailbody", "mailbody", "message", "htmlbody", "text" };

        private readonly string m_Folder;
        private readonly object m_Lock = new object();

        public MailWriter(string folder)
        {
            m_Folder = folder;
        }

        public string Write(string operation, Dictionary<string, XmlElement> parameters)
        {
            string to = Take(parameters, s_To);
            string from = Take(parameters, s_From);
            string cc = Take(parameters, s_Cc);
            string subject = Take(parameters, s_Subject);
            string body = Take(parameters, s_Body);

            List<string> names = new List<string>();
            List<byte[]> files = new List<byte[]>();
            List<KeyValuePair<string, string>> others = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, XmlElement> pair in parameters)
            {
                string key = pair.Key.ToLowerInvariant();
                List<string> values = Values(pair.Value);
                if (key.Contains("name") && (key.Contains("file") || key.Contains("attach")))
                {
                    names.AddRange(values);
                }
                else if (LooksBinary(key, values))
                {
                    foreach (string value in values)
                    {
                        files.Add(Convert.FromBase64String(value));
                    }
                }
                else
                {
                    others.Add(new KeyValuePair<string, string>(pair.Key, string.Join(", ", values.ToArray())));
                }
            }

            string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
            string boundary = "=_part_" + Guid.NewGuid().ToString("N");
            bool html = operation.IndexOf("HTML", StringComparison.OrdinalIgnoreCase) >= 0;
            StringBuilder sb = new StringBuilder();
            sb.Append("X-Operation: ").Append(operation).Append("\r\n");
            sb.Append("Date: ").Append(DateTime.Now.ToString("r")).Append("\r\n");
            sb.Append("From: ").Append(OneLine(from)).Append("\r\n");
            sb.Append("To: ").Append(OneLine(to)).Append("\r\n");
            if (!string.IsNullOrEmpty(cc))
            {
                sb.Append("Cc: ").Append(OneLine(cc)).Append("\r\n");
            }
            sb.Append("Subject: ").Append(OneLine(subject)).Append("\r\n");
            foreach (KeyValuePair<string, string> pair in others)
            {
                sb.Append("X-Param-").Append(pair.Key).Append(": ").Append(OneLine(pair.Value)).Append("\r\n");
            }
            sb.Append("MIME-Version: 1.0\r\n");
            string textType = (html ? "text/html" : "text/plain") + "; charset=utf-8";
            if (files.Count == 0)
            {
                sb.Append("Content-Type: ").Append(textType).Append("\r\n\r\n");
                sb.Append(body ?? "").Append("\r\n");
            }
            else
            {
                sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
                sb.Append("--").Append(boundary).Append("\r\nContent-Type: ").Append(textType).Append("\r\n\r\n");
                sb.Append(body ?? "").Append("\r\n");
                for (int i = 0; i < files.Count; i++)
                {
                    string name = AttachmentName(names, i);
                    sb.Append("--").Append(boundary).Append("\r\n");
                    sb.Append("Content-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
                    sb.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n");
                    sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
                    sb.Append(Convert.ToBase64String(files[i], Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                }
                sb.Append("--").Append(boundary).Append("--\r\n");
            }

            lock (m_Lock)
            {
                Directory.CreateDirectory(m_Folder);
                string file = Path.Combine(m_Folder, stamp + "-" + operation + ".eml");
                for (int n = 2; File.Exists(file); n++)
                {
                    file = Path.Combine(m_Folder, stamp + "-" + operation + "-" + n + ".eml");
                }
                File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
                if (files.Count > 0)
                {
                    string folder = file + ".attachments";
                    Directory.CreateDirectory(folder);
                    for (int i = 0; i < files.Count; i++)
                    {
                        File.WriteAllBytes(Path.Combine(folder, AttachmentName(names, i)), files[i]);
                    }
                }
                return file;
            }
        }

        private static string Take(Dictionary<string, XmlElement> parameters, string[] keys)
        {
            foreach (string key in keys)
            {
                XmlElement element;
                if (parameters.TryGetValue(key, out element))
                {
                    parameters.Remove(key);
                    return element.InnerText;
                }
            }
            return null;
        }

        /// <summary>A parameter's values: its text, or the texts of its child elements (an array).</summary>
        private static List<string> Values(XmlElement element)
        {
            List<string> values = new List<string>();
            foreach (XmlNode node in element.ChildNodes)
            {
                if (node is XmlElement)
                {
                    values.Add(node.InnerText);
                }
            }
            if (values.Count == 0)
            {
                values.Add(element.InnerText);
            }
            return values;
        }

        private static bool LooksBinary(string key, List<string> values)
        {
            if (!(key.Contains("attach") || key.Contains("file") || key.Contains("byte") || key.Contains("data") || key.Contains("content")))
            {
                return false;
            }
            foreach (string value in values)
            {
                try
                {
                    Convert.FromBase64String(value);
                }
                catch (FormatException)
                {
                    return false;
                }
            }
            return true;
        }

        private static string AttachmentName(List<string> names, int index)
        {
            string name = index < names.Count ? Path.GetFileName(names[index].Replace('\\', '/')) : "";
            return string.IsNullOrEmpty(name) ? "attachment" + (index + 1) + ".bin" : name;
        }

        private static string OneLine(string text)
        {
            return (text ?? "").Replace("\r", " ").Replace("\n", " ");
        }
    }
}
