using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Svc
{
    /// <summary>
    /// 公务员/优惠医疗查询的其余部分: 收费项目的自付类别(t_ins_gwj_zflb)、人员的身份与费用、公务员费用报表(t_ins_gwj_charge 与门诊发票)
    /// </summary>
    public partial class clsSvc_SYNEVAN_Query
    {
        #region 项目自付类别
        [AutoComplete]
        public long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult)
        {
            return new jalmeDor.Ins.GALRETIA.Svc.clsYBGALRETIASvc().m_lngFindChargeItemCatList(out objResult, p_strHjalririaID);
        }

        /// <summary>
        /// 收费项目及其自付类别: intDoneStats 1 已设 2 未设 其它全部; 类别 "-1" 为全部
        /// </summary>
        [AutoComplete]
        public long m_mthFindBaseChargeItem(string p_strHjalririaID, List<string> p_glstCatID, string strContent, int intDoneStats, out DataTable dt)
        {
            List<object> lstParam = new List<object>(new object[] { p_strHjalririaID });
            string strSQL = @"select a.itemid_chr, a.itemcode_vchr, a.itemname_vchr, a.itemspec_vchr, a.itemprice_mny, a.itemcatid_chr, a.insuranceid_chr,
                                     z.zflb_chr, z.ybcode_vchr, z.type_int
                                from t_bse_chargeitem a
                                left join t_ins_gwj_zflb z on z.itemid_chr = a.itemid_chr and z.hjalririaid_chr = a.hjalririaid_chr
                               where a.hjalririaid_chr = ? and coalesce(a.ifstop_int, 0) = 0";
            if (p_glstCatID != null && p_glstCatID.Count > 0 && !p_glstCatID.Contains("-1"))
                strSQL += " and a.itemcatid_chr in (" + m_strInList(p_glstCatID, lstParam) + ")";
            if (!string.IsNullOrEmpty(strContent))
            {
                strSQL += " and (upper(a.itemname_vchr) like ? or upper(a.itemcode_vchr) like ?)";
                lstParam.Add("%" + strContent.ToUpper() + "%");
                lstParam.Add("%" + strContent.ToUpper() + "%");
            }
            if (intDoneStats == 1)
                strSQL += " and z.zflb_chr is not null";
            else if (intDoneStats == 2)
                strSQL += " and z.zflb_chr is null";
            return m_lngQuery(strSQL + " order by a.itemcode_vchr", out dt, lstParam.ToArray());
        }

        /// <summary>
        /// 项目的自付类别(type 1 公务员 2 优惠)
        /// </summary>
        [AutoComplete]
        public long m_lngGetZFLBInfo(string strItemID, int type, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select itemid_chr, type_int, zflb_chr, ybcode_vchr from t_ins_gwj_zflb where itemid_chr = ? and type_int = ? and hjalririaid_chr = ?",
                              out dtResult, strItemID, type, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_selectDicIns(string strGroupId, out DataTable dt)
        {
            return new jalmeDor.Ins.RENLERA.Svc.clsInsYBQuery().m_selectDicIns(strGroupId, out dt);
        }
        #endregion

        #region 人员费用
        /// <summary>
        /// 身份证号对应病人的身份(病人身份编号)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPersonPayType(string strSFZH, out string strPayType, string p_strHjalririaID)
        {
            strPayType = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery("select paytypeid_chr from t_bse_patient where idcard_chr = ? and hjalririaid_chr = ? order by modify_dat desc", out dtResult, strSFZH, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                strPayType = dtResult.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 人员的公务员补助记录(发票、金额、时间); strJZJLH 为发票号时只取该张
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeInfo(string strSFZH, string strJZJLH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select c.invoiceno_vchr, c.sfzh_chr, c.insuranceid_vchr, c.gwjflag_int, c.yh_dec, c.createdate_dat, i.totalsum_mny, i.sbsum_mny, i.acctsum_mny
                                  from t_ins_gwj_charge c
                                  left join t_opr_outpatientrecipeinv i on i.invoiceno_vchr = c.invoiceno_vchr and i.hjalririaid_chr = c.hjalririaid_chr
                                 where c.sfzh_chr = ? and c.hjalririaid_chr = ? and c.status_int = 1 and (coalesce(?, '') = '' or c.invoiceno_vchr = ?)
                                 order by c.createdate_dat desc", out dtResult, strSFZH, p_strHjalririaID, strJZJLH, strJZJLH);
        }

        /// <summary>
        /// 国家医保接口的结算(t_ins_gzyb_charge): 就诊ID(mdtrt_id)的有效结算
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeInfo_new(string strSFZH, string strJZJLH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select mdtrt_id, setl_id, psn_no, medfee_sumamt, psn_cash_pay, acct_pay, fund_pay_sumamt, setl_time
                                  from t_ins_gzyb_charge where mdtrt_id = ? and hjalririaid_chr = ? and status_int = 1", out dtResult, strJZJLH, p_strHjalririaID);
        }

        /// <summary>
        /// 发票(strJZJLH)的门诊收费明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeDetail(string strJZJLH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(@"select i.invoiceno_vchr, i.outpatrecipeid_chr, d.itemid_chr, d.itemname_vchr, d.qty_dec, d.unitprice_mny, d.tolprice_mny
                                  from t_opr_outpatientrecipeinv i
                                 inner join t_opr_outpatientpwmrecipede d on d.outpatrecipeid_chr = i.outpatrecipeid_chr and d.hjalririaid_chr = i.hjalririaid_chr
                                 where i.invoiceno_vchr = ? and i.hjalririaid_chr = ?", out dtResult, strJZJLH, p_strHjalririaID);
        }

        /// <summary>
        /// 国家医保结算(就诊ID)的明细: 结算本身
        /// </summary>
        [AutoComplete]
        public long m_lngGetYBChargeDetail_new(string strJZJLH, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngGetYBChargeInfo_new(null, strJZJLH, out dtResult, p_strHjalririaID);
        }
        #endregion

        #region 报表
        private const string c_strGWJChargeSelect = @"select p.sfzh_chr, p.xm_vchr, p.dwmc_vchr, p.zglb_int, c.invoiceno_vchr, c.gwjflag_int, c.yh_dec, c.createdate_dat,
                                                             i.totalsum_mny, i.sbsum_mny, i.acctsum_mny, i.deptname_chr
                                                        from t_ins_gwj_charge c
                                                       inner join t_ins_gwj_person p on p.sfzh_chr = c.sfzh_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                                        left join t_opr_outpatientrecipeinv i on i.invoiceno_vchr = c.invoiceno_vchr and i.hjalririaid_chr = c.hjalririaid_chr
                                                       where c.status_int = 1 and c.hjalririaid_chr = ? and c.createdate_dat between ? and ?";

        private static DateTime s_dtmBegin(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm.Date : DateTime.Today;
        }

        private static DateTime s_dtmEnd(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? (dtm.TimeOfDay == TimeSpan.Zero ? dtm.Date.AddDays(1).AddSeconds(-1) : dtm) : DateTime.Now;
        }

        /// <summary>
        /// 公务员费用清单: 期间内的补助记录; p_companyType 为单位名称时只取该单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetGWJExpenseList(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_companyType, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(c_strGWJChargeSelect + " and (coalesce(?, '') = '' or p.dwmc_vchr = ?) order by p.dwmc_vchr, c.createdate_dat", out dtResult,
                              p_strHjalririaID, s_dtmBegin(p_strBeginDate), s_dtmEnd(p_strEndDate), p_companyType, p_companyType);
        }

        /// <summary>
        /// 公务员结算汇总: 期间内按单位合计(人次、总额、补助); p_GwjFlag 为补助类别时只取该类
        /// </summary>
        [AutoComplete]
        public long m_lngGetGWJSettlementStatistics(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_GwjFlag, string p_strIsOutpatientOrInpatient,
                                                    out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select t.dwmc_vchr, count(*) as rc, sum(t.totalsum_mny) as totalsum_mny, sum(t.yh_dec) as yh_dec from (" + c_strGWJChargeSelect +
                              " and (coalesce(?, '') = '' or to_char(c.gwjflag_int) = ?)) t group by t.dwmc_vchr order by t.dwmc_vchr", out dtResult,
                              p_strHjalririaID, s_dtmBegin(p_strBeginDate), s_dtmEnd(p_strEndDate), p_GwjFlag, p_GwjFlag);
        }

        /// <summary>
        /// 公务员病人结算汇总: 期间内按人员合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetGWJPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate, string p_ReportType,
                                                           string p_GwjFlag, string p_strIsOutpatientOrInpatient, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select t.sfzh_chr, t.xm_vchr, t.dwmc_vchr, count(*) as rc, sum(t.totalsum_mny) as totalsum_mny, sum(t.yh_dec) as yh_dec from (" + c_strGWJChargeSelect +
                              " and (coalesce(?, '') = '' or to_char(c.gwjflag_int) = ?)) t group by t.sfzh_chr, t.xm_vchr, t.dwmc_vchr order by t.dwmc_vchr, t.xm_vchr", out dtResult,
                              p_strHjalririaID, s_dtmBegin(p_strBeginDate), s_dtmEnd(p_strEndDate), p_GwjFlag, p_GwjFlag);
        }

        private const string c_strInvoiceSelect = @"select i.patientid_chr, i.patientname_chr, i.invoiceno_vchr, i.invdate_dat, i.deptid_chr, i.deptname_chr, i.paytypeid_chr,
                                                           i.totalsum_mny, i.sbsum_mny, i.acctsum_mny
                                                      from t_opr_outpatientrecipeinv i
                                                     where i.hjalririaid_chr = ? and i.invdate_dat between ? and ? and i.status_int = 1
                                                       and (coalesce(?, '') = '' or i.deptid_chr = ?)";

        /// <summary>
        /// 全部病人的结算汇总: 期间内门诊发票按病人合计
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate, string p_GwjFlag,
                                                           string p_strDpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery("select t.patientid_chr, t.patientname_chr, count(*) as rc, sum(t.totalsum_mny) as totalsum_mny, sum(t.sbsum_mny) as sbsum_mny from (" +
                              c_strInvoiceSelect + ") t group by t.patientid_chr, t.patientname_chr order by t.patientid_chr", out dtResult,
                              p_strHjalririaID, s_dtmBegin(p_strBeginDate), s_dtmEnd(p_strEndDate), p_strDpId, p_strDpId);
        }

        /// <summary>
        /// 期间内的门诊发票(报表二)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllPatientDataFromTmpRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngQuery(c_strInvoiceSelect + " order by i.invdate_dat", out dtResult, p_strHjalririaID, s_dtmBegin(p_tmpStrBeginDate), s_dtmEnd(p_tmpStrEndDate), p_strDpId, p_strDpId);
        }

        [AutoComplete]
        public long m_lngGetAllPatientDataFromRealTableRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult, string p_strHjalririaID)
        {
            return m_lngGetAllPatientDataFromTmpRpt2(p_tmpStrBeginDate, p_tmpStrEndDate, p_GwjFlag, p_strDpId, out dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊发票的最后开票时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetTmpOutpatientrecipeinvrptMaxDate(out string strMaxDate, string p_strHjalririaID)
        {
            return m_lngMaxDate("select max(invdate_dat) from t_opr_outpatientrecipeinv where hjalririaid_chr = ?", out strMaxDate, p_strHjalririaID);
        }

        /// <summary>
        /// 公务员补助的最后记录时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetTmpGWJOutpatientrecipeinvrptMaxDate(out string strMaxDate, string p_strHjalririaID)
        {
            return m_lngMaxDate("select max(createdate_dat) from t_ins_gwj_charge where hjalririaid_chr = ?", out strMaxDate, p_strHjalririaID);
        }

        private long m_lngMaxDate(string p_strSQL, out string p_strMaxDate, string p_strHjalririaID)
        {
            p_strMaxDate = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(p_strSQL, out dtResult, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0 && dtResult.Rows[0][0] is DateTime)
                p_strMaxDate = ((DateTime)dtResult.Rows[0][0]).ToString("yyyy-MM-dd HH:mm:ss");
            return lngRes;
        }
        #endregion
    }

    public partial class clsSvc_SYNEVAN_Update
    {
        /// <summary>
        /// 项目的自付类别(type 1 公务员 2 优惠): 有则改, 无则加
        /// </summary>
        [AutoComplete]
        public long m_lngSaveZFLB(string ZFLB, string strItemID, int type, string strYBCode, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gwj_zflb where itemid_chr = ? and type_int = ? and hjalririaid_chr = ?", strItemID, type, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gwj_zflb (itemid_chr, type_int, zflb_chr, ybcode_vchr, modify_dat, hjalririaid_chr) values (?, ?, ?, ?, ?, ?)",
                                strItemID, type, ZFLB, strYBCode, DateTime.Now, p_strHjalririaID);
        }
    }
}
