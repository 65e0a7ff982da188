using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 住院公用方法：等待提示、本地配置(XML)、打印、字符串拆分、病区/字典/医嘱颜色等常用取值
    /// </summary>
    public class clsBIHPublic
    {
        #region 变量
        /// <summary>
        /// 本地配置文件(调用者可临时换成其它配置文件，用完再还原)
        /// </summary>
        public static string XMLFile = Application.StartupPath + "\\" + "LoginFile.xml";

        /// <summary>
        /// 住院费用报表数据窗库
        /// </summary>
        public static string PBLPath = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");

        /// <summary>
        /// 护士站报表数据窗库
        /// </summary>
        public static string PBLNursePath = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");

        /// <summary>
        /// 网格交替行背景色
        /// </summary>
        public static Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 等待提示窗
        /// </summary>
        private static jalmeDor.Pub.Utility.frmQueryProgressBar m_frmAvi = null;
        #endregion

        #region 等待提示
        /// <summary>
        /// 等待后台完成操作
        /// </summary>
        /// <param name="AviFileName">动画资源名称</param>
        /// <param name="MessageInfo">提示文字</param>
        public static void PlayAvi(string AviFileName, string MessageInfo)
        {
            CloseAvi();
            m_frmAvi = new jalmeDor.Pub.Utility.frmQueryProgressBar();
            m_frmAvi.m_mthShowWindow("请稍候", MessageInfo);
        }

        /// <summary>
        /// 等待后台完成操作
        /// </summary>
        /// <param name="MessageInfo">提示文字</param>
        public static void PlayAvi(string MessageInfo)
        {
            PlayAvi("findFILE.avi", MessageInfo);
        }

        /// <summary>
        /// 关闭等待窗口(没有打开时什么也不做)
        /// </summary>
        public static void CloseAvi()
        {
            if (m_frmAvi != null)
            {
                m_frmAvi.Close();
                m_frmAvi = null;
            }
        }
        #endregion

        #region 本地配置
        /// <summary>
        /// 读本地配置：parentnode 下 childnode[@key] 的 value 属性。
        /// XMLFile 为 LoginFile.xml 时读登录时载入的配置(Main\parentnode\childnode)，否则读该配置文件
        /// </summary>
        public static string m_strReadXML(string parentnode, string childnode, string key)
        {
            if (string.Compare(System.IO.Path.GetFileName(XMLFile), "LoginFile.xml", true) == 0
                && clsGlobalValueTool.m_ObjGlobalLoginInfo != null && clsGlobalValueTool.m_ObjGlobalLoginInfo.dtLoginfile != null)
            {
                return clsGlobalValueTool.m_strReadXML("Main\\" + parentnode + "\\" + childnode, key, "value");
            }
            string strValue = string.Empty;
            try
            {
                System.Xml.XmlDocument objXmldoc = m_objLoadXML();
                System.Xml.XmlNode objNode = (objXmldoc == null ? null : m_objFindNode(objXmldoc, parentnode, childnode, key));
                if (objNode != null && objNode.Attributes["value"] != null)
                {
                    strValue = objNode.Attributes["value"].Value;
                }
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
            }
            return strValue;
        }

        /// <summary>
        /// 写本地配置(XMLFile)：parentnode 下 childnode[@key] 的 value 属性，节点没有时新建
        /// </summary>
        public static bool m_blnWriteXML(string parentnode, string childnode, string key, string value)
        {
            bool blnRes = false;
            try
            {
                System.Xml.XmlDocument objXmldoc = m_objLoadXML();
                if (objXmldoc == null)
                {
                    objXmldoc = new System.Xml.XmlDocument();
                    objXmldoc.AppendChild(objXmldoc.CreateElement("Main"));
                }
                System.Xml.XmlElement objNode = (System.Xml.XmlElement)m_objFindNode(objXmldoc, parentnode, childnode, key);
                if (objNode == null)
                {
                    System.Xml.XmlNode objParent = objXmldoc.DocumentElement.SelectSingleNode("//" + parentnode);
                    if (objParent == null)
                    {
                        objParent = objXmldoc.DocumentElement.AppendChild(objXmldoc.CreateElement(parentnode));
                    }
                    objNode = (System.Xml.XmlElement)objParent.AppendChild(objXmldoc.CreateElement(childnode));
                    objNode.SetAttribute("key", key);
                }
                objNode.SetAttribute("value", value);
                objXmldoc.Save(XMLFile);
                blnRes = true;
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
            }
            return blnRes;
        }

        private static System.Xml.XmlDocument m_objLoadXML()
        {
            if (!System.IO.File.Exists(XMLFile))
            {
                return null;
            }
            System.Xml.XmlDocument objXmldoc = new System.Xml.XmlDocument();
            objXmldoc.XmlResolver = null;
            objXmldoc.Load(XMLFile);
            return objXmldoc;
        }

        private static System.Xml.XmlNode m_objFindNode(System.Xml.XmlDocument p_objXmldoc, string parentnode, string childnode, string key)
        {
            System.Xml.XmlNode objParent = p_objXmldoc.DocumentElement.SelectSingleNode("//" + parentnode);
            if (objParent == null)
            {
                return null;
            }
            foreach (System.Xml.XmlNode objNode in objParent.SelectNodes(childnode))
            {
                if (objNode.Attributes != null && objNode.Attributes["key"] != null && objNode.Attributes["key"].Value == key)
                {
                    return objNode;
                }
            }
            return null;
        }

        /// <summary>
        /// 按打印机类型取本地配置的打印机名(BIHPrinter 下 Printer[@key=类型])，没配置时用默认打印机
        /// </summary>
        public static string s_strGetPrinterName(int p_intPrinterType)
        {
            string strPrinterName = m_strReadXML("BIHPrinter", "Printer", p_intPrinterType.ToString());
            if (string.IsNullOrEmpty(strPrinterName))
            {
                strPrinterName = new System.Drawing.Printing.PrinterSettings().PrinterName;
            }
            return strPrinterName;
        }
        #endregion

        #region 时间
        /// <summary>
        /// 取服务器当前时间
        /// </summary>
        public static DateTime m_dtGetCurrentTime()
        {
            return new clsGetCurrentTime().m_dtmDateTimeNow();
        }
        #endregion

        #region 打印
        /// <summary>
        /// 选择打印机、页范围、份数后打印数据窗
        /// </summary>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataWindowControl DW, bool ShowPrintDialog)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.UseEXDialog = true;
            dlg.AllowSomePages = true;
            dlg.AllowCurrentPage = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                DW.PrintProperties.PrinterName = dlg.PrinterSettings.PrinterName;
                if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                {
                    DW.PrintProperties.PageRange = dlg.PrinterSettings.FromPage.ToString() + "-" + dlg.PrinterSettings.ToPage.ToString();
                }
                else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    int rownum = DW.FirstRowOnPage;
                    DW.PrintProperties.PageRange = DW.Describe("evaluate('pageabs()'," + rownum.ToString() + ")");
                }
                DW.PrintProperties.Copies = (int)dlg.PrinterSettings.Copies;
                DW.PrintProperties.Collate = dlg.PrinterSettings.Collate;
                DW.Print(ShowPrintDialog);
            }
            dlg = null;
        }

        /// <summary>
        /// 选择打印机、页范围、份数后打印 DataStore
        /// </summary>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataStore DS, bool ShowPrintDialog)
        {
            ChoosePrintDialog_DataStore(DS, ShowPrintDialog);
        }

        /// <summary>
        /// 选择打印机、页范围、份数后打印 DataStore
        /// </summary>
        public static void ChoosePrintDialog_DataStore(Sybase.DataWindow.DataStore datasto, bool ShowPrintDialog)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.UseEXDialog = true;
            dlg.AllowSomePages = true;
            dlg.AllowCurrentPage = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                datasto.PrintProperties.PrinterName = dlg.PrinterSettings.PrinterName;
                if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                {
                    datasto.PrintProperties.PageRange = dlg.PrinterSettings.FromPage.ToString() + "-" + dlg.PrinterSettings.ToPage.ToString();
                }
                else if (dlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.CurrentPage)
                {
                    int rownum = datasto.CurrentRow;
                    datasto.PrintProperties.PageRange = datasto.Describe("evaluate('pageabs()'," + rownum.ToString() + ")");
                }
                datasto.PrintProperties.Copies = (int)dlg.PrinterSettings.Copies;
                datasto.PrintProperties.Collate = dlg.PrinterSettings.Collate;
                datasto.Print(ShowPrintDialog);
            }
            dlg = null;
        }
        #endregion

        #region 日志
        /// <summary>
        /// 调试SQL语句写入日志
        /// </summary>
        public static void WriteSQLLog(string LogTitle, string SQLExpression)
        {
            jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
            objLogText.Log2File("SQLLog.txt", "/******" + LogTitle + "******/ \r\n " + SQLExpression);
            objLogText = null;
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 按分隔符拆分成 ArrayList："a;b" -> a,b；空串得空表
        /// </summary>
        public static ArrayList m_ArrGettoken(string str, string sign)
        {
            return new ArrayList(m_glsGettoken(str, sign));
        }

        /// <summary>
        /// 按分隔符拆分(保留空项)："a;;b" -> a,"",b；空串得空表
        /// </summary>
        public static List<string> m_glsGettoken(string str, string sign)
        {
            List<string> lstToken = new List<string>();
            if (string.IsNullOrEmpty(str) || str.Trim() == "")
            {
                return lstToken;
            }
            lstToken.AddRange(str.Split(new string[] { sign }, StringSplitOptions.None));
            return lstToken;
        }

        /// <summary>
        /// 按分隔符拆分，去掉各项前后空格，空项不要
        /// </summary>
        public static List<string> m_lstGettoken(string str, string sign)
        {
            List<string> lstToken = new List<string>();
            if (string.IsNullOrEmpty(str))
            {
                return lstToken;
            }
            foreach (string strItem in str.Split(new string[] { sign }, StringSplitOptions.None))
            {
                if (strItem.Trim() != string.Empty)
                {
                    lstToken.Add(strItem.Trim());
                }
            }
            return lstToken;
        }

        /// <summary>
        /// 按分隔符拆分，去掉各项前后空格，空项不要
        /// </summary>
        public static List<string> m_glsGettokenNoBlank(string str, char sign)
        {
            return m_lstGettoken(str, sign.ToString());
        }

        /// <summary>
        /// 取出第一个分隔符前的内容，并把它(连同分隔符)从 str 中去掉；没有分隔符时取出全部
        /// </summary>
        public static string m_strGettoken(ref string str, string sign)
        {
            string strToken;
            if (str == null)
            {
                return string.Empty;
            }
            int intIndex = str.IndexOf(sign);
            if (intIndex >= 0)
            {
                strToken = str.Substring(0, intIndex);
                str = str.Substring(intIndex + sign.Length);
            }
            else
            {
                strToken = str;
                str = string.Empty;
            }
            return strToken;
        }
        #endregion

        #region 常用取值
        /// <summary>
        /// 所有病区
        /// </summary>
        public static DataTable m_dtGetAllArea()
        {
            DataTable dtResult = null;
            new clsDcl_BIHCommonInfo().m_lngGetAllArea(out dtResult);
            return dtResult;
        }

        /// <summary>
        /// 取某类字典
        /// </summary>
        public static long m_lngGetDictSet(string p_strDictKindID, out clsAIDDICT_VO[] p_objDictArr)
        {
            return new clsDcl_BIHCommonInfo().m_lngGetDictSet(p_strDictKindID, out p_objDictArr);
        }

        /// <summary>
        /// 医嘱颜色配置：[执行类型][状态] -> 颜色；取不到时保留原值
        /// </summary>
        public static void m_mthGetColor(ref Dictionary<int, Dictionary<int, Color>> p_dtnColorConfig)
        {
            clsOrderColorSetVO[] vos = null;
            long lngRes = new clsDcl_BIHCommonInfo().m_lngGetOrderColorConfig(out vos);
            if (lngRes > 0 && vos != null && vos.Length > 0)
            {
                p_dtnColorConfig = new Dictionary<int, Dictionary<int, Color>>();
                foreach (clsOrderColorSetVO objVO in vos)
                {
                    if (!p_dtnColorConfig.ContainsKey(objVO.m_intType))
                    {
                        p_dtnColorConfig.Add(objVO.m_intType, new Dictionary<int, Color>());
                    }
                    p_dtnColorConfig[objVO.m_intType][objVO.m_intStatus] = Color.FromArgb(objVO.m_intR, objVO.m_intG, objVO.m_intB);
                }
            }
        }
        #endregion
    }
}
