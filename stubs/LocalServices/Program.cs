// Stand-in for the maker's web servers: the sign-in and e-mail SOAP services, the update server and the help pages, served locally.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LocalServices
{
    /// <summary>
    /// One local HTTP server (System.Net.HttpListener) for everything the product fetches from the web:
    /// SOAP POSTs to any path (sign-in service, refused; e-mail service, written to the mail folder),
    /// static files under /update/, plain pages under /help/, /support/, /advert/ (and a refusal page under
    /// /signin/ and /license/), and the connection probe /ensuite.
    /// Usage: LocalServices.exe [port] [--mail DIR] [--update DIR] [--prefix URL]...
    /// The port defaults to 8731, the mail folder to $MAIL_DIR or stubs/LocalServices/mail, the update
    /// folder to $UPDATE_DIR or stubs/UpdateServer. Each --prefix adds one more listener prefix
    /// (for example http://www.update-server.example:80/ once that name resolves to 127.0.0.1).
    /// </summary>
    internal static class Program
    {
        private static string s_UpdateDir;
        private static SoapService s_Soap;

        private static int Main(string[] args)
        {
            int port = 8731;
            string mailDir = Environment.GetEnvironmentVariable("MAIL_DIR");
            string updateDir = Environment.GetEnvironmentVariable("UPDATE_DIR");
            List<string> prefixes = new List<string>();

            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--mail" && i + 1 < args.Length)
                {
                    mailDir = args[++i];
                }
                else if (args[i] == "--update" && i + 1 < args.Length)
                {
                    updateDir = args[++i];
                }
                else if (args[i] == "--prefix" && i + 1 < args.Length)
                {
                    prefixes.Add(args[++i]);
                }
                else if (i == 0)
                {
                    port = int.Parse(args[i]);
                }
            }

            if (string.IsNullOrEmpty(mailDir))
            {
                mailDir = Path.Combine(FindFolder("LocalServices.csproj") ?? AppDomain.CurrentDomain.BaseDirectory, "mail");
            }
            if (string.IsNullOrEmpty(updateDir))
            {
                string stubs = FindFolder(Path.Combine("UpdateServer", "Master.xml"));
                updateDir = stubs != null ? Path.Combine(stubs, "UpdateServer") : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer");
            }
            s_UpdateDir = Path.GetFullPath(updateDir);
            s_Soap = new SoapService(new MailWriter(Path.GetFullPath(mailDir)));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            foreach (string prefix in prefixes)
            {
                listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
            }
            listener.Start();
            Console.WriteLine("LocalServices listening on http://127.0.0.1:" + port + "/ (update: " + s_UpdateDir + ", mail: " + Path.GetFullPath(mailDir) + ")");
            foreach (string prefix in prefixes)
            {
                Console.WriteLine("  also on " + prefix);
            }

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(Handle, context);
            }
            return 0;
        }

        /// <summary>
        /// Walks up from the program's folder to the first folder holding relativePath; returns the
        /// folder of the match (for a file) or null.
        /// </summary>
        private static string FindFolder(string relativePath)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                if (File.Exists(Path.Combine(dir.FullName, relativePath)))
                {
                    return dir.FullName;
                }
                dir = dir.Parent;
            }
            return null;
        }

        private static void Handle(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            int status = 200;
            try
            {
                string path = request.Url.AbsolutePath;
                if (request.HttpMethod == "POST")
                {
                    status = s_Soap.Handle(request, response);
                }
                else if (path.StartsWith("/update/", StringComparison.OrdinalIgnoreCase) || path.Equals("/update", StringComparison.OrdinalIgnoreCase))
                {
                    status = ServeStatic(path.Length > 8 ? Uri.UnescapeDataString(path.Substring(8)) : "", response);
                }
                else if (path.StartsWith("/help", StringComparison.OrdinalIgnoreCase))
                {
                    WriteText(response, 200, "text/html; charset=utf-8",
                        "<html><head><title>Help</title></head><body><h1>Help</h1>" +
                        "<p>This is the local help page. The product's online help is not available on this computer.</p>" +
                        "<p>Requested: " + WebUtility.HtmlEncode(request.Url.PathAndQuery) + "</p></body></html>");
                }
                else if (path.StartsWith("/signin", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/license", StringComparison.OrdinalIgnoreCase))
                {
                    // Sign-in and licence pages: refused, like the sign-in service.
                    WriteText(response, 200, "text/html; charset=utf-8",
                        "<html><head><title>Not available</title></head><body><h1>Not available</h1>" +
                        "<p>The sign-in and licence service is not available on this computer.</p></body></html>");
                }
                else if (path.StartsWith("/support", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/advert", StringComparison.OrdinalIgnoreCase))
                {
                    WriteText(response, 200, "text/html; charset=utf-8",
                        "<html><head><title>Support</title></head><body><h1>Support</h1>" +
                        "<p>This is the local support page. Online support is not available on this computer.</p></body></html>");
                }
                else if (path.StartsWith("/ensuite", StringComparison.OrdinalIgnoreCase))
                {
                    // Connection probe of the update download (DRARINIXUpdate.cs): any successful answer.
                    WriteText(response, 200, "text/plain; charset=utf-8", "update server reachable\n");
                }
                else if (path == "/")
                {
                    WriteText(response, 200, "text/plain; charset=utf-8",
                        "LocalServices: POST SOAP to any path (sign-in service: refused; e-mail service: written to the mail folder),\n" +
                        "GET /update/<file> (update server), GET /help/ (help page).\n");
                }
                else
                {
                    status = 404;
                    WriteText(response, 404, "text/plain; charset=utf-8", "not found\n");
                }
            }
            catch (Exception ex)
            {
                status = 500;
                try
                {
                    WriteText(response, 500, "text/plain; charset=utf-8", ex.Message + "\n");
                }
                catch
                {
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch
                {
                }
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + request.HttpMethod + " " + request.Url.PathAndQuery + " -> " + status);
        }

        internal static void WriteText(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Serves a file of the update folder. A folder answers its index.html.
        /// </summary>
        private static int ServeStatic(string relative, HttpListenerResponse response)
        {
            string full = Path.GetFullPath(Path.Combine(s_UpdateDir, relative.Replace('\\', '/').TrimStart('/')));
            if (Directory.Exists(full))
            {
                full = Path.Combine(full, "index.html");
            }
            if (!File.Exists(full))
            {
                // File names are matched without regard to case, as on the Windows server the URLs were made for.
                string dir = Path.GetDirectoryName(full);
                string match = null;
                if (Directory.Exists(dir))
                {
                    foreach (string candidate in Directory.GetFiles(dir))
                    {
                        if (string.Equals(Path.GetFileName(candidate), Path.GetFileName(full), StringComparison.OrdinalIgnoreCase))
                        {
                            match = candidate;
                        }
                    }
                }
                if (match == null)
                {
                    WriteText(response, 404, "text/plain; charset=utf-8", "not found\n");
                    return 404;
                }
                full = match;
            }

            byte[] data = File.ReadAllBytes(full);
            response.StatusCode = 200;
            response.ContentType = ContentType(full);
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            return 200;
        }

        private static string ContentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".xml": return "text/xml; charset=utf-8";
                case ".html":
                case ".htm": return "text/html; charset=utf-8";
                case ".txt": return "text/plain; charset=utf-8";
                case ".zip": return "application/zip";
                case ".msi": return "application/x-msi";
                case ".png": return "image/png";
                case ".gif": return "image/gif";
                case ".jpg":
                case ".jpeg": return "image/jpeg";
                default: return "application/octet-stream";
            }
        }
    }
}
