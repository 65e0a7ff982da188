/*
 * Calls a SOAP web service with no prebuilt proxy: it downloads the WSDL, generates and compiles a
 * C# client class in memory, then invokes one method on it through reflection. It also pulls text
 * out of XML strings or files by XPath, by child index or by a name attribute, and probes a URL
 * with a HEAD request. All members are static and share no state, so they can be called in any
 * order. The service call logs and rethrows failures, the XML-string readers return a fixed error
 * string, and the URL probe returns the exception message.
 */
using System;
using System.Text;
using System.Web.Services;
using System.Web.Services.Description;
using System.CodeDom.Compiler;
using System.CodeDom;
using Microsoft.CSharp;
using System.Xml;
using System.Net;
using System.Web;
using System.IO;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 公共类
    /// </summary>
    public class clsInsPublic
    {
        /// <summary>
        /// 调用web服务接口
        /// </summary>
        /// <param name="url">服务地址</param>
        /// <param name="namespace">命名</param>
        /// <param name="methodname">方法</param>
        /// <param name="args">参数</param>
        public static object InvokeWebService(string url, string @namespace, string methodname, ref object[] args)
        {
            object result = null;
            try
            {
                //下载WSDL 
                ServiceDescription sd;
                using (WebClient wc = new WebClient())
                using (Stream stream = wc.OpenRead(url))
                {
                    // The content at url must be a WSDL document, which is parsed here into a
                    // service description.
                    sd = ServiceDescription.Read(stream);
                }
                // Only the first service in the WSDL is used, and its name becomes the class name
                // looked up after compilation.
                string classname = sd.Services[0].Name;
                ServiceDescriptionImporter sdi = new ServiceDescriptionImporter();
                sdi.AddServiceDescription(sd, "", "");
                // The generated proxy goes into the caller's namespace, so the type is later found
                // as namespace plus "." plus class name; for example "N" and "Svc" give "N.Svc".
                CodeNamespace cn = new CodeNamespace(@namespace);

                //生成客户端代理类代码 
                CodeCompileUnit ccu = new CodeCompileUnit();
                ccu.Namespaces.Add(cn);
                sdi.Import(cn, ccu);
                CSharpCodeProvider csc = new CSharpCodeProvider();
                ICodeCompiler icc = csc.CreateCompiler();

                //设定编译参数
                CompilerParameters cplist = new CompilerParameters();
                cplist.GenerateExecutable = false;
                // The compiled proxy stays in memory and is read back through CompiledAssembly
                // instead of a file.
                cplist.GenerateInMemory = true;
                cplist.ReferencedAssemblies.Add("System.dll");
                cplist.ReferencedAssemblies.Add("System.XML.dll");
                cplist.ReferencedAssemblies.Add("System.Web.Services.dll");
                cplist.ReferencedAssemblies.Add("System.Data.dll");
                //编译代理类 
                CompilerResults cr = icc.CompileAssemblyFromDom(cplist, ccu);
                // All compiler errors are joined one per line into a single exception message,
                // which the catch below logs and rethrows.
                if (cr.Errors.HasErrors)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (CompilerError ce in cr.Errors)
                    {
                        sb.Append(ce.ToString());
                        sb.Append(System.Environment.NewLine);
                    }
                    throw new Exception(sb.ToString());
                }
                //生成代理实例，并调用方法 
                System.Reflection.Assembly assembly = cr.CompiledAssembly;
                // The two true arguments make GetType throw if the class is missing and match the
                // name ignoring case.
                Type t = assembly.GetType(@namespace + "." + classname, true, true);
                object obj = Activator.CreateInstance(t);
                System.Reflection.MethodInfo mi = t.GetMethod(methodname);

                // Reflection writes out and ref parameter values back into the same args array,
                // which is why args is passed by ref to callers.
                result = mi.Invoke(obj, args);
            }
            catch (Exception ex)
            {
                // Invoke wraps an exception thrown by the web method in a
                // TargetInvocationException, so the inner exception is preferred for the message.
                Exception inner = ex.InnerException ?? ex;
                clsLogText objLog = new clsLogText();
                objLog.LogError("调用接口失败:" + inner.Message);
                // The rethrown exception keeps the inner message, with the inner stack trace
                // carried as text in a nested exception.
                throw new Exception(inner.Message, new Exception(inner.StackTrace));
            }
            return result;
        }

        /// <summary>
        /// 解析xml
        /// </summary>
        /// <param name="strXml">xml内容</param>
        /// <param name="parentnode">父节点名</param>
        /// <param name="childnode">子节点名</param>
        public static string s_strReadXML(string strXml, string parentnode, string childnode)
        {
            // Returns "" for empty input and the fixed error string for any failure while loading
            // or searching.
            string strValue = "";
            try
            {
                if (strXml != string.Empty)
                {
                    XmlDocument xmls = new XmlDocument();
                    // A null resolver stops the parser from fetching external DTDs or entities.
                    xmls.XmlResolver = null;
                    xmls.LoadXml(strXml);
                    // "//" finds the first parentnode element anywhere in the document, and ".//"
                    // then finds the first childnode element beneath it.
                    XmlNode root = xmls.DocumentElement.SelectNodes("//" + parentnode)[0];
                    XmlNode xnode = root.SelectSingleNode(".//" + childnode);
                    if (root != null)
                    {
                        strValue = xnode.InnerText.ToString();
                    }
                }
            }
            catch
            {
                strValue = "错误";
            }

            return strValue;
        }

        //region 读取XML节点
        public static string s_strReadXML(string strXml, string parentnode, int childnode)
        {
            string strValue = "";
            try
            {
                if (strXml != string.Empty)
                {
                    XmlDocument xmls = new XmlDocument();
                    xmls.XmlResolver = null;
                    xmls.LoadXml(strXml);
                    // Here parentnode is an XPath evaluated from the document, and childnode is a
                    // zero-based index among its direct children; for "<r><a>1</a><b>2</b></r>"
                    // with "r" and 1, the result is "2".
                    XmlNode root = xmls.SelectSingleNode(parentnode);
                    XmlNode xnode;
                    try
                    {
                        XmlNodeList nodelist;
                        nodelist = root.ChildNodes;
                        xnode = nodelist.Item(childnode);
                    }
                    catch (Exception ex)
                    {
                        // A failure to fetch the child is shown in a message box and then rethrown
                        // to the outer catch, which turns it into the error string.
                        clsMessageBox.Show(ex.ToString());
                        throw;
                    }

                    if (root != null)
                    {
                        strValue = xnode.InnerText.ToString();
                    }
                }
            }
            catch
            {
                strValue = "错误";
            }

            return strValue;
        }

        /// <summary>
        /// 读取执行文件的xml信息文件
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="attribute">属性名字</param>
        /// <param name="path">路径</param>
        public static string ReadXml(string parentnode, string attribute, string path)
        {
            // This reader has no catch, so load and lookup errors reach the caller.
            string strValue = "";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            
            // path is read as a file name if such a file exists, and otherwise as XML text.
            if (System.IO.File.Exists(path))
            {
                xmldoc.Load(path);
            }
            else
            {
                xmldoc.LoadXml(path);
            }
            XmlNode node = xmldoc.SelectSingleNode(parentnode);
            // Each direct child is cast to XmlElement, and a later matching name attribute
            // overwrites an earlier one, so the last match wins; "" if none match.
            foreach (XmlNode subnode in node)
            {

                XmlElement nodeElem = (XmlElement)subnode;

                if (nodeElem.GetAttribute("name") == attribute)
                {
                    strValue = subnode.InnerText;
                }
            }

            return strValue;
        }

        /// <summary>
        /// 检测URL地址是否有效及返回状态码
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <param name="timeout">超时时间(毫秒)</param>
        public static string GetWebStatusCode(string url, int timeout)
        {
            HttpWebRequest objRequest = null;
            try
            {

                // HEAD asks only for the status and headers, and timeout is in milliseconds.
                objRequest = (HttpWebRequest)System.Net.WebRequest.CreateDefault(new Uri(url));
                objRequest.Method = "HEAD";
                objRequest.Timeout = timeout;
                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                // On success the numeric status is returned as text, such as "200". Any exception
                // instead returns its message, so callers must tell the two cases apart by
                // content.
                int iStatusCode = Convert.ToInt32(objResponse.StatusCode);
                return iStatusCode.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                if (objRequest != null)
                {
                    // Aborting in finally releases the request after both success and failure.
                    objRequest.Abort();
                    objRequest = null;
                }
            }
        }
    }
}
