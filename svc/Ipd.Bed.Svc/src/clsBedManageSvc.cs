using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// 床位管理(220 Inf_clsBedManageSvc): 部门维护删除或停用病区前的床位统计, 床位安排的病区待床病人
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBedManageSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 病区(护理单元)的床位数, 停用(5)的不计
        /// </summary>
        [AutoComplete]
        public long m_lngStatBedNumberByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, out int intNumber, string p_strHjalririaID)
        {
            intNumber = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select count(*) as bednum
  from t_bse_bed b
 where nvl(b.nurseunitid_vchr, b.areaid_chr) = ?
   and b.hjalririaid_chr = ?
   and nvl(b.status_int, 1) <> 5", out dtbResult, p_strAreaid_chr, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                intNumber = Convert.ToInt32(dtbResult.Rows[0]["bednum"]);
            }
            return lngRes;
        }

        /// <summary>
        /// 病区待床的病人(220 床位安排): 病区的有效入院登记(status_int 1)在待床(pstatus_int 0)又未给床的, 按入院时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnArrangeBedPatientByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.deptid_chr, r.areaid_chr, r.inpatient_dat,
       nvl(d.lastname_vchr, d.name_vchr) as lastname_vchr, d.sex_chr, dept.deptname_vchr
  from t_opr_bih_register r
  left join t_opr_bih_registerdetail d on d.registerid_chr = r.registerid_chr
  left join t_bse_deptdesc dept on dept.deptid_chr = r.deptid_chr
 where r.areaid_chr = ?
   and r.hjalririaid_chr = ?
   and r.status_int = 1
   and r.pstatus_int = 0
   and r.bedid_chr is null
 order by r.inpatient_dat, r.registerid_chr", out p_dtbResult, p_strAreaid_chr, p_strHjalririaID);
        }
    }
}
