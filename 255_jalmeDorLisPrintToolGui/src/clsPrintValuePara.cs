using System.Data;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 报告打印参数: 一份检验报告的打印数据
    /// m_dtbBaseInfo 报告基本信息(申请、标本、病人, 一行), m_dtbResult 检验结果行,
    /// clsLisReportGroupInfo_VO 打印时所用的报告类型(数据窗口打印时由 clsPrintLisReport 填入)。
    /// </summary>
    public class clsPrintValuePara
    {
        /// <summary>
        /// 报告基本信息
        /// </summary>
        public DataTable m_dtbBaseInfo;

        /// <summary>
        /// 检验结果
        /// </summary>
        public DataTable m_dtbResult;

        /// <summary>
        /// 报告类型
        /// </summary>
        public clsLisReportGroupInfo_VO clsLisReportGroupInfo_VO;
    }
}
