using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 住院医嘱查询(229 Inf_clsOrderQuerySvc, clsDcl_OrderQuery): 科室列表, 一段时间内所开的医嘱
    /// </summary>
    [Transaction(TransactionOption.NotSupported)]
    [ObjectPooling(true)]
    public class clsOrderQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 在用科室(t_bse_deptdesc): deptid_chr, code_vchr, deptname_vchr, pycode_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, code_vchr, deptname_vchr, pycode_chr
  from t_bse_deptdesc
 where hjalririaid_chr = ?
   and nvl(status_int, 1) = 1
 order by code_vchr", out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 开立日期在所给日期内(含两端)、未作废的医嘱, 每条一行: 开单科室(deptname_vchr, code_chr)、住院号、姓名、床号、
        /// 长/临、医嘱名称、剂量、频率、用法、总量、开嘱者、开立时间、状态. 科室、住院号为空时不限; 医嘱名称为包含
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderQuery(IPrincipal p_objPrincipal, DateTime p_dtStart, DateTime p_dtEnd, string p_strDeptID, string p_strInpatientid, string p_strOrderName, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_dtStart.Date, p_dtEnd.Date.AddDays(1), "%" + (p_strOrderName ?? "") + "%" };
            string strSQL = @"select d.deptname_vchr, d.code_vchr as code_chr, r.inpatientid_chr, p.lastname_vchr, o.curbedid_chr,
       decode(o.executetype_int, 1, '长期', '临时') as executetype, o.name_vchr, o.dosage_dec, o.dosageunit_chr, o.execfreqname_chr,
       o.dosetypename_chr, o.get_dec, o.getunit_chr, o.creator_chr, o.createdate_dat, o.status_int
  from t_opr_bih_order o
  join t_opr_bih_register r on r.registerid_chr = o.registerid_chr and r.hjalririaid_chr = o.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = o.createareaid_chr and d.hjalririaid_chr = o.hjalririaid_chr
 where o.hjalririaid_chr = ?
   and o.createdate_dat >= ? and o.createdate_dat < ?
   and o.status_int <> -1
   and o.name_vchr like ?";
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strSQL += " and o.createareaid_chr = ?";
                lstValue.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strInpatientid))
            {
                strSQL += " and r.inpatientid_chr = ?";
                lstValue.Add(p_strInpatientid);
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " order by d.code_vchr, r.inpatientid_chr, o.createdate_dat", out p_dtbValue, lstValue.ToArray());
        }
    }
}
