using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Nurse.Rpt.Svc
{
    /// <summary>
    /// 病区报表(235 Inf_clsHISDoctorAdviceNoTransation_Svc): 医务科医嘱查询
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public partial class clsHISDoctorAdviceNoTransation_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 医务科医嘱查询: 下嘱时间在 p_strStart 至 p_strEnd("yyyy-MM-dd HH:mm:ss")之间、医嘱内容含 p_strStatus(手术、死亡)的医嘱,
        /// 危重 取内容含 危重、病危 或 病重 的; 作废的不取. 每条带病人住院号、姓名、入院日期、入院诊断(门诊诊断, 无时为入院登记的诊断). 按下嘱时间排列
        /// </summary>
        [AutoComplete]
        public long m_lngOrderSelectPatientWithCreatDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, String p_strStatus, out DataTable p_dtbResutl, string p_strHjalririaID)
        {
            string strKind = p_strStatus == null ? "" : p_strStatus.Trim();
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strStart, p_strEnd };
            string strCondition;
            if (strKind == "危重")
            {
                strCondition = " and (a.name_vchr like '%危重%' or a.name_vchr like '%病危%' or a.name_vchr like '%病重%')";
            }
            else
            {
                strCondition = " and a.name_vchr like '%' || ? || '%'";
                lstValue.Add(strKind);
            }
            return clsParameterSqlTool.s_lngQuery(@"select r.inpatientid_chr, p.lastname_vchr, r.inpatient_dat as inareadate_dat,
       nvl(r.mzdiagnose_vchr, r.diagnose_vchr) as mzdiagnose_vchr, a.createdate_dat, a.creator_chr, a.name_vchr, a.orderid_chr
  from t_opr_bih_order a
  join t_opr_bih_register r on r.registerid_chr = a.registerid_chr and r.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
 where a.hjalririaid_chr = ?
   and a.createdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.status_int <> -1" + strCondition + @"
 order by a.createdate_dat, r.inpatientid_chr", out p_dtbResutl, lstValue.ToArray());
        }
    }
}
