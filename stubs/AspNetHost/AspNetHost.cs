// Plain stand-in for the ASP.NET host program (xsp4): Debian's mono-xsp4 4.2 fails at start under Mono 6.8
// (TypeLoadException on Mono.Security.Protocol.Tls types that Mono removed). This host serves one web folder
// (Global.asax, Web.config, bin/) over HTTP on the given address and port, handing every request to ASP.NET
// through System.Web.Hosting. Usage: mono AspNetHost.exe <web folder> [port] [address]  (default 8080 127.0.0.1)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: AspNetHost.exe <web folder> [port] [address]");
                return 2;
            }
            string strRoot = Path.GetFullPath(args[0]);
            int intPort = args.Length > 1 ? int.Parse(args[1]) : 8080;
            string strAddress = args.Length > 2 ? args[2] : "127.0.0.1";

            // ASP.NET loads the handler type in the web application's domain, from the web folder's bin/.
            string strOwnPath = typeof(RequestHandler).Assembly.Location;
            string strWebBinCopy = System.IO.Path.Combine(System.IO.Path.Combine(strRoot, "bin"), System.IO.Path.GetFileName(strOwnPath));
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strWebBinCopy));
            if (!string.Equals(System.IO.Path.GetFullPath(strOwnPath), System.IO.Path.GetFullPath(strWebBinCopy)))
            {
                File.Copy(strOwnPath, strWebBinCopy, true);
            }

            RequestHandler objHandler = (RequestHandler)ApplicationHost.CreateApplicationHost(typeof(RequestHandler), "/", strRoot);
            // The middle-tier dlls that the site's business layer loads in-process (from the program's folder, as
            // clsComInvoker does) find what they reference there too, as under the site's host a linked bin/ would.
            objHandler.ResolveFrom(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(strOwnPath)));
            HttpListener objListener = new HttpListener();
            objListener.Prefixes.Add(string.Format("http://{0}:{1}/", strAddress, intPort));
            objListener.Start();
            Console.WriteLine("Serving {0} on http://{1}:{2}/ (Ctrl+C stops)", strRoot, strAddress, intPort);
            while (true)
            {
                HttpListenerContext objContext = objListener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        objHandler.Process(new ListenerRequest(objContext));
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                        try { objContext.Response.StatusCode = 500; objContext.Response.Close(); } catch { }
                    }
                });
            }
        }
    }

    /// <summary>
    /// Lives in the web application's domain and runs one request through ASP.NET.
    /// </summary>
    public class RequestHandler : MarshalByRefObject
    {
        public void ResolveFrom(string p_strDir)
        {
            AppDomain.CurrentDomain.AssemblyResolve += delegate (object sender, ResolveEventArgs e)
            {
                string strFile = System.IO.Path.Combine(p_strDir, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
                return File.Exists(strFile) ? System.Reflection.Assembly.LoadFrom(strFile) : null;
            };
        }

        public void Process(ListenerRequest p_objRequest)
        {
            HttpRuntime.ProcessRequest(new ListenerWorkerRequest(p_objRequest));
            p_objRequest.WaitForEnd();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// The listener's request and response, handed across the application domain by reference.
    /// </summary>
    public class ListenerRequest : MarshalByRefObject
    {
        private readonly HttpListenerContext m_objContext;
        private readonly ManualResetEvent m_objEnd = new ManualResetEvent(false);
        private byte[] m_bytBody;

        public ListenerRequest(HttpListenerContext p_objContext)
        {
            m_objContext = p_objContext;
        }

        public string HttpMethod { get { return m_objContext.Request.HttpMethod; } }
        public string RawUrl { get { return m_objContext.Request.RawUrl; } }
        public string Path { get { return m_objContext.Request.Url.AbsolutePath; } }
        public string Query { get { string q = m_objContext.Request.Url.Query; return q.StartsWith("?") ? q.Substring(1) : q; } }
        public string ProtocolVersion { get { return "HTTP/" + m_objContext.Request.ProtocolVersion; } }
        public string LocalAddress { get { return m_objContext.Request.LocalEndPoint.Address.ToString(); } }
        public int LocalPort { get { return m_objContext.Request.LocalEndPoint.Port; } }
        public string RemoteAddress { get { return m_objContext.Request.RemoteEndPoint.Address.ToString(); } }
        public int RemotePort { get { return m_objContext.Request.RemoteEndPoint.Port; } }

        public string[][] Headers
        {
            get
            {
                List<string[]> lst = new List<string[]>();
                foreach (string strKey in m_objContext.Request.Headers.AllKeys)
                {
                    lst.Add(new string[] { strKey, m_objContext.Request.Headers[strKey] });
                }
                return lst.ToArray();
            }
        }

        public byte[] Body
        {
            get
            {
                if (m_bytBody == null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        if (m_objContext.Request.HasEntityBody)
                        {
                            m_objContext.Request.InputStream.CopyTo(ms);
                        }
                        m_bytBody = ms.ToArray();
                    }
                }
                return m_bytBody;
            }
        }

        public void SetStatus(int p_intStatus, string p_strDescription)
        {
            m_objContext.Response.StatusCode = p_intStatus;
            m_objContext.Response.StatusDescription = p_strDescription;
        }

        public void SetHeader(string p_strName, string p_strValue)
        {
            if (string.Equals(p_strName, "Content-Length", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (string.Equals(p_strName, "Content-Type", StringComparison.OrdinalIgnoreCase))
            {
                m_objContext.Response.ContentType = p_strValue;
                return;
            }
            if (string.Equals(p_strName, "Location", StringComparison.OrdinalIgnoreCase))
            {
                m_objContext.Response.RedirectLocation = p_strValue;
                return;
            }
            if (string.Equals(p_strName, "Set-Cookie", StringComparison.OrdinalIgnoreCase))
            {
                // A response sets several cookies: each stays a header of its own.
                m_objContext.Response.AppendHeader(p_strName, p_strValue);
                return;
            }
            m_objContext.Response.AddHeader(p_strName, p_strValue);
        }

        public void Write(byte[] p_bytData, int p_intLength)
        {
            m_objContext.Response.OutputStream.Write(p_bytData, 0, p_intLength);
        }

        public void End()
        {
            try { m_objContext.Response.Close(); } catch { }
            m_objEnd.Set();
        }

        public void WaitForEnd()
        {
            m_objEnd.WaitOne();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    /// <summary>
    /// The worker request ASP.NET reads the request from and writes the response to.
    /// </summary>
    public class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly ListenerRequest m_objRequest;
        private readonly Dictionary<string, string> m_dicHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string[][] m_strUnknownHeaders;

        public ListenerWorkerRequest(ListenerRequest p_objRequest)
            : base(p_objRequest.Path.TrimStart('/'), p_objRequest.Query, null)
        {
            m_objRequest = p_objRequest;
            List<string[]> lstUnknown = new List<string[]>();
            foreach (string[] pair in p_objRequest.Headers)
            {
                m_dicHeaders[pair[0]] = pair[1];
                if (HttpWorkerRequest.GetKnownRequestHeaderIndex(pair[0]) < 0)
                {
                    lstUnknown.Add(pair);
                }
            }
            m_strUnknownHeaders = lstUnknown.ToArray();
        }

        public override string GetHttpVerbName() { return m_objRequest.HttpMethod; }
        public override string GetHttpVersion() { return m_objRequest.ProtocolVersion; }
        public override string GetRawUrl() { return m_objRequest.RawUrl; }
        public override string GetUriPath() { return m_objRequest.Path; }
        public override string GetFilePath() { return m_objRequest.Path; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated()
        {
            return System.IO.Path.Combine(GetAppPathTranslated(), m_objRequest.Path.TrimStart('/').Replace('/', System.IO.Path.DirectorySeparatorChar));
        }
        public override string GetQueryString() { return m_objRequest.Query; }
        public override string GetLocalAddress() { return m_objRequest.LocalAddress; }
        public override int GetLocalPort() { return m_objRequest.LocalPort; }
        public override string GetRemoteAddress() { return m_objRequest.RemoteAddress; }
        public override int GetRemotePort() { return m_objRequest.RemotePort; }

        public override string GetKnownRequestHeader(int index)
        {
            string strValue;
            return m_dicHeaders.TryGetValue(HttpWorkerRequest.GetKnownRequestHeaderName(index), out strValue) ? strValue : null;
        }

        public override string GetUnknownRequestHeader(string name)
        {
            string strValue;
            return m_dicHeaders.TryGetValue(name, out strValue) ? strValue : null;
        }

        public override string[][] GetUnknownRequestHeaders() { return m_strUnknownHeaders; }

        public override byte[] GetPreloadedEntityBody() { return m_objRequest.Body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }

        public override void SendStatus(int statusCode, string statusDescription) { m_objRequest.SetStatus(statusCode, statusDescription); }
        public override void SendKnownResponseHeader(int index, string value) { m_objRequest.SetHeader(HttpWorkerRequest.GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value) { m_objRequest.SetHeader(name, value); }
        public override void SendResponseFromMemory(byte[] data, int length) { if (length > 0) m_objRequest.Write(data, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                m_mthSend(fs, offset, length);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (FileStream fs = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                m_mthSend(fs, offset, length);
            }
        }

        private void m_mthSend(FileStream fs, long offset, long length)
        {
            if (length < 0) length = fs.Length - offset;
            fs.Seek(offset, SeekOrigin.Begin);
            byte[] buf = new byte[65536];
            while (length > 0)
            {
                int n = fs.Read(buf, 0, (int)Math.Min(buf.Length, length));
                if (n <= 0) break;
                m_objRequest.Write(buf, n);
                length -= n;
            }
        }

        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { m_objRequest.End(); }
    }
}
