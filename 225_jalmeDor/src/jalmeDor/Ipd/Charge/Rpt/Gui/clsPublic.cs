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
    }
}
