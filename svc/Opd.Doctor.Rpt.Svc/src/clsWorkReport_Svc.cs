using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 业务层：治疗工作量统计（收了费的治疗、检验、检查项目，与执行它们的护士 t_opr_nurseexecute）
    /// 调用者: Opd.Doctor.Rpt.Gui(clsCtl_WorkReport, 接口 Inf_clsWorkReport_Svc)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsWorkReport_Svc : clsMiddleTierBase
    {
        public clsWorkReport_Svc()
            : base()
        {
            this.strObjectName = "clsWorkReport_Svc";
        }

        /// <summary>
        /// 开票日期在起止日（含）内的治疗类项目；strItemID 为空时全部项目
        /// </summary>
        private const string c_strTreatItems = @"select l.outpatrecipeid_chr, l.itemid_chr, l.orderid_vchr as orderdicid_chr, l.itemname_vchr, l.qty_dec, l.tolprice_mny,
                                                        p.lastname_vchr, i.invdate_dat, i.invoiceno_vchr, i.doctorname_chr
                                                   from (select hjalririaid_chr, outpatrecipeid_chr, itemid_chr, orderid_vchr, itemname_vchr, qty_dec, tolprice_mny from t_opr_outpatientopsrecipede
                                                         union all
                                                         select hjalririaid_chr, outpatrecipeid_chr, itemid_chr, orderid_vchr, itemname_vchr, qty_dec, tolprice_mny from t_opr_outpatienttestrecipede
                                                         union all
                                                         select hjalririaid_chr, outpatrecipeid_chr, itemid_chr, orderid_vchr, itemname_vchr, qty_dec, tolprice_mny from t_opr_outpatientchkrecipede) l
                                                   join t_opr_outpatientrecipeinv i on i.outpatrecipeid_chr = l.outpatrecipeid_chr and i.hjalririaid_chr = l.hjalririaid_chr and nvl(i.status_int, 1) = 1
                                                   left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
                                                  where l.hjalririaid_chr = ?
                                                    and i.invdate_dat >= to_date(?, 'yyyy-mm-dd') and i.invdate_dat < to_date(?, 'yyyy-mm-dd') + 1";

        [AutoComplete]
        public long m_lngGetTreatItems(string strBeginDate, string strEndDate, string strItemID, string p_strHjalririaID, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, strBeginDate, strEndDate };
            return clsParameterSqlTool.s_lngQuery(c_strTreatItems + s_strItemFilter("l", strItemID, lstValue) + " order by i.invdate_dat", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 同上，只要工号 strEMPID 的护士执行过的
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatItems_sollavio(string strBeginDate, string strEndDate, string strItemID, string strEMPID, string p_strHjalririaID, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, strBeginDate, strEndDate };
            string strItem = s_strItemFilter("l", strItemID, lstValue);
            lstValue.Add(strEMPID);
            return clsParameterSqlTool.s_lngQuery(c_strTreatItems + strItem + @" and exists (select 1 from t_opr_nurseexecute n where n.outpatrecipeid_chr = l.outpatrecipeid_chr and n.itemid_chr = l.itemid_chr
                                                                                     and n.hjalririaid_chr = l.hjalririaid_chr and n.operatorid_chr = ?)
                                                                        order by i.invdate_dat", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 起止日（含）内护士执行的项目：处方、项目、护士姓名
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseAutograph(string strBeginDate, string strEndDate, string strItemID, string p_strHjalririaID, out DataTable dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, strBeginDate, strEndDate };
            return clsParameterSqlTool.s_lngQuery(@"select n.outpatrecipeid_chr, n.itemid_chr, e.lastname_vchr, n.exectime_dat
                                                      from t_opr_nurseexecute n
                                                      left join t_bse_employee e on e.empid_chr = n.operatorid_chr and e.hjalririaid_chr = n.hjalririaid_chr
                                                     where n.hjalririaid_chr = ? and n.exectime_dat >= to_date(?, 'yyyy-mm-dd') and n.exectime_dat < to_date(?, 'yyyy-mm-dd') + 1" +
                s_strItemFilter("n", strItemID, lstValue) + " order by n.exectime_dat", out dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 给了项目时只要该项目
        /// </summary>
        private static string s_strItemFilter(string p_strAlias, string p_strItemID, List<object> p_lstValue)
        {
            if (string.IsNullOrEmpty(p_strItemID))
                return string.Empty;
            p_lstValue.Add(p_strItemID);
            return " and " + p_strAlias + ".itemid_chr = ?";
        }

        /// <summary>
        /// 在用的非药品收费项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetItems(string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.itemid_chr, c.itemcode_vchr, c.itemname_vchr, c.itempycode_chr
                                                      from t_bse_chargeitem c
                                                     where c.hjalririaid_chr = ? and nvl(c.itemsrctype_int, 0) <> 1 and nvl(c.ifstop_int, 0) = 0 and nvl(c.deleted_int, 0) = 0
                                                     order by c.itemcode_vchr", out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的诊疗项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderdic(string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderdicid_chr, o.name_chr, o.usercode_chr, o.pycode_chr, o.itemid_chr
                                                      from t_bse_bih_orderdic o
                                                     where o.hjalririaid_chr = ? and nvl(o.status_int, 1) = 1 and nvl(o.deleted_int, 0) = 0
                                                     order by o.usercode_chr", out dtResult, p_strHjalririaID);
        }
    }
}
