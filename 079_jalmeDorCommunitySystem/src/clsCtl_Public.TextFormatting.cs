using System;
using System.Drawing;
using System.Text;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 公共方法(儿童健康检查所用): no file held these members; written from their callers in CommunityModule_MCH
    /// (ctlChildHealthChecked: 输入数值的规整, 打印时按列宽折行).
    /// </summary>
    public partial class clsCtl_Public
    {
        /// <summary>
        /// 把输入规整为保留 p_intDecimalLength 位小数的数值文本; 不是数值、为负或整数部分超过 p_intIntegerLength 位时按 0 处理
        /// </summary>
        /// <param name="p_strData">输入</param>
        /// <param name="p_intIntegerLength">整数部分最多位数</param>
        /// <param name="p_intDecimalLength">小数位数</param>
        public static string m_strAlterDataFloat(string p_strData, int p_intIntegerLength, int p_intDecimalLength)
        {
            double dblValue;
            if (!double.TryParse(p_strData, out dblValue) || dblValue < 0 || dblValue >= Math.Pow(10, p_intIntegerLength))
            {
                dblValue = 0;
            }
            return Math.Round(dblValue, p_intDecimalLength, MidpointRounding.AwayFromZero).ToString("F" + p_intDecimalLength.ToString());
        }

        /// <summary>
        /// 按给定字体和宽度折行: 一行放不下时换行("\r\n"), 原有的换行保留
        /// </summary>
        public static string m_strBuildingString(string p_strText, Font p_fnt, int p_intWidth, Graphics p_ge)
        {
            if (string.IsNullOrEmpty(p_strText) || p_fnt == null || p_ge == null || p_intWidth <= 0)
                return p_strText;
            StringBuilder sbResult = new StringBuilder();
            string[] strLineArr = p_strText.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < strLineArr.Length; i++)
            {
                if (i > 0)
                    sbResult.Append("\r\n");
                StringBuilder sbLine = new StringBuilder();
                foreach (char ch in strLineArr[i])
                {
                    if (sbLine.Length > 0 && p_ge.MeasureString(sbLine.ToString() + ch, p_fnt).Width > p_intWidth)
                    {
                        sbResult.Append(sbLine.ToString()).Append("\r\n");
                        sbLine.Length = 0;
                    }
                    sbLine.Append(ch);
                }
                sbResult.Append(sbLine.ToString());
            }
            return sbResult.ToString();
        }
    }
}
