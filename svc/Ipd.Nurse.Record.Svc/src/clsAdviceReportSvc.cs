using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Nurse.Record.Svc
{
    /// <summary>
    /// 医嘱报表(234 Inf_clsAdviceReportSvc): 打印过的执行记打印时间(同 clsReportOperateSvc); 血标签(配血申请单、输血三联单):
    /// 病区里带输血申请(医生站 输血申请 t_opr_bih_transfusion)的医嘱的执行, 血小板的(配血申请单)与血浆、红细胞的(输血三联单)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsAdviceReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 一条执行(orderExeId)记打印时间; 病区与医嘱号不另作条件
        /// </summary>
        [AutoComplete]
        public long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, string areaId, string orderId, string orderExeId, string p_strHjalririaID)
        {
            return clsReportOperateSvc.s_lngSetPrintDate(new List<string> { orderExeId }, p_strHjalririaID);
        }

        /// <summary>
        /// 血标签 血小板(配血申请单): 病区里申请了血小板(机采或手工)的输血医嘱的执行
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetBloodApply(IPrincipal p_objPrincipal, Int32 searchId, string areadId, string beginDate, out DataTable dt, string p_strHjalririaID)
        {
            return s_lngGetBloodExec("nvl(t.dosplat_dec, 0) + nvl(t.getplat_dec, 0) > 0", searchId, areadId, beginDate, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 血标签 血浆、红细胞(输血三联单)
        /// </summary>
        [AutoComplete]
        public long m_lngRptGetThreeBloodApply(IPrincipal p_objPrincipal, Int32 searchType, string areadId, string beginDate, out DataTable dt, string p_strHjalririaID)
        {
            return s_lngGetBloodExec("nvl(t.rbc_dec, 0) + nvl(t.tlasma_dec, 0) + nvl(t.blood_dec, 0) > 0", searchType, areadId, beginDate, out dt, p_strHjalririaID);
        }

        /// <summary>
        /// 病区输血医嘱的执行与其申请: 查询方式(两张单的下拉框) 0 那一天, 1 自上次打印以来(未打印过的), 2 那一时刻之后
        /// </summary>
        private static long s_lngGetBloodExec(string p_strKind, int p_intSearch, string p_strAreaID, string p_strBegin, out DataTable p_dt, string p_strHjalririaID)
        {
            DateTime dtmBegin = p_intSearch == 2 ? Convert.ToDateTime(p_strBegin) : Convert.ToDateTime(p_strBegin).Date;
            List<object> lstParm = new List<object> { p_strAreaID, p_strHjalririaID };
            string strWhen = " and e.printdate_dat is null";
            if (p_intSearch != 1)
            {
                strWhen = " and e.createdate_dat >= ?" + (p_intSearch == 2 ? "" : " and e.createdate_dat < ?");
                lstParm.Add(dtmBegin);
                if (p_intSearch != 2) lstParm.Add(dtmBegin.AddDays(1));
            }
            return clsParameterSqlTool.s_lngQuery(@"select e.orderexecid_chr, e.createdate_dat as execdate_dat, b.orderid_chr, b.createdate_dat, b.name_vchr, b.creator_chr,
       i.registerid_chr, i.inpatientid_chr, i.areaid_chr, i.diagnose_vchr, p.lastname_vchr, p.sex_chr, p.birth_dat, bd.code_chr, d.deptname_vchr,
       t.apptype_vchr, t.usage_vchr, t.blood_dec, t.rbc_dec, t.dosplat_dec, t.getplat_dec, t.tlasma_dec, t.precipt_dec, t.trandate_dat, t.appdate_dat, t.creator_vchr
  from t_opr_bih_orderexecute e
  join t_opr_bih_order b on b.orderid_chr = e.orderid_chr and b.hjalririaid_chr = e.hjalririaid_chr
  join t_opr_bih_transfusion t on t.orderid_chr = b.orderid_chr
  join t_opr_bih_register i on i.registerid_chr = b.registerid_chr and i.hjalririaid_chr = b.hjalririaid_chr
  left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_bed bd on bd.bedid_chr = i.bedid_chr and bd.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
 where nvl(e.exeareaid_chr, i.areaid_chr) = ? and e.hjalririaid_chr = ? and nvl(e.status_int, 1) = 1 and b.status_int <> -1
   and " + p_strKind + strWhen + @"
 order by bd.code_chr, e.createdate_dat", out p_dt, lstParm.ToArray());
        }
    }
}
