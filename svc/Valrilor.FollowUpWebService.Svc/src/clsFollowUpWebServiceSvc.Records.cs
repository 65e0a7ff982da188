using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Valrilor.FollowUpWebService.Ctl;

namespace jalmeDor.Valrilor.FollowUpWebService.Svc
{
    /// <summary>
    /// 随访平台取的就诊记录：出院病人、门诊病历、处方（带明细）、收费票据（带分类与支付）、发票、在院病人费用、检验报告。
    /// 条件表（beginTime、endTime，yyyy-mm-dd hh24:mi:ss）没有给时取今天
    /// </summary>
    public partial class clsFollowUpWebServiceSvc
    {
        /// <summary>
        /// 条件表的起止时间，没有时为今天
        /// </summary>
        private static void s_mthGetTimeRange(DataTable p_dtbCondition, out DateTime p_dtmBegin, out DateTime p_dtmEnd)
        {
            p_dtmBegin = DateTime.Today;
            p_dtmEnd = DateTime.Today.AddDays(1).AddSeconds(-1);
            if (p_dtbCondition != null && p_dtbCondition.Rows.Count > 0)
            {
                DataRow dr = p_dtbCondition.Rows[0];
                if (p_dtbCondition.Columns.Contains("beginTime") && dr["beginTime"].ToString() != "")
                    p_dtmBegin = Convert.ToDateTime(dr["beginTime"]);
                if (p_dtbCondition.Columns.Contains("endTime") && dr["endTime"].ToString() != "")
                    p_dtmEnd = Convert.ToDateTime(dr["endTime"]);
            }
        }

        private static string s_strText(DataRow p_dr, string p_strColumn)
        {
            return p_dr[p_strColumn] is DBNull ? string.Empty : p_dr[p_strColumn].ToString();
        }

        /// <summary>
        /// 期间内出院的病人
        /// </summary>
        [AutoComplete]
        public long getPatientInfo(DataTable p_dtbCondition, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            DateTime dtmBegin, dtmEnd;
            s_mthGetTimeRange(p_dtbCondition, out dtmBegin, out dtmEnd);
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, p.sex_chr, p.birth_dat, p.idcard_chr, p.mobile_chr,
                                                           p.homeaddress_vchr, r.inpatient_dat, l.outhjalriria_dat, l.outdeptid_chr, l.diagnose_vchr
                                                      from t_opr_bih_leave l
                                                      join t_opr_bih_register r on r.registerid_chr = l.registerid_chr and r.hjalririaid_chr = l.hjalririaid_chr
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                     where l.hjalririaid_chr = ? and nvl(l.status_int, 1) = 1 and l.outhjalriria_dat between ? and ?
                                                     order by l.outhjalriria_dat",
                out p_dtbResult, p_strHjalririaID, dtmBegin, dtmEnd);
        }

        /// <summary>
        /// 期间内的门诊病历
        /// </summary>
        [AutoComplete]
        public long m_lngmedicalRecord(DataTable p_dtbCondition, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            DateTime dtmBegin, dtmEnd;
            s_mthGetTimeRange(p_dtbCondition, out dtmBegin, out dtmEnd);
            return clsParameterSqlTool.s_lngQuery(@"select c.casehisid_chr, c.registerid_chr, c.patientid_chr, p.lastname_vchr, c.diagdept_chr, c.diagdr_chr, c.recorddate_dat,
                                                           c.diagmain_vchr, c.diagcurr_vchr, c.diaghis_vchr, c.bodycheck_vchr, c.aidcheck_vchr, c.diag_vchr, c.treatment_vchr, c.anaphylaxis_vchr
                                                      from t_opr_outpatientcasehis c
                                                      left join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                                     where c.hjalririaid_chr = ? and nvl(c.status_int, 1) <> -1 and c.recorddate_dat between ? and ?
                                                     order by c.recorddate_dat",
                out p_dtbResult, p_strHjalririaID, dtmBegin, dtmEnd);
        }

