// Stand-in for the maker's SOAP services: the EnsuitePassport sign-in service (always refuses) and the DRARINIX_Email service (writes mail to a folder).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace LocalServices
{
    /// <summary>
    /// Answers SOAP 1.1 (and 1.2) document/literal wrapped calls. The operation is the first element
    /// of the SOAP body (or the last segment of the SOAPAction header); the answer is
    /// &lt;OpResponse&gt;&lt;OpResult&gt;...&lt;/OpResult&gt;&lt;/OpResponse&gt; in the namespace of the request element.
    /// Sign-in service: every login, borrow, session check and password operation is refused with the
    /// value its caller treats as a refusal; checkConnection, LogUserInfo and LogLabProductUsage answer
    /// plainly, and Labs_logfilecount answers 0 files left. E-mail service: each SendEmail call is
    /// written to the mail folder and answers 1 (sent). Other operations get a SOAP fault.
    /// </summary>
    internal sealed class SoapService
    {
        private const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        private const string RefusedMessage = "The sign-in service is not available.";

        private enum Kind
        {
            Void,
            Text,
            Refusal
        }

        private sealed class Answer
        {
            public Kind Kind;
            public string Text;

            public Answer(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }
        }

        private static readonly Dictionary<string, Answer> s_Answers = new Dictionary<string, Answer>(StringComparer.OrdinalIgnoreCase)
        {
            // Plain answers.
            { "checkConnection", new Answer(Kind.Text, "0") },          // 0 = connected (DRARINIXLicenseCheck.CheckNetConnection)
            { "LogUserInfo", new Answer(Kind.Void, null) },
            { "LogLabProductUsage", new Answer(Kind.Text, "true") },
            { "Labs_logfilecount", new Answer(Kind.Text, "0") },        // files left this month: none (quota stays in force)
            // Refusals: logins answer a table whose ErrorCode is -1 with a message.
            { "Login", new Answer(Kind.Refusal, null) },
            { "LoginWithIP", new Answer(Kind.Refusal, null) },
            { "LoginWithCPUID", new Answer(Kind.Refusal, null) },
            { "LoginWithPCode", new Answer(Kind.Refusal, null) },
            { "BorrowLogin", new Answer(Kind.Refusal, null) },
            { "CustomerLogin", new Answer(Kind.Refusal, null) },
            // Refusals: session checks, borrowing, logout.
            { "IsSessionValidForProduct", new Answer(Kind.Text, "false") },
            { "IsValidSession", new Answer(Kind.Text, "false") },
            { "HasUserLoggedIn", new Answer(Kind.Text, "false") },
            { "IsUserAvailable", new Answer(Kind.Text, "false") },
            { "IsAllowedIP", new Answer(Kind.Text, "false") },
            { "IsAppSupportsMultipleLogin", new Answer(Kind.Text, "false") },
            { "ActivateBorrowLicense", new Answer(Kind.Text, "false") },
            { "DeActivateBorrowLicense", new Answer(Kind.Text, "false") },
            { "RenewSessionLicense", new Answer(Kind.Text, "false") },
            { "Logout", new Answer(Kind.Text, "false") },
            { "LogoutUserFromApp", new Answer(Kind.Text, "false") },
            { "GetMaxBorrowDays", new Answer(Kind.Text, "0") },
            { "GetLoginIDFromSessionID", new Answer(Kind.Text, "") },
            // Refusals: passwords. ForgotPassword succeeds only on "Your password has been sent to ...";
            // ChangePassword's first element 0 means changed, -1 wrong old password, others a failure.
            { "ForgotPassword", new Answer(Kind.Text, RefusedMessage) },
            { "EmailPassword", new Answer(Kind.Text, RefusedMessage) },
            { "ChangePassword", new Answer(Kind.Text, "<string>-3</string><string>" + RefusedMessage + "</string>") },
            { "ChangePasswordNew", new Answer(Kind.Text, "<string>-3</string><string>" + RefusedMessage + "</string>") },
        };

        private readonly MailWriter m_Mail;

        public SoapService(MailWriter mail)
        {
            m_Mail = mail;
        }

        public int Handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (StreamReader reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
            {
                doc.LoadXml(reader.ReadToEnd());
            }

            XmlElement envelope = doc.DocumentElement;
            string soapNs = envelope.NamespaceURI;
            XmlElement body = null;
            foreach (XmlNode node in envelope.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == "Body")
                {
                    body = (XmlElement)node;
                }
            }
            XmlElement call = null;
            if (body != null)
            {
                foreach (XmlNode node in body.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        call = (XmlElement)node;
                        break;
                    }
                }
            }

            string op;
            string ns;
            if (call != null)
            {
                op = call.LocalName;
                ns = call.NamespaceURI;
            }
            else
            {
                // No body element: take the operation from SOAPAction "namespace/Operation".
                string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
                int cut = action.LastIndexOf('/');
                op = cut >= 0 ? action.Substring(cut + 1) : action;
                ns = cut >= 0 ? action.Substring(0, cut) : "";
            }

            Dictionary<string, XmlElement> parameters = new Dictionary<string, XmlElement>(StringComparer.OrdinalIgnoreCase);
            if (call != null)
            {
                foreach (XmlNode node in call.ChildNodes)
                {
                    if (node is XmlElement && !parameters.ContainsKey(node.LocalName))
                    {
                        parameters.Add(node.LocalName, (XmlElement)node);
                    }
                }
            }

            if (op.IndexOf("SendEmail", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string file = m_Mail.Write(op, parameters);
                Console.WriteLine("  mail " + op + " written to " + file);
                return Reply(response, soapNs, op, ns, "1");
            }

            Answer answer;
            Console.WriteLine("  soap " + op + (s_Answers.ContainsKey(op) ? "" : " (not offered)"));
            if (!s_Answers.TryGetValue(op, out answer))
            {
                return Fault(response, soapNs, "Operation '" + op + "' is not offered by the local service.");
            }
            switch (answer.Kind)
            {
                case Kind.Refusal:
                    return Reply(response, soapNs, op, ns, RefusalTable());
                case Kind.Void:
                    return Reply(response, soapNs, op, ns, null);
                default:
                    return Reply(response, soapNs, op, ns, answer.Text.StartsWith("<") ? answer.Text : Escape(answer.Text));
            }
        }

        /// <summary>
        /// The login answer the callers read: one row whose ErrorCode is -1 ("Login name or password
        /// is incorrect" path) with the reason in ErrorMessage; SessionID and Maintenance_Enddate are
        /// empty, since the login wizard reads them before it looks at the code. Written the way a
        /// DataSet result travels: inline schema followed by a diffgram.
        /// </summary>
        private static string RefusalTable()
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable table = ds.Tables.Add("Table");
            foreach (string column in new string[] { "ErrorCode", "ErrorMessage", "SessionID", "Maintenance_Enddate", "PCName", "BorrowEndDate" })
            {
                table.Columns.Add(column, typeof(string));
            }
            table.Rows.Add("-1", RefusedMessage, "", "", "", "");
            ds.AcceptChanges();

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringBuilder schema = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(schema, settings))
            {
                ds.WriteXmlSchema(writer);
            }
            StringBuilder diffgram = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(diffgram, settings))
            {
                ds.WriteXml(writer, XmlWriteMode.DiffGram);
            }
            // The rows are in no namespace; without xmlns="" they would take the response element's.
            return schema.ToString() + diffgram.ToString().Replace("<NewDataSet>", "<NewDataSet xmlns=\"\">");
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static int Reply(HttpListenerResponse response, string soapNs, string op, string ns, string resultXml)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<soap:Envelope xmlns:soap=\"").Append(soapNs).Append("\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"").Append(XsdNs).Append("\">");
            sb.Append("<soap:Body>");
            sb.Append("<").Append(op).Append("Response xmlns=\"").Append(ns).Append("\">");
            if (resultXml != null)
            {
                sb.Append("<").Append(op).Append("Result>").Append(resultXml).Append("</").Append(op).Append("Result>");
            }
            sb.Append("</").Append(op).Append("Response>");
            sb.Append("</soap:Body></soap:Envelope>");
            Program.WriteText(response, 200, ContentType(soapNs), sb.ToString());
            return 200;
        }

        private static int Fault(HttpListenerResponse response, string soapNs, string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.Append("<soap:Envelope xmlns:soap=\"").Append(soapNs).Append("\"><soap:Body><soap:Fault>");
            if (soapNs == "http://www.w3.org/2003/05/soap-envelope")
            {
                sb.Append("<soap:Code><soap:Value>soap:Receiver</soap:Value></soap:Code><soap:Reason><soap:Text xml:lang=\"en\">")
                  .Append(Escape(message)).Append("</soap:Text></soap:Reason>");
            }
            else
            {
                sb.Append("<faultcode>soap:Server</faultcode><faultstring>").Append(Escape(message)).Append("</faultstring>");
            }
            sb.Append("</soap:Fault></soap:Body></soap:Envelope>");
            Program.WriteText(response, 500, ContentType(soapNs), sb.ToString());
            return 500;
        }

        private static string ContentType(string soapNs)
        {
            return soapNs == "http://www.w3.org/2003/05/soap-envelope" ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
        }
    }
}
