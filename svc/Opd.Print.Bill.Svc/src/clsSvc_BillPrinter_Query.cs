using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Print.Bill.Svc
{
    /// <summary>
    /// 业务层：门诊收费后打印的单据（收费明细小票、医嘱单、治疗直达单、电子发票）的数据
    /// 调用者: Opd.Print.Bill.Gui(clsBillPrinter, 接口 Inf_clsSvc_BillPrinter_Query)
    /// 一次收费（t_opr_charge.chargeno_chr）的处方在 t_opr_reciperelation，发票在 t_opr_outpatientrecipesumde（收费号、发票号、流水号）与 t_opr_outpatientrecipeinv
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_BillPrinter_Query : clsMiddleTierBase
    {
        public clsSvc_BillPrinter_Query()
            : base()
        {
            this.strObjectName = "clsSvc_BillPrinter_Query";
        }

        /// <summary>
        /// 处方的收费明细行（西药、中药、治疗、检验、检查、其它），列名按打印的用法：
        /// name 项目名、dec 规格、unit 单位、price 单价、count 数量、deptname 执行科室、itemname / typename_vchr / itemcatname_vchr 收费类别、recipetype_int 明细种类（0002 中药）
        /// </summary>
        private const string c_strLines = @"select l.*, l.itemname_vchr as name, l.itemname_vchr as itemname_detail, ci.itemcode_vchr, ci.itemcode_vchr as itemopcode_chr,
                                                   nvl((select min(t.typename_vchr) from t_bse_chargeitemextype t where t.typeid_chr = ci.itemopinvtype_chr and t.hjalririaid_chr = l.hjalririaid_chr and t.flag_int = 0), '') as itemname,
                                                   nvl((select min(t.typename_vchr) from t_bse_chargeitemextype t where t.typeid_chr = ci.itemopinvtype_chr and t.hjalririaid_chr = l.hjalririaid_chr and t.flag_int = 0), '') as typename_vchr,
                                                   nvl((select min(t.typename_vchr) from t_bse_chargeitemextype t where t.typeid_chr = ci.itemopinvtype_chr and t.hjalririaid_chr = l.hjalririaid_chr and t.flag_int = 0), '') as itemcatname_vchr,
                                                   '' as ybtypename_vchr, 0 as sbmny, l.count as qty, l.count as qty_dec
                                              from (select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr as dec, d.unitid_chr as unit, d.unitprice_mny as price,
                                                           nvl(d.tolqty_dec, d.qty_dec) as count, d.tolprice_mny, d.execdeptname_vchr as deptname, '0001' as recipetype_int, d.desc_vchr, null as orderdicid_chr, null as attachid_vchr
                                                      from t_opr_outpatientpwmrecipede d
                                                    union all
                                                    select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr, d.unitid_chr, d.unitprice_mny,
                                                           d.qty_dec, d.tolprice_mny, d.execdeptname_vchr, '0002', d.usagedetail_vchr, null, null
                                                      from t_opr_outpatientcmrecipede d
                                                    union all
                                                    select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr, d.itemunit_vchr, d.price_mny,
                                                           d.qty_dec, d.tolprice_mny, d.execdeptname_vchr, '0003', d.itemusagedetail_vchr, d.orderid_vchr, d.attachid_vchr
                                                      from t_opr_outpatientopsrecipede d
                                                    union all
                                                    select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr, d.itemunit_vchr, d.price_mny,
                                                           d.qty_dec, d.tolprice_mny, d.execdeptname_vchr, '0004', d.itemusagedetail_vchr, d.orderid_vchr, d.attachid_vchr
                                                      from t_opr_outpatienttestrecipede d
                                                    union all
                                                    select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr, d.itemunit_vchr, d.price_mny,
                                                           d.qty_dec, d.tolprice_mny, d.execdeptname_vchr, '0005', d.itemusagedetail_vchr, d.orderid_vchr, d.attachid_vchr
                                                      from t_opr_outpatientchkrecipede d
                                                    union all
                                                    select d.hjalririaid_chr, d.outpatrecipeid_chr, d.rowno_chr, d.itemid_chr, d.itemname_vchr, d.itemspec_vchr, d.itemunit_vchr, d.unitprice_mny,
                                                           d.qty_dec, d.tolprice_mny, d.execdeptname_vchr, '0006', d.itemusagedetail_vchr, null, null
                                                      from t_opr_outpatientothrecipede d) l
                                              left join t_bse_chargeitem ci on ci.itemid_chr = l.itemid_chr and ci.hjalririaid_chr = l.hjalririaid_chr
                                             where l.hjalririaid_chr = ? ";

        private const string c_strOfCharge = " and l.outpatrecipeid_chr in (select r.outpatrecipeid_chr from t_opr_reciperelation r where r.chargeno_chr = ? and r.hjalririaid_chr = l.hjalririaid_chr)";

        /// <summary>
        /// 一次收费的收费明细（小票）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDataByChargeNo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes, enmHjalriria p_enmHjalriria)
        {
            return clsParameterSqlTool.s_lngQuery(c_strLines + c_strOfCharge + " order by l.outpatrecipeid_chr, l.recipetype_int, l.rowno_chr", out p_dtbRecipes, p_strHjalririaID, p_strChargeNo);
        }

        /// <summary>
        /// 一次收费的收费明细（打印明细名称时，itemname_vchr 是项目名）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDataByChargeNo2(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes, enmHjalriria p_enmHjalriria)
        {
            return m_lngGetRecipeDataByChargeNo(p_strChargeNo, p_strHjalririaID, ref p_dtbRecipes, p_enmHjalriria);
        }

        /// <summary>
        /// 一次收费的收费明细（地区小票）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDataByChargeNoOther(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes)
        {
            return m_lngGetRecipeDataByChargeNo(p_strChargeNo, p_strHjalririaID, ref p_dtbRecipes, enmHjalriria.jalmevan);
        }

        /// <summary>
        /// 一次收费的收费明细（带项目编码的小票）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDataByChargeNoOther_selbezo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes)
        {
            return m_lngGetRecipeDataByChargeNo(p_strChargeNo, p_strHjalririaID, ref p_dtbRecipes, enmHjalriria.jalmevan);
        }

        /// <summary>
        /// 一次收费按医嘱的收费明细（医嘱单、电子发票）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeOrderdicByChargeNO(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbRecipes)
        {
            return clsParameterSqlTool.s_lngQuery(c_strLines + c_strOfCharge + " order by l.orderdicid_chr, l.outpatrecipeid_chr, l.rowno_chr", out p_dtbRecipes, p_strHjalririaID, p_strChargeNo);
        }

        /// <summary>
        /// 一个医嘱（诊疗项目）包含的收费项目：名称、规格、单位、单价、数量
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDataByChargeNoDetail(string p_strOrderDicId, string p_strHjalririaID, ref DataTable p_dtbDetail)
        {
            return clsParameterSqlTool.s_lngQuery(@"select ci.itemname_vchr, ci.itemspec_vchr, ci.itemopunit_chr as dosageunit_chr, ci.itemprice_mny, g.qty_int as dosage_dec
                                                      from t_aid_bih_orderdic_charge g
                                                      join t_bse_chargeitem ci on ci.itemid_chr = g.itemid_chr and ci.hjalririaid_chr = g.hjalririaid_chr
                                                     where g.orderdicid_chr = ? and g.hjalririaid_chr = ?", out p_dtbDetail, p_strOrderDicId, p_strHjalririaID);
        }

        /// <summary>
        /// 单据头的收费信息（一张发票一行）：病人、卡号、发票号、费用属性、医生、科室、收费员、金额、状态、时间
        /// </summary>
        private const string c_strPatInfo = @"select c.chargeno_chr, i.invoiceno_vchr, i.recorddate_dat, i.invdate_dat, i.invdate_dat as createdate_dat, i.status_int,
                                                     nvl(i.patientname_chr, p.lastname_vchr) as patientname_chr, p.sex_chr, p.birth_dat, p.homeaddress_vchr,
                                                     case when p.birth_dat is null then '' else to_char(trunc(months_between(sysdate, p.birth_dat) / 12)) || '岁' end as age_chr,
                                                     (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = c.patientid_chr and pc.hjalririaid_chr = c.hjalririaid_chr) as patientcardid_chr,
                                                     pt.paytypename_vchr, pt.paytypename_vchr as paytype, i.doctorname_chr, i.doctorname_chr as doctorname, i.deptname_chr, i.deptname_chr as deptname_vchr,
                                                     e.lastname_vchr as opremp, i.totalsum_mny, i.sbsum_mny, i.acctsum_mny, nvl(i.zkdk_mny, 0) as zkdk_mny, i.medsendwininfo_vchr,
                                                     '' as invoicebatchcode_chr, '' as random_chr, '' as url_chr, '' as url2_chr, null as qrcode_pic
                                                from t_opr_charge c
                                                join t_opr_outpatientrecipeinv i on i.hjalririaid_chr = c.hjalririaid_chr
                                                 and (i.invoiceno_vchr, i.seqid_chr) in (select s.invoiceno_vchr, s.seqid_chr from t_opr_outpatientrecipesumde s
                                                                                           where s.chargeno_chr = c.chargeno_chr and s.hjalririaid_chr = c.hjalririaid_chr)
                                                left join t_bse_patient p on p.patientid_chr = c.patientid_chr and p.hjalririaid_chr = c.hjalririaid_chr
                                                left join t_bse_patientpaytype pt on pt.paytypeid_chr = c.paytypeid_chr and pt.hjalririaid_chr = c.hjalririaid_chr
                                                left join t_bse_employee e on e.empid_chr = i.opremp_chr and e.hjalririaid_chr = i.hjalririaid_chr
                                               where c.hjalririaid_chr = ? ";

        /// <summary>
        /// 一次收费的单据头
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbPatInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatInfo + " and c.chargeno_chr = ? order by i.invoiceno_vchr", out p_dtbPatInfo, p_strHjalririaID, p_strChargeNo);
        }

        /// <summary>
        /// 一张发票的单据头（含它的收费号）
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByInvoice(string p_strInvoiceNo, string p_strHjalririaID, ref DataTable p_dtbPatInfo)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPatInfo + " and i.invoiceno_vchr = ? order by c.operdate_dat", out p_dtbPatInfo, p_strHjalririaID, p_strInvoiceNo);
        }

        /// <summary>
        /// 一次收费各收费类别的金额（电子发票的项目）
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strChargeNo, string p_strHjalririaID, ref DataTable p_dtbInfo)
        {
            return clsParameterSqlTool.s_lngQuery(@"select s.chargeno_chr, s.invoiceno_vchr, s.itemcatid_chr, s.tolfee_mny, s.sbsum_mny,
                                                           (select min(t.typename_vchr) from t_bse_chargeitemextype t where t.typeid_chr = s.itemcatid_chr and t.hjalririaid_chr = s.hjalririaid_chr and t.flag_int = 0) as typename_vchr
                                                      from t_opr_outpatientrecipesumde s
                                                     where s.chargeno_chr = ? and s.hjalririaid_chr = ?
                                                     order by s.itemcatid_chr", out p_dtbInfo, p_strChargeNo, p_strHjalririaID);
        }

        /// <summary>
        /// 发票的处方
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeListByInvo(string p_strInvoNO, string p_strHjalririaID, out List<string> p_lstRecipeId)
        {
            p_lstRecipeId = new List<string>();
            DataTable dtbRecipe;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct outpatrecipeid_chr from t_opr_outpatientrecipeinv
                                                            where invoiceno_vchr = ? and hjalririaid_chr = ? and outpatrecipeid_chr is not null", out dtbRecipe, p_strInvoNO, p_strHjalririaID);
            if (lngRes > 0 && dtbRecipe != null)
                foreach (DataRow dr in dtbRecipe.Rows)
                    p_lstRecipeId.Add(dr[0].ToString().Trim());
            return lngRes;
        }

        /// <summary>
        /// 治疗直达单：处方的治疗、检验、检查项目（不含药品）与病人、发票、医生
        /// </summary>
        private const string c_strTreatment = @"select l.outpatrecipeid_chr, l.itemid_chr, l.itemname_vchr, l.dec as itemspec_vchr, l.unit, l.price, l.count as qty, l.count as qty_dec, l.tolprice_mny,
                                                       l.deptname as deptname_vchr, l.desc_vchr, l.recipetype_int, l.attachid_vchr, l.orderdicid_chr as orderid_int, 0 as discount_dec, 100 as precent_dec,
                                                       p.lastname_vchr, p.lastname_vchr as name, p.sex_chr, p.birth_dat, p.homeaddress_vchr, p.homeaddress_vchr as address_vchr, p.homephone_vchr,
                                                       (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = r.patientid_chr and pc.hjalririaid_chr = r.hjalririaid_chr) as patientcardid_chr,
                                                       (select min(i.invoiceno_vchr) from t_opr_outpatientrecipeinv i where i.outpatrecipeid_chr = r.outpatrecipeid_chr and i.hjalririaid_chr = r.hjalririaid_chr) as invoiceno_vchr,
                                                       (select max(i.invdate_dat) from t_opr_outpatientrecipeinv i where i.outpatrecipeid_chr = r.outpatrecipeid_chr and i.hjalririaid_chr = r.hjalririaid_chr) as invdate_dat,
                                                       e.lastname_vchr as doctorname_chr, e.lastname_vchr as doctorname, e.empno_chr as doctorno, h.diag_vchr, '' as diagcurr_vchr, '' as bodycheck_vchr,
                                                       '' as pressure_chr, '' as suger_chr, '' as partname, '' as sample_type_desc_vchr, 0 as isprint, 0 as tableindex_int, '' as chargeno_chr
                                                  from (" + c_strLines + @") l
                                                  join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = l.outpatrecipeid_chr and r.hjalririaid_chr = l.hjalririaid_chr
                                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                  left join t_bse_employee e on e.empid_chr = r.diagdr_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                                  left join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                                 where l.recipetype_int in ('0003', '0004', '0005') ";

        /// <summary>
        /// 一张处方的治疗直达单
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatmentDirectByRecipeId(string p_strRecipeId, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strTreatment + " and l.outpatrecipeid_chr = ? order by l.deptname, l.rowno_chr", out dtResult, p_strHjalririaID, p_strRecipeId);
        }

        /// <summary>
        /// 一次收费的治疗直达单
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatmentDirectByChargeNo(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strTreatment + @" and l.outpatrecipeid_chr in (select x.outpatrecipeid_chr from t_opr_reciperelation x where x.chargeno_chr = ? and x.hjalririaid_chr = l.hjalririaid_chr)
                                                                      order by l.deptname, l.rowno_chr", out dtResult, p_strHjalririaID, p_strChargeNo);
        }

        /// <summary>
        /// 一次收费的治疗直达单（派生版式）
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatmentDirectByChargeNo_Obdatix(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngGetTreatmentDirectByChargeNo(p_strChargeNo, p_strHjalririaID, out dtResult);
        }

        /// <summary>
        /// 一次收费的治疗直达单（按单打印的版式，带收费号）
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatmentDirectByChargeNo_CD(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = m_lngGetTreatmentDirectByChargeNo(p_strChargeNo, p_strHjalririaID, out dtResult);
            if (lngRes > 0 && dtResult != null)
                foreach (DataRow dr in dtResult.Rows)
                    dr["chargeno_chr"] = p_strChargeNo;
            return lngRes;
        }

        /// <summary>
        /// 一次收费的治疗直达单明细（同上）
        /// </summary>
        [AutoComplete]
        public long m_lngGetTreatmentDirectDetailByChargeNo_CD(string p_strChargeNo, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngGetTreatmentDirectByChargeNo_CD(p_strChargeNo, p_strHjalririaID, out dtResult);
        }

        private const string c_strLisBar = @"select d.itemid_chr, min(s.barcode_vchr) as barcode_vchr
                                               from t_opr_outpatienttestrecipede d
                                               join t_opr_lis_app_sample_relation a on a.application_id_chr = d.attachid_vchr and a.hjalririaid_chr = d.hjalririaid_chr
                                               join t_opr_lis_sample s on s.sample_id_chr = a.sample_id_chr and s.hjalririaid_chr = a.hjalririaid_chr
                                              where d.hjalririaid_chr = ? and s.barcode_vchr is not null and d.outpatrecipeid_chr in ";

        /// <summary>
        /// 一次收费的检验项目与它的标本条码
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisBarByChargeNO(string p_strChargeNo, string p_strHjalririaID, out Dictionary<string, string> p_dicLisBar)
        {
            return m_lngGetLisBar(c_strLisBar + "(select r.outpatrecipeid_chr from t_opr_reciperelation r where r.chargeno_chr = ? and r.hjalririaid_chr = d.hjalririaid_chr) group by d.itemid_chr",
                p_strChargeNo, p_strHjalririaID, out p_dicLisBar);
        }

        /// <summary>
        /// 一张发票的检验项目与它的标本条码
        /// </summary>
        [AutoComplete]
        public long m_lngGetLisBarByInvoiceNO(string p_strInvoiceNo, string p_strHjalririaID, out Dictionary<string, string> p_dicLisBar)
        {
            return m_lngGetLisBar(c_strLisBar + "(select i.outpatrecipeid_chr from t_opr_outpatientrecipeinv i where i.invoiceno_vchr = ? and i.hjalririaid_chr = d.hjalririaid_chr) group by d.itemid_chr",
                p_strInvoiceNo, p_strHjalririaID, out p_dicLisBar);
        }

        private static long m_lngGetLisBar(string p_strSQL, string p_strKey, string p_strHjalririaID, out Dictionary<string, string> p_dicLisBar)
        {
            p_dicLisBar = new Dictionary<string, string>();
            DataTable dtbBar;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSQL, out dtbBar, p_strHjalririaID, p_strKey);
            if (lngRes > 0 && dtbBar != null)
                foreach (DataRow dr in dtbBar.Rows)
                    p_dicLisBar[dr["itemid_chr"].ToString().Trim()] = dr["barcode_vchr"].ToString().Trim();
            return lngRes;
        }
    }
}
