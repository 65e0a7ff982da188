/*
 * Reads and writes client configuration either through a remote local-setting service or from
 * LoginFile.xml beside the executable. System setting "9109" is fetched once and cached. When it
 * is 1, every XML read/write helper sends childnode as a key to the service, stored under this
 * workstation's address. Any other value makes them work on the XML file. Each service call
 * creates its own proxy through clsServiceProxyFactory, passes the hjalriria id held by
 * clsGlobalValueTool, and logs exceptions through clsLogText. A failed call returns a default (0,
 * an empty dictionary, an empty string or null) and does not throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Wts;
namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 获取系统配置及本地配置的统一接口，可以方便地访问本地（客户端）参数配置及系统参数
    /// </summary>
    public class LocalSetting
    {
        #region 获取系统参数 服务配置 条件是 医院ID
        /// <summary>
        /// 获取服务普通配置
        /// </summary>
        /// <param name="p_strSetId">参数Id</param>
        /// <returns>参数值</returns>
        public static int m_intGetSysSetting(string p_strSetId)
        {
            // Stays 0 when the proxy cannot be created or the call throws, so a failed lookup
            // returns the same 0 as a stored value of 0.
            Int32 intSetValue = 0;
            Inf_clsSvc_LocalSetting_Query oblnObject = null;
            try
            {
                // A new proxy is created on every call; nothing is cached between calls.
                oblnObject = (Inf_clsSvc_LocalSetting_Query)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Query>();
                // The lookup is scoped by the current hjalriria id, so the same setting id can
                // give different values for different hjalriria ids.
                intSetValue = oblnObject.m_intGetSysSetting(p_strSetId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_LocalSetting_Query)操作异常，" + ex.Message);
            }
            finally
            {
                oblnObject = null;
            }
            return intSetValue;
        }


        /// <summary>
        /// 获取指定的系统配置参数
        /// </summary>
        /// <param name="p_lstSetIds">参数编号</param>
        /// <returns>(参数编号,参数值)</returns>
        public static Dictionary<string, string> m_dictGetSysSetting(List<string> p_lstSetIds)
        {
            // Starts as an empty instance, so a call that throws returns an empty dictionary. A
            // successful call returns the service's dictionary in its place.
            Dictionary<string, string> dictResult = new Dictionary<string, string>();
            Inf_clsSvc_LocalSetting_Query oblnObject = null;
            try
            {
                oblnObject = (Inf_clsSvc_LocalSetting_Query)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Query>();
                dictResult = oblnObject.m_dictGetSysSetting(p_lstSetIds, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_LocalSetting_Query)操作异常，" + ex.Message);
            }
            finally
            {
                oblnObject = null;
            }
            return dictResult;
        }

        #endregion

        #region 获取当前机器的IP
        /// <summary>
        /// 获取当前机器的IP
        /// </summary>
        /// <returns>IP地址</returns>
        public static string m_strTerminalIP()
        {
            string strIP = string.Empty;
            try
            {
                // Any exception from clsWts is swallowed and gives an empty string, which the
                // local-setting methods then pass on as the address.
                strIP = clsWts.m_strTerminalIP();
            }
            catch
            {
                strIP = string.Empty;
            }
            return strIP;
        }
        #endregion

        #region 从LOCALSETTING表取客户端配置
        /// <summary>
        /// 取客户端配置
        /// </summary>
        /// <param name="p_strKey">配置键</param>
        /// <returns>配置值</returns>
        public static string m_strGetLocalSetting(string p_strKey)
        {
            // The value arrives through the ref argument below, so it stays empty when the service
            // call throws or leaves it unset.
            string strVal = string.Empty;
            try
            {
                long lngRes = 0;
                Inf_clsSvc_LocalSetting_Query oblnObject = null;

                try
                {
                    oblnObject = (Inf_clsSvc_LocalSetting_Query)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Query>();
                    // The key is looked up under this workstation's address and the current
                    // hjalriria id, the same pair that m_mthSetLocalSetting writes.
                    lngRes = oblnObject.m_lngGetLocalSetting(m_strTerminalIP(), p_strKey, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref strVal);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_LocalSetting_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    oblnObject = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return strVal;
        }
        /// <summary>
        /// 取单台客户端的配置,用来支持多客户端配置
        /// </summary>
        public long m_lngGetLocalSetting(string p_strId, out  DataTable dt)
        {
            // dt stays null and the result stays 0 if the call throws before the service assigns
            // them.
            dt = null;
            long lngRes = 0;
            try
            {
                Inf_clsSvc_LocalSetting_Query oblnObject = null;

                try
                {
                    oblnObject = (Inf_clsSvc_LocalSetting_Query)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Query>();
                    // Unlike the static reader, the id comes from the caller rather than from the
                    // terminal address, and the result is handed back as a DataTable.
                    lngRes = oblnObject.m_lngGetLocalSetting(p_strId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_LocalSetting_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    oblnObject = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return lngRes;
        }
        /// <summary>
        /// 设置本地配置信息
        /// </summary>
        public static void m_mthSetLocalSetting(string p_strKey, string p_strVal)
        {
            try
            {
                // The setting is stored under this workstation's address and the current hjalriria
                // id. That is the same pair m_strGetLocalSetting reads back.
                Base.ValueObject.clsLocalSetting_VO objNewVO = new Base.ValueObject.clsLocalSetting_VO();
                objNewVO.IPAddress = m_strTerminalIP();
                objNewVO.Key = p_strKey;
                objNewVO.Val = p_strVal;
                objNewVO.m_strHjalririaId_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

                long lngRes = 0;
                Inf_clsSvc_LocalSetting_Update oblnObject = null;

                try
                {
                    oblnObject = (Inf_clsSvc_LocalSetting_Update)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Update>();
                    // The method returns nothing, so a failed add shows up only in the log and
                    // never reaches the caller.
                    lngRes = oblnObject.m_lngAddLocalSetting(objNewVO);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_LocalSetting_Update)操作异常，" + ex.Message);
                }
                finally
                {
                    oblnObject = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads system setting 9109 on first use and caches it, with -1 meaning not fetched yet.
        /// Only 1 selects the service. Any other value selects the XML file, including the 0
        /// returned when the lookup fails. The cached value is kept for the rest of the process, so
        /// a failed first lookup is not retried.
        /// </summary>
        private static int m_intGetConfigIsFromDataBase()
        {
            if (m_intConfigIsFromDataBase == -1)
                m_intConfigIsFromDataBase = m_intGetSysSetting("9109");
            return m_intConfigIsFromDataBase;
        }

        #endregion

        #region 客户端配置
        /// <summary>
        /// Static and shared by all callers; -1 is the "not yet loaded" marker read by
        /// m_intGetConfigIsFromDataBase.
        /// </summary>
        private static int m_intConfigIsFromDataBase = -1;
        /// <summary>
        /// 本地XML配置文件
        /// </summary>
        static public string XMLFile = Application.StartupPath + "\\" + "LoginFile.xml";

        /// <summary>
        /// 从XML文件读取配置
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">节点的key属性</param>
        /// <param name="attribute">节点的属性</param>
        /// <returns>属性值</returns>
        public static string m_strReadXML(string parentnode, string childnode, string key, string attribute)
        {
            string strAttributeValue = string.Empty;
            try
            {
                // In service mode only childnode is used, as the setting key; parentnode, key and
                // attribute play no part.
                if (m_intGetConfigIsFromDataBase() == 1)
                {
                    strAttributeValue = m_strGetLocalSetting(childnode);
                }
                else
                {
                    // A missing file gives an empty string without raising an error.
                    if (!File.Exists(XMLFile)) return strAttributeValue;

                    XmlDocument objXmldoc = new XmlDocument();
                    // With XmlResolver set to null, Load does not fetch external resources that
                    // the file refers to.
                    objXmldoc.XmlResolver = null;
                    objXmldoc.Load(XMLFile);
                    // Takes the first element named parentnode anywhere in the document.
                    XmlNode objParentNode = objXmldoc.DocumentElement.SelectNodes("//" + parentnode)[0];

                    string strXpath = "//" + childnode;
                    // Trace: childnode "Server" with key "db" gives "//Server[@key='db']"; a null
                    // key gives "//Server". Because the path starts with //, SelectSingleNode
                    // searches from the document root, so the first match anywhere in the file is
                    // taken.
                    if (key != null) strXpath = strXpath + "[@key='" + key + "']";

                    XmlNode objNodechild = objParentNode.SelectSingleNode(strXpath);
                    // A missing node or a missing attribute throws here, and the catch turns that
                    // into an empty string. A found value is trimmed.
                    if (objParentNode != null)
                        strAttributeValue = objNodechild.Attributes[attribute].Value.ToString().Trim();
                }
            }
            catch
            {
                // Every failure, whether a malformed file, a bad XPath or a missing node,
                // collapses to an empty string.
                strAttributeValue = string.Empty;
            }
            return strAttributeValue;
        }

        /// <summary>
        /// Returns the element's text rather than an attribute. In file mode childnode is an XPath
        /// taken relative to the root element, so a plain name matches only a direct child of the
        /// root.
        /// </summary>
        public static string m_strReadXML_InnerText(string childnode)
        {
            string strInnerText = string.Empty;
            try
            {
                if (m_intGetConfigIsFromDataBase() == 1)
                {
                    strInnerText = m_strGetLocalSetting(childnode);
                }
                else
                {
                    // A missing file or no matching node leaves the result empty.
                    if (File.Exists(XMLFile))
                    {
                        XmlDocument objXmldoc = new XmlDocument();
                        objXmldoc.XmlResolver = null;
                        objXmldoc.Load(XMLFile);
                        XmlNode objNodechild = objXmldoc.DocumentElement.SelectSingleNode(childnode);
                        if (objNodechild != null)
                            strInnerText = objNodechild.InnerText;
                    }
                }
            }
            catch
            {
                strInnerText = string.Empty;
            }
            return strInnerText;
        }

        /// <summary>
        /// 从XML读取配置 以便支持不同的XML文件
        /// </summary>
        public static string m_strReadXML(string p_strXMLPath, string parentnode, string childnode, string key, string attribute)
        {
            // Same lookup as the first m_strReadXML, but it reads the file at p_strXMLPath. In
            // service mode the path is ignored and the value comes from the local-setting service.
            string strAttributeValue = string.Empty;
            try
            {
                if (m_intGetConfigIsFromDataBase() == 1)
                {
                    strAttributeValue = m_strGetLocalSetting(childnode);
                }
                else
                {
                    // A nonexistent path returns an empty string rather than falling back to
                    // LoginFile.xml.
                    if (!File.Exists(p_strXMLPath)) return strAttributeValue;

                    XmlDocument objXmldoc = new XmlDocument();
                    objXmldoc.XmlResolver = null;
                    objXmldoc.Load(p_strXMLPath);
                    XmlNode objParentNode = objXmldoc.DocumentElement.SelectNodes("//" + parentnode)[0];


                    string strXpath = "//" + childnode;
                    if (key != null) strXpath = strXpath + "[@key='" + key + "']";

                    XmlNode objNodechild = objParentNode.SelectSingleNode(strXpath);
                    if (objParentNode != null)
                        strAttributeValue = objNodechild.Attributes[attribute].Value.ToString().Trim();
                }
            }
            catch
            {
                strAttributeValue = string.Empty;
            }
            return strAttributeValue;
        }
        /// <summary>
        /// 写入新的配置值到XML文件
        /// </summary>
        /// <param name="parentnode">父节点</param>
        /// <param name="childnode">子节点</param>
        /// <param name="key">子节点的key属性</param>
        /// <param name="attribute">子节点的属性</param>
        /// <param name="value">属性值(必须为字符串)</param>
        /// <returns>是否写入成功</returns>
        public static bool m_blnWriteXML(string parentnode, string childnode, string key, string attribute, string value, bool blnShowMsg)
        {
            // In service mode the result is always true, because m_mthSetLocalSetting handles its
            // own errors. blnShowMsg affects only the file branch.
            bool blnReslt = false;
            if (m_intGetConfigIsFromDataBase() == 1)
            {
                m_mthSetLocalSetting(childnode, value);
                blnReslt = true;
            }
            else
            {


                try
                {
                    if (File.Exists(XMLFile))
                    {
                        XmlDocument objXmldoc = new XmlDocument();
                        objXmldoc.XmlResolver = null;
                        objXmldoc.Load(XMLFile);
                        // Like the reader, this takes the first parentnode element in the
                        // document, and the child XPath below also searches from the root.
                        XmlNode objParentNode = objXmldoc.DocumentElement.SelectNodes("//" + parentnode)[0];

                        string strXpath = "//" + childnode;
                        if (key != null) strXpath = strXpath + "[@key='" + key + "']";

                        XmlNode objNodechild = objParentNode.SelectSingleNode(strXpath);
                        // Only an existing element is updated. If the parent or child is missing,
                        // the file is left unchanged, the method returns false, and no element is
                        // created.
                        if (objParentNode != null && objNodechild != null)
                        {
                            // If the element has no such attribute, this line throws and the catch
                            // reports false.
                            objNodechild.Attributes[attribute].Value = value;
                            // Save rewrites the whole file, so a read-only file makes it throw,
                            // which ends in a false result.
                            objXmldoc.Save(XMLFile);
                            blnReslt = true;
                        }
                    }
                }
                catch
                {
                    blnReslt = false;
                }
                // Both operands are bool, so & gives the same result as &&. The message appears
                // only for a failed file write when the caller asked for it.
                if (!blnReslt & blnShowMsg)
                    MessageBox.Show("\t读取XML失败,\n请检查\"" + XMLFile + "\"配置是否正确或者文件是否只读!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return blnReslt;
        }
        /// <summary>
        /// Writes element text with the same service/file routing as m_blnWriteXML. It never shows
        /// a message, and childnode is taken relative to the root element.
        /// </summary>
        public static bool m_blnWriteXML_InnerText(string childnode, string value)
        {
            bool blnReslt = false;
            try
            {
                if (m_intGetConfigIsFromDataBase() == 1)
                {
                    m_mthSetLocalSetting(childnode, value);
                    blnReslt = true;
                }
                else
                {
                    if (File.Exists(XMLFile))
                    {
                        XmlDocument objXmldoc = new XmlDocument();
                        objXmldoc.XmlResolver = null;
                        objXmldoc.Load(XMLFile);
                        XmlNode objNodechild = objXmldoc.DocumentElement.SelectSingleNode(childnode);
                        if (objNodechild != null)
                        {
                            // Setting InnerText replaces any child elements of the node with a
                            // single text node.
                            objNodechild.InnerText = value;
                            objXmldoc.Save(XMLFile);
                            blnReslt = true;
                        }
                    }
                }
            }
            catch
            {
                // Any failure while loading, searching or saving returns false.
                blnReslt = false;
            }
            return blnReslt;
        }

        /// <summary>
        /// Instance method. The address and key come from the caller's VO, unlike
        /// m_mthSetLocalSetting, which always uses this workstation's address. It returns the
        /// service status, or 0 when the call throws.
        /// </summary>
        public long m_lngAddLocalSetting(Base.ValueObject.clsLocalSetting_VO p_objLocalSettingVO)
        {
            long lngRes = 0;
            Inf_clsSvc_LocalSetting_Update oblnObject = null;
            try
            {
                // The caller's VO is changed in place: its hjalriria id is replaced with the
                // current hjalriria before the call.
                p_objLocalSettingVO.m_strHjalririaId_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                oblnObject = (Inf_clsSvc_LocalSetting_Update)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Update>();
                lngRes = oblnObject.m_lngAddLocalSetting(p_objLocalSettingVO);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_LocalSetting_Update)操作异常，" + ex.Message);
            }
            finally
            {
                oblnObject = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The address comes from the caller, so this can remove settings stored for any
        /// workstation, not only this one.
        /// </summary>
        public long m_lngDelLocalSetting(string p_strIP, string p_strKey)
        {
            long lngRes = 0;
            Inf_clsSvc_LocalSetting_Update oblnObject = null;
            try
            {
                oblnObject = (Inf_clsSvc_LocalSetting_Update)clsServiceProxyFactory.Create<Inf_clsSvc_LocalSetting_Update>();
                // The delete is limited to the current hjalriria. It returns 0 when the service
                // cannot be reached.
                lngRes = oblnObject.m_lngDelLocalSetting(p_strIP, p_strKey, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_LocalSetting_Update)操作异常，" + ex.Message);
            }
            finally
            {
                oblnObject = null;
            }
            return lngRes;
        }

        #endregion
    }
}
