using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 打印上下文: 打印工具初始化打印内容(m_mthInitPrintContent)时得到的打印数据和报告类型(打印风格)
    /// </summary>
    public class clsPrintContentInfo
    {
        /// <summary>
        /// 打印数据
        /// </summary>
        public clsPrintValuePara m_objPrintInfo;

        /// <summary>
        /// 报告类型(打印风格)
        /// </summary>
        public clsLisReportGroupInfo_VO m_objReportStyle;

        public clsPrintContentInfo(clsPrintValuePara p_objPrintInfo, clsLisReportGroupInfo_VO p_objReportStyle)
        {
            m_objPrintInfo = p_objPrintInfo;
            m_objReportStyle = p_objReportStyle;
        }
    }
}
