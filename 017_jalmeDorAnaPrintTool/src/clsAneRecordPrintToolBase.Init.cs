using System;
using System.Drawing;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ana.Print.Tool
{
    public partial class clsAneRecordPrintToolBase
    {
        /// <summary>
        /// 打印前一次完成初始化: 记录内容、打印分组、病人信息
        /// </summary>
        /// <param name="p_objRecord">麻醉记录</param>
        /// <param name="p_objPatient">病人基本信息</param>
        /// <param name="p_objGraphics">界面绘图对象</param>
        public void m_mthToInitPrintTool(clsAnaesthesiaRecord p_objRecord, clsGlobalPatientBaseInfo_VO p_objPatient, Graphics p_objGraphics)
        {
            m_mthInitPrintContent(p_objRecord, DateTime.Now);
            m_mthInitPrintTool(p_objGraphics);
            m_mthSetPrintInfo(p_objPatient, p_objRecord.m_dtmInPatientDate, p_objRecord.m_dtmOpenDate);
        }
    }
}
