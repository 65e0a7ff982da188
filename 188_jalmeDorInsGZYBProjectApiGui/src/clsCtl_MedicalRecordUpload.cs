/*
 * Lists inpatient visits and uploads each one's medical-record home page (the 4401 request) or
 * electronic medical record (the 4701 request) through YBProjectApiProvider. QueryData fills the
 * grid from m_objDomain and filters it by upload flag. DisplayDetail and UploadData both get their
 * data from GetMedicalDetail or GetEmrDetail. Those methods fetch key/value rows for one
 * registration, pivot them with transRowToCol into one wide row set, and cut that into section
 * tables with GetDataTable. The home page path can also rebuild diagnoses and operations from JSON
 * templates whose {n} placeholders are resolved against structured record rows. Set_GUI_Apperance
 * must run before the UI methods, which all read m_objViewer, and the config tables loaded in the
 * constructor are shared by every later call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// Controller paired with frmMedicalRecordUpload. Between calls it keeps only the form, the
    /// data access object, the provider of the last upload batch, the config and code-map tables,
    /// and the detail control currently in plMain.
    /// </summary>
    public class clsCtl_MedicalRecordUpload : clsController_Base
    {
        #region Declear
        /// <summary>
        /// Bound in Set_GUI_Apperance and null until then, so QueryData, DisplayDetail and
        /// UploadData throw NullReferenceException if they are called before the form is attached.
        /// </summary>
        private frmMedicalRecordUpload m_objViewer;
        /// <summary>
        /// Created in the constructor and used for every query, config read, code mapping and
        /// upload status update in this class, so it exists before any form is bound.
        /// </summary>
        private clsDcl_Common m_objDomain;
        #endregion

        /// <summary>
        /// Runs the base setup first and then keeps the child form as the concrete
        /// frmMedicalRecordUpload. The cast throws InvalidCastException if any other form type is
        /// passed, because every UI member here reads controls that only that form has.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmMedicalRecordUpload)frmMDI_Child_Base_in;
        }
        #region 构造方法
        /// <summary>
        /// Loads everything the detail builders depend on before any form is attached: the
        /// diagnosis and operation template configs and the operation code map. All three are then
        /// shared by every later DisplayDetail and UploadData call on this instance.
        /// </summary>
        public clsCtl_MedicalRecordUpload()
        {
            this.m_objDomain = new clsDcl_Common();

            // Each config table is expected to hold its JSON template in VALUE_VCHR of the first
            // row; GetMedicalDetail reads only Rows[0]. When a config has no rows, the home page
            // path falls back to the flat data for that section, and UploadData switches its field
            // mapping to match.
            m_objDomain.m_lngGetYBConfig("GZYBAPI", "BASY_DISEINFOS", out dtBasyDiseinfo);
            m_objDomain.m_lngGetYBConfig("GZYBAPI", "BASY_OPRNINFOS", out dtBasyOprnInfo);
            // Field initializers run before the constructor body, so dtYBOprtIcd is still null at
            // this point and the operation code map is loaded on every construction.
            if (dtYBOprtIcd == null || dtYBOprtIcd.Rows.Count == 0) m_objDomain.m_lngGetOprtIcdInfo(out dtYBOprtIcd);
        }
        #endregion
        /// <summary>
        /// Replaced by a new instance at the start of each UploadData batch. It supplies the organ
        /// code prefix of mdtrt_sn and sends every request in that batch.
        /// </summary>
        private YBProjectApiProvider provider;
        /// <summary>
        /// Operation code map. UploadData selects from it with code = '&lt;local code&gt;' and
        /// reads the first match's ybcode and ybname columns, keeping the local code and name when
        /// nothing matches.
        /// </summary>
        private DataTable dtYBOprtIcd = null;
        /// <summary>
        /// Diagnosis template config. Whether it has rows decides both how GetMedicalDetail builds
        /// the diagnosis table and which branch of the diagnosis mapping UploadData uses.
        /// </summary>
        private DataTable dtBasyDiseinfo;
        /// <summary>
        /// Operation template config. Whether it has rows decides both how GetMedicalDetail builds
        /// the operation table and which branch of the operation mapping UploadData uses, including
        /// how oprn_oprt_sn is numbered.
        /// </summary>
        private DataTable dtBasyOprnInfo;
        /// <summary>
        /// The detail controls currently hosted in plMain. DisplayDetail removes them and then
        /// creates a fresh one on each call, so neither instance outlives the next display.
        /// </summary>
        private UCMedicalRecordDetail ucMedicalDetail = null;
        private UCEmrRecordDetail ucEmrDetail = null;

        #region 病案首页字段

        //基本信息
        private string[] basicinfoColumns = new string[]{"mdtrt_sn", "mdtrt_id", "psn_no", "patn_ipt_cnt", "ipt_otp_no", "medcasno",
            "psn_name", "gend", "brdy", "ntly", "ntly_name", "nwb_bir_wt", "nwb_adm_wt", "birplc", "napl", "naty_name", "naty", "certno", "prfs", "mrg_name", "mrg_stas", "curr_addr_poscode",
            "curr_addr", "psn_tel", "resd_addr_prov", "resd_addr_city", "resd_addr_coty", "resd_addr_subd", "resd_addr_vil", "resd_addr_housnum", "resd_addr_poscode", "resd_addr",
            "empr_tel", "empr_poscode", "empr_addr", "coner_tel", "coner_name", "coner_addr", "coner_rlts_code", "adm_way_name", "adm_way_code", "trt_type_name", "trt_type", "adm_caty",
            "adm_ward", "adm_date", "dscg_date", "dscg_caty", "refldept_caty_name", "dscg_ward", "ipt_days", "drug_dicm_flag", "dicm_drug_name", "die_autp_flag",
            "abo_code", "abo_name", "rh_code", "rh_name", "die_code", "deptdrt_name", "chfdr_Name", "atddr_name", "chfpdr_name", "ipt_dr_name", "resp_nurs_name",
            "train_dr_name", "intn_dr_name", "codr_name", "qltctrl_dr_name", "qltctrl_nurs_name", "medcas_qlt_name", "medcas_qlt_code", "medcas_qlt_date", "dscg_way_name",
            "dscg_way", "acp_medins_code", "acp_medins_name", "dscg_31days_rinp_flag", "dscg_31days_rinp_pup", "damg_intx_ext_rea", "damg_intx_ext_rea_disecode",
            "brn_damg_bfadm_coma_dura", "brn_damg_afadm_coma_dura", "vent_used_time", "cnfm_date", "patn_dise_diag_crsp", "patn_dise_diag_crsp_code",
            "ipt_patn_diag_inscp", "ipt_patn_diag_inscp_code", "dscg_trt_rslt", "dscg_trt_rslt_code", "medins_orgcode", "age", "aise", "pote_intn_dr_name", "hbsag",
            "hcv-ab", "hiv-ab", "resc_cnt", "resc_succ_cnt", "hosp_dise_fsttime", "hif_pay_way_name", "hif_pay_way_code", "med_fee_paymtd_name", "medfee_paymtd_code", "selfpay_amt",
            "medfee_sumamt", "ordn_med_servfee", "ordn_trt_oprt_fee", "nurs_fee", "com_med_serv_oth_fee", "palg_diag_fee", "lab_diag_fee", "rdhy_diag_fee", "clnc_dise_fee",
            "nsrgtrt_item_fee", "clnc_phys_trt_fee", "rgtrt_trt_fee", "anst_fee", "rgtrt_fee", "rhab_fee", "tcm_trt_fee", "wm_fee", "abtl_medn_fee",
            "tcmpat_fee", "tcmherb_fee", "blo_fee", "albu_fee", "glon_fee", "clotfac_fee", "cyki_fee", "exam_dspo_matl_fee", "trt_dspo_matl_fee", "oprn_dspo_matl_fee",
            "oth_fee", "vali_flag" };
        //诊断信息
        private string[] diseinfoColumns = new string[] { "palg_no", "ipt_patn_disediag_type_code", "disediag_type", "maindiag_flag", "diag_code", "diag_name",
            "inhosp_diag_code", "inhosp_diag_name", "adm_dise_cond_name", "adm_dise_cond_code", "adm_cond", "adm_cond_code", "high_diag_evid",
            "bkup_deg", "bkup_deg_code", "vali_flag" };
        //手术操作信息
        private string[] operinfoColumns = new string[] { "oprn_oprt_date", "oprn_oprt_name", "oprn_oprt_code", "oprn_oprt_sn", "oprn_lv_code", "oprn_lv_name", "oper_name", "asit_1_name",
            "asit_name2", "sinc_heal_lv", "sinc_heal_lv_code", "anst_mtd_name", "anst_mtd_code", "anst_dr_name", "oprn_oper_part", "oprn_oper_part_code", "oprn_con_time", "anst_lv_name", "anst_lv_code", "oprn_patn_type", "oprn_patn_type _code", "main_oprn_flag", "anst_asa_lv_code", "anst_asa_lv_name", "anst_medn_code", "anst_medn_name", "anst_medn_dos",
            "unt", "anst_begntime", "anst_endtime", "anst_copn_code", "anst_copn_name", "anst_copn_dscr", "pacu_begntime", "pacu_endtime", "canc_oprn_flag", "vali_flag" };
        //重症监护信息
        private string[] icuinfoColumns = new string[] { "icu_codeid ", "inpool_icu_time ", "out_icu_time ", "medins_orgcode ", "nurscare_lv_code ", "nurscare_lv_name ", "nurscare_days ", "back_icu ", "vali_flag " };
        #endregion

        #region 电子病历字段

        //住院基本信息
        private string[] EMRadminfoColumns = new string[] { "mdtrt_sn", "mdtrt_id", "psn_no",
        "mdtrtsn", "name", "gend", "age", "adm_rec_no", "wardarea_name", "dept_code", "dept_name", "bedno", "adm_time", "illhis_stte_name", "illhis_stte_rltl",
        "stte_rele", "chfcomp", "dise_now", "hlcon", "dise_his", "ifet", "ifet_his", "prev_vcnt", "oprn_his", "bld_his", "algs_his", "psn_his", "mrg_his",
        "mena_his", "fmhis", "physexm_tprt", "physexm_pule", "physexm_vent_frqu", "physexm_systolic_pre", "physexm_dstl_pre", "physexm_height", "physexm_wt",
        "physexm_ordn_stas", "physexm_skin_musl", "physexm_spef_lymph", "physexm_head", "physexm_neck", "physexm_chst", "physexm_abd", "physexm_finger_exam",
        "physexm_genital_area", "physexm_spin", "physexm_all_fors", "nersys", "spcy_info", "asst_exam_rslt", "tcm4d_rslt", "syddclft", "syddclft_name", "prnp_trt",
        "rec_doc_code", "rec_doc_name", "ipdr_code", "ipdr_name", "chfdr_code", "chfdr_name", "chfpdr_code", "chfpdr_name", "main_symp", "adm_rea", "adm_way", "apgr",
        "diet_info", "growth_deg", "mtl_stas_norm", "slep_info", "sp_info", "mind_info", "nurt", "self_ablt", "nurscare_obsv_item_name", "nurscare_obsv_rslt",
        "smoke", "stop_smok_days", "smok_info", "smok_day", "drnk", "drnk_frqu", "drnk_day", "eval_time", "resp_nurs_name", "vali_flag" };
        //疾病信息
        private string[] EMRdiseinfoColumns = new string[] { "inout_diag_type", "maindiag_flag",
        "diag_seq", "diag_time", "wm_diag_code", "wm_diag_name", "tcm_dise_code", "tcm_dise_name", "tcmsymp_code", "tcmsymp", "vali_flag" };
        //首次病程信息
        private string[] EMRcoursrinfoColumns = new string[] { "dept_code", "dept_name", "wardarea_name", "bedno",
        "rcd_time", "chfcomp", "cas_ftur", "tcm4d_rslt", "dise_evid", "prel_wm_diag_code", "prel_wm_dise_name", "prel_tcm_diag_code", "prel_tcm_dise_name",
        "prel_tcmsymp_code", "prel_tcmsymp", "finl_wm_diag_code", "finl_wm_diag_name", "finl_tcm_dise_code", "finl_tcm_dise_name", "finl_tcmsymp_code",
        "finl_tcmsymp", "dise_plan", "prnp_trt", "ipdr_code", "ipdr_name", "prnt_doc_name", "vali_flag" };
        //手术操作
        private string[] EMRoprninfoColumns = new string[] { "oprn_appy_id", "oprn_seq", "blotype_abo", "oprn_time", "oprn_type_code", "oprn_type_name",
        "bfpn_diag_code", "bfpn_oprn_diag_name", "bfpn_inhosp_ifet", "afpn_diag_code", "afpn_diag_name", "sinc_heal_lv", "sinc_heal_lv_code", "back_oprn", "selv",
        "prev_abtl_medn", "abtl_medn_days", "oprn_oprt_code", "oprn_oprt_name", "oprn_lv_code", "oprn_lv_name", "anst_mtd_code", "anst_mtd_name", "anst_lv_code", "anst_lv_name",
        "exe_anst_dept_code", "exe_anst_dept_name", "anst_efft", "oprn_begntime", "oprn_endtime", "oprn_asps", "oprn_asps_ifet", "afpn_info", "oprn_merg", "oprn_conc",
        "oprn_anst_dept_code", "oprn_anst_dept_name", "palg_dise", "oth_med_dspo", "out_std_oprn_time", "oprn_oper_name", "oprn_asit_name1", "oprn_asit_name2", "anst_dr_name",
        "anst_asa_lv_code", "anst_asa_lv_name", "anst_medn_code", "anst_medn_name", "anst_medn_dos", "anst_dosunt", "anst_begntime", "anst_endtime", "anst_merg_symp_code",
        "anst_merg_symp", "anst_merg_symp_dscr", "pacu_begntime", "pacu_endtime", "oprn_selv", "canc_oprn", "vali_flag" };
        //抢救信息
        private string[] EMRrescinfoColumns = new string[] { "dept", "dept_name", "wardarea_name", "bedno",
        "diag_name", "diag_code", "cond_chg", "resc_mes", "oprn_oprt_code", "oprn_oprt_name", "oprn_oper_part", "itvt_name", "oprt_mtd", "oprt_cnt",
        "resc_begntime", "resc_endtime", "dise_item_name", "dise_ccls", "dise_ccls_qunt", "dise_ccls_code", "mnan", "resc_psn_list", "proftechttl_code", "doc_code", "dr_name", "vali_flag" };
        //死亡信息
        private string[] EMRdieinfoColumns = new string[] { "dept", "dept_name", "wardarea_name", "bedno",
        "adm_time", "adm_dise", "adm_info", "trt_proc_dscr", "die_time", "die_drt_rea", "die_drt_rea_code", "die_dise_name", "die_diag_code", "agre_corp_dset", "ipdr_name",
        "chfpdr_code", "chfpdr_name", "chfdr_name", "sign_time", "vali_flag" };
        //出院小结
        private string[] EMRdscginfoColumns = new string[] { "dscg_date", "adm_diag_dscr", "dscg_dise_dscr", "adm_info", "trt_proc_rslt_dscr", "dscg_info", "dscg_drord", "caty", "rec_doc", "main_drug_name", "oth_imp_info", "vali_flag" };
        #endregion

        /// <summary>
        /// Reloads the visit grid from m_lngGetChargePatients for the chosen time window and
        /// inpatient text, then narrows the result according to the radio buttons and the
        /// upload-type combo.
        /// </summary>
        internal void QueryData()
        {
            //清空缓存
            m_objViewer.plMain.Controls.Remove(ucMedicalDetail);
            // Clearing the grid first means an empty or null result leaves it blank, because the
            // callback below only binds a new source when rows come back.
            m_objViewer.dgvChargeItem.DataSource = null;

            // Control values are read here, before WaittingForWork starts, so the work delegate
            // captures only plain strings. Both ends use a 24-hour format, e.g. 2:05 PM on 3 March
            // becomes 2024-03-03 14:05:00 style text with the hour written as 14.
            string begintime = m_objViewer.dtpBeginTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endtime = m_objViewer.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string inpatient = m_objViewer.txtInPatient.Text.Trim();
            // The query itself runs in the WaittingForWork delegate. Every read of the radio
            // buttons and combo and every change to the grid inside it is wrapped in
            // o.Context.Send.
            WaittingUI.WaittingForWork(o =>
            {
                DataTable dtResult;
                this.m_objDomain.m_lngGetChargePatients(begintime, endtime, inpatient, out dtResult);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    o.Context.Send(t =>
                    {
                        // With rdoAll checked the whole result is bound. If none of the three
                        // radio buttons is checked, nothing is bound and the grid stays cleared.
                        if (m_objViewer.rdoAll.Checked)
                        {
                            m_objViewer.dgvChargeItem.DataSource = dtResult;
                        }
                        else if (m_objViewer.rdoUploadNo.Checked)
                        {
                            // Not-uploaded rows are those whose flag is 0 or null, so a visit
                            // never marked counts as pending. Combo index 0 filters on the home
                            // page flag bzsyupload_int; any other index filters on the EMR flag
                            // dzblupload_int.
                            DataView dv = new DataView(dtResult);
                            if (m_objViewer.cboUploadType.SelectedIndex == 0)
                            {
                                dv.RowFilter = " bzsyupload_int = 0 or bzsyupload_int is null";
                            }
                            else
                            {
                                dv.RowFilter = " dzblupload_int = 0 or dzblupload_int is null";
                            }
                            // ToTable copies only the rows passing RowFilter into a new table, and
                            // that copy becomes the grid source, so later grid edits do not touch
                            // dtResult.
                            m_objViewer.dgvChargeItem.DataSource = dv.ToTable();
                        }
                        else if (m_objViewer.rdoUploadYes.Checked)
                        {
                            DataView dv = new DataView(dtResult);
                            if (m_objViewer.cboUploadType.SelectedIndex == 0)
                            {
                                // Uploaded means exactly 1. A flag holding any other non-null
                                // value, such as 2, appears under neither filter and only under
                                // rdoAll.
                                dv.RowFilter = " bzsyupload_int = 1";
                            }
                            else
                            {
                                dv.RowFilter = " dzblupload_int = 1";
                            }
                            m_objViewer.dgvChargeItem.DataSource = dv.ToTable();
                        }
                    }, null);
                }
            });
        }
        /// <summary>
        /// Shows the details of one grid row. Combo index 1 builds the EMR view; any other index
        /// builds the home page view. Each view is a new control docked to fill plMain.
        /// </summary>
        internal void DisplayDetail(DataGridViewRow dgvr)
        {
            // Both detail controls are taken out of plMain first, so only the control added below
            // stays in the panel whichever view was shown before.
            m_objViewer.plMain.Controls.Remove(ucMedicalDetail);
            m_objViewer.plMain.Controls.Remove(ucEmrDetail);

            // The grid row must be bound to a DataRowView. Its registerid_chr column keys every
            // lookup below.
            DataRow dr = (dgvr.DataBoundItem as DataRowView).Row;
 
            if (dr != null)
            {
                if (m_objViewer.cboUploadType.SelectedIndex == 1)
                {
                    WaittingUI.WaittingForWork(o =>
                    {
                        DataTable dtadminfo, dtdiseinfo, dtcoursrinfo, dtoprninfo, dtrescinfo, dtdieinfo, dtdscginfo;
                        // GetEmrDetail runs inside the work delegate; only the control creation
                        // and display are passed through o.Context.Send.
                        GetEmrDetail(dr["registerid_chr"].ToString(), out dtadminfo, out dtdiseinfo, out dtcoursrinfo, out dtoprninfo, out dtrescinfo, out dtdieinfo, out dtdscginfo);
                        // The admission table decides whether anything is shown. When it has rows,
                        // GetEmrDetail has built all six other tables too, though any of them may
                        // have zero rows.
                        if (dtadminfo != null && dtadminfo.Rows.Count > 0)
                        {
                            o.Context.Send(t =>
                            {
                                // A new control is created for each display rather than reusing
                                // the old one, which was already removed from plMain above.
                                ucEmrDetail = new UCEmrRecordDetail();
                                ucEmrDetail.Dock = DockStyle.Fill;
                                m_objViewer.plMain.Controls.Add(ucEmrDetail);
                                ucEmrDetail.DisplayDetail(dtadminfo, dtdiseinfo, dtcoursrinfo, dtoprninfo, dtrescinfo, dtdieinfo, dtdscginfo);
                                ucEmrDetail.BringToFront();
                            }, null);
                        }
                        else
                        {
                            o.Context.Send((t) =>
                            {
                                // The same warning is used when the registration has no flat
                                // detail rows at all and when none of them produced an admission
                                // row.
                                UtilHelper.ShowWarn("该病人没有病案数据");
                            }, null);
                        }
                    });
                }
                else
                {
                    WaittingUI.WaittingForWork(o =>
                    {
                        DataTable dtBasicInfo, dtDiseInfo, dtoperinfo, dticuinfo;
                        // Uses the same builder as the upload path, so the view shows the data as
                        // GetMedicalDetail prepares it, after template filling and diagnosis code
                        // exchange but before UploadData's own field conversions and operation
                        // code lookup.
                        GetMedicalDetail(dr["registerid_chr"].ToString(), out dtBasicInfo, out dtDiseInfo, out dtoperinfo, out dticuinfo);
                        if (dtBasicInfo != null && dtBasicInfo.Rows.Count > 0)
                        {
                            o.Context.Send(t =>
                            {
                                // As in the EMR branch, a fresh control is created, docked and
                                // brought to the front each time a row is displayed.
                                ucMedicalDetail = new UCMedicalRecordDetail();
                                ucMedicalDetail.Dock = DockStyle.Fill;
                                m_objViewer.plMain.Controls.Add(ucMedicalDetail);
                                ucMedicalDetail.DisplayDetail(dtBasicInfo, dtDiseInfo, dtoperinfo, dticuinfo);
                                ucMedicalDetail.BringToFront();
                            }, null);
                        }
                        else
                        {
                            o.Context.Send((t) =>
                            {
                                UtilHelper.ShowWarn("该病人没有病案数据");
                            }, null);
                        }
                    });
                }
            }
        }

        //获取医保病案数据
        public void GetMedicalDetail(string registerId, out DataTable dtbasicinfo, out DataTable dtdiseinfo, out DataTable dtoperinfo, out DataTable dticuinfo)
        {
            // Builds the home page sections for one registration. Basic info and ICU come from the
            // pivoted key/value rows. Diagnoses and operations come from there too, unless the
            // matching template config and the structured rows both pass IsNullOrEmpty, in which
            // case they are rebuilt from the template. All four outputs stay null when the
            // registration has no flat detail rows.
            dtbasicinfo = null;
            dtdiseinfo = null;
            dtoperinfo = null;
            dticuinfo = null;

            //获取结构化数据
            DataTable dtBasy;
            // Structured record rows for this registration, searched later by blockid_vchr. They
            // are fetched even when the flat detail turns out empty and then go unused.
            this.m_objDomain.m_lngGetEmrDataByCaseId("000000007403", registerId, out dtBasy);

            DataTable dtdisedata;
            // Flat key/value rows: each carries a field code in code_vchr and its value in
            // VALUE_VCHR, keyed by REGISTERID_CHR.
            this.m_objDomain.m_lngGetMedicalRecordDetail(registerId, out dtdisedata);
            if (dtdisedata != null && dtdisedata.Rows.Count > 0)
            {
                // Pivots to one row per REGISTERID_CHR with a column per distinct code. A code
                // with no row for a registration gets the empty-string default.
                DataTable dtToCol = transRowToCol(dtdisedata, "REGISTERID_CHR", "code_vchr", "VALUE_VCHR", "");

                // GetDataTable guarantees every listed column exists. UploadData relies on this
                // when it reads each basic field by name from Rows[0], since indexing a missing
                // column would throw ArgumentException.
                dtbasicinfo = GetDataTable(basicinfoColumns, dtToCol);

                // This flat diagnosis table is the final result only when the template branch
                // below is skipped.
                dtdiseinfo = GetDataTable(diseinfoColumns, dtToCol);

                // The flat operation table is either replaced by the template result or filtered
                // in the else branch below.
                dtoperinfo = GetDataTable(operinfoColumns, dtToCol);

                //处理诊断信息
                if (!dtBasyDiseinfo.IsNullOrEmpty() && !dtBasy.IsNullOrEmpty())
                {
                    // The template is a JSON table. Each row is one diagnosis slot, and a cell
                    // whose text starts with '{' names a structured block to read. Any other cell
                    // is kept as literal text and reaches the output unchanged.
                    DataTable dtdise = JsonHelper.DeserializeObject<DataTable>(dtBasyDiseinfo.Rows[0]["VALUE_VCHR"].ToString());
                    for (int i = 0; i < dtdise.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtdise.Columns.Count; j++)
                        {
                            // ToString turns a DBNull cell into an empty string, which fails the
                            // '{' test and is left as it is.
                            string code = dtdise.Rows[i][j].ToString();
                            if (code.StartsWith("{"))
                            {
                                // Every brace is stripped and the rest is left-padded with '0' to
                                // 12 characters to match blockid_vchr, e.g. {123} becomes
                                // 000000000123. Text already 12 or more characters long is not
                                // padded.
                                code = code.Replace("{", "").Replace("}", "").PadLeft(12, '0');
                                // Only blocks that hold a value match here, so a block that is
                                // present but null falls to the empty-string branch. When several
                                // rows match, the first one supplies the value.
                                DataRow[] dtrow = dtBasy.Select("blockid_vchr = '" + code + "' and value_vchr is not null");
                                if (dtrow.Length > 0)
                                {
                                    // adm_cond goes through BasyValueConvert.To_adm_cond_type;
                                    // adm_cond_code and every other placeholder take the raw
                                    // value_vchr text.
                                    if (dtdise.Columns[j].ColumnName == "adm_cond")
                                    {
                                        dtdise.Rows[i][j] = BasyValueConvert.To_adm_cond_type(dtrow[0]["value_vchr"].ToString());
                                    }
                                    else if (dtdise.Columns[j].ColumnName == "adm_cond_code")
                                    {
                                        dtdise.Rows[i][j] = dtrow[0]["value_vchr"].ToString();
                                    }
                                    else
                                    {
                                        dtdise.Rows[i][j] = dtrow[0]["value_vchr"].ToString();
                                    }
                                }
                                else
                                {
                                    // An unresolved placeholder becomes an empty string, so
                                    // placeholder text never reaches the output.
                                    dtdise.Rows[i][j] = "";
                                }
                            }
                        }
                    }
                    // Clone copies the columns but no rows. A row is imported only when its
                    // diag_code is non-empty, so template slots left blank drop out, e.g. a
                    // template with five slots of which two resolve yields two diagnoses.
                    DataTable dt01 = dtdise.Clone();
                    for (int i = 0; i < dtdise.Rows.Count; i++)
                    {
                        if (!dtdise.Rows[i]["diag_code"].ToString().IsNullOrEmpty())
                        {
                            string diagcode, diagname;
                            // The local diagnosis code is exchanged for the code and name that
                            // m_lngGetIcdYBVersion returns. When the returned code is empty, the
                            // row keeps its own code and name.
                            this.m_objDomain.m_lngGetIcdYBVersion(dtdise.Rows[i]["diag_code"].ToString(),out diagcode,out diagname);
                            if (!diagcode.IsNullOrEmpty())
                            {
                                dtdise.Rows[i]["diag_code"] = diagcode;
                                dtdise.Rows[i]["diag_name"] = diagname;
                            }
                            // ImportRow runs after the exchange, so dt01 holds the mapped code and
                            // name.
                            dt01.ImportRow(dtdise.Rows[i]);
                        }
                    }
                    // Replaces the flat diagnosis table entirely; once the template branch runs,
                    // no flat diagnosis rows are used.
                    dtdiseinfo = dt01;
                }

                //处理手术操作信息
                if (!dtBasyOprnInfo.IsNullOrEmpty() && !dtBasy.IsNullOrEmpty())
                {
                    // The operation template is filled the same way as the diagnosis template, but
                    // with different conversions and without the value-not-null condition in the
                    // lookup.
                    DataTable dtOprn = JsonHelper.DeserializeObject<DataTable>(dtBasyOprnInfo.Rows[0]["VALUE_VCHR"].ToString());
                    // These three code columns are added empty after deserializing, so they are
                    // never placeholders and reach the upload as empty strings.
                    // DataTable.Columns.Add throws DuplicateNameException if the template JSON
                    // already defines any of them.
                    dtOprn.Columns.Add("oprn_lv_code");
                    dtOprn.Columns.Add("sinc_heal_lv_code");
                    dtOprn.Columns.Add("anst_mtd_code");
                    for (int i = 0; i < dtOprn.Rows.Count; i++)
                    {
                        for (int j = 0; j < dtOprn.Columns.Count; j++)
                        {
                            // As in the diagnosis loop, only cells starting with '{' are replaced;
                            // literal cells and the added empty columns are skipped.
                            string code = dtOprn.Rows[i][j].ToString();
                            if (code.StartsWith("{"))
                            {
                                code = code.Replace("{", "").Replace("}", "").PadLeft(12, '0');
                                // Unlike the diagnosis lookup, a block whose value is null still
                                // matches here, and ToString on its DBNull value yields an empty
                                // string.
                                DataRow[] dtrow = dtBasy.Select("blockid_vchr = '" + code + "'");
                                if (dtrow.Length > 0)
                                {
                                    // The name columns oprn_lv_name, sinc_heal_lv and
                                    // anst_mtd_name are converted through BasyValueConvert; every
                                    // other placeholder takes the raw value_vchr text.
                                    if (dtOprn.Columns[j].ColumnName == "oprn_lv_name")
                                    {
                                        dtOprn.Rows[i][j] = BasyValueConvert.To_oprn_lv(dtrow[0]["value_vchr"].ToString());
                                    }
                                    else if (dtOprn.Columns[j].ColumnName == "sinc_heal_lv")
                                    {
                                        dtOprn.Rows[i][j] = BasyValueConvert.To_sinc_heal_lv(dtrow[0]["value_vchr"].ToString());
                                    }
                                    else if (dtOprn.Columns[j].ColumnName == "anst_mtd_name")
                                    {
                                        dtOprn.Rows[i][j] = BasyValueConvert.To_anst_mtd(dtrow[0]["value_vchr"].ToString());
                                    }
                                    else
                                    {
                                        dtOprn.Rows[i][j] = dtrow[0]["value_vchr"].ToString();
                                    }
                                }
                                else
                                {
                                    // An unresolved placeholder becomes an empty string, which
                                    // later removes the slot if it is oprn_oprt_code.
                                    dtOprn.Rows[i][j] = "";
                                }
                            }
                        }
                    }
                    // Only slots whose oprn_oprt_code resolved to non-empty text are kept, e.g. a
                    // template of three operation slots with one code filled yields one row.
                    DataTable dt01 = dtOprn.Clone();
                    for (int i = 0; i < dtOprn.Rows.Count; i++)
                    {

                        if (!dtOprn.Rows[i]["oprn_oprt_code"].ToString().IsNullOrEmpty())
                        {
                            dt01.ImportRow(dtOprn.Rows[i]);
                        }
                    }
                    dtoperinfo = dt01;
                }
                else
                {
                    // Without a template or structured rows the flat operation table is kept,
                    // minus rows whose code is empty or the literal 无. The column layout survives
                    // even when every row is dropped.
                    if (!dtoperinfo.IsNullOrEmpty())
                    {
                        DataTable dt01 = dtoperinfo.Clone();
                        for(int i=0;i<dtoperinfo.Rows.Count; i++)
                        {
                            if (dtoperinfo.Rows[i]["oprn_oprt_code"].ToString().IsNullOrEmpty() || dtoperinfo.Rows[i]["oprn_oprt_code"].ToString()=="无") continue;
                            dt01.ImportRow(dtoperinfo.Rows[i]);
                        }
                        dtoperinfo = dt01;
                    }
                }
                
                // ICU rows always come from the pivoted table; no template step exists for this
                // section.
                dticuinfo = GetDataTable(icuinfoColumns, dtToCol);
            }
        }
        //获取电子病历数据
        private void GetEmrDetail(string registerId, out DataTable dtadminfo, out DataTable dtdiseinfo, out DataTable dtcoursrinfo, out DataTable dtoprninfo, out DataTable dtrescinfo, out DataTable dtdieinfo, out DataTable dtdscginfo)
        {
            // Builds the seven EMR sections for one registration from the same flat key/value rows
            // the home page uses, with no template step. All outputs stay null when there are no
            // rows; otherwise every one is a table, possibly with zero rows.
            dtadminfo = null;
            dtdiseinfo = null;
            dtcoursrinfo = null;
            dtoprninfo = null;
            dtrescinfo = null;
            dtdieinfo = null;
            dtdscginfo = null;

            DataTable dt;
            // Same flat query as GetMedicalDetail, so both upload types read one set of key/value
            // rows per registration.
            this.m_objDomain.m_lngGetMedicalRecordDetail(registerId, out dt);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Pivot keyed on REGISTERID_CHR with code_vchr as column names and VALUE_VCHR as
                // values, empty string for codes not present.
                DataTable DataTable = this.transRowToCol(dt, "REGISTERID_CHR", "code_vchr", "VALUE_VCHR", "");

                // Each section keeps only its own column list. Because GetDataTable adds missing
                // columns, every listed name can be read later even when the flat data never
                // carried it.
                dtadminfo = GetDataTable(EMRadminfoColumns, DataTable);

                dtdiseinfo = GetDataTable(EMRdiseinfoColumns, DataTable);

                dtcoursrinfo = GetDataTable(EMRcoursrinfoColumns, DataTable);

                dtoprninfo = GetDataTable(EMRoprninfoColumns, DataTable);

                // Operations are kept only when both oprn_oprt_code and oprn_type_name are
                // non-empty. UploadData then also requires oprn_anst_dept_code before sending one.
                if (dtoprninfo != null && dtoprninfo.Rows.Count > 0)
                {
                    DataTable dt01 = dtoprninfo.Clone();
                    List<DataRow> datas = dtoprninfo.Rows.Cast<DataRow>().Where(p => !string.IsNullOrEmpty(p["oprn_oprt_code"].ToString()) && !string.IsNullOrEmpty(p["oprn_type_name"].ToString())).ToList();
                    if (datas?.Count > 0)
                    {
                        datas.ForEach(p => dt01.ImportRow(p));
                    }
                    // dt01 keeps the column layout even when no row survives, so callers get an
                    // empty table rather than null.
                    dtoprninfo = dt01;
                }

                // The rescue, death and discharge sections are plain projections with no filtering
                // here; UploadData decides which of their rows are sent.
                dtrescinfo = GetDataTable(EMRrescinfoColumns, DataTable);

                dtdieinfo = GetDataTable(EMRdieinfoColumns, DataTable);

                dtdscginfo = GetDataTable(EMRdscginfoColumns, DataTable);
            }
        }
        /// <summary>
        /// Pivots key/value rows into a wide table. groupbyDataMeber lists comma-separated key
        /// columns, each distinct value of needTransDataMenber becomes a column, and data supplies
        /// the cell. Example: rows (R1,a,1), (R1,b,2), (R2,a,3) give columns key,a,b and rows R1
        /// with a=1 b=2, and R2 with a=3 and b=defaultvalue.
        /// </summary>
        public DataTable transRowToCol(DataTable DataTableSource, string groupbyDataMeber, string needTransDataMenber, string data, string defaultvalue)
        {
            // 复制数据源   
            DataTable DataTableWorking = new DataTable();

            // Working on a copy lets merged rows be removed below without changing the caller's
            // table.
            DataTableWorking = DataTableSource.Copy();
            DataTable DataTableFinal = new DataTable();
            bool flag = true;
            // 保存需要进行拼接的数据列名   
            string[] groupbyDataMebers = groupbyDataMeber.Split(',');
            // Key columns occupy indexes 0 to columnStart-1 of the result, and pivot columns
            // follow them in first-seen order.
            int columnStart = groupbyDataMebers.Length;
            // 创建新表的列   
            for (int i = 0; i < groupbyDataMebers.Length; i++)
            {
                DataColumn newDataColumn = new DataColumn();
                newDataColumn.ColumnName = groupbyDataMebers[i].ToString();
                DataTableFinal.Columns.Add(newDataColumn);
            }
            for (int i = 0; i < DataTableWorking.Rows.Count; i++)
            {

                // The column name is the row's code text, so a null code becomes an empty column
                // name.
                string ColumnName = DataTableWorking.Rows[i][needTransDataMenber].ToString();
                // Scans the existing columns from the end. A column is added only when j reaches 0
                // without a match, so each code is added once. Matching is exact string equality.
                for (int j = DataTableFinal.Columns.Count - 1; j >= 0; j--)
                {
                    if (ColumnName == DataTableFinal.Columns[j].ColumnName)
                    {
                        break;
                    }
                    else
                    {
                        if (j == 0)
                        {
                            DataColumn dataColumn = new DataColumn();
                            dataColumn.ColumnName = ColumnName;
                            DataTableFinal.Columns.Add(dataColumn);
                        }
                    }
                }
            }
            // 添加新行   
            for (int i = 0; i < DataTableWorking.Rows.Count; i++)
            {
                // Each remaining working row starts a result row with its key values, its own
                // code's value, and defaultvalue in every other pivot column.
                DataRow DataRow = DataTableFinal.NewRow();
                for (int j = 0; j < columnStart; j++)
                {
                    DataRow[groupbyDataMebers[j]] = DataTableWorking.Rows[i][groupbyDataMebers[j]].ToString();
                }

                for (int q = columnStart; q < DataTableFinal.Columns.Count; q++)
                {
                    if (DataTableWorking.Rows[i][needTransDataMenber].ToString() == DataTableFinal.Columns[q].ColumnName)
                    {
                        DataRow[DataTableFinal.Columns[q].ColumnName] = DataTableWorking.Rows[i][data].ToString();
                    }
                    else
                    {
                        DataRow[DataTableFinal.Columns[q].ColumnName] = defaultvalue;
                    }
                }
                DataTableFinal.Rows.Add(DataRow);
                // Every later row with the same key values, adjacent or not, is folded into the
                // row just added and removed from the working copy, so the outer loop never starts
                // a second result row for that key.
                for (int p = i + 1; p < DataTableWorking.Rows.Count; p++)
                {
                    //判断下一行是不是 前边拼接的列都相同
                    for (int k = 0; k < columnStart; k++)
                    {
                        // Keys are compared as strings against the last result row, and the first
                        // differing key column ends the check with flag false.
                        if (DataTableWorking.Rows[p][groupbyDataMebers[k]].ToString() != DataTableFinal.Rows[DataTableFinal.Rows.Count - 1][groupbyDataMebers[k]].ToString())
                        {

                            flag = false;
                            break;
                        }
                        else
                        {
                            flag = true;
                        }
                    }
                    if (flag == true)
                    {
                        for (int q = columnStart; q < DataTableFinal.Columns.Count; q++)
                        {
                            // 如果有很多列需要进行拼接，可以在每次判断前，在加入判断需要拼接的列    
                            if (DataTableWorking.Rows[p][needTransDataMenber].ToString() == DataTableFinal.Columns[q].ColumnName)
                            {
                                // A later row whose code was already filled for this key
                                // overwrites the earlier value, so the last occurrence wins.
                                DataTableFinal.Rows[DataTableFinal.Rows.Count - 1][q] = DataTableWorking.Rows[p][data].ToString();
                                // p is decremented after RemoveAt because the next row shifts into
                                // index p and would otherwise be skipped.
                                DataTableWorking.Rows.RemoveAt(p);
                                p--;
                                break;
                            }
                        }
                    }
                }
            }
            // One row per distinct key combination, in the order each key first appears in the
            // source.
            return DataTableFinal;
        }

        /// <summary>
        /// 获取DataTable
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        private DataTable GetDataTable(string[] columns, DataTable dtSource)
        {
            // Splits the requested names into those the source has and those it lacks, keeping the
            // order of columns within each list.
            List<string> tempCol = new List<string>();
            List<string> notExistCol = new List<string>();
            foreach (string var in columns)
            {
                if (dtSource.Columns.Contains(var))
                {
                    tempCol.Add(var);
                }
                else
                {
                    notExistCol.Add(var);
                }
            }
            if (tempCol.Count > 0)
            {
                // ToTable(true, ...) keeps only distinct rows over the chosen columns, ordered as
                // the names appear in columns. Two source rows equal on all of them collapse into
                // one.
                DataTable dtRe = dtSource.DefaultView.ToTable(true, tempCol.ToArray());
                foreach (string col in notExistCol)
                {
                    // Missing columns are appended after the existing ones as string columns so
                    // readers can index every requested name. Their cells in existing rows are
                    // DBNull, which ToString turns into an empty string.
                    dtRe.Columns.Add(col);
                }
                return dtRe;
            }
            else
            {
                // With no matching column at all, the result has every requested column but zero
                // rows, so row-count checks treat the section as empty.
                return CreateDataTable(columns);
            }
        }
        /// <summary>
        /// Columns are added by name only, which makes DataTable create them as string columns.
        /// </summary>
        private DataTable CreateDataTable(string[] columns)
        {
            var dt = new DataTable();
            foreach (string col in columns)
            {
                dt.Columns.Add(col);
            }
            return dt;
        }

        /// <summary>
        /// Uploads every checked grid row. Combo index 0 sends the home page request built from
        /// GetMedicalDetail; any other index sends the EMR request built from GetEmrDetail. Each
        /// accepted row is marked with m_lngModifyEmrUploadStatus(mdtrt_id, combo index, 1).
        /// </summary>
        internal void UploadData()
        {
            // The combo index is read once and later passed straight to m_lngModifyEmrUploadStatus
            // as the upload type.
            int intEmrType = m_objViewer.cboUploadType.SelectedIndex;
            if (intEmrType == 0)
            {
                // A row counts as checked when colCheck holds the string T or the boolean true; a
                // null cell fails both tests through the ?. operator.
                List<DataGridViewRow> dgvrs = m_objViewer.dgvChargeItem.Rows.Cast<DataGridViewRow>().ToList().Where(p => p.Cells["colCheck"].Value?.ToString() == "T" || true.Equals(p.Cells["colCheck"].Value)).ToList();

                if (dgvrs.Count > 0)
                {
                    // One provider serves the whole batch; it is replaced on the next UploadData
                    // call.
                    provider = new YBProjectApiProvider();
                    int currentCount = 0;
                    int successCount = 0;

                    // Rows are processed one after another inside the work delegate, and warnings
                    // are raised through o.Context.Send.
                    WaittingUI.WaittingForWork(o =>
                    {
                        foreach (DataGridViewRow dgvr in dgvrs)
                        {

                            DataRow dr = (dgvr.DataBoundItem as DataRowView).Row;

                            if (dr != null)
                            {
                                // The message shows the total checked count and the running index,
                                // e.g. the third of ten rows shows 10 and 3.
                                o.UpdateMessage(string.Format("共{0}条待上传，正在上传第{1}条，请稍候...", dgvrs.Count, ++currentCount));

                                DataTable dtBasicInfo, dtDiseInfo, dtoperinfo, dticuinfo;
                                // Rebuilt from the database for each row, so the upload uses
                                // current data rather than what the detail view showed earlier.
                                GetMedicalDetail(dr["registerid_chr"].ToString(), out dtBasicInfo, out dtDiseInfo, out dtoperinfo, out dticuinfo);

                                // Rows without basic info get a warning and are skipped without
                                // being marked; the batch goes on.
                                if (dtBasicInfo != null && dtBasicInfo.Rows.Count > 0)
                                {
                                    RequestApi4401_Vo request = new RequestApi4401_Vo();

                                    request.baseinfo = new ReuqestApi4401_baseinfo_Vo();

                                    DataRow dtrow = dtBasicInfo.Rows[0];

                                    // mdtrt_sn is the provider's organ code followed by the
                                    // registration id, e.g. prefix P and id 42 give P42. The EMR
                                    // branch sends the bare id instead.
                                    request.baseinfo.mdtrt_sn = provider.GetOrganCode() + dr["registerid_chr"].ToString();
                                    // The first fields come from the grid row dr; from ntly onward
                                    // they come from the pivoted basic row dtrow. medcasno reuses
                                    // ipt_otp_no.
                                    request.baseinfo.mdtrt_id = dr["mdtrt_id"].ToString();
                                    request.baseinfo.psn_no = dr["psn_no"].ToString();
                                    request.baseinfo.patn_ipt_cnt = dr["patn_ipt_cnt"].ToString();
                                    request.baseinfo.ipt_otp_no = dr["ipt_otp_no"].ToString();
                                    request.baseinfo.medcasno = dr["ipt_otp_no"].ToString();
                                    request.baseinfo.psn_name = dr["psn_name"].ToString();
                                    // Coded fields pass through BasyValueConvert. ntly is derived
                                    // from ntly_name rather than from a separate code column.
                                    request.baseinfo.gend = BasyValueConvert.To_gend(dr["gend"].ToString());
                                    request.baseinfo.brdy = dr["brdy"].ToString();
                                    request.baseinfo.ntly = BasyValueConvert.To_ntly(dtrow["ntly_name"].ToString());
                                    request.baseinfo.ntly_name = dtrow["ntly_name"].ToString();
                                    request.baseinfo.nwb_bir_wt = dtrow["nwb_bir_wt"].ToString();
                                    request.baseinfo.nwb_adm_wt = dtrow["nwb_adm_wt"].ToString();
                                    request.baseinfo.birplc = dtrow["birplc"].ToString();
                                    request.baseinfo.napl = dtrow["napl"].ToString();
                                    request.baseinfo.naty_name = dtrow["naty_name"].ToString();
                                    request.baseinfo.naty = BasyValueConvert.To_naty(dtrow["naty"].ToString());
                                    request.baseinfo.certno = dtrow["certno"].ToString();
                                    request.baseinfo.prfs = BasyValueConvert.To_prfs(dtrow["prfs"].ToString());
                                    request.baseinfo.mrg_name = dtrow["mrg_name"].ToString();
                                    request.baseinfo.mrg_stas = BasyValueConvert.To_mrg_stas(dtrow["mrg_stas"].ToString());
                                    request.baseinfo.curr_addr_poscode = dtrow["curr_addr_poscode"].ToString();
                                    request.baseinfo.curr_addr = dtrow["curr_addr"].ToString();
                                    request.baseinfo.psn_tel = dtrow["psn_tel"].ToString();
                                    request.baseinfo.resd_addr_prov = dtrow["resd_addr_prov"].ToString();
                                    request.baseinfo.resd_addr_city = dtrow["resd_addr_city"].ToString();
                                    request.baseinfo.resd_addr_coty = dtrow["resd_addr_coty"].ToString();
                                    request.baseinfo.resd_addr_subd = dtrow["resd_addr_subd"].ToString();
                                    request.baseinfo.resd_addr_vil = dtrow["resd_addr_vil"].ToString();
                                    request.baseinfo.resd_addr_housnum = dtrow["resd_addr_housnum"].ToString();
                                    request.baseinfo.resd_addr_poscode = dtrow["resd_addr_poscode"].ToString();
                                    request.baseinfo.resd_addr = dtrow["resd_addr"].ToString();
                                    request.baseinfo.empr_tel = dtrow["empr_tel"].ToString();
                                    request.baseinfo.empr_poscode = dtrow["empr_poscode"].ToString();
                                    request.baseinfo.empr_addr = dtrow["empr_addr"].ToString();
                                    request.baseinfo.coner_tel = dtrow["coner_tel"].ToString();
                                    request.baseinfo.coner_name = dtrow["coner_name"].ToString();
                                    request.baseinfo.coner_addr = dtrow["coner_addr"].ToString();
                                    request.baseinfo.coner_rlts_code = BasyValueConvert.To_coner_rlts(dtrow["coner_rlts_code"].ToString());
                                    request.baseinfo.adm_way_name = dtrow["adm_way_name"].ToString();
                                    request.baseinfo.adm_way_code = BasyValueConvert.To_adm_way(dtrow["adm_way_code"].ToString());
                                    request.baseinfo.trt_type_name = dtrow["trt_type_name"].ToString();
                                    request.baseinfo.trt_type = dtrow["trt_type"].ToString();
                                    request.baseinfo.adm_caty = dtrow["adm_caty"].ToString();
                                    request.baseinfo.adm_ward = dtrow["adm_ward"].ToString();
                                    request.baseinfo.adm_date = dtrow["adm_date"].ToString();
                                    request.baseinfo.dscg_date = dtrow["dscg_date"].ToString();
                                    // dscg_caty is always sent empty, although dscg_caty is in
                                    // basicinfoColumns and present in dtrow.
                                    request.baseinfo.dscg_caty = "";
                                    request.baseinfo.refldept_caty_name = dtrow["refldept_caty_name"].ToString();
                                    request.baseinfo.dscg_ward = dtrow["dscg_ward"].ToString();

                                    request.baseinfo.ipt_days = dtrow["ipt_days"].ToString();
                                    request.baseinfo.drug_dicm_flag = dtrow["drug_dicm_flag"].ToString();
                                    request.baseinfo.dicm_drug_name = dtrow["dicm_drug_name"].ToString();
                                    request.baseinfo.die_autp_flag = dtrow["die_autp_flag"].ToString();
                                    request.baseinfo.abo_code = dtrow["abo_code"].ToString();
                                    request.baseinfo.abo_name = dtrow["abo_name"].ToString();
                                    request.baseinfo.rh_code = dtrow["rh_code"].ToString();
                                    request.baseinfo.rh_name = dtrow["rh_name"].ToString();
                                    request.baseinfo.die_code = dtrow["die_code"].ToString();
                                    request.baseinfo.deptdrt_name = dtrow["deptdrt_name"].ToString();
                                    request.baseinfo.chfdr_Name = dtrow["chfdr_Name"].ToString();
                                    request.baseinfo.atddr_name = dtrow["atddr_name"].ToString();
                                    request.baseinfo.chfpdr_name = dtrow["chfpdr_name"].ToString();
                                    request.baseinfo.ipt_dr_name = dtrow["ipt_dr_name"].ToString();
                                    request.baseinfo.resp_nurs_name = dtrow["resp_nurs_name"].ToString();
                                    request.baseinfo.train_dr_name = dtrow["train_dr_name"].ToString();
                                    request.baseinfo.intn_dr_name = dtrow["intn_dr_name"].ToString();
                                    request.baseinfo.codr_name = dtrow["codr_name"].ToString();
                                    request.baseinfo.qltctrl_dr_name = dtrow["qltctrl_dr_name"].ToString();
                                    request.baseinfo.qltctrl_nurs_name = dtrow["qltctrl_nurs_name"].ToString();
                                    request.baseinfo.medcas_qlt_name = dtrow["medcas_qlt_name"].ToString();
                                    request.baseinfo.medcas_qlt_code = dtrow["medcas_qlt_code"].ToString();
                                    request.baseinfo.medcas_qlt_date = dtrow["medcas_qlt_date"].ToString();
                                    request.baseinfo.dscg_way_name = dtrow["dscg_way_name"].ToString();
                                    request.baseinfo.dscg_way = dtrow["dscg_way"].ToString();
                                    request.baseinfo.acp_medins_code = dtrow["acp_medins_code"].ToString();
                                    request.baseinfo.acp_medins_name = dtrow["acp_medins_name"].ToString();
                                    request.baseinfo.dscg_31days_rinp_flag = dtrow["dscg_31days_rinp_flag"].ToString();
                                    request.baseinfo.dscg_31days_rinp_pup = dtrow["dscg_31days_rinp_pup"].ToString();
                                    request.baseinfo.damg_intx_ext_rea = dtrow["damg_intx_ext_rea"].ToString();
                                    request.baseinfo.damg_intx_ext_rea_disecode = dtrow["damg_intx_ext_rea_disecode"].ToString();
                                    request.baseinfo.brn_damg_bfadm_coma_dura = dtrow["brn_damg_bfadm_coma_dura"].ToString();
                                    request.baseinfo.brn_damg_afadm_coma_dura = dtrow["brn_damg_afadm_coma_dura"].ToString();
                                    request.baseinfo.vent_used_time = dtrow["vent_used_time"].ToString();
                                    request.baseinfo.cnfm_date = dtrow["cnfm_date"].ToString();
                                    request.baseinfo.patn_dise_diag_crsp = dtrow["patn_dise_diag_crsp"].ToString();
                                    request.baseinfo.patn_dise_diag_crsp_code = dtrow["patn_dise_diag_crsp_code"].ToString();
                                    request.baseinfo.ipt_patn_diag_inscp = dtrow["ipt_patn_diag_inscp"].ToString();
                                    request.baseinfo.ipt_patn_diag_inscp_code = dtrow["ipt_patn_diag_inscp_code"].ToString();
                                    request.baseinfo.dscg_trt_rslt = dtrow["dscg_trt_rslt"].ToString();
                                    request.baseinfo.dscg_trt_rslt_code = dtrow["dscg_trt_rslt_code"].ToString();
                                    request.baseinfo.medins_orgcode = dtrow["medins_orgcode"].ToString();
                                    request.baseinfo.age = dtrow["age"].ToString();
                                    request.baseinfo.aise = dtrow["aise"].ToString();
                                    request.baseinfo.pote_intn_dr_name = dtrow["pote_intn_dr_name"].ToString();
                                    request.baseinfo.hbsag = dtrow["hbsag"].ToString();
                                    // The source columns use hyphens, hcv-ab and hiv-ab, exactly
                                    // as listed in basicinfoColumns; the request properties use
                                    // underscores.
                                    request.baseinfo.hcv_ab = dtrow["hcv-ab"].ToString();
                                    request.baseinfo.hiv_ab = dtrow["hiv-ab"].ToString();
                                    request.baseinfo.resc_cnt = dtrow["resc_cnt"].ToString();
                                    request.baseinfo.resc_succ_cnt = dtrow["resc_succ_cnt"].ToString();
                                    request.baseinfo.hosp_dise_fsttime = dtrow["hosp_dise_fsttime"].ToString();
                                    request.baseinfo.hif_pay_way_name = dtrow["hif_pay_way_name"].ToString();
                                    request.baseinfo.hif_pay_way_code = dtrow["hif_pay_way_code"].ToString();
                                    request.baseinfo.med_fee_paymtd_name = dtrow["med_fee_paymtd_name"].ToString();
                                    request.baseinfo.medfee_paymtd_code = dtrow["medfee_paymtd_code"].ToString();
                                    request.baseinfo.selfpay_amt = dtrow["selfpay_amt"].ToString();
                                    request.baseinfo.medfee_sumamt = dtrow["medfee_sumamt"].ToString();
                                    request.baseinfo.ordn_med_servfee = dtrow["ordn_med_servfee"].ToString();
                                    request.baseinfo.ordn_trt_oprt_fee = dtrow["ordn_trt_oprt_fee"].ToString();
                                    request.baseinfo.nurs_fee = dtrow["nurs_fee"].ToString();
                                    request.baseinfo.com_med_serv_oth_fee = dtrow["com_med_serv_oth_fee"].ToString();
                                    request.baseinfo.palg_diag_fee = dtrow["palg_diag_fee"].ToString();
                                    request.baseinfo.lab_diag_fee = dtrow["lab_diag_fee"].ToString();
                                    request.baseinfo.rdhy_diag_fee = dtrow["rdhy_diag_fee"].ToString();
                                    request.baseinfo.clnc_dise_fee = dtrow["clnc_dise_fee"].ToString();
                                    request.baseinfo.nsrgtrt_item_fee = dtrow["nsrgtrt_item_fee"].ToString();
                                    request.baseinfo.clnc_phys_trt_fee = dtrow["clnc_phys_trt_fee"].ToString();
                                    request.baseinfo.rgtrt_trt_fee = dtrow["rgtrt_trt_fee"].ToString();
                                    request.baseinfo.anst_fee = dtrow["anst_fee"].ToString();
                                    request.baseinfo.rgtrt_fee = dtrow["rgtrt_fee"].ToString();
                                    request.baseinfo.rhab_fee = dtrow["rhab_fee"].ToString();
                                    request.baseinfo.tcm_trt_fee = dtrow["tcm_trt_fee"].ToString();
                                    request.baseinfo.wm_fee = dtrow["wm_fee"].ToString();
                                    request.baseinfo.abtl_medn_fee = dtrow["abtl_medn_fee"].ToString();
                                    request.baseinfo.tcmpat_fee = dtrow["tcmpat_fee"].ToString();
                                    request.baseinfo.tcmherb_fee = dtrow["tcmherb_fee"].ToString();
                                    request.baseinfo.blo_fee = dtrow["blo_fee"].ToString();
                                    request.baseinfo.albu_fee = dtrow["albu_fee"].ToString();
                                    request.baseinfo.glon_fee = dtrow["glon_fee"].ToString();
                                    request.baseinfo.clotfac_fee = dtrow["clotfac_fee"].ToString();
                                    request.baseinfo.cyki_fee = dtrow["cyki_fee"].ToString();
                                    request.baseinfo.exam_dspo_matl_fee = dtrow["exam_dspo_matl_fee"].ToString();
                                    request.baseinfo.trt_dspo_matl_fee = dtrow["trt_dspo_matl_fee"].ToString();
                                    request.baseinfo.oprn_dspo_matl_fee = dtrow["oprn_dspo_matl_fee"].ToString();
                                    request.baseinfo.oth_fee = dtrow["oth_fee"].ToString();
                                    // vali_flag is fixed at 1 here and on every diagnosis,
                                    // operation and ICU entry below.
                                    request.baseinfo.vali_flag = "1";

                                    request.diseinfo = new List<ReuqestApi4401_diseinfo_Vo>();
                                    // The mapping is chosen by whether dtBasyDiseinfo passes
                                    // IsNullOrEmpty: the first branch maps flat columns, the
                                    // second maps the template-filled columns.
                                    foreach (DataRow var in dtDiseInfo?.Rows)
                                    {
                                        if (dtBasyDiseinfo.IsNullOrEmpty())
                                        {
                                            ReuqestApi4401_diseinfo_Vo Vo = new ReuqestApi4401_diseinfo_Vo();
                                            // Flat mode: palg_no equal to 无 is sent as empty, and
                                            // maindiag_flag is 1 for every diagnosis.
                                            Vo.palg_no = var["palg_no"].ToString() == "无" ? "" : var["palg_no"].ToString();
                                            Vo.ipt_patn_disediag_type_code = var["ipt_patn_disediag_type_code"].ToString();
                                            Vo.disediag_type = var["disediag_type"].ToString();
                                            Vo.maindiag_flag = "1";
                                            Vo.diag_code = var["diag_code"].ToString();
                                            Vo.diag_name = var["diag_name"].ToString();
                                            // The in-hjalriria diagnosis fields are filled from the
                                            // adm_dise_cond columns of the flat data.
                                            Vo.inhosp_diag_code = var["adm_dise_cond_code"].ToString();
                                            Vo.inhosp_diag_name = var["adm_dise_cond_name"].ToString();
                                            Vo.adm_dise_cond_name = "";
                                            Vo.adm_dise_cond_code = "";
                                            Vo.adm_cond = "";
                                            // adm_cond_code becomes 1 when the source holds 有 and
                                            // 3 for any other value, including empty.
                                            Vo.adm_cond_code = var["adm_cond_code"].ToString() == "有" ? "1" : "3";
                                            Vo.high_diag_evid = var["high_diag_evid"].ToString();
                                            Vo.bkup_deg = var["bkup_deg"].ToString();
                                            Vo.bkup_deg_code = var["bkup_deg_code"].ToString();
                                            Vo.vali_flag = "1";
                                            request.diseinfo.Add(Vo);
                                        }
                                        else
                                        {
                                            // Template mode: the mapped diagnosis code and name
                                            // also fill the in-hospital fields, adm_dise_cond_name
                                            // gets a fixed literal, and the fields the template
                                            // does not supply are sent empty.
                                            ReuqestApi4401_diseinfo_Vo Vo = new ReuqestApi4401_diseinfo_Vo();
                                            Vo.palg_no = "";
                                            Vo.ipt_patn_disediag_type_code = "";
                                            Vo.disediag_type = "";
                                            Vo.maindiag_flag = var["maindiag_flag"].ToString();
                                            Vo.diag_code = var["diag_code"].ToString();
                                            Vo.diag_name = var["diag_name"].ToString();
                                            Vo.inhosp_diag_code = var["diag_code"].ToString();
                                            Vo.inhosp_diag_name = var["diag_name"].ToString();
                                            Vo.adm_dise_cond_name = "其他病案";
                                            Vo.adm_dise_cond_code = "";
                                            Vo.adm_cond = var["adm_cond"].ToString();
                                            Vo.adm_cond_code = var["adm_cond_code"].ToString();
                                            Vo.high_diag_evid = "";
                                            Vo.bkup_deg = "";
                                            Vo.bkup_deg_code = "";
                                            Vo.vali_flag = "1";
                                            request.diseinfo.Add(Vo);

                                        }
                                    }

                                    // i numbers the operations in template mode. It advances after
                                    // each row that reaches the end of the loop body; rows skipped
                                    // by continue do not advance it.
                                    request.oprninfo = new List<ReuqestApi4401_oprninfo_Vo>();
                                    int i = 1;
                                    foreach (DataRow var in dtoperinfo?.Rows)
                                    {
                                        if (dtBasyOprnInfo.IsNullOrEmpty())
                                        {
                                            // Flat mode skips operations whose code is empty or
                                            // the literal 无.
                                            if (var["oprn_oprt_code"].ToString().IsNullOrEmpty() || var["oprn_oprt_code"].ToString() == "无")
                                            {
                                                continue;
                                            }
                                            ReuqestApi4401_oprninfo_Vo Vo = new ReuqestApi4401_oprninfo_Vo();
                                            Vo.oprn_oprt_date = var["oprn_oprt_date"].ToString();
                                            // The local code is looked up in dtYBOprtIcd. The
                                            // first match supplies ybcode and ybname; without a
                                            // match the local code and name are sent unchanged.
                                            DataRow[] ybrow = dtYBOprtIcd.Select("code='" + var["oprn_oprt_code"].ToString() + "'");
                                            if (ybrow.Length > 0)
                                            {
                                                Vo.oprn_oprt_code = ybrow[0]["ybcode"].ToString();
                                                Vo.oprn_oprt_name = ybrow[0]["ybname"].ToString();
                                            }
                                            else
                                            {
                                                Vo.oprn_oprt_name = var["oprn_oprt_name"].ToString();
                                                Vo.oprn_oprt_code = var["oprn_oprt_code"].ToString();
                                            }
                                            Vo.oprn_oprt_sn = var["oprn_oprt_sn"].ToString();
                                            Vo.oprn_lv_code = var["oprn_lv_code"].ToString();
                                            Vo.oprn_lv_name = var["oprn_lv_name"].ToString();
                                            Vo.oper_name = var["oper_name"].ToString();
                                            Vo.asit_1_name = var["asit_1_name"].ToString();
                                            Vo.asit_name2 = var["asit_name2"].ToString();
                                            Vo.sinc_heal_lv = var["sinc_heal_lv"].ToString();
                                            Vo.sinc_heal_lv_code = var["sinc_heal_lv_code"].ToString();
                                            Vo.anst_mtd_name = var["anst_mtd_name"].ToString();
                                            Vo.anst_mtd_code = var["anst_mtd_code"].ToString();
                                            Vo.anst_dr_name = var["anst_dr_name"].ToString();
                                            Vo.oprn_oper_part = var["oprn_oper_part"].ToString();
                                            Vo.oprn_oper_part_code = var["oprn_oper_part_code"].ToString();
                                            Vo.oprn_con_time = var["oprn_con_time"].ToString();
                                            Vo.anst_lv_name = var["anst_lv_name"].ToString();
                                            Vo.anst_lv_code = var["anst_lv_code"].ToString();
                                            Vo.oprn_patn_type = var["oprn_patn_type"].ToString();
                                            // The source column name contains an embedded space,
                                            // matching the entry in operinfoColumns, so both must
                                            // change together.
                                            Vo.oprn_patn_type_code = var["oprn_patn_type _code"].ToString();
                                            Vo.main_oprn_flag = var["main_oprn_flag"].ToString();
                                            Vo.anst_asa_lv_code = var["anst_asa_lv_code"].ToString();
                                            Vo.anst_asa_lv_name = var["anst_asa_lv_name"].ToString();
                                            Vo.anst_medn_code = var["anst_medn_code"].ToString();
                                            Vo.anst_medn_name = var["anst_medn_name"].ToString();
                                            Vo.anst_medn_dos = var["anst_medn_dos"].ToString();
                                            Vo.unt = var["unt"].ToString();
                                            Vo.anst_begntime = var["anst_begntime"].ToString();
                                            Vo.anst_endtime = var["anst_endtime"].ToString();
                                            Vo.anst_copn_code = var["anst_copn_code"].ToString();
                                            Vo.anst_copn_name = var["anst_copn_name"].ToString();
                                            Vo.anst_copn_dscr = var["anst_copn_dscr"].ToString();
                                            Vo.pacu_begntime = var["pacu_begntime"].ToString();
                                            Vo.pacu_endtime = var["pacu_endtime"].ToString();
                                            Vo.canc_oprn_flag = var["canc_oprn_flag"].ToString();
                                            Vo.vali_flag = "1";
                                            request.oprninfo.Add(Vo);
                                        }
                                        else
                                        {
                                            // No code filter is applied here because
                                            // GetMedicalDetail already dropped rows with an empty
                                            // code. Only the fields the template produces are
                                            // sent, with the same code lookup as flat mode.
                                            ReuqestApi4401_oprninfo_Vo Vo = new ReuqestApi4401_oprninfo_Vo();
                                            Vo.oprn_oprt_date = var["oprn_oprt_date"].ToString();
                                            DataRow[] ybrow = dtYBOprtIcd.Select("code='" + var["oprn_oprt_code"].ToString() + "'");
                                            if (ybrow.Length > 0)
                                            {
                                                Vo.oprn_oprt_code = ybrow[0]["ybcode"].ToString();
                                                Vo.oprn_oprt_name = ybrow[0]["ybname"].ToString();
                                            }
                                            else
                                            {
                                                Vo.oprn_oprt_name = var["oprn_oprt_name"].ToString();
                                                Vo.oprn_oprt_code = var["oprn_oprt_code"].ToString();
                                            }
                                            // oprn_oprt_sn is the running counter, e.g. three
                                            // operations are numbered 1, 2 and 3 whatever the
                                            // template held.
                                            Vo.oprn_oprt_sn = i.ToString();
                                            Vo.oprn_lv_code = var["oprn_lv_code"].ToString();
                                            Vo.oprn_lv_name = var["oprn_lv_name"].ToString();
                                            Vo.oper_name = var["oper_name"].ToString();
                                            Vo.asit_1_name = var["asit_1_name"].ToString();
                                            Vo.asit_name2 = var["asit_name2"].ToString();
                                            Vo.sinc_heal_lv = var["sinc_heal_lv"].ToString();
                                            Vo.sinc_heal_lv_code = var["sinc_heal_lv_code"].ToString();
                                            Vo.anst_mtd_name = var["anst_mtd_name"].ToString();
                                            Vo.anst_mtd_code = var["anst_mtd_code"].ToString();
                                            Vo.anst_dr_name = var["anst_dr_name"].ToString();
                                            Vo.vali_flag = "1";
                                            request.oprninfo.Add(Vo);
                                        }
                                        i++;
                                    }

                                    request.icuinfo = new List<ReuqestApi4401_icuinfo_Vo>();
                                    foreach (DataRow var in dticuinfo?.Rows)
                                    {
                                        ReuqestApi4401_icuinfo_Vo Vo = new ReuqestApi4401_icuinfo_Vo();
                                        // The keys keep the trailing space used in icuinfoColumns;
                                        // renaming one side without the other makes the indexer
                                        // throw.
                                        Vo.icu_codeid = var["icu_codeid "].ToString();
                                        Vo.inpool_icu_time = var["inpool_icu_time "].ToString();
                                        Vo.out_icu_time = var["out_icu_time "].ToString();
                                        Vo.medins_orgcode = var["medins_orgcode "].ToString();
                                        Vo.nurscare_lv_code = var["nurscare_lv_code "].ToString();
                                        Vo.nurscare_lv_name = var["nurscare_lv_name "].ToString();
                                        Vo.nurscare_days = var["nurscare_days "].ToString();
                                        Vo.back_icu = var["back_icu "].ToString();
                                        Vo.vali_flag = "1";
                                        request.icuinfo.Add(Vo);
                                    }

                                    // One request per visit. infcode 0 is treated as success; any
                                    // other value ends the batch.
                                    ResponseYBApiData<string> result = provider.ExcuteString<RequestApi4401_Vo, string>(request);
                                    if (result.infcode != 0)
                                    {
                                        o.Context.Send((t) =>
                                        {
                                            UtilHelper.ShowWarn("病案上传接口调用出错："+result.err_msg);
                                        }, null);
                                        // return leaves the work delegate, so rows after the
                                        // failing one are not sent, while rows already accepted
                                        // stay marked.
                                        return;
                                    }
                                    else
                                    {
                                        // The flag is set only after the request succeeds, keyed
                                        // by the grid row's mdtrt_id and the upload type index.
                                        m_objDomain.m_lngModifyEmrUploadStatus(dr["mdtrt_id"].ToString(), intEmrType, 1);
                                        successCount++;
                                    }
                                }
                                else
                                {
                                    o.Context.Send((t) =>
                                    {
                                        UtilHelper.ShowWarn("该病人没有病案数据");
                                    }, null);
                                }
                            }
                        }
                    });

                    // successCount is read after WaittingForWork returns, and the message appears
                    // only when at least one row was accepted.
                    if (successCount > 0)
                    {
                        UtilHelper.ShowOk(string.Format("共成功上传{0}条", successCount));
                    }

                }
                else
                {
                    // Nothing is sent and no provider is created when no row is checked.
                    UtilHelper.ShowWarn("请选中需要上传的数据");
                    return;
                }
            }
            else
            {
                // Same checked-row rule as the home page branch.
                List<DataGridViewRow> dgvrs = m_objViewer.dgvChargeItem.Rows.Cast<DataGridViewRow>().ToList().Where(p => p.Cells["colCheck"].Value?.ToString() == "T" || true.Equals(p.Cells["colCheck"].Value)).ToList();

                if (dgvrs.Count > 0)
                {
                    provider = new YBProjectApiProvider();
                    int currentCount = 0;
                    int successCount = 0;

                    WaittingUI.WaittingForWork(o =>
                    {
                        foreach (DataGridViewRow dgvr in dgvrs)
                        {

                            DataRow dr = (dgvr.DataBoundItem as DataRowView).Row;

                            if (dr != null)
                            {
                                o.UpdateMessage(string.Format("共{0}条待上传，正在上传第{1}条，请稍候...", dgvrs.Count, ++currentCount));

                                DataTable dtadminfo, dtdiseinfo, dtcoursrinfo, dtoprninfo, dtrescinfo, dtdieinfo, dtdscginfo;
                                GetEmrDetail(dr["registerid_chr"].ToString(), out dtadminfo, out dtdiseinfo, out dtcoursrinfo, out dtoprninfo, out dtrescinfo, out dtdieinfo, out dtdscginfo);
                                if (dtadminfo != null && dtadminfo.Rows.Count > 0)
                                {
                                    // The EMR request is assembled section by section; a section
                                    // whose table is empty stays unset on the request.
                                    RequestApi4701_Vo request = new RequestApi4701_Vo();
                                    //adminfo
                                    request.adminfo = new RequestApi4701_adminfo_Vo();
                                    // Only the first admission row is used. Its fields are then
                                    // overwritten with identifiers taken from the grid row.
                                    List<RequestApi4701_adminfo_Vo> adminfoes = DataTableHelper.ToList<RequestApi4701_adminfo_Vo>(dtadminfo);

                                    request.adminfo = adminfoes[0];
                                    // mdtrt_sn, adm_rec_no and psn_adm_no all carry the bare
                                    // registration id, and mdtrtsn carries ipt_otp_no.
                                    request.adminfo.mdtrt_sn = dr["registerid_chr"].ToString();
                                    request.adminfo.mdtrtsn = dr["ipt_otp_no"].ToString();
                                    request.adminfo.mdtrt_id = dr["mdtrt_id"].ToString();
                                    request.adminfo.psn_no = dr["psn_no"].ToString();
                                    // gend is sent as stored in the grid row, without the
                                    // BasyValueConvert step the home page uses.
                                    request.adminfo.gend = dr["gend"].ToString();
                                    request.adminfo.vali_flag = "1";
                                    request.adminfo.adm_rec_no = dr["registerid_chr"].ToString();
                                    request.adminfo.psn_adm_no = dr["registerid_chr"].ToString();
                                    // illhis_stte_name is the patient's name and illhis_stte_rltl
                                    // is fixed at 1.
                                    request.adminfo.illhis_stte_name = dr["psn_name"].ToString();
                                    request.adminfo.illhis_stte_rltl = "1";

                                    //diseinfo
                                    if (!dtdiseinfo.IsNullOrEmpty())
                                    {
                                        // Every element of every section gets vali_flag 1, and all
                                        // diagnosis rows are sent.
                                        List<RequestApi4701_diseinfo_Vo> diseinfoes = DataTableHelper.ToList<RequestApi4701_diseinfo_Vo>(dtdiseinfo);
                                        diseinfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });
                                        request.diseinfo = diseinfoes;
                                    }

                                    //coursrinfo
                                    if (!dtcoursrinfo.IsNullOrEmpty())
                                    {
                                        List<RequestApi4701_coursrinfo_Vo> courseinfoes = DataTableHelper.ToList<RequestApi4701_coursrinfo_Vo>(dtcoursrinfo);
                                        courseinfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });
                                        // Only the first course record is sent.
                                        request.coursrinfo = courseinfoes?.Count > 0 ? courseinfoes[0] : null;
                                    }

                                    //oprninfo
                                    if (!dtoprninfo.IsNullOrEmpty())
                                    {
                                        List<RequestApi4701_oprninfo_Vo> operinfoes = DataTableHelper.ToList<RequestApi4701_oprninfo_Vo>(dtoprninfo);
                                        operinfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });
                                        // Operations also need a non-empty oprn_anst_dept_code, so
                                        // a sent operation has a code, a type name and this
                                        // department code.
                                        request.oprninfo = operinfoes.Where(p => !String.IsNullOrEmpty(p.oprn_anst_dept_code)).ToList();

                                    }

                                    //rescinfo
                                    if (!dtrescinfo.IsNullOrEmpty())
                                    {
                                        List<RequestApi4701_rescinfo_Vo> rescinfoes = DataTableHelper.ToList<RequestApi4701_rescinfo_Vo>(dtrescinfo);
                                        rescinfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });

                                        // All rescue records are sent.
                                        request.rescinfo = rescinfoes;
                                    }

                                    //dieinfo
                                    if (!dtdieinfo.IsNullOrEmpty())
                                    {
                                        List<RequestApi4701_dieinfo_Vo> dieinfoes = DataTableHelper.ToList<RequestApi4701_dieinfo_Vo>(dtdieinfo);
                                        dieinfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });
                                        // The death diagnosis code is read as die_diag_code and sent as
                                        // die_dise_code. Only death records with it set are kept, and
                                        // only the first of those is sent. Otherwise dieinfo is
                                        // null.
                                        for (int k = 0; k < dieinfoes.Count; k++)
                                            dieinfoes[k].die_dise_code = dtdieinfo.Rows[k]["die_diag_code"].ToString();
                                        dieinfoes = dieinfoes.Where(p => !String.IsNullOrEmpty(p.die_dise_code)).ToList();
                                        request.dieinfo = dieinfoes?.Count > 0 ? dieinfoes[0] : null;
                                    }

                                    //dscginfo
                                    if (!dtdscginfo.IsNullOrEmpty())
                                    {
                                        var dscginfoes = DataTableHelper.ToList<RequestApi4701_dscginfo_Vo>(dtdscginfo);
                                        dscginfoes.ForEach(p =>
                                        {
                                            p.vali_flag = "1";
                                        });

                                        // Only the first discharge summary is sent.
                                        request.dscginfo = dscginfoes?.Count > 0 ? dscginfoes?[0] : null;

                                    }

                                    // Same failure handling as the home page call: a non-zero
                                    // infcode shows the error and ends the batch.
                                    ResponseYBApiData<string> result = provider.ExcuteString<RequestApi4701_Vo, string>(request);
                                    if (result.infcode != 0)
                                    {
                                        o.Context.Send((t) =>
                                        {
                                            UtilHelper.ShowWarn("电子病历接口调用出错："+result.err_msg);
                                        }, null);
                                        return;
                                    }
                                    else
                                    {
                                        // Marks the visit with the non-zero combo index as the
                                        // upload type.
                                        m_objDomain.m_lngModifyEmrUploadStatus(dr["mdtrt_id"].ToString(), intEmrType, 1);
                                        successCount++;
                                    }
                                }
                                else
                                {
                                    o.Context.Send((t) =>
                                    {
                                        UtilHelper.ShowWarn("该病人没有病案数据");
                                    }, null);
                                }
                            }
                        }
                    });
                    // As above, read after the work delegate finishes and shown only when some row
                    // succeeded.
                    if (successCount > 0)
                    {
                        UtilHelper.ShowOk(string.Format("共成功上传{0}条", successCount));
                    }

                }
                else
                {
                    // Nothing is sent and no provider is created when no row is checked.
                    UtilHelper.ShowWarn("请选中需要上传的数据");
                    return;
                }
            }
        }
    }

}
