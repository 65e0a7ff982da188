using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using EhrVO = jalmeDor.Ehr.ValueObject;
using Cs = jalmeDor.CommunitySystemVO;
using Srv = jalmeDor.CommunityModule_ChronicDiseasesServer;

namespace jalmeDor.Ehr.ChronicDiseases.Svc
{
    /// <summary>
    /// 慢病报告卡(Ehr.ChronicDiseases.Gui.Inf_clsChronicDiseasescardserv)
    /// 交给社区慢病服务 CommunityModule_ChronicDiseasesServer.clsChronicDiseasescardserv 处理
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsChronicDiseasescardserv : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveReport(IPrincipal objPrincipal, EhrVO.clsChronicDiseasescard_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqid)
        {
            return new Srv.clsChronicDiseasescardserv().m_lngSaveReport(objPrincipal, clsVOCopy.m_objCopy<Cs.clsChronicDiseasescard_VO>(p_objRecord), out p_lngSeqid);
        }

        [AutoComplete]
        public long m_lngUpdateReport(IPrincipal objPrincipal, EhrVO.clsChronicDiseasescard_VO p_objRecord, string p_strHjalririaId)
        {
            return new Srv.clsChronicDiseasescardserv().m_lngUpdateReport(objPrincipal, clsVOCopy.m_objCopy<Cs.clsChronicDiseasescard_VO>(p_objRecord));
        }

        [AutoComplete]
        public long m_lngGetChronicReportBySeqid(IPrincipal p_objPrincial, long p_lngSeqId, string p_strHjalririaId, out EhrVO.clsChronicDiseasescard_VO p_objRecord)
        {
            Cs.clsChronicDiseasescard_VO objRecord = null;
            long lngRes = new Srv.clsChronicDiseasescardserv().m_lngGetChronicReportBySeqid(p_objPrincial, p_lngSeqId, out objRecord);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsChronicDiseasescard_VO>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetChronicReport(IPrincipal p_objPrincial, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaId, out DataTable p_dataTable)
        {
            return new Srv.clsChronicDiseasescardserv().m_lngGetChronicReport(p_objPrincial, p_dtStart, p_dtEnd, out p_dataTable);
        }

        [AutoComplete]
        public long m_lngGetChronicReport(IPrincipal p_objPrincial, string p_strEmpID, string p_strHjalririaId, out DataTable p_dataTable)
        {
            return new Srv.clsChronicDiseasescardserv().m_lngGetChronicReport(p_objPrincial, p_strEmpID, out p_dataTable);
        }

        [AutoComplete]
        public long m_lngQueryHasReport(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngDiseaseIDArr, string p_strHjalririaId, out EhrVO.clsChroniccardMin_VO[] p_objRecordArr)
        {
            Cs.clsChroniccardMin_VO[] objRecordArr = null;
            long lngRes = new Srv.clsChronicDiseasescardserv().m_lngQueryHasReport(p_objPrincipal, p_strPatientId, p_lngDiseaseIDArr, out objRecordArr);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsChroniccardMin_VO>(objRecordArr);
            return lngRes;
        }
    }
}
