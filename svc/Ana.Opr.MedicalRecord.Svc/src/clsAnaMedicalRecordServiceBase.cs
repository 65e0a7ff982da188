using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 014 各类麻醉病历的服务: 病历的增删改查(clsAnaRecordServiceBase), 已排班的手术、员工与申请上的麻醉医师
    /// </summary>
    public abstract class clsAnaMedicalRecordServiceBase : clsAnaRecordServiceBase
    {
        /// <summary>
        /// 已排班的手术(与麻醉记录单的查询相同)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Opr.Doctor.Svc.clsAnaesthesiaRecordSvc().m_lngQueryApplInfo(p_objQueryVO, out p_dtResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsEmployeeInfoSvc().m_lngGetAllEmpoyeeInfo(out p_dtResult, p_strHjalririaId);
        }

        /// <summary>
        /// 手术申请上签名的麻醉医师
        /// </summary>
        [AutoComplete]
        public long m_lngAnaMZDoc(int p_intAnaID, out clsEmrEmployeeBase_VO[] p_objSignArr, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select s.employeeid_chr, s.employeename_chr from t_ana_sign s, t_ana_requisition r
 where s.sequenceid_int = r.signsequence_int and s.hjalririaid_chr = r.hjalririaid_chr and r.anaesthesiaid_int = ? and r.hjalririaid_chr = ?
   and s.tag_chr like '%麻醉医师%' order by s.employeeid_chr", out dtbValue, p_intAnaID, p_strHjalririaId);
            List<clsEmrEmployeeBase_VO> lstEmp = new List<clsEmrEmployeeBase_VO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
                objEmp.m_strEMPID_CHR = dr["employeeid_chr"].ToString();
                objEmp.m_strLASTNAME_VCHR = dr["employeename_chr"].ToString();
                lstEmp.Add(objEmp);
            }
            p_objSignArr = lstEmp.ToArray();
            return lngRes;
        }
    }
}
