using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.ElectronicInvoice.Svc
{
    /// <summary>
    /// 电子票据查询(206 Inf_ElectronicInvoice_Query_Svc)：平台参数(t_sys_config)、收费分类/支付方式/医保类别/挂号费用对平台编码的
    /// 对照(t_ele_*)、门诊发票开电子票据所需的收费信息、已开的电子票据(t_opr_eleinvoice)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class ElectronicInvoiceSupported : clsMiddleTierBase
    {
        /// <summary>
        /// 某类参数（DZPJ：AppID、Key、PlaceCode、URL ...）的 code_vchr、value_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEleInvoiceConfig(string type, string hjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select code_vchr, value_vchr from t_sys_config where type_vchr = ? and hjalririaid_chr = ? and status_int = 1",
                out dt, type, hjalririaId);
        }

        /// <summary>
        /// 收费分类（scope：2 门诊发票分类、4 住院发票分类，即 t_bse_chargeitemextype.flag_int）对应的票据项目
        /// </summary>
        [AutoComplete]
        public long GetInvoiceChargeCategory(string scope, string hjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.typeid_chr, t.typename_vchr, m.ebillcode_chr, m.ebillname_chr
                                                      from t_bse_chargeitemextype t, t_ele_invoicecategory m
                                                     where m.typeid_chr = t.typeid_chr and m.flag_int = t.flag_int and m.hjalririaid_chr = t.hjalririaid_chr
                                                       and t.flag_int = to_number(?) and t.hjalririaid_chr = ?",
                out dt, scope, hjalririaId);
        }

        /// <summary>
        /// 挂号费用项目对应的票据项目
        /// </summary>
        [AutoComplete]
        public long GetRegisterChargeType(string hjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select itemid_chr, ebillcode_chr, ebillname_chr from t_ele_registerchargetype where hjalririaid_chr = ?",
                out dt, hjalririaId);
        }

        /// <summary>
        /// 门诊支付方式（t_opr_payment.paytype_int）对应的平台缴费渠道
        /// </summary>
        [AutoComplete]
        public long GetPayType(string hjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery("select paytypeid_vchr, ebillcode_chr, ebillname_chr from t_ele_paytype where hjalririaid_chr = ?",
                out dt, hjalririaId);
        }

        /// <summary>
        /// 收费项目医保类别对应的平台自付比例代码
        /// </summary>
        [AutoComplete]
        public long GetZalraNexType(string p_strHjalririaId, out DataTable dtItemInfo)
        {
            return clsParameterSqlTool.s_lngQuery("select typeid_chr, typename_vchr, ebillcode_chr from t_ele_medcaretype where hjalririaid_chr = ?",
                out dtItemInfo, p_strHjalririaId);
        }

        /// <summary>
        /// 开电子票据用的收费信息。fapiaoType 1（门诊收费），inputText 为纸质发票号：
        /// 主信息（病人、金额、收款员）、支付方式、收费分类金额、收费项目明细；该发票已是电子票据时返回 -2，主信息只带发票号
        /// </summary>
        [AutoComplete]
        public long GetInvoiceChargeDetail(int fapiaoType, string inputText, int inputType, string hjalririaId, out DataTable dtBase, out DataTable dtPayment, out DataTable dtCharge, out DataTable dtItemList, out string errorMessage)
        {
            dtPayment = null;
            dtCharge = null;
            dtItemList = null;
            errorMessage = string.Empty;
            if (fapiaoType != 1)
            {
                dtBase = null;
                errorMessage = "只开门诊收费的电子票据";
                return -1;
            }
            long lngRes = clsParameterSqlTool.s_lngQuery("select invoiceno_vchr as invoiceno from t_opr_eleinvoice where invoiceno_vchr = ? and hjalririaid_chr = ?",
                out dtBase, inputText, hjalririaId);
            if (lngRes > 0 && dtBase.Rows.Count > 0)
            {
                errorMessage = "该发票已开具电子票据";
                return -2;
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select i.invoiceno_vchr as invoiceno, i.seqid_chr as serialid, i.patientid_chr as patientno,
                                                             nvl(i.patientname_chr, p.lastname_vchr) as patientname, p.sex_chr as patientsex,
                                                             trunc(months_between(i.invdate_dat, p.birth_dat) / 12) as patientage, p.idcard_chr as idcardno,
                                                             (select min(c.patientcardid_chr) from t_bse_patientcard c where c.patientid_chr = i.patientid_chr and c.hjalririaid_chr = i.hjalririaid_chr) as patientcard,
                                                             i.deptid_chr, nvl(i.deptname_chr, d.deptname_vchr) as deptname_chr, i.invdate_dat as createtime,
                                                             nvl(i.totalsum_mny, 0) as totalsum, nvl(i.sbsum_mny, 0) as ownpay, nvl(i.acctsum_mny, 0) as accpay,
                                                             i.zkdk_mny, nvl(i.paytype_int, 0) as paychannel, nvl(e.lastname_vchr, i.opremp_chr) as payee
                                                        from t_opr_outpatientrecipeinv i
                                                        left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
                                                        left join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
                                                        left join t_bse_employee e on e.empid_chr = i.opremp_chr and e.hjalririaid_chr = i.hjalririaid_chr
                                                       where i.invoiceno_vchr = ? and i.hjalririaid_chr = ? and nvl(i.status_int, 1) = 1",
                out dtBase, inputText, hjalririaId);
            if (lngRes <= 0 || dtBase.Rows.Count == 0)
            {
                errorMessage = "没有找到发票" + inputText + "的收费记录";
                return lngRes <= 0 ? lngRes : 0;
            }
            string strSeqID = dtBase.Rows[0]["serialid"].ToString();
            clsParameterSqlTool.s_lngQuery(@"select distinct to_char(p.paytype_int) as paytype, nvl(p.paysum_mny, 0) - nvl(p.refusum_mny, 0) as payamount, p.chargeno_vchr
                                               from t_opr_payment p, t_opr_outpatientrecipesumde s
                                              where p.chargeno_vchr = s.chargeno_chr and p.hjalririaid_chr = s.hjalririaid_chr
                                                and s.seqid_chr = ? and s.hjalririaid_chr = ?",
                out dtPayment, strSeqID, hjalririaId);
            clsParameterSqlTool.s_lngQuery(@"select d.itemcatid_chr as itemid, d.tolfee_mny as amt from t_opr_outpatientrecipeinvde d
                                              where d.seqid_chr = ? and d.hjalririaid_chr = ?",
                out dtCharge, strSeqID, hjalririaId);
            return clsParameterSqlTool.s_lngQuery(@"select c.itemopinvtype_chr, c.itemcode_vchr, r.itemname_vchr as name, r.itemunit_vchr as uint, r.price, r.qty as count,
                                                           r.tolprice_mny, c.insuranceid_chr, c.inpinsurancetype_vchr as insurancetype_vchr
                                                      from (select w.itemid_chr, w.itemname_vchr, w.unitid_chr as itemunit_vchr, w.unitprice_mny as price, w.tolqty_dec as qty, w.tolprice_mny, w.outpatrecipeid_chr, w.hjalririaid_chr
                                                              from t_opr_outpatientpwmrecipede w
                                                            union all
                                                            select o.itemid_chr, o.itemname_vchr, o.itemunit_vchr, o.unitprice_mny, o.qty_dec, o.tolprice_mny, o.outpatrecipeid_chr, o.hjalririaid_chr
                                                              from t_opr_outpatientothrecipede o
                                                            union all
                                                            select k.itemid_chr, k.itemname_vchr, k.itemunit_vchr, k.price_mny, k.qty_dec, k.tolprice_mny, k.outpatrecipeid_chr, k.hjalririaid_chr
                                                              from t_opr_outpatientchkrecipede k
                                                            union all
                                                            select t.itemid_chr, t.itemname_vchr, t.itemunit_vchr, t.price_mny, t.qty_dec, t.tolprice_mny, t.outpatrecipeid_chr, t.hjalririaid_chr
                                                              from t_opr_outpatienttestrecipede t) r
                                                      join t_opr_outpatientrecipeinv i on i.outpatrecipeid_chr = r.outpatrecipeid_chr and i.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_chargeitem c on c.itemid_chr = r.itemid_chr and c.hjalririaid_chr = r.hjalririaid_chr
                                                     where i.seqid_chr = ? and i.hjalririaid_chr = ?",
                out dtItemList, strSeqID, hjalririaId);
        }

        /// <summary>
        /// 医保结算（t_ins_gzyb_charge）的金额；自费病人没有
        /// </summary>
        [AutoComplete]
        public long GetInsOpdChargeData(string p_strRecipeID, string p_strHjalririaId, out DataTable dtIns)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.medfee_sumamt, s.fund_pay_sumamt as hifppay, s.psn_cash_pay as ownpay, 0 as othpay, s.psn_cash_pay as cashpay,
                                                           s.acct_pay as acctpay, s.psn_no, null as insutype, s.setl_id, null as cvlserv_pay, null as hifes_pay, null as hifmi_pay,
                                                           null as hifob_pay, null as maf_pay, null as hosp_part_amt, null as oth_pay, null as inscp_scp_amt, null as act_pay_dedc,
                                                           null as preselfpay_amt, null as blzf, null as overlmt_selfpay, null as pool_prop_selfpay
                                                      from t_ins_gzyb_charge s
                                                     where s.id_chr = ? and s.hjalririaid_chr = ? and nvl(s.status_int, 1) = 1",
                out dtIns, p_strRecipeID, p_strHjalririaId);
        }

        /// <summary>
        /// 已开的电子票据（票据号、批次、校验码、开票时间、地址）
        /// </summary>
        [AutoComplete]
        public long GetInvoiceDetail(string invo, string hjalririaId, out DataTable result, out string errorMessage)
        {
            errorMessage = string.Empty;
            return clsParameterSqlTool.s_lngQuery(@"select invoiceno_vchr as invoiceno, invoicebatchcode_chr, random_chr, createtime_dat, url_vchr as url, url2_vchr, status_int
                                                      from t_opr_eleinvoice where invoiceno_vchr = ? and hjalririaid_chr = ?",
                out result, invo, hjalririaId);
        }
    }
}
