using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Pacs.Base.Common;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// 技师签名查询服务: 登记的各检查部位签名、报告的签名技师(312 clsPACS_PbulicQuerySvc)
    /// </summary>
    public class clsTechnicianSign_QuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetSign(string p_strOrderID, out List<clsCheckPartSign> p_lstSign, string p_strHjalririaID)
        {
            return new clsPACS_PbulicQuerySvc().m_lngGetSign(p_strOrderID, out p_lstSign, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetTechnicianName(string p_stReportID, out string p_strTechnician, string p_strHjalririaID)
        {
            return new clsPACS_PbulicQuerySvc().m_lngGetTechnicianName(p_stReportID, out p_strTechnician, p_strHjalririaID);
        }
    }
}
