using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ana.Rpt.Gui
{
    /// <summary>
    /// 查询条件：登记各条件的输入控件与启用复选框，按勾选的条件拼出 where 片段（各条件以 and 相连，
    /// 字段为报表视图 Ana_Record_Report 的列名）
    ///   日期段：field between 起 00:00:00 and 止 23:59:59
    ///   选择项：field = '文本'
    ///   范围项：文本为 "a-b"、">a"、">=a"、"<a"、"<=a" 或单个数值 a
    ///   勾选项：值复选框勾上取 p_strCheckedValue，未勾取 p_strUncheckedValue，不确定状态不作条件
    /// </summary>
    public class clsFindConditionItem
    {
        /// <summary>文本转整数; 空或非数字为 0</summary>
        public static int ToInt(string p_strValue)
        {
            int intValue;
            if (p_strValue == null || !int.TryParse(p_strValue.Trim(), out intValue)) return 0;
            return intValue;
        }

        private abstract class clsItem
        {
            public string m_strLabel;
            public string m_strField;
            public CheckBox m_chkEnable;
            /// <summary>条件片段；不成条件时返回 null</summary>
            public abstract string m_strGetSQL();
        }

        private class clsDateArea : clsItem
        {
            public DateTimePicker m_dtpFrom;
            public DateTimePicker m_dtpTo;
            public override string m_strGetSQL()
            {
                DateTime dtmFrom = m_dtpFrom.Value.Date;
                DateTime dtmTo = m_dtpTo.Value.Date.AddDays(1).AddSeconds(-1);
                return m_strField + " between to_date('" + dtmFrom.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-mm-dd hh24:mi:ss') and to_date('"
                    + dtmTo.ToString("yyyy-MM-dd HH:mm:ss") + "','yyyy-mm-dd hh24:mi:ss')";
            }
        }

        private class clsSelectItem : clsItem
        {
            public TextBox m_txtValue;
            public override string m_strGetSQL()
            {
                string strText = m_txtValue.Text.Trim();
                if (strText.Length == 0) return null;
                return m_strField + " = '" + strText.Replace("'", "''") + "'";
            }
        }

        private class clsAreaItem : clsItem
        {
            public TextBox m_txtValue;
            public override string m_strGetSQL()
            {
                string strText = m_txtValue.Text.Trim().Replace(" ", "");
                if (strText.Length == 0) return null;
                foreach (string strOp in new string[] { ">=", "<=", ">", "<", "=" })
                {
                    if (strText.StartsWith(strOp))
                    {
                        decimal dmlOne;
                        if (!s_blnTryDecimal(strText.Substring(strOp.Length), out dmlOne)) return null;
                        return m_strField + " " + strOp + " " + dmlOne.ToString(CultureInfo.InvariantCulture);
                    }
                }
                int intDash = strText.IndexOf('-', 1);
                decimal dmlFrom, dmlTo;
                if (intDash > 0)
                {
                    if (!s_blnTryDecimal(strText.Substring(0, intDash), out dmlFrom) || !s_blnTryDecimal(strText.Substring(intDash + 1), out dmlTo)) return null;
                    return m_strField + " between " + dmlFrom.ToString(CultureInfo.InvariantCulture) + " and " + dmlTo.ToString(CultureInfo.InvariantCulture);
                }
                if (!s_blnTryDecimal(strText, out dmlFrom)) return null;
                return m_strField + " = " + dmlFrom.ToString(CultureInfo.InvariantCulture);
            }
        }

        private class clsCheckItem : clsItem
        {
            public CheckBox m_chkValue;
            public string m_strChecked;
            public string m_strUnchecked;
            public override string m_strGetSQL()
            {
                if (m_chkValue.CheckState == CheckState.Indeterminate) return null;
                string strValue = m_chkValue.Checked ? m_strChecked : m_strUnchecked;
                return m_strField + " = '" + (strValue ?? string.Empty).Replace("'", "''") + "'";
            }
        }

        private readonly List<clsItem> m_lstItems = new List<clsItem>();

        private static bool s_blnTryDecimal(string p_strText, out decimal p_dmlValue)
        {
            return decimal.TryParse(p_strText, NumberStyles.Number, CultureInfo.InvariantCulture, out p_dmlValue);
        }

        /// <summary>文本转数值，非数值为 0</summary>
        public static decimal ToDecimal(string p_strText)
        {
            decimal dmlValue;
            if (p_strText == null || !s_blnTryDecimal(p_strText.Trim(), out dmlValue)) return 0;
            return dmlValue;
        }

        public void m_mthAddDateArea(string p_strLabel, string p_strField, DateTimePicker p_dtpFrom, DateTimePicker p_dtpTo, CheckBox p_chkEnable)
        {
            clsDateArea item = new clsDateArea();
            item.m_strLabel = p_strLabel; item.m_strField = p_strField; item.m_chkEnable = p_chkEnable;
            item.m_dtpFrom = p_dtpFrom; item.m_dtpTo = p_dtpTo;
            m_lstItems.Add(item);
        }

        public void m_mthAddSelectItem(string p_strLabel, string p_strField, TextBox p_txtValue, CheckBox p_chkEnable)
        {
            clsSelectItem item = new clsSelectItem();
            item.m_strLabel = p_strLabel; item.m_strField = p_strField; item.m_chkEnable = p_chkEnable;
            item.m_txtValue = p_txtValue;
            m_lstItems.Add(item);
        }

        public void m_mthAddAreaItem(string p_strLabel, string p_strField, TextBox p_txtValue, CheckBox p_chkEnable)
        {
            clsAreaItem item = new clsAreaItem();
            item.m_strLabel = p_strLabel; item.m_strField = p_strField; item.m_chkEnable = p_chkEnable;
            item.m_txtValue = p_txtValue;
            m_lstItems.Add(item);
        }

        public void m_mthAddCheckItem(string p_strLabel, string p_strField, CheckBox p_chkValue, CheckBox p_chkEnable, string p_strCheckedValue, string p_strUncheckedValue)
        {
            clsCheckItem item = new clsCheckItem();
            item.m_strLabel = p_strLabel; item.m_strField = p_strField; item.m_chkEnable = p_chkEnable;
            item.m_chkValue = p_chkValue; item.m_strChecked = p_strCheckedValue; item.m_strUnchecked = p_strUncheckedValue;
            m_lstItems.Add(item);
        }

        /// <summary>勾选条件的 where 片段（不含开头的 and）；没有条件时为空串</summary>
        public string m_strGetSQL()
        {
            StringBuilder sb = new StringBuilder();
            foreach (clsItem item in m_lstItems)
            {
                if (item.m_chkEnable == null || !item.m_chkEnable.Checked) continue;
                string strPart = item.m_strGetSQL();
                if (string.IsNullOrEmpty(strPart)) continue;
                if (sb.Length > 0) sb.Append(" and ");
                sb.Append(strPart);
            }
            return sb.ToString();
        }
    }
}
