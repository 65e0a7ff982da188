using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案上传公用: 提示框, 病案首页代码转换(医疗付费方式 FFBNEW, 入院病情 FRYBQ).
    /// </summary>
    public class UtilTools
    {
        public static void ShowWarn(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowOk(string msg)
        {
            MessageBox.Show(msg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 医疗付费方式(病案首页代码)
        /// </summary>
        private static readonly string[][] m_strFFBArr = new string[][] {
            new string[] { "1", "城镇职工基本医疗保险" },
            new string[] { "2", "城镇居民基本医疗保险" },
            new string[] { "3", "新型农村合作医疗" },
            new string[] { "4", "贫困救助" },
            new string[] { "5", "商业医疗保险" },
            new string[] { "6", "全公费" },
            new string[] { "7", "全自费" },
            new string[] { "8", "其他社会保险" },
            new string[] { "9", "其他" } };

        /// <summary>
        /// 入院病情(病案首页代码)
        /// </summary>
        private static readonly string[][] m_strRYBQArr = new string[][] {
            new string[] { "1", "有" },
            new string[] { "2", "临床未确定" },
            new string[] { "3", "情况不明" },
            new string[] { "4", "无" } };

        /// <summary>
        /// 按代码或名称查表, 返回(代码, 名称); 代码形如 "1" 或 "1.城镇职工..." 均可; 查不到返回(空, 原值).
        /// </summary>
        private static Tuple<string, string> m_objConvert(string[][] p_strDicArr, string p_strValue)
        {
            string strValue = (p_strValue ?? string.Empty).Trim();
            if (strValue.Length == 0) return new Tuple<string, string>(string.Empty, string.Empty);
            foreach (string[] item in p_strDicArr)
            {
                if (strValue == item[0] || strValue == item[1]) return new Tuple<string, string>(item[0], item[1]);
            }
            foreach (string[] item in p_strDicArr)
            {
                if (strValue.StartsWith(item[0] + ".") || strValue.StartsWith(item[0] + "、") || strValue.EndsWith(item[1]))
                    return new Tuple<string, string>(item[0], item[1]);
            }
            return new Tuple<string, string>(string.Empty, strValue);
        }

        /// <summary>
        /// 医疗付费方式: Item1 代码(FFBBHNEW), Item2 名称(FFBNEW)
        /// </summary>
        public static Tuple<string, string> ToFFBNEW(string p_strValue)
        {
            return m_objConvert(m_strFFBArr, p_strValue);
        }

        /// <summary>
        /// 入院病情: Item1 代码(FRYBQBH), Item2 名称(FRYBQ)
        /// </summary>
        public static Tuple<string, string> ToFRYBQ(string p_strValue)
        {
            return m_objConvert(m_strRYBQArr, p_strValue);
        }
    }
}
