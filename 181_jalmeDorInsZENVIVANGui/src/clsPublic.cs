using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 沈阳医保接口公用: 提示, 金额转换, 医保字典(取自医保字典 m_lngGetYBDicInfo: insdeptcode_vchr 编码, insdeptname_vchr 名称),
    /// 功能列表与结果列定义. 字典/功能表两列: code 编码, name 名称(下拉框 DisplayMember="name", ValueMember="code").
    /// </summary>
    public static class clsPublic
    {
        #region 提示
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarn(IWin32Window p_owner, string msg)
        {
            MessageBox.Show(p_owner, msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(IWin32Window p_owner, string msg)
        {
            MessageBox.Show(p_owner, msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarningTips(Control p_ctl, string msg)
        {
            MessageTip.ShowWarning(p_ctl, msg);
        }

        public static void ShowOkTips(Control p_ctl, string msg)
        {
            MessageTip.ShowOk(p_ctl, msg);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public static void PrintDialog(DataStore p_ds)
        {
            using (jalmeDor.Pub.PrintPreview.frmPrintDialog frm = new jalmeDor.Pub.PrintPreview.frmPrintDialog(p_ds))
            {
                frm.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Whether parameter 0052 lists the pay type id as a whole id, not as part of a longer one;
        /// an empty id is never listed.
        /// </summary>
        public static bool m_blnIsListedIn0052(string p_strPayTypeID)
        {
            return !string.IsNullOrEmpty(p_strPayTypeID) && System.Text.RegularExpressions.Regex.IsMatch(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("0052", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                @"(?<!\w)" + System.Text.RegularExpressions.Regex.Escape(p_strPayTypeID) + @"(?!\w)");
        }

        #region 转换
        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            decimal decValue;
            if (p_objValue == null || p_objValue == DBNull.Value || !decimal.TryParse(p_objValue.ToString().Trim(), out decValue))
            {
                return 0;
            }
            return decValue;
        }

        public static int m_decConvertObjToInt(object p_objValue)
        {
            return (int)m_decConvertObjToDecimal(p_objValue);
        }

        public static decimal m_decRound(decimal p_decValue, int p_intDecimals)
        {
            return Math.Round(p_decValue, p_intDecimals, MidpointRounding.AwayFromZero);
        }

        public static decimal Round(decimal p_decValue, int p_intDecimals)
        {
            return m_decRound(p_decValue, p_intDecimals);
        }
        #endregion

        #region 字典
        private static DataTable m_dtbCodeName(params string[] p_strItems)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            for (int i = 0; i + 1 < p_strItems.Length; i += 2)
            {
                dt.Rows.Add(p_strItems[i], p_strItems[i + 1]);
            }
            return dt;
        }

        /// <summary>
        /// 医保字典(类别 p_strType) 转 code/name 表
        /// </summary>
        private static DataTable m_dtbYBDic(string p_strType)
        {
            DataTable dtDic;
            new clsDcl_ZENVIVANDomain().m_lngGetYBDicInfo(p_strType, out dtDic);
            DataTable dt = m_dtbCodeName();
            if (dtDic != null && dtDic.Columns.Contains("insdeptcode_vchr") && dtDic.Columns.Contains("insdeptname_vchr"))
            {
                foreach (DataRow dr in dtDic.Rows)
                {
                    dt.Rows.Add(dr["insdeptcode_vchr"].ToString(), dr["insdeptname_vchr"].ToString());
                }
            }
            return dt;
        }

        /// <summary>
        /// 医保字典编码转名称; 字典无此编码时原样返回
        /// </summary>
        private static string m_strDictConvert(string p_strType, string p_strCode)
        {
            foreach (DataRow dr in m_dtbYBDic(p_strType).Rows)
            {
                if (dr["code"].ToString() == p_strCode)
                {
                    return dr["name"].ToString();
                }
            }
            return p_strCode;
        }

        /// <summary>出院原因</summary>
        public static DataTable GetYBDic_YKC195() { return m_dtbYBDic("YKC195"); }
        /// <summary>住院原因</summary>
        public static DataTable GetYBDic_YKC679() { return m_dtbYBDic("YKC679"); }
        /// <summary>补助类型</summary>
        public static DataTable GetYBDic_YKC680() { return m_dtbYBDic("YKC680"); }
        /// <summary>参加公务员医疗补助标志</summary>
        public static string DictConvert_AKC026(string p_strCode) { return m_strDictConvert("AKC026", p_strCode); }
        /// <summary>人员类别</summary>
        public static string DictConvert_YKC021(string p_strCode) { return m_strDictConvert("YKC021", p_strCode); }
        /// <summary>人群类别</summary>
        public static string DictConvert_YKC300(string p_strCode) { return m_strDictConvert("YKC300", p_strCode); }
        /// <summary>险种类型</summary>
        public static string m_mthGetAAE140(string p_strCode) { return m_strDictConvert("AAE140", p_strCode); }
        #endregion

        #region 功能与列
        /// <summary>
        /// 医保信息查询功能(frmYBInfoQuery_SYDYB)
        /// </summary>
        public static DataTable GetYBFunctions()
        {
            return m_dtbCodeName("0701", "参保人员数据信息下载", "0702", "参保人员结算清单信息下载", "0703", "参保人员入院登记信息查询",
                "0704", "参保人员出院登记信息查询", "0705", "参保人员90/180天住院信息查询", "0706", "参保人员二次返院信息查询",
                "0707", "参保人员转诊信息查询", "0708", "收费项目费用汇总信息查询", "0709", "个人收费项目明细查询",
                "0711", "参保地定点机构信息查询", "0712", "长期异地就医人员情况备案", "0528", "月度结算申报处理结果提取");
        }

        /// <summary>
        /// 医保申报功能(frmYBDeclare_SYDYB)
        /// </summary>
        public static DataTable GetYBDeclareFunctions()
        {
            return m_dtbCodeName("0521", "月度结算申报");
        }

        /// <summary>
        /// 按列定义(code 列名, name 列标题)建立表格列; 结果中其余列由表格自动生成
        /// </summary>
        public static void m_mthCreateDataGridViewColumns(DataGridView p_dgv, DataTable p_dtColumns)
        {
            p_dgv.Columns.Clear();
            if (p_dtColumns == null)
            {
                return;
            }
            foreach (DataRow dr in p_dtColumns.Rows)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = dr["code"].ToString();
                col.DataPropertyName = dr["code"].ToString();
                col.HeaderText = dr["name"].ToString();
                p_dgv.Columns.Add(col);
            }
        }

        private static readonly string[] m_strPatientColumns = { "aab301", "参保地", "aac002", "身份证号", "aac003", "姓名", "ykc700", "就医登记号" };

        private static DataTable m_dtbColumns(params string[] p_strItems)
        {
            string[] items = new string[m_strPatientColumns.Length + p_strItems.Length];
            m_strPatientColumns.CopyTo(items, 0);
            p_strItems.CopyTo(items, m_strPatientColumns.Length);
            return m_dtbCodeName(items);
        }

        public static DataTable GetColumns_0701() { return m_dtbColumns("aac043", "证件类型", "aac044", "证件号码"); }
        public static DataTable GetColumns_0702() { return m_dtbColumns("ykc618", "结算流水号"); }
        public static DataTable GetColumns_0703() { return m_dtbColumns("ykc618", "结算流水号"); }
        public static DataTable GetColumns_0704() { return m_dtbColumns(); }
        public static DataTable GetColumns_0705() { return m_dtbColumns(); }
        public static DataTable GetColumns_0706() { return m_dtbColumns(); }
        public static DataTable GetColumns_0708() { return m_dtbColumns("ake005", "项目编码", "ake006", "项目名称", "akc226", "数量", "aka069", "金额"); }
        public static DataTable GetColumns_0709() { return m_dtbColumns("aac043", "证件类型", "aac044", "证件号码", "ykc618", "结算流水号"); }
        public static DataTable GetColumns_0711() { return m_dtbCodeName("akb020", "机构编码", "akb021", "机构名称"); }
        public static DataTable GetColumns_0712() { return m_dtbColumns(); }
        public static DataTable GetColumns_0528() { return m_dtbColumns("ykc618", "结算流水号", "aka105", "申报月份"); }
        #endregion
    }

    /// <summary>
    /// 医院医保配置: 机构代码取设置(ZENVIVAN_aab299/akb021/akb026/yab600), 经办人为当前登录员工, 经办时间为当前时间
    /// </summary>
    public static class HjalririaConfig
    {
        private static string m_strSetting(string p_strKey)
        {
            return System.Configuration.ConfigurationManager.AppSettings["ZENVIVAN_" + p_strKey] ?? string.Empty;
        }

        /// <summary>医疗统筹区</summary>
        public static string aab299 { get { return m_strSetting("aab299"); } }
        /// <summary>医疗机构编码</summary>
        public static string akb021 { get { return m_strSetting("akb021"); } }
        /// <summary>医疗经办机构代码</summary>
        public static string akb026 { get { return m_strSetting("akb026"); } }
        /// <summary>医药机构结算 ID</summary>
        public static string yab600 { get { return m_strSetting("yab600"); } }
        /// <summary>经办人(工号)</summary>
        public static string JBR { get { return clsGlobalValueTool.m_ObjGlobalEmployee == null ? string.Empty : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR; } }
        /// <summary>经办人姓名</summary>
        public static string JBRName { get { return clsGlobalValueTool.m_ObjGlobalEmployee == null ? string.Empty : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR; } }
        /// <summary>经办时间</summary>
        public static string JBSJ { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); } }
    }
}

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// 提示框: 本部件以 MessageBoxEx.Show(文本) 调用, 交给 Base.Control 的 UCMessageBoxEx.
    /// </summary>
    internal static class MessageBoxEx
    {
        public static DialogResult Show(string p_strText)
        {
            return jalmeDor.Base.Control.UCMessageBoxEx.Show(p_strText);
        }
    }

    /// <summary>
    /// 集合扩展: 按条件判断是否包含
    /// </summary>
    internal static class clsEnumerableExtensions
    {
        public static bool Contains<T>(this System.Collections.Generic.IEnumerable<T> p_lstSource, Func<T, bool> p_funcPredicate)
        {
            return p_lstSource != null && System.Linq.Enumerable.Any(p_lstSource, p_funcPredicate);
        }
    }
}
