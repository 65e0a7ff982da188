using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 门诊公用方法：数值转换、系统时间、参数拆分、提示、单据(数据窗)打印预览、院区信息等
    /// </summary>
    public class clsOpdPublic
    {
        #region 数值
        /// <summary>
        /// 将对象转为小数，null、DBNull、空串或不能转换的值返回 0
        /// </summary>
        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            return clsCommon.ConvertObjToDecimal(p_objValue);
        }

        /// <summary>
        /// 按小数位数舍入
        /// </summary>
        public static decimal m_decRound(decimal p_decValue, int p_intDecimals)
        {
            return clsCommon.Round(p_decValue, p_intDecimals);
        }

        /// <summary>
        /// 一位数字转为大写数字(1 -> 壹)，其它内容原样返回
        /// </summary>
        public static string m_decNumberToChineseNumber(string p_strNumber)
        {
            return clsCommon.NumberToChineseNumber(p_strNumber);
        }

        /// <summary>
        /// 金额转为大写金额(12.5 -> 壹拾贰圆伍角)
        /// </summary>
        public static string DoubleConvertToCurrency(double p_dblMoney)
        {
            return clsCommon.DoubleConvertToCurrency(p_dblMoney);
        }

        /// <summary>
        /// 是否数值(整数或小数)
        /// </summary>
        public static bool m_blnIsNumber(string p_strValue)
        {
            decimal decValue;
            return p_strValue != null && decimal.TryParse(p_strValue.Trim(), out decValue);
        }
        #endregion

        #region 时间
        /// <summary>
        /// 取服务器当前时间(取不到时为本机时间)
        /// </summary>
        public static DateTime m_dtGetCurrentTime()
        {
            return new clsGetCurrentTime().m_dtmDateTimeNow();
        }

        /// <summary>
        /// 检查查询时间段是否超出参数允许的天数：参数值中第一个"★"之后的数字为允许天数，无"★"或其后不是数字时不限制
        /// </summary>
        /// <param name="p_strParmValue">参数值</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <returns>true 在允许范围内</returns>
        public static bool m_blnCheckDateRange(string p_strParmValue, string p_strBeginDate, string p_strEndDate)
        {
            bool blnIsTrue = true;
            string strDays = (p_strParmValue == null ? string.Empty : p_strParmValue.Trim());
            int intIndex = strDays.IndexOf("★");
            if (intIndex >= 0)
            {
                strDays = strDays.Remove(0, intIndex + 1);
                if (strDays != "" && m_blnIsNumber(strDays))
                {
                    TimeSpan ts = Convert.ToDateTime(p_strEndDate).Subtract(Convert.ToDateTime(p_strBeginDate));
                    if (ts.Days > Convert.ToInt32(strDays))
                    {
                        blnIsTrue = false;
                        MessageBox.Show("时间段超出了允许的范围。" + "(" + "系统当前允许的天数为: " + strDays + "天内" + ")", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            return blnIsTrue;
        }
        #endregion

        #region 字符串
        /// <summary>
        /// 按分隔符拆分字符串，去掉各项前后空格，空项不要
        /// </summary>
        /// <param name="p_strValue">字符串，如 "0001;0002"</param>
        /// <param name="p_chrSeparator">分隔符</param>
        public static List<string> m_lstGettoken(string p_strValue, char p_chrSeparator)
        {
            List<string> lstToken = new List<string>();
            if (string.IsNullOrEmpty(p_strValue))
            {
                return lstToken;
            }
            foreach (string strItem in p_strValue.Split(p_chrSeparator))
            {
                if (strItem.Trim() != string.Empty)
                {
                    lstToken.Add(strItem.Trim());
                }
            }
            return lstToken;
        }

        /// <summary>
        /// 字符转义：把内容中的 p_strOld 换成 p_strNew(如数据窗 Modify 中的 "~" 换成 "~~")
        /// </summary>
        public static string s_strContextByTransferredMeaning(string p_strOld, string p_strNew, string p_strContext)
        {
            if (string.IsNullOrEmpty(p_strContext) || string.IsNullOrEmpty(p_strOld))
            {
                return p_strContext;
            }
            return p_strContext.Replace(p_strOld, p_strNew);
        }

        /// <summary>
        /// 把表中某列的号码(如发票号)按连续段分开：段与段之间放一个 ","，
        /// 如 A0001,A0002,A0005 -> [A0001, A0002, ",", A0005]；相同的号只取一次
        /// </summary>
        /// <param name="p_dtbSource">数据表(按号码排好序)</param>
        /// <param name="p_strColumn">号码列名</param>
        /// <param name="p_lstResult">输出：号码及分段符</param>
        public static void m_Detach(DataTable p_dtbSource, string p_strColumn, ref List<string> p_lstResult)
        {
            if (p_lstResult == null)
            {
                p_lstResult = new List<string>();
            }
            if (p_dtbSource == null || !p_dtbSource.Columns.Contains(p_strColumn))
            {
                return;
            }
            string strPrev = null;
            foreach (DataRow dr in p_dtbSource.Rows)
            {
                string strNo = dr[p_strColumn].ToString().Trim();
                if (strNo == string.Empty || strNo == strPrev)
                {
                    continue;
                }
                if (strPrev != null && !m_blnIsNextNo(strPrev, strNo))
                {
                    p_lstResult.Add(",");
                }
                p_lstResult.Add(strNo);
                strPrev = strNo;
            }
        }

        /// <summary>
        /// p_strNo 是否紧接 p_strPrev 的下一个号：前缀(非数字部分)相同且末尾数字加 1
        /// </summary>
        private static bool m_blnIsNextNo(string p_strPrev, string p_strNo)
        {
            int intPrev = p_strPrev.Length;
            while (intPrev > 0 && char.IsDigit(p_strPrev[intPrev - 1])) intPrev--;
            int intNo = p_strNo.Length;
            while (intNo > 0 && char.IsDigit(p_strNo[intNo - 1])) intNo--;
            if (intPrev == p_strPrev.Length || intNo == p_strNo.Length || p_strPrev.Substring(0, intPrev) != p_strNo.Substring(0, intNo))
            {
                return false;
            }
            decimal decPrev, decNo;
            if (!decimal.TryParse(p_strPrev.Substring(intPrev), out decPrev) || !decimal.TryParse(p_strNo.Substring(intNo), out decNo))
            {
                return false;
            }
            return decNo == decPrev + 1;
        }
        #endregion

        #region 界面
        /// <summary>
        /// 在控件处显示提示(不阻塞)
        /// </summary>
        public static void m_mthShowMessageBox(System.Windows.Forms.Control p_ctlOwner, string p_strMessage)
        {
            MessageTip.Show(p_ctlOwner, p_strMessage);
        }

        /// <summary>
        /// 在列表中查找某列以输入内容开头(不分大小写)的第一项
        /// </summary>
        /// <param name="p_lsvList">列表</param>
        /// <param name="p_intColumn">列序号(0为第一列)</param>
        /// <param name="p_strValue">输入内容</param>
        /// <returns>项序号，找不到为 -1</returns>
        public static int FindItemByValues(ListView p_lsvList, int p_intColumn, string p_strValue)
        {
            if (p_lsvList == null || p_strValue == null)
            {
                return -1;
            }
            string strValue = p_strValue.Trim();
            for (int i = 0; i < p_lsvList.Items.Count; i++)
            {
                ListViewItem objItem = p_lsvList.Items[i];
                if (p_intColumn < objItem.SubItems.Count
                    && objItem.SubItems[p_intColumn].Text.Trim().StartsWith(strValue, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 设置主窗体状态栏中第 p_intIndex 项的内容
        /// </summary>
        /// <param name="p_frmMain">主窗体(MDI 父窗体)</param>
        /// <param name="p_intIndex">状态栏项序号</param>
        /// <param name="p_typValue">内容类型：string 为文字，Image 为图标</param>
        /// <param name="p_objValue">内容</param>
        /// <param name="p_strToolTip">提示文字</param>
        public static void m_mthSetMainFormStatusStrip(Form p_frmMain, int p_intIndex, Type p_typValue, object p_objValue, string p_strToolTip)
        {
            if (p_frmMain == null)
            {
                return;
            }
            foreach (System.Windows.Forms.Control ctl in p_frmMain.Controls)
            {
                StatusStrip objStrip = ctl as StatusStrip;
                if (objStrip == null || p_intIndex < 0 || p_intIndex >= objStrip.Items.Count)
                {
                    continue;
                }
                ToolStripItem objItem = objStrip.Items[p_intIndex];
                if (typeof(System.Drawing.Image).IsAssignableFrom(p_typValue))
                {
                    objItem.Image = p_objValue as System.Drawing.Image;
                }
                else
                {
                    objItem.Text = (p_objValue == null ? string.Empty : p_objValue.ToString());
                }
                objItem.ToolTipText = p_strToolTip;
                return;
            }
        }

        /// <summary>
        /// 本机计算机名
        /// </summary>
        public static string m_strGetHostName()
        {
            return System.Net.Dns.GetHostName();
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印预览数据窗
        /// </summary>
        public static void m_mthShowPreviewDialog(DataStore p_dsPrint)
        {
            using (jalmeDor.Pub.PrintPreview.frmPrintDialog frmPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(p_dsPrint))
            {
                frmPreview.ShowDialog();
            }
        }

        /// <summary>
        /// 打印预览数据窗，预览中打印 p_intCopies 份
        /// </summary>
        public static void m_mthShowPreviewDialog(DataStore p_dsPrint, int p_intCopies)
        {
            p_dsPrint.PrintProperties.Copies = p_intCopies;
            m_mthShowPreviewDialog(p_dsPrint);
        }

        /// <summary>
        /// 打印预览数据窗，预览中用打印机 p_strPrinterName 打印 p_intCopies 份
        /// </summary>
        public static void m_mthShowPreviewDialog(DataStore p_dsPrint, string p_strPrinterName, int p_intCopies)
        {
            if (!string.IsNullOrEmpty(p_strPrinterName))
            {
                p_dsPrint.PrintProperties.PrinterName = p_strPrinterName;
            }
            m_mthShowPreviewDialog(p_dsPrint, p_intCopies);
        }

        /// <summary>
        /// 单据打印：按数据窗对象新建一行，逐条执行 Modify 串(填写单据文字)后打印
        /// </summary>
        /// <param name="p_strLibraryList">数据窗库</param>
        /// <param name="p_strDataWindowObject">数据窗对象</param>
        /// <param name="p_strPrinterName">打印机，空为默认打印机</param>
        /// <param name="p_lstModify">Modify 串</param>
        /// <param name="p_blnShowPrintDialog">是否显示打印对话框</param>
        /// <param name="p_blnShowCancelDialog">是否显示取消打印框</param>
        public static void m_mthBillPrint(string p_strLibraryList, string p_strDataWindowObject, string p_strPrinterName, List<string> p_lstModify, bool p_blnShowPrintDialog, bool p_blnShowCancelDialog)
        {
            try
            {
                using (DataStore dsPrint = new DataStore())
                {
                    dsPrint.LibraryList = p_strLibraryList;
                    dsPrint.DataWindowObject = p_strDataWindowObject;
                    dsPrint.InsertRow(0);
                    if (p_lstModify != null)
                    {
                        foreach (string strModify in p_lstModify)
                        {
                            dsPrint.Modify(strModify);
                        }
                    }
                    if (!string.IsNullOrEmpty(p_strPrinterName))
                    {
                        dsPrint.PrintProperties.PrinterName = p_strPrinterName;
                    }
                    dsPrint.Print(p_blnShowCancelDialog, p_blnShowPrintDialog);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                MessageBox.Show("生成单据失败！\r\n\r\n  " + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 单据预览：在数据窗控件中按数据窗对象新建一行，逐条执行 Modify 串
        /// </summary>
        public static void m_mthBillPreview(string p_strLibraryList, string p_strDataWindowObject, DataWindowControl p_dwcPreview, List<string> p_lstModify)
        {
            p_dwcPreview.LibraryList = p_strLibraryList;
            p_dwcPreview.DataWindowObject = p_strDataWindowObject;
            p_dwcPreview.InsertRow(0);
            if (p_lstModify != null)
            {
                foreach (string strModify in p_lstModify)
                {
                    p_dwcPreview.Modify(strModify);
                }
            }
        }

        /// <summary>
        /// 生成 Code39 条码图片
        /// </summary>
        /// <param name="p_strCode">条码内容</param>
        /// <param name="p_strFilePath">输出：图片文件全路径</param>
        public void CreateCode39(string p_strCode, ref string p_strFilePath)
        {
            new jalmeDor.Pub.Barcode.clsCreateBarcode().CreateBarcodeBMP(p_strCode, jalmeDor.Pub.Barcode.BarcodeXStyle.Code39, out p_strFilePath);
        }

        /// <summary>
        /// 记录报表查询语句
        /// </summary>
        /// <param name="p_strTitle">报表名</param>
        /// <param name="p_strSQL">查询语句</param>
        public static void m_mthWriteSQLLog(string p_strTitle, string p_strSQL)
        {
            new clsLogText().Log2File(string.Empty, p_strTitle + ":" + Environment.NewLine + p_strSQL);
        }
        #endregion

        #region 院区
        /// <summary>
        /// 院区列表(列 hjalririaid 院区ID, hjalririaname 院区名称)
        /// </summary>
        public static DataTable m_dtbGetHjalririaList()
        {
            DataTable dtbResult = new DataTable();
            dtbResult.Columns.Add("hjalririaid", typeof(string));
            dtbResult.Columns.Add("hjalririaname", typeof(string));
            DataTable dtbHjalriria = m_dtbQueryHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (dtbHjalriria != null)
            {
                foreach (DataRow dr in dtbHjalriria.Rows)
                {
                    dtbResult.Rows.Add(dr["hjalririaid_chr"].ToString().Trim(), dr["hjalriria_name_chr"].ToString().Trim());
                }
            }
            return dtbResult;
        }

        /// <summary>
        /// 院区名称
        /// </summary>
        public static string m_strGetHjalririaName(string p_strHjalririaID)
        {
            DataTable dtbHjalriria = m_dtbQueryHjalriria(p_strHjalririaID);
            if (dtbHjalriria != null)
            {
                foreach (DataRow dr in dtbHjalriria.Rows)
                {
                    if (dr["hjalririaid_chr"].ToString().Trim() == p_strHjalririaID)
                    {
                        return dr["hjalriria_name_chr"].ToString().Trim();
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 查院区(中间层 Base.Rpt.Svc 的院区列表)
        /// </summary>
        private static DataTable m_dtbQueryHjalriria(string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            try
            {
                global::Base.Rpt.Svc.Inf_clsSvc_BaseRpt_Query objSvc = clsServiceProxyFactory.Create<global::Base.Rpt.Svc.Inf_clsSvc_BaseRpt_Query>();
                objSvc.m_dtbGetHjalririaList(p_strHjalririaID, out dtbResult);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件(Inf_clsSvc_BaseRpt_Query.m_dtbGetHjalririaList)操作异常，" + objEx.ToString());
            }
            return dtbResult;
        }
        #endregion
    }
}
