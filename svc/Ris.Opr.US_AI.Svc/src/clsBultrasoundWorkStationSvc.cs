using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.US_AI.Svc
{
    /// <summary>
    /// AI 超声(363 clsCtl_AIUS, 微信 AI 超声病例)的写服务: 超声工作站的报告服务(350), 加上调用形式不同的新增、修改与检查费订单号
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsBultrasoundWorkStationSvc : jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationSvc
    {
        /// <summary>
        /// 新增报告; blnRegister 时登记报告所带的申请单(申请单离开待登记列表), 否则报告不挂申请单(微信 AI 病例无申请单)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(clsUltraSoundReport p_objReport, out string p_strReportID, bool blnRegister)
        {
            if (!blnRegister)
            {
                p_objReport.m_strApplyID = null;
            }
            return m_lngAddNew(p_objReport, out p_strReportID);
        }

        /// <summary>
        /// 修改报告, 医院取报告的
        /// </summary>
        [AutoComplete]
        public long m_lngModify(clsUltraSoundReport p_objReport)
        {
            return m_lngModify(p_objReport, p_objReport.m_strHjalririaID);
        }

        /// <summary>
        /// 检查费的支付订单号记在报告的收费明细(chargedetail_chr); 取消订单时传空订单号清除, 以免重新支付时仍是旧订单。无此报告返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateChargeDetail(string p_strHjalririaID, string p_strReportID, string p_strPatientID, string p_strOrderNo, decimal p_paymoney)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_ris_us_report set chargedetail_chr = ? where reportid_chr = ? and patientid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, string.IsNullOrEmpty(p_strOrderNo) ? null : p_strOrderNo + " " + p_paymoney.ToString("0.00"), p_strReportID, p_strPatientID, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }

    /// <summary>
    /// AI 超声的查询服务: 超声工作站的查询服务(350, 超声号等)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsBultrasoundWorkStationQuerySvc : jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationQuerySvc
    {
    }
}
