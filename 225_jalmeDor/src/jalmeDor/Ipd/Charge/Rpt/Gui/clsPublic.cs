using System;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 住院费用报表公用方法(打印、数据窗库、系统参数、取数转换)
    /// </summary>
    public class clsPublic
    {
        /// <summary>
        /// 住院费用报表数据窗库
        /// </summary>
        public static string PBLPath = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");

        /// <summary>
        /// 选择打印机、页范围、份数后打印数据窗
        /// </summary>
        public static void ChoosePrintDialog(Sybase.DataWindow.DataWindowControl DW, bool ShowPrintDialog)
        {
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.ChoosePrintDialog(DW, ShowPrintDialog);
        }

        /// <summary>
        /// 转成 decimal：空值、DBNull 或不是数字时为 0
        /// </summary>
        public static decimal ConvertObjToDecimal(object obj)
        {
            return jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(obj);
        }

        /// <summary>
        /// 调试SQL语句写入日志
        /// </summary>
        public static void WriteSQLLog(string LogTitle, string SQLExpression)
        {
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(LogTitle, SQLExpression);
        }

        /// <summary>
        /// 取本院的系统参数值
        /// </summary>
        public static string m_strGetSysparm(string p_strParmCode)
        {
            return clsGlobalParameterSettingTool.s_strGetSysParameterValue(p_strParmCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Whether p_strNext is the invoice number right after p_strPrev: the parts after their
        /// first two characters are one apart, or, when those parts are not numbers, their
        /// trailing digits are.
        /// </summary>
        public static bool m_blnIsNextInvoNo(string p_strPrev, string p_strNext)
        {
            long lngPrev;
            long lngNext;
            if (p_strPrev.Length >= 2 && p_strNext.Length >= 2 && long.TryParse(p_strPrev.Substring(2), out lngPrev) && long.TryParse(p_strNext.Substring(2), out lngNext))
            {
                return lngPrev + 1 == lngNext;
            }
            int intPrev = p_strPrev.Length;
            while (intPrev > 0 && char.IsDigit(p_strPrev[intPrev - 1])) intPrev--;
            int intNext = p_strNext.Length;
            while (intNext > 0 && char.IsDigit(p_strNext[intNext - 1])) intNext--;
            return long.TryParse(p_strPrev.Substring(intPrev), out lngPrev) && long.TryParse(p_strNext.Substring(intNext), out lngNext) && lngPrev + 1 == lngNext;
        }
    }
}
