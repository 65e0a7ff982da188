using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Valrilor.SymeRex.ValueObject;

namespace jalmeDor.Valrilor.SymeRex.Svc
{
    /// <summary>
    /// 发票信息上报查询(212 Inf_clsInvoiceReport_QuerySvc)：平台配置(t_sys_config)、时间段内未上报的门诊发票
    /// (t_opr_outpatientrecipeinv，上报成功的发票在同步消息 t_mid_msg 里记为 QDMYY)、发票的收费分类明细与支付方式、上报日志
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInvoiceReport_QuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig)
        {
            return new jalmeDor.Ins.GZYB.Svc.clsInsGZYBQuery().m_lngGetSystemConfigForHashTable(p_strTypes, p_strHjalririaID, out p_htConfig);
        }

        /// <summary>
        /// 开票时间在时间段内、未作废、还没有上报成功的门诊发票
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceReportNotUpdate(string strStartDat, string strEndDat, string strHjalririaId, out List<clsQindDaoOutPatientInvoice_VO> lstInvoice)
        {
            lstInvoice = new List<clsQindDaoOutPatientInvoice_VO>();
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select i.seqid_chr, i.invoiceno_vchr, i.patientname_chr, i.totalsum_mny, i.opremp_chr,
                                                                  to_char(i.invdate_dat, 'yyyymmddhh24miss') as tra_time, i.paytype_int,
                                                                  (select min(c.patientcardid_chr) from t_bse_patientcard c
                                                                    where c.patientid_chr = i.patientid_chr and c.hjalririaid_chr = i.hjalririaid_chr) as patientcardid_chr
                                                             from t_opr_outpatientrecipeinv i
                                                            where i.hjalririaid_chr = ? and nvl(i.status_int, 1) = 1
                                                              and i.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                              and not exists (select 1 from t_mid_msg m where m.msgtype_chr = 'QDMYY' and m.msgvalue_vchr = i.seqid_chr)
                                                            order by i.invdate_dat",
                out dtbResult, strHjalririaId, strStartDat, strEndDat);
            if (lngRes <= 0 || dtbResult == null)
                return lngRes;
            foreach (DataRow dr in dtbResult.Rows)
            {
                clsQindDaoOutPatientInvoice_VO objInvoice = new clsQindDaoOutPatientInvoice_VO();
                objInvoice.seqid = dr["seqid_chr"].ToString();
                objInvoice.invoiceNo = dr["invoiceno_vchr"].ToString();
                objInvoice.patientName = dr["patientname_chr"].ToString();
                objInvoice.patientCardNo = dr["patientcardid_chr"].ToString();
                objInvoice.mct_oper_id = dr["opremp_chr"].ToString();
                objInvoice.payType = dr["paytype_int"].ToString();
                objInvoice.amt = dr["totalsum_mny"] == DBNull.Value ? "0.00" : Convert.ToDecimal(dr["totalsum_mny"]).ToString("0.00");
                objInvoice.tra_time = dr["tra_time"].ToString();
                lstInvoice.Add(objInvoice);
            }
            return lngRes;
        }

        /// <summary>
        /// 发票按收费分类的金额（每类一行，按平台的商品明细列名）与发票的支付方式
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceDetail(string SeqID, string strHjalririaId, out DataTable dtResult, out DataTable dtPayType)
        {
            dtPayType = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select d.itemcatid_chr as mer_type, '' as mer_pack, '' as std_doc_id, '' as pro_batch_id, '' as batch,
                                                                  '-' as pro_enterprise, '' as gmp_cert_id, '' as mer_specification,
                                                                  nvl(t.typename_vchr, d.itemcatid_chr) as mer_name, nvl(t.typename_vchr, d.itemcatid_chr) as mer_name_short,
                                                                  nvl(t.typename_vchr, d.itemcatid_chr) as comm_name, '' as che_name, d.itemcatid_chr as mer_biz_code,
                                                                  1 as mer_num, to_char(d.tolfee_mny, 'fm999999990.00') as mer_price, '1' as dis_rate,
                                                                  to_char(d.tolfee_mny, 'fm999999990.00') as mer_total, to_char(d.tolfee_mny, 'fm999999990.00') as ret_price
                                                             from t_opr_outpatientrecipeinvde d
                                                             left join t_bse_chargeitemextype t on t.typeid_chr = d.itemcatid_chr and t.hjalririaid_chr = d.hjalririaid_chr and t.flag_int = 2
                                                            where d.seqid_chr = ? and d.hjalririaid_chr = ?
                                                            order by d.itemcatid_chr",
                out dtResult, SeqID, strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct p.paytype_int, p.paysum_mny
                                                            from t_opr_payment p, t_opr_outpatientrecipesumde s
                                                           where p.chargeno_vchr = s.chargeno_chr and p.hjalririaid_chr = s.hjalririaid_chr
                                                             and s.seqid_chr = ? and s.hjalririaid_chr = ?",
                    out dtPayType, SeqID, strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 上报日志：时间段内上报过的发票（病人、卡号、发票号）与当时的请求、应答、发票内容（json）
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceReportUpdated(string strStartDat, string strEndDat, string strHjalririaId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select l.seqid_chr, l.json, l.invokedate_dat, i.patientname_chr, i.invoiceno_vchr,
                                                           (select min(c.patientcardid_chr) from t_bse_patientcard c
                                                             where c.patientid_chr = i.patientid_chr and c.hjalririaid_chr = i.hjalririaid_chr) as patientcardid_chr
                                                      from t_opr_invoicereport_log l
                                                      left join t_opr_outpatientrecipeinv i on i.seqid_chr = l.seqid_chr and i.hjalririaid_chr = l.hjalririaid_chr
                                                     where l.hjalririaid_chr = ?
                                                       and l.invokedate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by l.invokedate_dat",
                out dtResult, strHjalririaId, strStartDat, strEndDat);
        }
    }
}
