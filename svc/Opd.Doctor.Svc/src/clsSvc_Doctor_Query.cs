using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Doctor.Svc
{
    /// <summary>
    /// 业务层：门诊医生站读回处方（病人的处方列表，处方的西药明细）
    /// 调用者: 医生工作站与 WcfBiz（接口 jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query）
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_Doctor_Query : clsMiddleTierBase
    {
        public clsSvc_Doctor_Query()
            : base()
        {
            this.strObjectName = "clsSvc_Doctor_Query";
        }

        /// <summary>
        /// 病人的处方（新的在前）：处方号、开方时间、医生与科室、状态（1 未收费 2 已收费 3 已配药 …）、处方类型、所挂病历的诊断
        /// </summary>
        [AutoComplete]
        public long m_lngFindRecipeOrderByPatientID(string PatientID, string p_strHjalririaID, out DataTable table)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.outpatrecipeid_chr, r.patientid_chr, r.registerid_chr, r.createdate_dat, r.recorddate_dat,
                                                           r.diagdr_chr, e.lastname_vchr as doctorname, r.diagdept_chr, d.deptname_vchr,
                                                           r.pstauts_int, r.type_int, r.paytypeid_chr, r.casehisid_chr, r.confirmdesc_vchr, c.diag_vchr
                                                      from t_opr_outpatientrecipe r
                                                      left join t_bse_employee e on e.empid_chr = r.diagdr_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
                                                      left join t_opr_outpatientcasehis c on c.casehisid_chr = r.casehisid_chr and c.hjalririaid_chr = r.hjalririaid_chr
                                                     where r.patientid_chr = ? and r.hjalririaid_chr = ?
                                                     order by r.createdate_dat desc, r.outpatrecipeid_chr desc", out table, PatientID, p_strHjalririaID);
        }

        /// <summary>
        /// 处方的西药明细（按行号），带用法、频次名称与收费项目的编码、包装
        /// p_blnHistory、flag、CheckDrugStore、idx 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail1(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore, int idx = 0)
        {
            string strSql = @"select a.outpatrecipedeid_chr, a.outpatrecipeid_chr, a.rowno_chr, a.rowno_vchr2, a.itemid_chr, a.itemname_vchr, a.itemspec_vchr,
                                     a.unitid_chr, a.usageid_chr, a.freqid_chr, a.qty_dec, a.unitprice_mny, a.tolprice_mny, a.tolqty_dec, a.days_int,
                                     a.discount_dec, a.hypetest_int, a.desc_vchr, a.dosage_dec, a.dosageunit_chr, a.deptmed_int,
                                     a.execdeptid_chr, a.execdeptname_vchr, a.medstoreid_chr, a.unittype_int, a.unitscale_dec,
                                     b.usagename_vchr, c.freqname_chr, c.times_int, d.itemcode_vchr, d.packqty_dec, d.itemsrcid_vchr
                                from t_opr_outpatientpwmrecipede a
                                left join t_bse_usagetype b on b.usageid_chr = a.usageid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                left join t_aid_recipefreq c on c.freqid_chr = a.freqid_chr and c.hjalririaid_chr = a.hjalririaid_chr
                                left join t_bse_chargeitem d on d.itemid_chr = a.itemid_chr and d.hjalririaid_chr = a.hjalririaid_chr
                               where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                               order by a.rowno_chr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, ID, p_strHjalririaID);
        }

        /// <summary>
        /// 处方的中药明细（t_opr_outpatientcmrecipede）：itemname、unit、price、quantity（付数 × 每付量）、summoney、discount_dec…
        /// p_blnHistory、flag、CheckDrugStore 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail2(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore)
        {
            return s_lngFindRecipeLines("t_opr_outpatientcmrecipede", "a.unitid_chr", "a.unitprice_mny", "nvl(a.qty_dec, a.min_qty_dec * a.times_int)", ID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 处方的检验明细（t_opr_outpatientchkrecipede），列同 m_mthFindRecipeDetail2
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail3(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag)
        {
            return s_lngFindRecipeLines("t_opr_outpatientchkrecipede", "a.itemunit_vchr", "a.price_mny", "a.qty_dec", ID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 处方的检查明细（t_opr_outpatienttestrecipede），列同 m_mthFindRecipeDetail2
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail4(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag)
        {
            return s_lngFindRecipeLines("t_opr_outpatienttestrecipede", "a.itemunit_vchr", "a.price_mny", "a.qty_dec", ID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 处方的治疗（手术）明细（t_opr_outpatientopsrecipede），列同 m_mthFindRecipeDetail2
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail5(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag)
        {
            return s_lngFindRecipeLines("t_opr_outpatientopsrecipede", "a.itemunit_vchr", "a.price_mny", "a.qty_dec", ID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 处方的其他（材料）明细（t_opr_outpatientothrecipede），列同 m_mthFindRecipeDetail2
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetail6(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool p_blnHistory)
        {
            return s_lngFindRecipeLines("t_opr_outpatientothrecipede", "nvl(a.unitid_chr, a.itemunit_vchr)", "a.unitprice_mny", "a.qty_dec", ID, p_strHjalririaID, out dt);
        }

        /// <summary>
        /// 处方的诊疗项目（医嘱）：收费处同名查询的结果（t_opr_outpatient_orderdic）；p_blnHistory 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindRecipeDetailOrder(string ID, bool blnDoctorCreate, bool p_blnHistory, string p_strHjalririaID, out DataTable dt)
        {
            return new jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query().m_mthFindRecipeDetailOrder(ID, blnDoctorCreate, p_strHjalririaID, out dt);
        }

        private static long s_lngFindRecipeLines(string p_strTable, string p_strUnit, string p_strPrice, string p_strQty, string ID, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.outpatrecipedeid_chr, a.outpatrecipeid_chr, a.rowno_chr, a.itemid_chr itemid, nvl(a.itemname_vchr, b.itemname_vchr) itemname,
                                                           nvl(a.itemspec_vchr, b.itemspec_vchr) dec, " + p_strUnit + " unit, " + p_strPrice + " price, " + p_strQty + @" quantity,
                                                           a.tolprice_mny summoney, nvl(a.discount_dec, 100) discount_dec, a.execdeptid_chr, a.execdeptname_vchr,
                                                           b.itemcode_vchr, b.itemopinvtype_chr invtype, b.itemcatid_chr catid
                                                      from " + p_strTable + @" a
                                                      left join t_bse_chargeitem b on b.itemid_chr = a.itemid_chr and b.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.outpatrecipeid_chr = ? and a.hjalririaid_chr = ?
                                                     order by a.rowno_chr", out dt, ID, p_strHjalririaID);
        }

        /// <summary>
        /// 当天的候诊病人（t_opr_waitdiaglist pstatus_int 1 候诊）：挂给该医生的，或挂在该科室而未指定医生的（医生为空时科室全部）；
        /// p_strDateSpace（上午/下午）给出时只列该时段。按时段、排队号（p_blnSortBySort 时按序号）排
        /// </summary>
        [AutoComplete]
        public long m_lngGetGeg(IPrincipal p_objPrincipal, string p_strHjalririaId, bool p_blnSortBySort, string strDoctor, string strDep, string p_strHjalririaID, out DataTable dt, string p_strDateSpace, enmHjalriria p_enmHjalriria)
        {
            string strSql = @"select w.waitdiaglistid_chr, w.registerid_chr, w.order_int, w.sort_int, w.registerop_vchr, w.pstatus_int,
                                     r.registerno_chr, r.patientid_chr, r.patientcardid_chr, r.paytypeid_chr, r.diagdept_chr, r.diagdoctor_chr,
                                     p.lastname_vchr, p.sex_chr, p.birth_dat, t.paytypename_vchr, d.deptname_vchr, e.lastname_vchr as docname,
                                     g.registertypename_vchr as regtypename
                                from t_opr_waitdiaglist w
                                join t_opr_patientregister r on r.registerid_chr = w.registerid_chr and r.hjalririaid_chr = w.hjalririaid_chr
                                join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                                left join t_bse_deptdesc d on d.deptid_chr = w.waitdiagdept_chr
                                left join t_bse_employee e on e.empid_chr = w.waitdiagdr_chr
                                left join t_bse_registertype g on g.registertypeid_chr = r.registertypeid_chr and g.hjalririaid_chr = r.hjalririaid_chr
                               where w.hjalririaid_chr = ? and w.pstatus_int = 1 and w.registerdate_dat >= trunc(sysdate) and nvl(r.flag_int, 1) <> 3";
            List<object> lstValues = new List<object> { p_strHjalririaID };
            if (string.IsNullOrEmpty(strDoctor))
            {
                strSql += " and w.waitdiagdept_chr = ?";
                lstValues.Add(strDep);
            }
            else
            {
                strSql += " and (w.waitdiagdr_chr = ? or (w.waitdiagdr_chr is null and w.waitdiagdept_chr = ?))";
                lstValues.Add(strDoctor);
                lstValues.Add(strDep);
            }
            if (!string.IsNullOrEmpty(p_strDateSpace))
            {
                strSql += " and w.registerop_vchr = ?";
                lstValues.Add(p_strDateSpace);
            }
            strSql += " order by decode(w.registerop_vchr, '上午', 1, '下午', 2, 3), " + (p_blnSortBySort ? "w.sort_int" : "w.order_int");
            return clsParameterSqlTool.s_lngQuery(strSql, out dt, lstValues.ToArray());
        }

        /// <summary>
        /// 医生在时段内接诊过的病人（t_opr_takediagrec），新的在前；strBeginDate、strEndDate 为 yyyy-MM-dd 日期（含）
        /// </summary>
        [AutoComplete]
        public long m_lngGetTakeGeg(IPrincipal p_objPrincipal, string p_strHjalririaId, string strDoctor, string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select k.takediagrecid_chr, k.registerid_chr, k.takediagtime_dat, k.takediagdept_chr, w.waitdiaglistid_chr, w.pstatus_int,
                                                           r.registerno_chr, r.patientid_chr, r.patientcardid_chr, r.paytypeid_chr, r.diagdept_chr,
                                                           p.lastname_vchr, p.sex_chr, p.birth_dat, t.paytypename_vchr, d.deptname_vchr
                                                      from t_opr_takediagrec k
                                                      join t_opr_patientregister r on r.registerid_chr = k.registerid_chr and r.hjalririaid_chr = k.hjalririaid_chr
                                                      left join t_opr_waitdiaglist w on w.registerid_chr = k.registerid_chr and w.hjalririaid_chr = k.hjalririaid_chr
                                                      left join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_patientpaytype t on t.paytypeid_chr = r.paytypeid_chr and t.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = k.takediagdept_chr
                                                     where k.hjalririaid_chr = ? and k.takediagdr_chr = ?
                                                       and k.takediagtime_dat >= to_date(?, 'yyyy-mm-dd') and k.takediagtime_dat < to_date(?, 'yyyy-mm-dd') + 1
                                                     order by k.takediagtime_dat desc", out dt, p_strHjalririaID, strDoctor, strBeginDate, strEndDate);
        }

        /// <summary>
        /// 病人最近的一份病历（主诉、现病史、既往史、诊断…），新的在前
        /// </summary>
        [AutoComplete]
        public long m_mthFindMaxCaseHistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strPatientID, out DataTable dt, enmHjalriria p_enmHjalriria)
        {
            return clsParameterSqlTool.s_lngQuery(@"select c.casehisid_chr, c.registerid_chr, c.patientid_chr, c.recorddate_dat, c.diagdr_chr, c.diagdept_chr,
                                                           c.diagmain_vchr, c.diagcurr_vchr, c.diaghis_vchr, c.aidcheck_vchr, c.diag_vchr, c.treatment_vchr, c.remark_vchr,
                                                           c.anaphylaxis_vchr, e.lastname_vchr as doctorname, d.deptname_vchr
                                                      from t_opr_outpatientcasehis c
                                                      left join t_bse_employee e on e.empid_chr = c.diagdr_chr
                                                      left join t_bse_deptdesc d on d.deptid_chr = c.diagdept_chr
                                                     where c.patientid_chr = ? and c.hjalririaid_chr = ?
                                                     order by c.recorddate_dat desc", out dt, strPatientID, p_strHjalririaId);
        }

        /// <summary>
        /// 西药检索：按编码、拼音码或名称的开头（ID，不分大小写）找在用的药品收费项目，带药房（DrugStoreID 为药房的科室）的可用库存与最小单位单价。
        /// CheckDrugStore 为真且 blnShowLackMedicine 为假时只列该药房有可用库存的药；QueryColname、strPatientTypeID、strEmployID、internalflag、
        /// UseAliasTable、MedType 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string MedType)
        {
            string strLike = (ID ?? string.Empty).Trim().ToUpper() + "%";
            string strSql = @"select c.itemid_chr, c.itemname_vchr, c.itemcode_vchr, c.itemspec_vchr, c.itemsrcid_vchr, c.itemopunit_chr, c.itemipunit_chr,
                                     c.packqty_dec, c.itemprice_mny, round(c.itemprice_mny / decode(nvl(c.packqty_dec, 0), 0, 1, c.packqty_dec), 4) as ipprice_mny,
                                     c.itemopinvtype_chr, nvl(s.avail, 0) as availqty_dec
                                from t_bse_chargeitem c
                                left join (select medicineid_chr, sum(ipavailablegross_num) as avail
                                             from t_ds_storage_detail
                                            where hjalririaid_chr = ? and drugstoreid_chr = ? and nvl(status, 1) = 1
                                            group by medicineid_chr) s on s.medicineid_chr = c.itemsrcid_vchr
                               where c.hjalririaid_chr = ? and c.itemsrctype_int = 1 and nvl(c.ifstop_int, 0) = 0 and nvl(c.deleted_int, 0) = 0
                                 and (upper(c.itemcode_vchr) like ? or upper(c.itempycode_chr) like ? or c.itemname_vchr like ?)" +
                                 (CheckDrugStore && !blnShowLackMedicine ? " and nvl(s.avail, 0) > 0" : "") + @"
                               order by case when upper(c.itemcode_vchr) = ? then 0 else 1 end, c.itemcode_vchr";
            return clsParameterSqlTool.s_lngQuery(strSql, out dtRecord, p_strHjalririaID, DrugStoreID, p_strHjalririaID, strLike, strLike, (ID ?? string.Empty).Trim() + "%", (ID ?? string.Empty).Trim().ToUpper());
        }

        /// <summary>
        /// 用法：按编号、助记码或名称的开头（ID 为空时全部）；scope 在这里不改变所读的内容
        /// </summary>
        [AutoComplete]
        public long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, int scope, string p_strHjalririaID, out DataTable dt)
        {
            string strLike = (ID ?? string.Empty).Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(@"select usageid_chr, usagename_vchr, usercode_chr from t_bse_usagetype
                                                     where hjalririaid_chr = ? and (usageid_chr like ? or lower(usercode_chr) like lower(?) or usagename_vchr like ?)
                                                     order by usageid_chr", out dt, p_strHjalririaID, strLike, strLike, strLike);
        }

        /// <summary>
        /// 频次：按编号、助记码或名称的开头（ID 为空时全部），带每天次数 times_int 与天数 days_int
        /// </summary>
        [AutoComplete]
        public long m_mthFindFrequency(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt)
        {
            string strLike = (ID ?? string.Empty).Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(@"select freqid_chr, freqname_chr, usercode_chr, times_int, days_int from t_aid_recipefreq
                                                     where hjalririaid_chr = ? and (freqid_chr like ? or lower(usercode_chr) like lower(?) or freqname_chr like ?)
                                                     order by freqid_chr", out dt, p_strHjalririaID, strLike, strLike, strLike);
        }
            /// <summary>
        /// 药房：药房号、名称、类型（1 西药 2 中药）与所属科室（明细的执行科室），西药房在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStore(string p_strHjalririaId, out DataTable dt)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.medstoreid_chr, m.medstorename_vchr, m.medstoretype_int, m.deptid_chr, d.deptname_vchr
                                                      from t_bse_medstore m
                                                      left join t_bse_deptdesc d on d.deptid_chr = m.deptid_chr
                                                     where m.hjalririaid_chr = ? and m.medstorename_vchr is not null
                                                     order by m.medstoretype_int, m.medstoreid_chr", out dt, p_strHjalririaId);
        }
            /// <summary>
        /// 叫号屏 (287): the doctor's patients waiting today (候诊 1), by period and queue number; patien is "排号 姓名"
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientList1(string p_strHjalririaID, string strDcotorId, out DataTable p_dtbResult)
        {
            return s_lngTodaysPatients(1, p_strHjalririaID, strDcotorId, out p_dtbResult);
        }

        /// <summary>
        /// 叫号屏 (287): the doctor's patients taken today (已接诊 3), in the order taken; the last is the patient in the room
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListjiuzhen(string p_strHjalririaID, string strDcotorId, out DataTable p_dtbResult)
        {
            return s_lngTodaysPatients(3, p_strHjalririaID, strDcotorId, out p_dtbResult);
        }

        private static long s_lngTodaysPatients(int p_intStatus, string p_strHjalririaID, string p_strDoctorID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select w.registerid_chr, r.patientid_chr, w.order_int || ' ' || p.lastname_vchr as patien
                                                      from t_opr_waitdiaglist w
                                                      join t_opr_patientregister r on r.registerid_chr = w.registerid_chr and r.hjalririaid_chr = w.hjalririaid_chr
                                                      join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
                                                      left join t_opr_takediagrec k on k.registerid_chr = w.registerid_chr and k.hjalririaid_chr = w.hjalririaid_chr
                                                     where w.hjalririaid_chr = ? and w.pstatus_int = ? and w.registerdate_dat >= trunc(sysdate)
                                                       and nvl(w.callpatdocid_chr, w.waitdiagdr_chr) = ?
                                                     order by k.takediagtime_dat, decode(w.registerop_vchr, '上午', 1, '下午', 2, 3), w.order_int",
                out p_dtbResult, p_strHjalririaID, p_intStatus, p_strDoctorID);
        }
    }
}
