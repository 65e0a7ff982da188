using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 每日费用清单(225 Inf_clsRptEveryDayBillQuerySvc 与 221 Inf_clsReport 的 clsDcl_RptEveryDayBill): 病人的费用明细、住院次数与病区床位
    /// </summary>
    public partial class clsReport
    {
        /// <summary>
        /// 住院登记 ID 的有效费用明细: Type 0 费用时间不晚于 BillDate, 1 全部, 2 未结(pstatus_int 1、2). 清单按发票分类取
        /// unitprice_dec × amount_dec. p_intInPatientCount 不再限定(ID 已是那次住院)
        /// </summary>
        [AutoComplete]
        public long m_lngRptEveryDayBillFee(IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int p_intInPatientCount, out DataTable dt, string p_strHjalririaID)
        {
            System.Collections.Generic.List<object> lstValue = new System.Collections.Generic.List<object> { ID, p_strHjalririaID };
            string strFilter = Type == 2 ? " and a.pstatus_int in (1, 2)" : "";
            if (Type == 0)
            {
                strFilter = " and a.create_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstValue.Add(BillDate);
            }
            return clsParameterSqlTool.s_lngQuery(@"select a.registerid_chr, a.pchargeid_chr, a.invcateid_chr, a.calccateid_chr, a.chargeitemid_chr, a.chargeitemname_chr,
       a.spec_vchr, a.unit_vchr, a.unitprice_dec, a.amount_dec, a.totalmoney_dec, a.create_dat, a.pstatus_int
  from t_opr_bih_patientcharge a
 where a.registerid_chr = ?
   and a.hjalririaid_chr = ?
   and a.status_int = 1" + strFilter + @"
 order by a.create_dat, a.pchargeid_chr", out dt, lstValue.ToArray());
        }

        /// <summary>
        /// 住院号的各次住院: registerid_chr, inpatientcount_int, inpatient_dat, outhjalriria_dat, 最近的在前
        /// </summary>
        [AutoComplete]
        public long m_lngRptEveryDayBillPatientInHjalririaCount(IPrincipal p_objPrincipal, string p_strInPatientId, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientcount_int, r.inpatient_dat, l.outhjalriria_dat
  from t_opr_bih_register r
  left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr and l.status_int = 1
 where r.inpatientid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1
 order by r.inpatient_dat desc", out p_dtbResult, p_strInPatientId, p_strHjalririaID);
        }

        /// <summary>
        /// 病区的床位(清单按床选病人; 与 clsCommonQuery 的同名方法相同)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBedNoByAreadID(IPrincipal p_objPrincipal, string p_strAreadID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new clsCommonQuery().m_lngGetBedNoByAreadID(p_objPrincipal, p_strAreadID, out p_dtResult, p_strHjalririaID);
        }
    }
}
