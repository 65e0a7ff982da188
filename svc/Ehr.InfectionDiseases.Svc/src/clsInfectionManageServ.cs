using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Ehr.ChronicDiseases.Svc;
using jalmeDor.Pub.Utility;
using EhrVO = jalmeDor.Ehr.ValueObject;
using Cs = jalmeDor.CommunitySystemVO;
using Srv = jalmeDor.CommunityModule_InfMenagementServer;

namespace jalmeDor.Ehr.InfectionDiseases.Svc
{
    /// <summary>
    /// 传染病管理(Ehr.InfectionDiseases.Gui.Inf_clsInfectionManageServ, 调用者 Ehr.Interface)
    /// 交给社区传染病服务 CommunityModule_InfMenagementServer.clsInfectionManageServ 处理(医院ID在结果参数之前, 值对象按字段复制)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInfectionManageServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientId, string[] p_strICDArr, long[] p_lngSeqIdArr, string p_strHjalririaId, ref EhrVO.clsInfectionICD_VO[] p_objRecordArr)
        {
            Cs.clsInfectionICD_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetDiseaseTypeAndICD(p_objPrincipal, p_strPatientId, p_strICDArr, p_lngSeqIdArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionICD_VO>(objRecordArr);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngTypeArr, long[] p_lngSeqIdArr, string p_strHjalririaId, ref EhrVO.clsInfectionICD_VO[] p_objRecordArr)
        {
            Cs.clsInfectionICD_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetDiseaseTypeAndICD(p_objPrincipal, p_strPatientId, p_lngTypeArr, p_lngSeqIdArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionICD_VO>(objRecordArr);
            return lngRes;
        }

        /// <summary>
        /// 按传染病ID(字典序号, 字符串形式)取全部疾病类型与ICD
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDiseaseTypeAndICD(IPrincipal p_objPrincipal, string[] p_strTypeArr, string p_strHjalririaId, ref EhrVO.clsInfectionICD_VO[] p_objRecordArr)
        {
            long[] lngTypeArr = null;
            if (p_strTypeArr != null)
            {
                try
                {
                    lngTypeArr = Array.ConvertAll<string, long>(p_strTypeArr, delegate(string s) { return Convert.ToInt64(s.Trim()); });
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError(ex);
                    return -1;
                }
            }
            Cs.clsInfectionICD_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetAllDiseaseTypeAndICD(p_objPrincipal, lngTypeArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionICD_VO>(objRecordArr);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngQueryHasReportRecord(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, string p_strHjalririaId, out EhrVO.clsInfectionMin_VO[] p_objRecordArr)
        {
            Cs.clsInfectionMin_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngQueryHasReportRecord(p_objPrincipal, p_strPatientId, p_lngInfectionIdArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionMin_VO>(objRecordArr);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetInfectionPatientInfo(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, ref EhrVO.clsInfectPatientInfo_VO p_objRecord)
        {
            Cs.clsInfectPatientInfo_VO objRecord = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetInfectionPatientInfo(p_objPrincipal, p_strPatientId, out objRecord, p_strHjalririaId);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsInfectPatientInfo_VO>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngChearchDoubtRecord(IPrincipal p_objPrincipal, string p_strDocId, long[] p_lngNotSeqIDArr, string p_strHjalririaId, out long[] p_lngSeqIdArr)
        {
            return new Srv.clsInfectionManageServ().m_lngChearchDoubtRecord(p_objPrincipal, p_strDocId, p_lngNotSeqIDArr, out p_lngSeqIdArr, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetDoubtRecordByArr(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr, string p_strHjalririaId, out EhrVO.clsInfectionRecord_VO[] p_objRecordArr)
        {
            Cs.clsInfectionRecord_VO[] objRecordArr = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetDoubtRecordByArr(p_objPrincipal, p_lngSeqIdArr, out objRecordArr, p_strHjalririaId);
            p_objRecordArr = clsVOCopy.m_objCopyArr<EhrVO.clsInfectionRecord_VO>(objRecordArr);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetInfectionRecordsByEmployeeId(IPrincipal p_objPrincipal, string p_strEmployeeId, int p_intStatus, string p_strHjalririaId, out DataTable p_dtbResult)
        {
            return new Srv.clsInfectionManageServ().m_lngGetInfectionRecordsByEmployeeId(p_objPrincipal, p_strEmployeeId, p_intStatus, out p_dtbResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetDoubtRecord(IPrincipal p_objPrincipal, string p_strPatientId, long p_lngInfectionType, string p_strHjalririaId, out EhrVO.clsInfectionRecord_VO p_objRecord)
        {
            Cs.clsInfectionRecord_VO objRecord = null;
            long lngRes = new Srv.clsInfectionManageServ().m_lngGetDoubtRecord(p_objPrincipal, p_strPatientId, p_lngInfectionType, out objRecord, p_strHjalririaId);
            p_objRecord = clsVOCopy.m_objCopy<EhrVO.clsInfectionRecord_VO>(objRecord);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngQueryHasUnReportRecord(IPrincipal p_objPrincipal, string p_strEmpID, string p_strHjalririaId, out int[] p_intCountArr)
        {
            return new Srv.clsInfectionManageServ().m_lngQueryHasUnReportRecord(p_objPrincipal, p_strEmpID, out p_intCountArr, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetHadReportedInfection(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, string p_strHjalririaId, out DateTime[] p_dtReportDateArr, out string[] p_strReportDoctorArr)
        {
            return new Srv.clsInfectionManageServ().m_lngGetHadReportedInfection(p_objPrincipal, p_strPatientId, p_lngInfectionIdArr, out p_dtReportDateArr, out p_strReportDoctorArr, p_strHjalririaId);
        }
    }
}