        /// <summary>
        /// 期间内开的门诊处方，每张带药品/项目明细
        /// </summary>
        [AutoComplete]
        public long m_lngprescription(string p_strHjalririaID, DataTable p_dtbCondition, out List<clsPrescriptionVO> p_lstResult, out string p_strInputXmlSign)
        {
            p_lstResult = new List<clsPrescriptionVO>();
            p_strInputXmlSign = string.Empty;
            DateTime dtmBegin, dtmEnd;
            s_mthGetTimeRange(p_dtbCondition, out dtmBegin, out dtmEnd);
            DataTable dtbRecipe;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.casehisid_chr, r.patientid_chr, r.registerid_chr, r.diagdept_chr, r.diagdr_chr,
                                                                  nvl(r.recorddate_dat, r.createdate_dat) as visitdate, d.deptname_vchr, e.lastname_vchr, h.diag_vchr,
                                                                  (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = r.patientid_chr and c.hjalririaid_chr = r.hjalririaid_chr) as patientcard
                                                             from t_opr_outpatientrecipe r
                                                             left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                                             left join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                                            where r.hjalririaid_chr = ? and nvl(r.recorddate_dat, r.createdate_dat) between ? and ?
                                                            order by nvl(r.recorddate_dat, r.createdate_dat)",
                out dtbRecipe, p_strHjalririaID, dtmBegin, dtmEnd);
            foreach (DataRow dr in dtbRecipe.Rows)
            {
                if (lngRes <= 0)
                    break;
                clsPrescriptionVO objRecipe = new clsPrescriptionVO();
                objRecipe.recipeId = s_strText(dr, "outpatrecipeid_chr");
                objRecipe.casehisId = s_strText(dr, "casehisid_chr");
                objRecipe.patientId = s_strText(dr, "patientid_chr");
                objRecipe.patientCard = s_strText(dr, "patientcard");
                objRecipe.registerId = s_strText(dr, "registerid_chr");
                objRecipe.visitDate = s_strText(dr, "visitdate");
                objRecipe.deptId = s_strText(dr, "diagdept_chr");
                objRecipe.visitDept = s_strText(dr, "deptname_vchr");
                objRecipe.empId = s_strText(dr, "diagdr_chr");
                objRecipe.visiDoctor = s_strText(dr, "lastname_vchr");
                objRecipe.diag = s_strText(dr, "diag_vchr");
                DataTable dtbItem;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select w.itemid_chr, w.itemname_vchr, w.unitprice_mny as price, w.tolqty_dec as qty, w.tolprice_mny, '1' as recipetype from t_opr_outpatientpwmrecipede w
                                                           where w.outpatrecipeid_chr = ? and w.hjalririaid_chr = ?
                                                          union all
                                                          select o.itemid_chr, o.itemname_vchr, o.unitprice_mny, o.qty_dec, o.tolprice_mny, '2' from t_opr_outpatientothrecipede o
                                                           where o.outpatrecipeid_chr = ? and o.hjalririaid_chr = ?
                                                          union all
                                                          select k.itemid_chr, k.itemname_vchr, k.price_mny, k.qty_dec, k.tolprice_mny, '3' from t_opr_outpatientchkrecipede k
                                                           where k.outpatrecipeid_chr = ? and k.hjalririaid_chr = ?
                                                          union all
                                                          select t.itemid_chr, t.itemname_vchr, t.price_mny, t.qty_dec, t.tolprice_mny, '4' from t_opr_outpatienttestrecipede t
                                                           where t.outpatrecipeid_chr = ? and t.hjalririaid_chr = ?",
                    out dtbItem, objRecipe.recipeId, p_strHjalririaID, objRecipe.recipeId, p_strHjalririaID, objRecipe.recipeId, p_strHjalririaID, objRecipe.recipeId, p_strHjalririaID);
                decimal decTotal = 0m;
                foreach (DataRow drItem in dtbItem.Rows)
                {
                    clsPrescriptionItemsVO objItem = new clsPrescriptionItemsVO();
                    objItem.itemNum = s_strText(drItem, "itemid_chr");
                    objItem.itemName = s_strText(drItem, "itemname_vchr");
                    objItem.qty = s_strText(drItem, "qty");
                    objItem.priceMny = s_strText(drItem, "price");
                    objItem.totalMny = s_strText(drItem, "tolprice_mny");
                    objItem.recipeType = s_strText(drItem, "recipetype");
                    decTotal += drItem["tolprice_mny"] is DBNull ? 0m : Convert.ToDecimal(drItem["tolprice_mny"]);
                    objRecipe.dataArray.Add(objItem);
                }
                objRecipe.totalSum = decTotal.ToString("0.00");
                p_lstResult.Add(objRecipe);
            }
            return lngRes;
        }

        private const string c_strInvoiceSelect = @"select i.invoiceno_vchr, i.seqid_chr, i.outpatrecipeid_chr, i.patientid_chr, i.patientname_chr, p.sex_chr, i.deptid_chr, i.deptname_chr,
       i.opremp_chr, e.lastname_vchr as opremp_name, i.invdate_dat, i.totalsum_mny, i.sbsum_mny, i.acctsum_mny, i.paytypeid_chr, i.status_int,
       (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = i.patientid_chr and c.hjalririaid_chr = i.hjalririaid_chr) as patientcard
  from t_opr_outpatientrecipeinv i
  left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
  left join t_bse_employee e on e.empid_chr = i.opremp_chr and e.hjalririaid_chr = i.hjalririaid_chr
 where i.hjalririaid_chr = ? and i.invdate_dat between ? and ?";

        /// <summary>
        /// 期间内的门诊收费票据，每张带收费分类金额与各支付方式金额
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeReceipt(string p_strHjalririaID, DataTable p_dtbCondition, out List<clsRepiceInfoDetailVO> p_lstResult, out DataTable p_dtbResult)
        {
            p_lstResult = new List<clsRepiceInfoDetailVO>();
            DateTime dtmBegin, dtmEnd;
            s_mthGetTimeRange(p_dtbCondition, out dtmBegin, out dtmEnd);
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strInvoiceSelect + " order by i.invdate_dat", out p_dtbResult, p_strHjalririaID, dtmBegin, dtmEnd);
            foreach (DataRow dr in p_dtbResult.Rows)
            {
                if (lngRes <= 0)
                    break;
                clsRepiceInfoDetailVO objReceipt = new clsRepiceInfoDetailVO();
                objReceipt.recordNo = s_strText(dr, "seqid_chr");
                objReceipt.receiptNo = s_strText(dr, "invoiceno_vchr");
                objReceipt.recipeId = s_strText(dr, "outpatrecipeid_chr");
                objReceipt.patientId = s_strText(dr, "patientid_chr");
                objReceipt.patientCard = s_strText(dr, "patientcard");
                objReceipt.name = s_strText(dr, "patientname_chr");
                objReceipt.sex = s_strText(dr, "sex_chr");
                objReceipt.deptId = s_strText(dr, "deptid_chr");
                objReceipt.deptName = s_strText(dr, "deptname_chr");
                objReceipt.chargeEmpId = s_strText(dr, "opremp_chr");
                objReceipt.chargeEmpName = s_strText(dr, "opremp_name");
                objReceipt.receiptType = "1";
                objReceipt.payType = s_strText(dr, "paytypeid_chr");
                objReceipt.totalSum = s_strText(dr, "totalsum_mny");
                objReceipt.recordDate = s_strText(dr, "invdate_dat");
                DataTable dtbPart;
                lngRes = clsParameterSqlTool.s_lngQuery("select d.itemcatid_chr, d.tolfee_mny from t_opr_outpatientrecipeinvde d where d.seqid_chr = ? and d.hjalririaid_chr = ?",
                    out dtbPart, objReceipt.recordNo, p_strHjalririaID);
                foreach (DataRow drPart in dtbPart.Rows)
                {
                    objReceipt.dataArray.Add(new clsRecipeInfoDetailCatVO { itemType = s_strText(drPart, "itemcatid_chr"), totalMny = s_strText(drPart, "tolfee_mny") });
                }
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct to_char(p.paytype_int) as paytype, nvl(p.paysum_mny, 0) - nvl(p.refusum_mny, 0) as payamount, p.chargeno_vchr
                                                               from t_opr_payment p, t_opr_outpatientrecipesumde s
                                                              where p.chargeno_vchr = s.chargeno_chr and p.hjalririaid_chr = s.hjalririaid_chr and s.seqid_chr = ? and s.hjalririaid_chr = ?",
                        out dtbPart, objReceipt.recordNo, p_strHjalririaID);
                    foreach (DataRow drPart in dtbPart.Rows)
                    {
                        objReceipt.payArray.Add(new clsRecipeInfoDetailPayVO { payType = s_strText(drPart, "paytype"), totalMny = s_strText(drPart, "payamount") });
                    }
                }
                p_lstResult.Add(objReceipt);
            }
            return lngRes;
        }

        /// <summary>
        /// 期间内的门诊发票（起止时间空为今天）
        /// </summary>
        [AutoComplete]
        public long GetPatientBill(string p_strHjalririaID, string p_strBeginTime, string p_strEndTime, out DataTable p_dtbResult)
        {
            DateTime dtmBegin = string.IsNullOrEmpty(p_strBeginTime) ? DateTime.Today : Convert.ToDateTime(p_strBeginTime);
            DateTime dtmEnd = string.IsNullOrEmpty(p_strEndTime) ? DateTime.Today.AddDays(1).AddSeconds(-1) : Convert.ToDateTime(p_strEndTime);
            return clsParameterSqlTool.s_lngQuery(c_strInvoiceSelect + " order by i.invdate_dat", out p_dtbResult, p_strHjalririaID, dtmBegin, dtmEnd);
        }

        /// <summary>
        /// 在院病人的费用：每次住院的有效费用合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCharge(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, r.deptid_chr, r.bedid_chr, r.inpatient_dat,
                                                           nvl(sum(c.totalmoney_dec), 0) as totalmoney_dec, count(c.pchargeid_chr) as chargecount
                                                      from t_opr_bih_register r
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_opr_bih_patientcharge c on c.registerid_chr = r.registerid_chr and c.hjalririaid_chr = r.hjalririaid_chr and nvl(c.status_int, 1) = 1
                                                     where r.hjalririaid_chr = ? and nvl(r.pstatus_int, 0) <> 3 and nvl(r.status_int, 1) = 1
                                                     group by r.registerid_chr, r.inpatientid_chr, r.patientid_chr, p.lastname_vchr, r.deptid_chr, r.bedid_chr, r.inpatient_dat
                                                     order by r.inpatient_dat",
                out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 期间内审核发出的检验报告，带标本的病人
        /// </summary>
        [AutoComplete]
        public long m_lngGetInspectionReport(DataTable p_dtbCondition, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            DateTime dtmBegin, dtmEnd;
            s_mthGetTimeRange(p_dtbCondition, out dtmBegin, out dtmEnd);
            return clsParameterSqlTool.s_lngQuery(@"select r.application_id_chr, r.report_group_id_chr, r.report_dat, r.confirm_dat, r.summary_vchr, r.annotation_vchr,
                                                           s.patientid_chr, s.patientcardid_chr, s.inpatientid_chr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.check_content_vchr
                                                      from t_opr_lis_app_report r
                                                      left join t_opr_lis_app_sample_relation m on m.application_id_chr = r.application_id_chr and m.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_opr_lis_sample s on s.sample_id_chr = m.sample_id_chr and s.hjalririaid_chr = m.hjalririaid_chr
                                                     where r.hjalririaid_chr = ? and r.confirm_dat between ? and ?
                                                     order by r.confirm_dat",
                out p_dtbResult, p_strHjalririaID, dtmBegin, dtmEnd);
        }
    }
}
