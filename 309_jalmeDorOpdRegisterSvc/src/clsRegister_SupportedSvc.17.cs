using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Register.Svc
{
    // 结帐数据(单日未结、按条件已结、历史)、临时发票号与微信支付订单 (clsDomainControl_Register 的 Inf_clsRegister_SupportedSvc 调用)
    public partial class clsRegister_SupportedSvc
    {
        // GetCheckOutHistory 的发票、分类金额与报表分组列
        private const string c_strCheckOutSql = @"select a.invoiceno_vchr, a.recorddate_dat, a.opremp_chr, a.status_int, a.seqid_chr, a.balanceemp_chr, a.balance_dat,
                                     a.paytypeid_chr, a.acctsum_mny, a.sbsum_mny, a.totalsum_mny, a.paytype_int, f.internalflag_int,
                                     b.itemcatid_chr, b.tolfee_mny, e.groupid_chr, e.groupname_chr
                                from t_opr_outpatientrecipeinv a
                                join t_opr_outpatientrecipesumde b on b.invoiceno_vchr = a.invoiceno_vchr and b.seqid_chr = a.seqid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_patientpaytype f on f.paytypeid_chr = a.paytypeid_chr and f.hjalririaid_chr = a.hjalririaid_chr
                                left join (select c.typeid_chr, d.groupid_chr, d.groupname_chr
                                             from t_aid_rpt_gop_rla c, t_aid_rpt_gop_def d
                                            where d.groupid_chr = c.groupid_chr and d.rptid_chr = c.rptid_chr
                                              and c.hjalririaid_chr = ? and d.hjalririaid_chr = ? and d.rptid_chr = ?) e on e.typeid_chr = b.itemcatid_chr
                               where a.hjalririaid_chr = ?";

        /// <summary>
        /// 银行结帐: 收费员到该日为止未结帐的发票及其分类金额(按报表分组)
        /// </summary>
        [AutoComplete]
        public long GetCheckOutData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string strRptId, string p_strHjalririaID, out DataTable dtCheckOut)
        {
            return clsParameterSqlTool.s_lngQuery(c_strCheckOutSql + " and a.balanceflag_int = 0 and a.opremp_chr = ? and a.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss') order by a.invoiceno_vchr, a.seqid_chr",
                out dtCheckOut, p_strHjalririaID, p_strHjalririaID, strRptId, p_strHjalririaID, OPREMPID, strDate + " 23:59:59");
        }

        /// <summary>
        /// 已结帐数据: 统计日期类型 0 按结帐时间、其它按收费时间; 统计人为空时全部结帐员
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckedOutDataByCondition(IPrincipal p_objPrincipal, int m_intStatDateType, string m_strCheckManID, string m_strBeginTime, string m_strEndTime,
            string strRptId, string p_strHjalririaID, out DataTable m_dtCheckOutData)
        {
            string strDateCol = m_intStatDateType == 0 ? "a.balance_dat" : "a.recorddate_dat";
            List<object> lstParam = new List<object> { p_strHjalririaID, p_strHjalririaID, strRptId, p_strHjalririaID, m_strBeginTime, m_strEndTime };
            string strSql = c_strCheckOutSql + " and a.balanceflag_int = 1 and " + strDateCol + " between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            if (!string.IsNullOrEmpty(m_strCheckManID))
            {
                strSql += " and a.balanceemp_chr = ?";
                lstParam.Add(m_strCheckManID);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by a.balance_dat, a.invoiceno_vchr, a.seqid_chr", out m_dtCheckOutData, lstParam.ToArray());
        }

        /// <summary>
        /// 挂号结帐的历史结帐时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistor(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId, out DataTable dt)
        {
            return m_lngGetHistorRegister(p_objPrincipal, startDate, endDate, checkMan, strHjalririaId, out dt);
        }

        /// <summary>
        /// 下一张挂号发票号: 已用的最大挂号发票号的数字尾数加一
        /// </summary>
        [AutoComplete]
        public long m_lngGetTempInvoiceNO(out string p_strTmpInvoNo)
        {
            p_strTmpInvoNo = string.Empty;
            DataTable dt;
            long lngRes = clsParameterSqlTool.s_lngQuery("select max(invno_chr) as invno from t_opr_patientregister where invno_chr is not null and invno_chr <> ''", out dt);
            if (lngRes <= 0 || dt == null || dt.Rows.Count == 0 || dt.Rows[0]["invno"] == DBNull.Value)
                return lngRes;
            string strInvo = dt.Rows[0]["invno"].ToString().Trim();
            int intDigits = 0;
            while (intDigits < strInvo.Length && char.IsDigit(strInvo[strInvo.Length - 1 - intDigits]))
                intDigits++;
            if (intDigits == 0)
                return lngRes;
            string strNo = strInvo.Substring(strInvo.Length - intDigits);
            p_strTmpInvoNo = strInvo.Substring(0, strInvo.Length - intDigits) + (decimal.Parse(strNo) + 1).ToString().PadLeft(intDigits, '0');
            return lngRes;
        }

        /// <summary>
        /// 微信支付的挂号订单 (type_int 0, 已有微信交易号) 在支付时间段内的记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetWeiXinZFDD(IPrincipal objPri, out DataTable dtRegister, String firstdate, String lastdate,
           enmHjalriria p_enmHjalriria, string strHjalririaId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select orderno_vchr, userid_vchr, phone_vchr, title_vchr, buytime_dat, paytime_dat, paymoney_dec, totalmoney_dec, paystatus_int,
                                                           type_int, invoiceno_vchr, wxtransactionid_vchr, wxouttradeno_vchr, wxrefundtime_dat
                                                      from t_web_orderinfo
                                                     where hjalririaid_vchr = ? and type_int = 0 and wxtransactionid_vchr is not null
                                                       and paytime_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by paytime_dat",
                out dtRegister, string.IsNullOrEmpty(strHjalririaId) ? p_strHjalririaID : strHjalririaId, firstdate, lastdate);
        }
    }
}
