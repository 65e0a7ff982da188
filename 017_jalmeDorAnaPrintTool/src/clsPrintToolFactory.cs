using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// [功能概述]:打印工具工厂类；
    /// </summary>
    public class clsPrintToolFactory
    {
        /// <summary>
        /// [功能概述]:获取打印工具方法。
        /// </summary>
        public static clsAneRecordPrintToolBase s_GetPrintTool(jalmeDor.Ana.Control.Trend.IRecordControl p_ctlAnaRecord, jalmeDor.Ana.ValueObject.clsAnaesthesiaRecord p_objCollect)
        {
            // The version is looked up by hjalriria ID, so hjalririas can differ. Only the 3.0
            // schema value gets the 2015 tool; any other value, including unknown ones, falls back
            // to the old tool.
            clsAneRecordPrintToolBase oblPrintTool = null;

            jalmeDor.Ana.ValueObject.EnmAnaRecordVersion enmVersion = jalmeDor.Ana.Base.Utility.clsPublic.s_strGetAnaRecordVersion(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (enmVersion == jalmeDor.Ana.ValueObject.EnmAnaRecordVersion.iCare麻醉记录单数据库架构升级程序3_0)
            {
                oblPrintTool = new clsAneRecordPrintTool_Ver2015(p_ctlAnaRecord, p_objCollect);
            }
            else
            {
                oblPrintTool = new clsAneRecordPrintTool_VerOld(p_ctlAnaRecord, p_objCollect);
            } 
            
            return oblPrintTool;
        } 
    }
}
