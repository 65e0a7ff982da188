using System;
using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Ins.ExamineAndRemind.Svc
{
    /// <summary>
    /// 医保智能监管查询的其余部分: 事前提醒所用的就诊、处方、诊断、医嘱与手术资料, 以及进销存上传(3501-3511)所用的药库/药房出入库与库存,
    /// 列名取 179 进销存界面各表格所绑定的医保字段名(医院取不到的项为空)
    /// </summary>
    public partial class clsSvc_ExamineAndRemind_Query
    {
        private const string c_strMedColumns = @"m.medicineid_chr as fixmedins_hilist_id, m.medicinename_vchr as fixmedins_hilist_name, m.insuranceid_vchr as med_list_codg,
                                                 m.medicinetypeid_chr as prod_type, m.medspec_vchr as spec, m.productorid_chr as manufacturer, m.productorid_chr as prodentp_name, '' as rx_flag";

        #region 事前提醒
        /// <summary>
        /// 病人最近一次门诊就诊: 挂号、科室、医生与病人资料
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterInfo(string m_strPatientID, string p_strHjalririaID, out DataTable dtInfo)
        {
            return m_lngQuery(@"select r.registerid_chr, r.registerdate_dat, r.diagdept_chr as deptid_chr, d.deptname_vchr, r.diagdoctor_chr as doctorid_chr,
                                       e.lastname_vchr as doctor_vchr, e.empidcard_chr as dr_certno, r.paytypeid_chr, p.patientid_chr, p.lastname_vchr, p.sex_chr,
                                       p.birth_dat, p.idcard_chr
                                  from t_opr_patientregister r
                                 inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_employee e on e.empid_chr = r.diagdoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                 where r.patientid_chr = ? and r.hjalririaid_chr = ?
                                 order by r.registerdate_dat desc", out dtInfo, m_strPatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记: 入院时间、科室、床位、主管医生与病人资料
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterInfo_zy(string p_strRegisterId, string p_strHjalririaID, out DataTable dtInfo)
        {
            return m_lngQuery(@"select r.registerid_chr, r.inpatientid_chr, r.inpatient_dat, r.deptid_chr, d.deptname_vchr, r.bedid_chr as bedcode, r.casedoctor_chr as doctorid_chr,
                                       e.lastname_vchr as doctor_vchr, e.empidcard_chr as dr_certno, r.paytypeid_chr, r.diagnose_vchr, p.patientid_chr, p.lastname_vchr,
                                       p.sex_chr, p.birth_dat, p.idcard_chr
                                  from t_opr_bih_register r
                                 inner join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr and d.hjalririaid_chr = r.hjalririaid_chr
                                  left join t_bse_employee e on e.empid_chr = r.casedoctor_chr and e.hjalririaid_chr = r.hjalririaid_chr
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?", out dtInfo, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 出院的住院登记(同上, 带出院时间与出院诊断)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterInfo_cy(string p_strRegisterId, string p_strHjalririaID, out DataTable dtInfo)
        {
            long lngRes = m_lngGetRegisterInfo_zy(p_strRegisterId, p_strHjalririaID, out dtInfo);
            DataTable dtLeave;
            if (lngRes > 0 && m_lngQuery("select outhjalriria_dat, diagnose_vchr as outdiagnose_vchr from t_opr_bih_leave where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1",
                                         out dtLeave, p_strRegisterId, p_strHjalririaID) > 0)
            {
                dtInfo.Columns.Add("outhjalriria_dat", typeof(DateTime));
                dtInfo.Columns.Add("outdiagnose_vchr", typeof(string));
                if (dtInfo.Rows.Count > 0 && dtLeave.Rows.Count > 0)
                {
                    dtInfo.Rows[0]["outhjalriria_dat"] = dtLeave.Rows[0][0];
                    dtInfo.Rows[0]["outdiagnose_vchr"] = dtLeave.Rows[0][1];
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 门诊处方的西药明细(医保编码、数量、单价、金额)
        /// </summary>
        [AutoComplete]
        public long m_lngGetInsOutpatrecipedeInfo(string p_strHjalririaID, string p_strOutpatrecipedeid, out DataTable dtInfo)
        {
            return m_lngQuery(@"select d.outpatrecipeid_chr, d.outpatrecipedeid_chr, d.itemid_chr, d.itemname_vchr as hilist_name, c.itemcode_vchr as fixmedins_hilist_id,
                                       c.insuranceid_chr as hilist_code, d.itemspec_vchr as spec, d.qty_dec as cnt, d.unitprice_mny as pric, d.tolprice_mny as amt,
                                       d.days_int as medc_days, d.usageid_chr, d.freqid_chr as use_frqu, d.dosage_dec as sin_dos, d.dosageunit_chr as sin_dos_unt
                                  from t_opr_outpatientpwmrecipede d
                                  left join t_bse_chargeitem c on c.itemid_chr = d.itemid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                                 where d.outpatrecipeid_chr = ? and d.hjalririaid_chr = ?", out dtInfo, p_strOutpatrecipedeid, p_strHjalririaID);
        }

        /// <summary>
        /// 门诊处方的诊断(诊疗记录的诊断, ICD10 编码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiagnose(string p_strOutpatrecipeID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select h.diag_vchr as diagnose_desc, h.diag_vchr as icdname_vchr,
                                       (select min(icd_code) from ticd10 where icd_name = h.diag_vchr) as icdcode_vchr,
                                       (select min(icd_code) from ticd10 where icd_name = h.diag_vchr) as diagnose_code, '1' as ipt_dise_type_code
                                  from t_opr_outpatientrecipe r
                                 inner join t_opr_outpatientcasehis h on h.casehisid_chr = r.casehisid_chr and h.hjalririaid_chr = r.hjalririaid_chr
                                 where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out p_dtbResult, p_strOutpatrecipeID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱(事前提醒 3165 的医嘱明细)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDetail(string p_strRegisterId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select o.orderid_chr as drord_no, o.name_vchr as hilist_name, o.orderdicid_chr as fixmedins_hilist_id, o.executetype_int,
                                       o.startdate_dat, o.finishdate_dat, o.dosage_dec as sin_dos, o.dosageunit_chr as sin_dos_unt, o.execfreqname_chr as use_frqu,
                                       o.get_dec as cnt, o.getunit_chr as prcunt, o.spec_vchr as spec, o.doctorid_chr, o.doctor_vchr, o.createdate_dat
                                  from t_opr_bih_order o
                                 where o.registerid_chr = ? and o.hjalririaid_chr = ? and o.status_int >= 0
                                 order by o.createdate_dat", out p_dtbResult, p_strRegisterId, p_strHjalririaID);
        }

        /// <summary>
        /// 某日下的住院医嘱(全院)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDetail_List(DateTime p_tDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select o.registerid_chr, o.orderid_chr as drord_no, o.name_vchr as hilist_name, o.executetype_int, o.createdate_dat, o.doctor_vchr
                                  from t_opr_bih_order o
                                 where o.createdate_dat >= ? and o.createdate_dat < ? and o.hjalririaid_chr = ?
                                 order by o.registerid_chr, o.createdate_dat", out p_dtbResult, p_tDate.Date, p_tDate.Date.AddDays(1), p_strHjalririaID);
        }

        /// <summary>
        /// 门诊处方(身份 PAYTYPEID_CHR, 科室, 医生)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeInfo(string p_strHjalririaID, string p_strOutpatrecipedeid, out DataTable dtInfo)
        {
            return m_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr, r.paytypeid_chr, r.diagdept_chr, r.diagdr_chr, r.casehisid_chr, r.recorddate_dat, r.recipeorgdate_dat
                                  from t_opr_outpatientrecipe r where r.outpatrecipeid_chr = ? and r.hjalririaid_chr = ?", out dtInfo, p_strOutpatrecipedeid, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记(身份 PAYTYPEID_CHR, 入院时间与科室)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatRegisterInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable dtInfo)
        {
            return m_lngGetRegisterInfo_zy(p_strRegisterID, p_strHjalririaID, out dtInfo);
        }

        /// <summary>
        /// 出院科室
        /// </summary>
        [AutoComplete]
        public long m_lngGetOutDeptInfo(string p_strHjalririaID, string p_strRegisterID, out string p_strDeptID, out string p_strDeptName)
        {
            p_strDeptID = string.Empty;
            p_strDeptName = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery(@"select l.outdeptid_chr, d.deptname_vchr from t_opr_bih_leave l
                                         left join t_bse_deptdesc d on d.deptid_chr = l.outdeptid_chr and d.hjalririaid_chr = l.hjalririaid_chr
                                        where l.registerid_chr = ? and l.hjalririaid_chr = ? and l.status_int = 1", out dtResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
            {
                p_strDeptID = dtResult.Rows[0][0].ToString();
                p_strDeptName = dtResult.Rows[0][1].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 住院的手术(麻醉手术申请): ANAID_INT, OPERATIONNAME_CHR, OPERATIONDATE_DAT
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatOprInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable dtInfo)
        {
            return m_lngQuery(@"select anaesthesiaid_int as anaid_int, operationname_vchr as operationname_chr, operationdate_dat, anamode_vchr as anamode_chr
                                  from t_ana_requisition where registerid_chr = ? and hjalririaid_chr = ? order by operationdate_dat", out dtInfo, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 进销存自动上传时间(t_sys_config: EXAMINEANDREMIND/AUTOTIME)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAutoTime(string p_strHjalririaID, out string p_strTime)
        {
            p_strTime = string.Empty;
            DataTable dtResult;
            long lngRes = m_lngQuery("select value_vchr from t_sys_config where type_vchr = 'EXAMINEANDREMIND' and code_vchr = 'AUTOTIME' and hjalririaid_chr = ?", out dtResult, p_strHjalririaID);
            if (lngRes > 0 && dtResult.Rows.Count > 0)
                p_strTime = dtResult.Rows[0][0].ToString();
            return lngRes;
        }

        /// <summary>
        /// 出入库(库房: 药库与药房)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCRK(string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery(@"select medicineroomid as id, medicineroomname as name, 2 as kind_int from t_ms_medicinestoreroomset where hjalririaid_chr = ?
                                 union all
                                select medstoreid_chr, medstorename_vchr, 1 from t_bse_medstore where hjalririaid_chr = ?", out dt, p_strHjalririaID, p_strHjalririaID);
        }

        /// <summary>
        /// 病人类型(病人身份): paytypeid_chr, paytypename_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetBRLX(string p_strHjalririaID, out DataTable dt)
        {
            return m_lngQuery("select paytypeid_chr, paytypename_vchr from t_bse_patientpaytype where hjalririaid_chr = ? order by paytypeid_chr", out dt, p_strHjalririaID);
        }
        #endregion

        #region 进销存(药库 t_ms_storage_detail, 药房 t_ds_storage_detail / t_ds_recipeaccount_detail / t_ds_putmedaccount_detail)
        /// <summary>
        /// 药库入库(商品采购): 期间内入库的批次
        /// </summary>
        [AutoComplete]
        public long m_lngGetSPCG00000(string YK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select s.seriesid_int as prod_stoin_id, s.instorageid_vchr as ord_no, s.lotno_vchr as fixmedins_bchno, s.lotno_vchr as manu_lotnum,
                                       s.validperiod_dat as expy_end, s.callprice_int as finl_trns_pric, s.instoragegross_int as purc_retn_cnt,
                                       s.instoragedate_dat as purc_retn_stoin_time, '' as purc_invo_no, '' as purc_invo_no_one, '' as spler_name, " + c_strMedColumns + @"
                                  from t_ms_storage_detail s
                                 inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.storageid_chr = ? and s.instoragedate_dat between ? and ? and s.hjalririaid_chr = ?
                                 order by s.instoragedate_dat", out p_dtbResult, YK, p_tSDate, p_tEDate, p_strHjalririaID);
        }

        /// <summary>
        /// 药库退货(采购退货): 期间内入库数为负的批次
        /// </summary>
        [AutoComplete]
        public long m_lngGetCGTH00001(string YK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select s.seriesid_int as prod_retn_id, s.seriesid_int as prod_stoin_id, s.instorageid_vchr as ord_no, s.lotno_vchr as fixmedins_bchno,
                                       s.lotno_vchr as manu_lotnum, s.validperiod_dat as expy_end, s.callprice_int as finl_trns_pric, -s.instoragegross_int as purc_retn_cnt,
                                       s.instoragedate_dat as purc_retn_stoin_time, " + c_strMedColumns + @"
                                  from t_ms_storage_detail s
                                 inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.storageid_chr = ? and s.instoragegross_int < 0 and s.instoragedate_dat between ? and ? and s.hjalririaid_chr = ?
                                 order by s.instoragedate_dat", out p_dtbResult, YK, p_tSDate, p_tEDate, p_strHjalririaID);
        }

        /// <summary>
        /// 库存: type 1 药房, 否则药库; 库房(YKCode)的现存批次
        /// </summary>
        [AutoComplete]
        public long m_lngGetSPKC00003(int type, string YKCode, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            if (type == 1)
            {
                return m_lngQuery(@"select s.seriesid_int as prod_stoin_id, s.instoreid_vchr as ord_no, s.lotno_vchr as fixmedins_bchno, s.lotno_vchr as manu_lotnum,
                                           s.iprealgross_int as inv_cnt, s.ipretailprice_int as pric, s.instoragedate_dat as indate, s.validperiod_dat as expy_end,
                                           s.drugstoreid_chr as storageroomname, s.status as stockstatus, " + c_strMedColumns + @"
                                      from t_ds_storage_detail s
                                     inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                     where s.drugstoreid_chr = ? and s.hjalririaid_chr = ? and s.iprealgross_int > 0", out p_dtbResult, YKCode, p_strHjalririaID);
            }
            return m_lngQuery(@"select s.seriesid_int as prod_stoin_id, s.instorageid_vchr as ord_no, s.lotno_vchr as fixmedins_bchno, s.lotno_vchr as manu_lotnum,
                                       s.realgross_int as inv_cnt, s.retailprice_int as pric, s.instoragedate_dat as indate, s.validperiod_dat as expy_end,
                                       s.storageid_chr as storageroomname, s.status as stockstatus, " + c_strMedColumns + @"
                                  from t_ms_storage_detail s
                                 inner join t_bse_medicine m on m.medicineid_chr = s.medicineid_chr and m.hjalririaid_chr = s.hjalririaid_chr
                                 where s.storageid_chr = ? and s.hjalririaid_chr = ? and s.realgross_int > 0", out p_dtbResult, YKCode, p_strHjalririaID);
        }

        /// <summary>
        /// 盘存: YFYK 1 药房 2 药库; 库房(KF)期间内入库批次的现存数
        /// </summary>
        [AutoComplete]
        public long m_lngGetSPPC00004(string KF, string YFYK, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            long lngRes = m_lngGetSPKC00003(YFYK == "1" ? 1 : 2, KF, p_strHjalririaID, out p_dtbResult);
            if (lngRes > 0)
            {
                p_dtbResult.Columns.Add("invdate", typeof(DateTime));
                foreach (DataRow dr in p_dtbResult.Rows)
                    dr["invdate"] = p_tEDate;
            }
            return lngRes;
        }

        /// <summary>
        /// 库存变更(出入库类型 CRKLX): type 1 药房, 否则药库; 期间内的出入库
        /// </summary>
        [AutoComplete]
        public long m_lngGetKCBG00003(string CRKLX, string YK, string YF, int type, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select ? as inv_chg_type, a.seriesid_int as prod_stoin_id, a.chittyid_vchr as memo, a.amount_int as cnt, s.retailprice_int as pric,
                                       s.instoragedate_dat as inv_chg_time, s.lotno_vchr as fixmedins_bchno, s.realgross_int as inv_cnt, '0' as trdn_flag, " + c_strMedColumns + @"
                                  from t_ms_account_detail a
                                 inner join t_ms_storage_detail s on s.medicineid_chr = a.medicineid_chr and s.storageid_chr = a.storageid_chr and s.hjalririaid_chr = a.hjalririaid_chr
                                 inner join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                 where a.storageid_chr = ? and a.hjalririaid_chr = ? and s.instoragedate_dat between ? and ?",
                              out p_dtbResult, CRKLX, type == 1 ? YF : YK, p_strHjalririaID, p_tSDate, p_tEDate);
        }

        /// <summary>
        /// 药房销售(处方发药): 期间内的处方发药明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetSPXS00005(string YF, string CF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.seriesid_int as prod_sal_id, a.medseriesid_int as prod_stoin_id, a.outpatrecipeid_chr as rxno, a.lotno_vchr as fixmedins_bchno,
                                       a.lotno_vchr as manu_lotnum, a.validperiod_dat as expy_end, a.ipamount_int as sel_retn_cnt, a.ipretailprice_int as finl_trns_pric,
                                       a.operatedate_dat as sel_retn_time, a.operatorid_chr as sel_retn_opter_name, '0' as trdn_flag, " + c_strMedColumns + @"
                                  from t_ds_recipeaccount_detail a
                                 inner join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                 where a.drugstoreid_int = to_number(?) and a.hjalririaid_chr = ? and a.operatedate_dat between ? and ? and a.ipamount_int >= 0
                                   and (coalesce(?, '') = '' or a.outpatrecipeid_chr = ?)
                                 order by a.operatedate_dat", out p_dtbResult, YF, p_strHjalririaID, p_tSDate, p_tEDate, CF, CF);
        }

        /// <summary>
        /// 药房销售退货(退药)
        /// </summary>
        [AutoComplete]
        public long m_lngGetXSTH00006(string YF, string CF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.seriesid_int as prod_retn_id, a.medseriesid_int as prod_stoin_id, a.outpatrecipeid_chr as medins_prod_sel_no, a.lotno_vchr as fixmedins_bchno,
                                       a.lotno_vchr as manu_lotnum, a.validperiod_dat as expy_end, -a.ipamount_int as sel_retn_cnt, a.ipretailprice_int as finl_trns_pric,
                                       a.operatedate_dat as sel_retn_time, a.operatorid_chr as sel_retn_opter_name, '0' as trdn_flag, " + c_strMedColumns + @"
                                  from t_ds_recipeaccount_detail a
                                 inner join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                 where a.drugstoreid_int = to_number(?) and a.hjalririaid_chr = ? and a.operatedate_dat between ? and ? and a.ipamount_int < 0
                                   and (coalesce(?, '') = '' or a.outpatrecipeid_chr = ?)
                                 order by a.operatedate_dat", out p_dtbResult, YF, p_strHjalririaID, p_tSDate, p_tEDate, CF, CF);
        }

        /// <summary>
        /// 企业信息(药品的生产企业): 药房/药库里有库存的药品的生产企业
        /// </summary>
        [AutoComplete]
        public long m_lngGetQYXX00008(string YF, string YK, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select distinct m.medicineid_chr as fixmedins_hilist_id, m.productorid_chr as entp_code, m.productorid_chr as entp_name, '1' as entp_type
                                  from t_bse_medicine m
                                 where m.hjalririaid_chr = ? and m.productorid_chr is not null
                                   and (exists (select 1 from t_ds_storage_detail d where d.medicineid_chr = m.medicineid_chr and d.drugstoreid_chr = ? and d.hjalririaid_chr = m.hjalririaid_chr)
                                     or exists (select 1 from t_ms_storage_detail s where s.medicineid_chr = m.medicineid_chr and s.storageid_chr = ? and s.hjalririaid_chr = m.hjalririaid_chr))",
                              out p_dtbResult, p_strHjalririaID, YF, YK);
        }

        /// <summary>
        /// 药房领用(住院摆药发药): 期间内的摆药明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetSPLY00009(string YF, DateTime p_tSDate, DateTime p_tEDate, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngQuery(@"select a.seriesid_int as prod_receive_id, a.medseriesid_int as prod_stoin_id, a.deptid_chr as receivedeptcode, d.deptname_vchr as receivedeptname,
                                       a.operatorid_chr as receiveusername, a.operatedate_dat as receivetime, a.putmeddetailid_chr as receiveno, " + c_strMedColumns + @"
                                  from t_ds_putmedaccount_detail a
                                 inner join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                                 where a.drugstoreid_int = to_number(?) and a.hjalririaid_chr = ? and a.operatedate_dat between ? and ?
                                 order by a.operatedate_dat", out p_dtbResult, YF, p_strHjalririaID, p_tSDate, p_tEDate);
        }
        #endregion
    }
}
