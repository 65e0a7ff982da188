using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.ElectronicInvoice.Svc
{
    /// <summary>
    /// 电子票据查询：门诊/住院发票与它开出的电子票据、收费项目的票据分类与医保编码、电子票据与纸质发票的对账
    /// </summary>
    public partial class ElectronicInvoiceSupported
    {
        /// <summary>
        /// 门诊发票与它开出的电子票据（批次、校验码；invoicetype_int 1 为已开电子票据）
        /// </summary>
        [AutoComplete]
        public long GetOpdFapiaoDetail(string invoiceNo, string hjalririaId, out DataTable dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select i.invoiceno_vchr, i.seqid_chr, i.patientid_chr, i.patientname_chr, i.invdate_dat, i.totalsum_mny, i.status_int,
                                                           e.invoicebatchcode_chr, e.random_chr, e.createtime_dat, e.url_vchr,
                                                           case when e.invoiceno_vchr is null then 0 else 1 end as invoicetype_int
                                                      from t_opr_outpatientrecipeinv i
                                                      left join t_opr_eleinvoice e on e.invoiceno_vchr = i.invoiceno_vchr and e.hjalririaid_chr = i.hjalririaid_chr
                                                     where i.invoiceno_vchr = ? and i.hjalririaid_chr = ?",
                out dtbResult, invoiceNo, hjalririaId);
        }

        /// <summary>
        /// 住院发票与它开出的电子票据
        /// </summary>
        [AutoComplete]
        public long GetIpdFapiaoDetail(string invoiceNo, string hjalririaId, out DataTable dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.invoiceno_vchr, a.status_int, e.invoicebatchcode_chr, e.random_chr, e.createtime_dat, e.url_vchr,
                                                           case when e.invoiceno_vchr is null then 0 else 1 end as invoicetype_int
                                                      from t_opr_bih_invoice2 a
                                                      left join t_opr_eleinvoice e on e.invoiceno_vchr = a.invoiceno_vchr and e.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.invoiceno_vchr = ? and a.hjalririaid_chr = ?",
                out dtbResult, invoiceNo, hjalririaId);
        }

        /// <summary>
        /// 收费项目的门诊/住院票据分类、医保编码与医保类别
        /// </summary>
        [AutoComplete]
        public long GetChargeItemInfoByID(string itemId, string p_strHjalririaId, out DataTable dtItemInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemcode_vchr, itemname_vchr, itemopinvtype_chr, itemipinvtype_chr, insuranceid_chr, insurancetype_vchr, inpinsurancetype_vchr
                                                      from t_bse_chargeitem where itemid_chr = ? and hjalririaid_chr = ?",
                out dtItemInfo, itemId, p_strHjalririaId);
        }

        /// <summary>
        /// 执行调用方给出的查询
        /// </summary>
        [AutoComplete]
        public long GetDataTableBySql(string sql, out DataTable dtData)
        {
            return clsParameterSqlTool.s_lngQuery(sql, out dtData);
        }

        /// <summary>
        /// 对账：期间内开出的电子票据（可按批次），与纸质门诊发票是否对上（matched_int）
        /// </summary>
        [AutoComplete]
        public long GetEleInvoiceCheck(string beginTime, string endTime, string invoiceBatch, string invoiceForm, string p_strHjalririaId, out DataTable dtItemInfo)
        {
            string strSQL = @"select e.invoiceno_vchr, e.invoicebatchcode_chr, e.random_chr, e.createtime_dat, e.status_int, i.seqid_chr, i.patientname_chr, i.totalsum_mny,
                                     case when i.invoiceno_vchr is null then 0 else 1 end as matched_int
                                from t_opr_eleinvoice e
                                left join t_opr_outpatientrecipeinv i on i.invoiceno_vchr = e.invoiceno_vchr and i.hjalririaid_chr = e.hjalririaid_chr
                               where e.hjalririaid_chr = ? and e.createtime_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss') and e.createtime_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            if (string.IsNullOrEmpty(invoiceBatch))
            {
                return clsParameterSqlTool.s_lngQuery(strSQL + " order by e.createtime_dat", out dtItemInfo, p_strHjalririaId, beginTime, endTime);
            }
            return clsParameterSqlTool.s_lngQuery(strSQL + " and e.invoicebatchcode_chr = ? order by e.createtime_dat", out dtItemInfo, p_strHjalririaId, beginTime, endTime, invoiceBatch);
        }

        /// <summary>
        /// 对账后把原纸质发票记录(seqid)改记为电子票据号
        /// </summary>
        [AutoComplete]
        public long UpdateEleInvoiceType(string seqid, string invoiceno, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_opr_outpatientrecipeinv set invoiceno_vchr = ? where seqid_chr = ? and hjalririaid_chr = ?", invoiceno, seqid, p_strHjalririaId);
        }
    }
}
