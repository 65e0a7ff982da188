using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤/商保接口公用: 提示框, 金额转换, 医保字典(性别 aac004, 入院方式 bkf002, 入院情况 bkf003, 出院转归 bkf004).
    /// 字典表两列: code 为显示文本, value 为代码(下拉框 DisplayMember="code", ValueMember="value").
    /// </summary>
    public class clsPublic
    {
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static decimal m_decConvertObjToDecimal(object p_objValue)
        {
            return UtilHelper.m_decConvertObjToDecimal(p_objValue);
        }

        /// <summary>
        /// 性别代码转文本: 1 男, 2 女, 0 未知, 9 未说明; 其他原样返回
        /// </summary>
        public static string GetAAC004(string p_strCode)
        {
            switch ((p_strCode ?? string.Empty).Trim())
            {
                case "1": return "男";
                case "2": return "女";
                case "0": return "未知";
                case "9": return "未说明";
                default: return p_strCode;
            }
        }

        private static DataTable m_dtbDic(string[][] p_strItems)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("code");
            dt.Columns.Add("value");
            foreach (string[] item in p_strItems)
            {
                dt.Rows.Add(item[1], item[0]);
            }
            return dt;
        }

        /// <summary>
        /// 入院方式
        /// </summary>
        public static DataTable GetBKF002()
        {
            return m_dtbDic(new string[][] { new string[] { "1", "门诊" }, new string[] { "2", "急诊" }, new string[] { "3", "他院转入" } });
        }

        /// <summary>
        /// 入院情况
        /// </summary>
        public static DataTable GetBKF003()
        {
            return m_dtbDic(new string[][] { new string[] { "1", "危" }, new string[] { "2", "急" }, new string[] { "3", "一般" } });
        }

        /// <summary>
        /// 出院转归
        /// </summary>
        public static DataTable GetBKF004()
        {
            return m_dtbDic(new string[][] { new string[] { "01", "正常" }, new string[] { "02", "转院" }, new string[] { "03", "死亡" }, new string[] { "09", "其他" } });
        }
    }
}
