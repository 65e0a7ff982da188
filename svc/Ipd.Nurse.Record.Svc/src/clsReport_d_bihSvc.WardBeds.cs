using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 病区病人列表(234 frmBedPatientListNursing, 各执行单的 床位 选择): 病区在床病人
    /// </summary>
    public partial class clsReport_d_bihSvc
    {
        /// <summary>
        /// 病区中有在院病人(有效登记, 在院、预出院状态)的床位, 带病人的登记号、住院号、姓名与性别; strInputCode 非空时只取床号以它开头的. 按床号排列
        /// </summary>
        [AutoComplete]
        public long m_lngGetBihBedByArea(IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID)
        {
            arrBed = new clsBIHBed[0];
            string strCode = (strInputCode ?? "").Trim();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select b.bedid_chr, b.code_chr, r.areaid_chr, r.registerid_chr, r.patientid_chr, r.inpatientid_chr, p.lastname_vchr, p.sex_chr
  from t_opr_bih_register r
  join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.pstatus_int in (0, 1, 2, 4)" + (strCode.Length > 0 ? " and b.code_chr like ?" : "") + @"
 order by b.code_chr, r.registerid_chr", out dtbResult, strCode.Length > 0 ? new object[] { strAreaID, p_strHjalririaID, strCode + "%" } : new object[] { strAreaID, p_strHjalririaID });
            if (lngRes > 0)
            {
                List<clsBIHBed> lstBed = new List<clsBIHBed>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsBIHBed objBed = new clsBIHBed { m_strAreaID = dr["areaid_chr"].ToString().Trim(), m_strBedID = dr["bedid_chr"].ToString().Trim(), m_strBedName = dr["code_chr"].ToString().Trim() };
                    objBed.m_objPatient = new clsBIHPatientInfo { m_strRegisterID = dr["registerid_chr"].ToString().Trim(), m_strPatientID = dr["patientid_chr"].ToString().Trim(),
                        m_strInHjalririaNo = dr["inpatientid_chr"].ToString().Trim(), m_strPatientName = dr["lastname_vchr"].ToString().Trim(), m_strSex = dr["sex_chr"].ToString().Trim(),
                        m_strBedID = objBed.m_strBedID, m_strAreaID = objBed.m_strAreaID };
                    lstBed.Add(objBed);
                }
                arrBed = lstBed.ToArray();
            }
            return lngRes;
        }
    }
}
