using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;

namespace jalmeDor.Ins.GZYBProjectApi.Svc
{
    /// <summary>
    /// 国家医保自动上传的查询(188 Inf_clsInsAutoUploadQuery): 进销存(3501-3507)取药库/药房的入库、库存与发药记录, 结算清单(4101)、
    /// 门诊/住院明细(4201/4201A/4205)与挂号(4301)取 HIS 的结算、处方、费用与挂号; 列名为上传类所读的医保字段名. 多数方法不带院区参数, 查全部院区.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_GZYBProjectApi_AutoUploadQuery : clsSvc_GDTraceCodeBase
    {
        public clsSvc_GZYBProjectApi_AutoUploadQuery()
            : base()
        {
            this.strObjectName = "clsSvc_GZYBProjectApi_AutoUploadQuery";
        }

        private const string c_strMed = @"m.medicineid_chr as fixmedins_hilist_id, m.medicinename_vchr as fixmedins_hilist_name, m.insuranceid_vchr as med_list_codg, '' as rx_flag";

        private static DateTime s_dtm(string p_strDate, DateTime p_dtmDefault)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm : p_dtmDefault;
        }

        #region 进销存
        /// <summary>
        /// 3501 盘存: 药库与药房的现存批次
        /// </summary>
        [AutoComplete]
        public long m_lngGet3501Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngQuery(@"select s.storageid_chr as store_id, s.lotno_vchr as fixmedins_bchno, s.lotno_vchr as manu_lotnum, s.realgross_int as invdata_cnt,
                                       s.retailprice_int as pric, s.validperiod_dat as expy_end, " + c_strMed + @"
                                  from t_ms_storage_detail s inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.realgross_int > 0
                                 union all
                                select s.drugstoreid_chr, s.lotno_vchr, s.lotno_vchr, s.iprealgross_int, s.ipretailprice_int, s.validperiod_dat, " + c_strMed + @"
                                  from t_ds_storage_detail s inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.iprealgross_int > 0", out dtResult);
        }

        private long m_lngInStorage(string begintime, string endtime, string p_strSign, out DataTable dtResult)
        {
            return m_lngQuery(@"select s.seriesid_int as prod_stoin_id, s.instorageid_vchr as ord_no, s.lotno_vchr as fixmedins_bchno, s.lotno_vchr as manu_lotnum,
                                       s.validperiod_dat as expy_end, s.callprice_int as finl_trns_pric, abs(s.instoragegross_int) as purc_retn_cnt,
                                       s.instoragedate_dat as purc_retn_stoin_time, " + c_strMed + @"
                                  from t_ms_storage_detail s inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.instoragedate_dat between ? and ? and s.instoragegross_int " + p_strSign + @" 0
                                 order by s.instoragedate_dat", out dtResult, s_dtm(begintime, DateTime.Today), s_dtm(endtime, DateTime.Now));
        }

        /// <summary>
        /// 3503 采购: 期间内的药库入库
        /// </summary>
        [AutoComplete]
        public long m_lngGet3503Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngInStorage(begintime, endtime, ">", out dtResult);
        }

        /// <summary>
        /// 3504 采购退货: 期间内的负数入库
        /// </summary>
        [AutoComplete]
        public long m_lngGet3504Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngInStorage(begintime, endtime, "<", out dtResult);
        }

        private long m_lngDispense(string begintime, string endtime, string p_strSign, out DataTable dtResult)
        {
            return m_lngQuery(@"select a.seriesid_int as medins_prod_sel_no, a.outpatrecipeid_chr as rxno, a.outpatrecipeid_chr as rtal_docno, a.lotno_vchr as fixmedins_bchno,
                                       a.lotno_vchr as manu_lotnum, a.lotno_vchr as bchno, a.validperiod_dat as expy_end, null as manu_date, abs(a.ipamount_int) as sel_retn_cnt,
                                       a.ipretailprice_int as finl_trns_pric, a.operatedate_dat as sel_retn_time, e.lastname_vchr as sel_retn_opter_name, '0' as trdn_flag,
                                       '0' as rx_circ_flag, '' as stoout_no, '' as shelf_posi, '' as drug_trac_codg, '' as drug_prod_barc, '' as memo,
                                       '' as hi_feesetl_type, '' as setl_id, '' as mdtrt_sn, p.insuranceid_vchr as psn_no, '01' as psn_cert_type, p.idcard_chr as certno,
                                       p.lastname_vchr as psn_name, '' as prsc_dr_cert_type, '' as prsc_dr_certno, '' as prsc_dr_name, '' as phar_cert_type,
                                       '' as phar_certno, '' as phar_name, '' as phar_prac_cert_no, " + c_strMed + @"
                                  from t_ds_recipeaccount_detail a
                                 inner join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                  left join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = a.outpatrecipeid_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_employee e on e.empid_chr = a.operatorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                                 where a.operatedate_dat between ? and ? and a.ipamount_int " + p_strSign + @" 0
                                 order by a.operatedate_dat", out dtResult, s_dtm(begintime, DateTime.Today), s_dtm(endtime, DateTime.Now));
        }

        /// <summary>
        /// 3505 销售: 期间内的处方发药
        /// </summary>
        [AutoComplete]
        public long m_lngGet3505Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngDispense(begintime, endtime, ">=", out dtResult);
        }

        /// <summary>
        /// 3506 销售退货: 期间内的退药
        /// </summary>
        [AutoComplete]
        public long m_lngGet3506Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngDispense(begintime, endtime, "<", out dtResult);
        }

        /// <summary>
        /// 3507 商品信息删除: 期间内作废(status 0)的入库批次
        /// </summary>
        [AutoComplete]
        public long m_lngGet3507Data(string begintime, string endtime, out DataTable dtResult)
        {
            return m_lngQuery(@"select s.lotno_vchr as fixmedins_bchno, s.medicineid_chr as fixmedins_hilist_id from t_ms_storage_detail s
                                 where s.instoragedate_dat between ? and ? and s.status = 0", out dtResult, s_dtm(begintime, DateTime.Today), s_dtm(endtime, DateTime.Now));
        }
        #endregion

        #region 结算与明细
        /// <summary>
        /// 4101 结算清单: 期间内有效的住院医保结算(带结算清单上传状态)
        /// </summary>
        [AutoComplete]
        public long m_lngGet4101MainRecord(string begintime, string endtime, string p_strHjalririaID, out DataTable dtResult)
        {
            return m_lngQuery(@"select c.id_chr as registerid_chr, c.mdtrt_id, c.setl_id, c.psn_no, c.insuplc_admdvs, c.medfee_sumamt, c.setl_time, u.status_vchr as upload_status,
                                       u.setl_list_id
                                  from t_ins_gzyb_charge c
                                  left join t_ins_gzyb_setlupload u on u.setl_id = c.setl_id and u.hjalririaid_chr = c.hjalririaid_chr
                                 where c.type_int = 2 and c.status_int = 1 and c.hjalririaid_chr = ? and c.setl_time between ? and ?
                                 order by c.setl_time", out dtResult, p_strHjalririaID, begintime, endtime);
        }

        /// <summary>
        /// 住院医嘱
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderData(string registerid, out DataTable dtOrders)
        {
            return m_lngQuery(@"select orderid_chr, name_vchr, executetype_int, startdate_dat, finishdate_dat, doctorid_chr, doctor_vchr, status_int
                                  from t_opr_bih_order where registerid_chr = ? order by createdate_dat", out dtOrders, registerid);
        }

        /// <summary>
        /// 4201 门诊结算主记录: 期间内有效的门诊医保结算(就诊号、医疗类别、病人、发票)
        /// </summary>
        [AutoComplete]
        public long m_lngGet4201MainRecord(string p_begintime, string p_endtime, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select c.mdtrt_id as mdtrt_sn, c.id_chr as ipt_otp_no, g.aka130 as med_type, p.lastname_vchr as psn_name, '01' as psn_cert_type, p.idcard_chr as certno,
                                       c.setl_id as chrg_bchno, i.invoiceno_vchr, c.hjalririaid_chr
                                  from t_ins_gzyb_charge c
                                  left join t_ins_gzyb_register g on g.jydjh_vchr = c.mdtrt_id and g.hjalririaid_chr = c.hjalririaid_chr
                                  left join t_opr_outpatientrecipeinv i on i.outpatrecipeid_chr = c.id_chr and i.hjalririaid_chr = c.hjalririaid_chr
                                  left join t_bse_patient p on p.patientid_chr = i.patientid_chr and p.hjalririaid_chr = i.hjalririaid_chr
                                 where c.type_int = 1 and c.status_int = 1 and c.setl_time between ? and ?
                                 order by c.setl_time", out p_dtResult, p_begintime, p_endtime);
        }

        private const string c_strRecipeFee = @"select d.outpatrecipedeid_chr as feedetl_sn, r.recorddate_dat as fee_ocur_time, c.insuranceid_chr as med_list_codg,
                                                       c.itemcode_vchr as medins_list_codg, d.itemname_vchr as medins_list_name, d.itemname_vchr as prodname, d.qty_dec as cnt,
                                                       d.unitprice_mny as pric, d.tolprice_mny as det_item_fee_sumamt, r.diagdept_chr as bilg_dept_codg, dp.deptname_vchr as bilg_dept_name,
                                                       r.diagdr_chr as bilg_dr_codg, r.diagdr_chr as orders_dr_code, d.execdeptid_chr as acord_dept_codg, d.execdeptname_vchr as acord_dept_name,
                                                       c.itemcatid_chr as med_chrgitm_type, '' as tcmdrug_used_way, '0' as etip_flag, '' as etip_hosp_code, '0' as dscg_tkdrug_flag, '' as memo
                                                  from t_opr_outpatientpwmrecipede d
                                                 inner join t_opr_outpatientrecipe r on r.outpatrecipeid_chr = d.outpatrecipeid_chr and r.hjalririaid_chr = d.hjalririaid_chr
                                                  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                                                  left join t_bse_deptdesc dp on dp.deptid_chr = r.diagdept_chr and dp.hjalririaid_chr = r.hjalririaid_chr ";

        /// <summary>
        /// 4201 费用明细: 发票所含处方的明细
        /// </summary>
        [AutoComplete]
        public long m_lngGet4201FeeDetailByRecipeId(string p_invoice, out DataTable p_dtResult)
        {
            return m_lngQuery(c_strRecipeFee + @"where d.outpatrecipeid_chr in (select i.outpatrecipeid_chr from t_opr_outpatientrecipeinv i where i.invoiceno_vchr = ?)",
                              out p_dtResult, p_invoice);
        }

        /// <summary>
        /// 4205 门诊: 处方的病人(主)、诊断与费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngGet4205DetailByRecipeId(string p_recipeId, string p_strHjalririaID, out DataTable p_dtMain, out DataTable p_dtDiagnose, out DataTable p_dtFee)
        {
            p_dtDiagnose = null;
            p_dtFee = null;
            long lngRes = m_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr, p.lastname_vchr as psn_name, p.idcard_chr as certno, p.sex_chr, p.birth_dat, r.diagdept_chr,
                                              r.diagdr_chr, r.recorddate_dat
                                         from t_opr_outpatientrecipe r
                                         left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                        where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out p_dtMain, p_recipeId, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            lngRes = m_lngQuery(@"select h.diag_vchr as diag_name, (select min(icd_code) from ticd10 where icd_name = h.diag_vchr) as diag_code, '1' as maindiag_flag
                                    from t_opr_outpatientrecipe r
                                   inner join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                   where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out p_dtDiagnose, p_recipeId, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return m_lngQuery(c_strRecipeFee + "where d.outpatrecipeid_chr = ? and d.hjalririaid_chr = ?", out p_dtFee, p_recipeId, p_strHjalririaID);
        }

        /// <summary>
        /// 4201A 住院: 住院登记(主)、诊断与住院费用明细
        /// </summary>
        [AutoComplete]
        public long m_lngGet4201ADetailByRegisterId(string p_registerId, string p_strHjalririaID, out DataTable p_dtMain, out DataTable p_dtDiagnose, out DataTable p_dtFee)
        {
            p_dtDiagnose = null;
            p_dtFee = null;
            clsSvc_GZYBProjectApi_Query objQuery = new clsSvc_GZYBProjectApi_Query();
            long lngRes = objQuery.m_lngGetRegisterMainRow(p_registerId, p_strHjalririaID, out p_dtMain);
            if (lngRes <= 0)
                return lngRes;
            lngRes = m_lngQuery(@"select r.diagnose_vchr as diag_name, (select min(icd_code) from ticd10 where icd_name = r.diagnose_vchr) as diag_code, '1' as maindiag_flag
                                    from t_opr_bih_register r where r.registerid_chr = ? and r.hjalririaid_chr = ?", out p_dtDiagnose, p_registerId, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            return m_lngQuery(@"select a.pchargeid_chr as feedetl_sn, a.create_dat as fee_ocur_time, b.insuranceid_chr as med_list_codg, b.itemcode_vchr as medins_list_codg,
                                       a.chargeitemname_chr as medins_list_name, a.amount_dec as cnt, a.unitprice_dec as pric, a.totalmoney_dec as det_item_fee_sumamt,
                                       a.createarea_chr as bilg_dept_codg, a.doctorid_chr as bilg_dr_codg, a.calccateid_chr as med_chrgitm_type
                                  from t_opr_bih_patientcharge a
                                  left join t_bse_chargeitem b on b.itemid_chr = a.chargeitemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                 where a.registerid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 1 order by a.create_dat", out p_dtFee, p_registerId, p_strHjalririaID);
        }

        /// <summary>
        /// 4301 挂号: 期间内有医保结算的门诊挂号
        /// </summary>
        [AutoComplete]
        public long m_lngGet4301MainRecord(string p_begintime, string p_endtime, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select r.registerid_chr as caseid, c.mdtrt_id, c.mdtrt_id as mdtrt_sn, c.psn_no, r.registerdate_dat as rgst_retnr_time, r.registertypeid_chr as rgst_type_code,
                                       '1' as rgst_way_code, r.registerpay_mny as rgst_serv_fee, '1' as vali_flag, '0' as retnr_flag, '1' as fstdiag_flag, '1' as mdtrt_flag,
                                       '1' as ordr_way_code, r.paytypeid_chr as medfee_paymtd_code
                                  from t_opr_patientregister r
                                 inner join t_ins_gzyb_charge c on c.id_chr = r.registerid_chr and c.hjalririaid_chr = r.hjalririaid_chr and c.status_int = 1
                                 where r.registerdate_dat between ? and ?
                                 order by r.registerdate_dat", out p_dtResult, s_dtm(p_begintime, DateTime.Today), s_dtm(p_endtime, DateTime.Now));
        }

        /// <summary>
        /// 4301 明细: 挂号(caseid)的病历、诊断与处方费用(recipeid)
        /// </summary>
        [AutoComplete]
        public long m_lngGet4301Detail(string caseid, string recipeid, out DataTable dtCase, out DataTable dtDise, out DataTable dtFeeDetails)
        {
            dtDise = null;
            dtFeeDetails = null;
            long lngRes = m_lngQuery(@"select h.casehisid_chr, h.diagmain_vchr, h.diagcurr_vchr, h.diaghis_vchr, h.bodycheck_vchr, h.diag_vchr, h.recorddate_dat
                                         from t_opr_outpatientcasehis h
                                        where h.casehisid_chr in (select r.casehisid_chr from t_opr_outpatientrecipe r where r.registerid_chr = ?)", out dtCase, caseid);
            if (lngRes <= 0)
                return lngRes;
            lngRes = m_lngQuery(@"select h.diag_vchr as diag_name, (select min(icd_code) from ticd10 where icd_name = h.diag_vchr) as diag_code
                                    from t_opr_outpatientcasehis h
                                   where h.casehisid_chr in (select r.casehisid_chr from t_opr_outpatientrecipe r where r.registerid_chr = ?)", out dtDise, caseid);
            if (lngRes <= 0)
                return lngRes;
            return m_lngQuery(c_strRecipeFee + "where d.outpatrecipeid_chr = ?", out dtFeeDetails, recipeid);
        }

        /// <summary>
        /// 自动上传的结算列表: p_mzzy 为结算类型(type_int, 空为全部), p_uploadstatus 1 已上传 0 未上传(空为全部), 按个人编号(卡号)或身份证
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllSubPayRecords_AllData(string p_begintime, string p_endtime, string p_mzzy, string p_uploadstatus, string p_cardNo, string p_IdCard,
                                                     string p_strHjalririaID, out DataTable p_dtResult)
        {
            return m_lngQuery(@"select t.* from (
                                select c.id_chr, c.type_int, c.mdtrt_id, c.setl_id, c.psn_no, c.medfee_sumamt, c.setl_time,
                                       nvl((select max(l.status_int) from t_ins_gzyb_uploadlog l where l.key_vchr = c.setl_id and l.hjalririaid_chr = c.hjalririaid_chr), 0) as upload_status,
                                       (select min(p.idcard_chr) from t_bse_patient p
                                         where p.hjalririaid_chr = c.hjalririaid_chr
                                           and (p.patientid_chr in (select r.patientid_chr from t_opr_bih_register r where r.registerid_chr = c.id_chr)
                                             or p.patientid_chr in (select o.patientid_chr from t_opr_outpatientrecipe o where o.outpatrecipeid_chr = c.id_chr))) as idcard_chr
                                  from t_ins_gzyb_charge c
                                 where c.status_int = 1 and c.hjalririaid_chr = ? and c.setl_time between ? and ?) t
                               where (coalesce(?, '') = '' or to_char(t.type_int) = ?)
                                 and (coalesce(?, '') = '' or to_char(t.upload_status) = ?)
                                 and (coalesce(?, '') = '' or t.psn_no = ?)
                                 and (coalesce(?, '') = '' or t.idcard_chr = ?)
                               order by t.setl_time", out p_dtResult, p_strHjalririaID, p_begintime, p_endtime, p_mzzy, p_mzzy, p_uploadstatus, p_uploadstatus,
                              p_cardNo, p_cardNo, p_IdCard, p_IdCard);
        }
        #endregion

        #region 其它
        [AutoComplete]
        public long m_lngGetIcdYBVersion(string p_strICDCode, string p_strHjalririaID, out string p_strYbCode, out string p_strYbName)
        {
            return new clsSvc_GZYBProjectApi_Query().m_lngGetIcdYBVersion(p_strICDCode, p_strHjalririaID, out p_strYbCode, out p_strYbName);
        }

        [AutoComplete]
        public long m_lngBlockDataByCaseId(string caseId, string regisetrId, string p_strHjalririaID, out DataTable dtBlock)
        {
            return new clsSvc_GZYBProjectApi_Query().m_lngGetEmrDataByCaseId(caseId, regisetrId, p_strHjalririaID, out dtBlock);
        }

        /// <summary>
        /// 住院登记的入院时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetInHspDateByRegId(string regisetrId, string p_strHjalririaID, out DateTime datInHspDate)
        {
            datInHspDate = DateTime.MinValue;
            DataTable dtResult;
            long lngRes = m_lngQuery("select inpatient_dat from t_opr_bih_register where registerid_chr = ? and hjalririaid_chr = ?", out dtResult, regisetrId, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0 && dtResult.Rows[0][0] is DateTime)
                datInHspDate = (DateTime)dtResult.Rows[0][0];
            return lngRes;
        }

        /// <summary>
        /// 国家标准人员编码(按名称)
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmpNationalCode(string nationalname, string p_strHjalririaID, out string strCode)
        {
            strCode = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery("select min(ybdictcode_chr) from t_ins_gzyb_dict where type_vchr = 'NATIONALEMP' and ybdictname_chr = ? and hjalririaid_chr = ?",
                                     out dtResult, nationalname, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                strCode = dtResult.Rows[0][0].ToString();
            return lngRes;
        }
        #endregion
    }
}
