/*
 * Lists insured patient visits in a grid and uploads each ticked row as a settlement-list payload
 * (settlelist4101_vo) through the provider that YBProjectApiProvider.Build returns for ybEnum. A
 * row is ticked when its column 0 cell holds the text "T"; chkAll and dvgJSQD_CellClick are the
 * two ways that value is set. The upload button and btnModify both run ucButtonEx6_Click, and
 * btnModify sets IsModify around the call so that each payload opens in frmShowListInfo for
 * editing before it is sent. Rows whose type contains "住院" are built from charge items, charge
 * details and medical-record details fetched through objDomain; all other rows take the outpatient
 * branch. Both branches turn Chinese text into code values with the Convert* helpers, and after a
 * successful call they store the returned setl_list_id against the row's setl_id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json.Linq;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
// using jalmeDor.Charge.Gui; (no part of the tree holds this namespace)
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
// using Ins.SDJNYB.DCL.InputYBData; (no part of the tree holds this namespace)
// using Interop.cressWSDLLLib; (no part of the tree holds this namespace)
using System.Collections.Concurrent;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class UCYBCustomerList : UserControlBase
    {
        //域模型访问类
        private clsDcl_Common objDomain = null;
        /// <summary>
        /// Set only by btnModify_Click around its call to ucButtonEx6_Click; while it is true, each
        /// payload is shown in frmShowListInfo, and cancelling that dialog stops the upload.
        /// </summary>
        private bool IsModify = false;

        /// <summary>
        /// Column names that UtilHelper.GetDataTable picks from the transposed medical-record
        /// detail to fill dtBasic; only emp_name and poscode are read back from it.
        /// </summary>
        private string[] basicinfoColumns = new string[] { "poscode", "emp_name", "vent_used_dura", "pwcry_bfadm_coma_dura", "pwcry_afadm_coma_dura", "bld_cat", "days_rinp_flag_31", "days_rinp_pup_31" };
        /// <summary>
        /// Columns taken from the transposed medical-record detail for the operation rows; the
        /// inpatient branch reads every one of them by name, so renaming an entry breaks that loop.
        /// </summary>
        private string[] oprninfoColumns = new string[] { "oprn_oprt_type", "oprn_oprt_name", "oprn_oprt_code", "oprn_oprt_date", "oprn_oprt_begn_date", "oprn_oprt_end_date", "anst_way", "oper_dr_name", "oper_dr_code", "oper_dr_code_std", "anst_dr_name", "anst_dr_code", "anst_dr_code_std", "anst_begn_date", "anst_end_date" };
        /// <summary>
        /// Columns taken from the transposed medical-record detail for ICU rows; scs_cutd_ward_type
        /// also decides whether an icuinfo list is built at all.
        /// </summary>
        private string[] icuinfoColumns = new string[] { "scs_cutd_ward_type", "scs_cutd_inpool_time", "scs_cutd_exit_time", "scs_cutd_sum_dura" };
        /// <summary>
        /// Builds the designer layout, then the domain object that every data fetch and save in
        /// this control goes through.
        /// </summary>
        public UCYBCustomerList()
        {
            InitializeComponent();
            // With auto-generation off, the grid shows only the designer columns, each bound
            // through its DataPropertyName, so extra columns in the bound table stay hidden but
            // remain readable through DataBoundItem.
            dvgJSQD.AutoGenerateColumns = false;

            // One clsDcl_Common instance serves every button for the life of the control.
            objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// Ticks or clears every row at once by writing the column 0 text that the upload later
        /// filters on.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAll.Checked)
            {
                // Writes the string "T", which matches Colsel.TrueValue and the test in
                // ucButtonEx6_Click; a boolean true would not be picked up by that string
                // comparison.
                dvgJSQD.Rows.Cast<DataGridViewRow>().ToList().ForEach(p => p.Cells[0].Value = "T");
            }
            else
            {
                // "F" matches Colsel.FalseValue, so the checkbox shows as cleared and the upload
                // skips the row.
                dvgJSQD.Rows.Cast<DataGridViewRow>().ToList().ForEach(p => p.Cells[0].Value = "F");
            }
        }

        /// <summary>
        /// Query handler: it unbinds the grid, applies an optional pay-type filter to the table and
        /// binds the result.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Unbinding first clears the old rows and their ticks before the new table is
            // attached.
            dvgJSQD.DataSource = null;

            DataTable dt = null;
            // The filter runs only when the table has rows and the control is set to
            // ShengFenvelioYiBao; the null-conditional makes a null table skip it.
            if (dt?.Rows.Count > 0 && this.ybEnum == YBClassEnum.ShengFenvelioYiBao)
            {
                // Clone copies the schema and no rows, so the clone starts empty and ImportRow
                // adds only the rows that pass.
                DataTable dtClone = dt.Clone();//克隆dt 
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Keeps a row only when its paytypeid_chr text appears in
                    // App.ShengFenvelioPayTypeArr; rows with other pay types are dropped.
                    if (App.ShengFenvelioPayTypeArr.Contains(dt.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        dtClone.ImportRow(dt.Rows[i]);
                    }
                }
                dt = dtClone;
            }

            // Binding a null table leaves the grid empty.
            dvgJSQD.DataSource = dt;
        }

        /// <summary>
        /// Builds and uploads a settlement list for each ticked row, one after another, inside a
        /// wait dialog; it also serves the modify flow when IsModify is set.
        /// </summary>
        private void ucButtonEx6_Click(object sender, EventArgs e)
        {
            // The provider comes from ybEnum and supplies the organisation name and codes, the
            // admin area fallback and the Excute call used for each row.
            YBProjectApiProvider ybInterface = YBProjectApiProvider.Build(this.ybEnum);

            //选中的行
            List<DataGridViewRow> dgrs = dvgJSQD.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value?.ToString() == "T").ToList();
            // Nothing happens when no row is ticked: no lookup tables are loaded and no wait
            // dialog opens.
            if (dgrs.Count > 0)
            {
                // The department table is loaded once before the loop and reused by every row to
                // turn adm_caty and dscg_caty into nationalcode_chr.
                DataTable dtDept; objDomain.m_lngGetHisDeptInfo(out dtDept);
                // The employee table is also loaded once; the inpatient branch filters it by
                // lastname_vchr to find operating and anaesthesia doctor codes.
                DataTable dtEmp; objDomain.m_lngGetHisEmpInfo(out dtEmp);

                // The lambda receives the progress object o, and the trailing null is passed
                // through to WaittingForWork as its last argument.
                WaittingUI.WaittingForWork("正在组合数据，稍等...", o =>
                {
                    // Rows are processed in grid order; any return inside the loop leaves the
                    // lambda and skips all remaining ticked rows, not just the current one.
                    for (int k = 0; k < dgrs.Count; k++)
                    {
                        // Shows the position in the batch; with three ticked rows the second pass
                        // reads "(2/3) 正在组合数据，稍等...".
                        o.UpdateMessage(string.Format("({0}/{1}) 正在组合数据，稍等...", (k + 1).ToString(), dgrs.Count));

                        // The bound DataRowView gives access to every column of the source table,
                        // including ones the grid never shows, such as registerid_chr, biz_sn and
                        // setl_id.
                        DataRow dr = (dgrs[k].DataBoundItem as DataRowView).Row;
                        if (dr == null)
                            return;

                        // The branch depends on the text in the type column: any value containing
                        // "住院" takes the inpatient path, and every other value, including an empty
                        // one, takes the outpatient path.
                        if (dr["type"].ToString().Contains("住院"))
                        {
                            #region 住院
                            string hasdoctorempno;
                            // Returns an employee number for the registration that is later used
                            // as the key into EmpNationalStaManage for the responsible nurse
                            // fields.
                            objDomain.m_lngGetExecuteId_HasNATIONAL(dr["registerid_chr"].ToString(), out hasdoctorempno);

                            //项目费用
                            DataTable dtChargeItem; objDomain.m_lngGetChargeItem(dr["registerid_chr"].ToString(), out dtChargeItem);
                            //就诊费用明细信息
                            DataTable dtDetail; objDomain.m_lngGetChargeInfo(dr["registerid_chr"].ToString(), dr["biz_sn"].ToString(), 2, out dtDetail);//0:门诊 1：住院 2:清单

                            // These four strings stay empty when no charge item matches their
                            // nursing level, and an empty value is what gets sent in that case.
                            string one_lv_nurs_dura = string.Empty;
                            string two_lv_nurs_dura = string.Empty;
                            string three_lv_nurs_dura = string.Empty;
                            string sp_lv_nurs_dura = string.Empty;
                            // The nursing totals are worked out only when the registration has
                            // charge items; otherwise all four stay empty.
                            if (dtChargeItem.Rows.Count > 0)
                            {
                                // The same DefaultView object is filtered four times in a row, and
                                // each RowFilter replaces the previous one, so the four sums do
                                // not interfere with each other.
                                DataView dv11 = dtChargeItem.DefaultView;
                                // Both the Roman numeral and the Chinese numeral spellings count
                                // as first-level nursing; LIKE with % matches the text anywhere in
                                // the item name.
                                dv11.RowFilter = "chargeitemname_chr like '%Ⅰ级护理%' or chargeitemname_chr like '%一级护理%'";
                                if (dv11.ToTable().Rows.Count > 0)
                                {
                                    DataTable v11 = dv11.ToTable();
                                    // Sums the amount column of the matching items; two items with
                                    // amounts 3 and 4 give 7, sent as "7".
                                    object sum = v11.Compute("sum(amount)", null);
                                    one_lv_nurs_dura = Convert.ToDouble(sum).ToString();
                                }

                                // Reassigning the view is not required, since it returns the same
                                // DefaultView, but the next line replaces the filter before the
                                // next sum.
                                dv11 = dtChargeItem.DefaultView;
                                dv11.RowFilter = "chargeitemname_chr like '%Ⅱ级护理%' or chargeitemname_chr like '%二级护理%'";
                                if (dv11.ToTable().Rows.Count > 0)
                                {
                                    DataTable v11 = dv11.ToTable();
                                    object sum = v11.Compute("sum(amount)", null);
                                    two_lv_nurs_dura = Convert.ToDouble(sum).ToString();
                                }

                                dv11 = dtChargeItem.DefaultView;
                                dv11.RowFilter = "chargeitemname_chr like '%Ⅲ级护理%' or chargeitemname_chr like '%三级护理%'";
                                if (dv11.ToTable().Rows.Count > 0)
                                {
                                    DataTable v11 = dv11.ToTable();
                                    object sum = v11.Compute("sum(amount)", null);
                                    three_lv_nurs_dura = Convert.ToDouble(sum).ToString();
                                }

                                dv11 = dtChargeItem.DefaultView;
                                // Special-grade nursing has only one spelling, so a single LIKE
                                // pattern is used.
                                dv11.RowFilter = "chargeitemname_chr like '%特级护理%'";
                                if (dv11.ToTable().Rows.Count > 0)
                                {
                                    DataTable v11 = dv11.ToTable();
                                    object sum = v11.Compute("sum(amount)", null);
                                    sp_lv_nurs_dura = Convert.ToDouble(sum).ToString();
                                }
                            }

                            //诊断信息、手术信息、ICU信息
                            DataTable dtICU = new DataTable();
                            // All three tables start empty, so the later Rows.Count tests are safe
                            // when the patient has no medical-record detail.
                            DataTable dtOpr = new DataTable();
                            DataTable dtBasic = new DataTable();
                            // Fetches the medical-record detail as name/value rows keyed by
                            // registration.
                            DataTable v; objDomain.m_lngGetMedicalRecordDetail(dr["registerid_chr"].ToString(), out v);
                            // Without detail rows, dtBasic, dtOpr and dtICU stay empty, and the
                            // basic fields fall back to the grid row further down.
                            if (v != null && v.Rows.Count > 0)
                            {
                                //重要信息转换
                                DataTable dtDetailCon = UtilHelper.transRowToCol(v, "REGISTERID_CHR", "code_vchr", "VALUE_VCHR", "");

                                // transRowToCol turns the code_vchr/VALUE_VCHR pairs into columns;
                                // GetDataTable then keeps the named columns for each group.
                                dtBasic = UtilHelper.GetDataTable(basicinfoColumns, dtDetailCon);
                                dtOpr = UtilHelper.GetDataTable(oprninfoColumns, dtDetailCon);
                                dtICU = UtilHelper.GetDataTable(icuinfoColumns, dtDetailCon);
                            }


                            // The payload holds setlinfo (header), diseinfo, iteminfo and, when
                            // data exists, oprninfo and icuinfo.
                            settlelist4101_vo vo = new settlelist4101_vo();
                            vo.setlinfo = new settlelist4101_setlinfo();
                            vo.setlinfo.mdtrt_sn = dr["mdtrt_id"].ToString();
                            // The fixed medical institution name and code come from the provider
                            // rather than from the row.
                            vo.setlinfo.fixmedins_name = ybInterface.GetOrganName();
                            vo.setlinfo.fixmedins_code = ybInterface.GetOrganCode();
                            // The settlement level is always sent as "2" here; only the edit
                            // dialog can change it.
                            vo.setlinfo.hi_setl_lv = "2";
                            vo.setlinfo.hi_no = dr["hi_no"].ToString();//医保编号就是“医保人员编号”
                            vo.setlinfo.medcasno = dr["medcasno"].ToString();
                            // A stored declaration time is reformatted to "yyyy-MM-dd HH:mm:ss";
                            // an empty one is replaced by the current time.
                            if (!string.IsNullOrEmpty(dr["dcla_time"].ToString()))
                                vo.setlinfo.dcla_time = Convert.ToDateTime(dr["dcla_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            else
                                vo.setlinfo.dcla_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            vo.setlinfo.psn_name = dr["psn_name"].ToString();
                            // Gender text maps to codes: "男" gives "1", "女" gives "2", and
                            // anything else gives "0".
                            if (dr["gend"].ToString() == "男")
                                vo.setlinfo.gend = "1";
                            else if (dr["gend"].ToString() == "女")
                                vo.setlinfo.gend = "2";
                            else
                                vo.setlinfo.gend = "0";
                            // The birth date is parsed and sent as date only; "1980/5/3 0:00:00"
                            // becomes "1980-05-03".
                            vo.setlinfo.brdy = Convert.ToDateTime(dr["brdy"].ToString()).ToString("yyyy-MM-dd");
                            // The last character is cut off as the unit: "35岁" sets age to "35",
                            // and a month value such as "6月" goes to nwb_age as "6" with age left
                            // unset.
                            if (dr["AGE"].ToString().Contains("岁"))
                                vo.setlinfo.age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                            else//月
                                vo.setlinfo.nwb_age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                            // Nationality is always "CHN", and the certificate type a few lines
                            // below is always "01".
                            vo.setlinfo.ntly = "CHN";
                            // The ethnicity text is turned into a numeric code by keyword, as
                            // worked through in ConvertTontly.
                            vo.setlinfo.naty = ConvertTontly(dr["naty"].ToString());
                            vo.setlinfo.patn_cert_type = "01";
                            vo.setlinfo.certno = dr["certno"].ToString();
                            // Occupation text becomes a code through ConvertToPRFS, where empty
                            // text gives "90".
                            vo.setlinfo.prfs = ConvertToPRFS(dr["prfs"].ToString());
                            vo.setlinfo.curr_addr = dr["curr_addr"].ToString();
                            // The inpatient branch sends these three address codes empty, while
                            // the outpatient branch sends "*".
                            vo.setlinfo.curr_addr_provcode = "";
                            vo.setlinfo.curr_addr_rdgncode = "";
                            vo.setlinfo.curr_addr_cotycode = "";
                            // When the medical record supplies basic info, its emp_name and
                            // poscode are used as they stand, even if empty; only the grid-row
                            // fallback replaces empty values with "*".
                            if(dtBasic?.Rows.Count > 0)
                            {
                                DataRow drBasic = dtBasic.Rows[0];
                                vo.setlinfo.emp_name = drBasic["emp_name"].ToString();
                                vo.setlinfo.poscode = drBasic["poscode"].ToString();
                            }
                            else
                            {
                                vo.setlinfo.emp_name = string.IsNullOrEmpty(dr["emp_name"].ToString()) ? "*" : dr["emp_name"].ToString();
                                vo.setlinfo.poscode = string.IsNullOrEmpty(dr["poscode"].ToString())?"*": dr["poscode"].ToString();
                            }
                            vo.setlinfo.emp_addr = dr["emp_addr"].ToString();
                            // An empty employer phone is sent as "*"; emp_addr just above is sent
                            // as is, even when empty.
                            string emp_tel = string.IsNullOrEmpty(dr["emp_tel"].ToString()) ? "*" : dr["emp_tel"].ToString();
                            vo.setlinfo.emp_tel = emp_tel;
                            vo.setlinfo.coner_name = dr["coner_name"].ToString();
                            // Relation text becomes a code through ConvertToPATN, where empty text
                            // gives "01".
                            vo.setlinfo.patn_rlts = ConvertToPATN(dr["patn_rlts"].ToString());
                            vo.setlinfo.coner_addr = dr["coner_addr"].ToString();
                            vo.setlinfo.coner_tel = dr["coner_tel"].ToString();
                            // Insurance type is matched by substring: text containing "职工" gives
                            // "310", "居民" gives "390", and anything else gives "999".
                            if (dr["hi_type"].ToString().Contains("职工"))
                                vo.setlinfo.hi_type = "310";
                            else if (dr["hi_type"].ToString().Contains("居民"))
                                vo.setlinfo.hi_type = "390";
                            else
                                vo.setlinfo.hi_type = "999";
                            // With no insured-place value on the row, the provider's admin area
                            // code is used instead.
                            if (!string.IsNullOrEmpty(dr["insuplc"].ToString()))
                                vo.setlinfo.insuplc = dr["insuplc"].ToString();
                            else
                                vo.setlinfo.insuplc = ybInterface.GetAdmvsArea();
                            // Special person type is always "0", and the newborn and outpatient
                            // special-disease fields are sent empty on this path.
                            vo.setlinfo.sp_psn_type = "0";
                            vo.setlinfo.nwb_adm_type = "";
                            vo.setlinfo.nwb_bir_wt = "";
                            vo.setlinfo.nwb_adm_wt = "";
                            vo.setlinfo.opsp_diag_caty = "";
                            vo.setlinfo.opsp_mdtrt_date = "";
                            // "1" marks this as an inpatient record; the outpatient branch sends
                            // "0".
                            vo.setlinfo.ipt_med_type = "1";
                            // Admission route text maps by substring: "门诊" gives "2", "急诊" gives
                            // "1", and anything else gives "9".
                            if (dr["adm_way"].ToString().Contains("门诊"))
                                vo.setlinfo.adm_way = "2";
                            else if(dr["adm_way"].ToString().Contains("急诊"))
                                vo.setlinfo.adm_way = "1";
                            else
                                vo.setlinfo.adm_way = "9";
                            // Treatment type and admission time are passed through unchanged from
                            // the row.
                            vo.setlinfo.trt_type = dr["trt_type"].ToString();
                            vo.setlinfo.adm_time = dr["adm_time"].ToString();
                            // Looks up the admission department in the HIS department table by its
                            // akf001 key.
                            DataView dv = dtDept.DefaultView;
                            // The row value is placed inside single quotes in the filter
                            // expression, so it is matched as a string.
                            dv.RowFilter = "akf001 = '" + dr["adm_caty"].ToString() + "'";
                            string nationalcode_chr = string.Empty;
                            // Only the first matching department is used, and only when its
                            // nationalcode_chr is non-empty.
                            if (dv.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                nationalcode_chr = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            // A department with no national code, or no match at all, is sent as
                            // "A02".
                            if (string.IsNullOrEmpty(nationalcode_chr))
                                nationalcode_chr = "A02";
                            vo.setlinfo.adm_caty = nationalcode_chr;
                            vo.setlinfo.refldept_dept = "";
                            vo.setlinfo.refldept_dept1 = "";
                            vo.setlinfo.refldept_dept2 = "";
                            vo.setlinfo.refldept_dept3 = "";
                            vo.setlinfo.refldept_dept4 = "";
                            vo.setlinfo.refldept_dept5 = "";
                            if (!string.IsNullOrEmpty(dr["dscg_time"].ToString()))
                                vo.setlinfo.dscg_time = dr["dscg_time"].ToString();
                            else
                                vo.setlinfo.dscg_time = "*";
                            // The same lookup and "A02" fallback are repeated for the discharge
                            // department.
                            dv = dtDept.DefaultView;
                            dv.RowFilter = "akf001 = '" + dr["dscg_caty"].ToString() + "'";
                            nationalcode_chr = string.Empty;
                            if (dv.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                nationalcode_chr = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            if (string.IsNullOrEmpty(nationalcode_chr))
                                nationalcode_chr = "A02";
                            vo.setlinfo.dscg_caty = nationalcode_chr;
                            // The row supplies the actual inpatient days directly.
                            vo.setlinfo.act_ipt_days = dr["act_ipt_days"].ToString();
                            // otp_wm_dise and the ICD10 code below are replaced later by the main
                            // diagnosis, once diseinfo is built.
                            vo.setlinfo.otp_wm_dise = dr["mzdiagnose_vchr"].ToString();
                            string code_std;
                            // Turns the diagnosis text into a code; an empty result is sent as
                            // "*".
                            objDomain.m_lngGetICD10(dr["mzdiagnose_vchr"].ToString(), out code_std);
                            if (string.IsNullOrEmpty(code_std))
                                code_std = "*";
                            vo.setlinfo.wm_dise_code = code_std;
                            vo.setlinfo.otp_tcm_dise = "";
                            vo.setlinfo.tcm_dise_code = "";
                            vo.setlinfo.diag_code_cnt = "";
                            vo.setlinfo.oprn_oprt_code_cnt = "";
                            vo.setlinfo.vent_used_dura = "";
                            vo.setlinfo.pwcry_bfadm_coma_dura = "";
                            vo.setlinfo.pwcry_afadm_coma_dura = "";
                            vo.setlinfo.bld_cat = "";
                            vo.setlinfo.bld_amt = "";
                            vo.setlinfo.bld_unt = "";
                            // The four nursing-day fields take the summed item amounts worked out
                            // above, or empty strings when no item matched.
                            vo.setlinfo.spga_nurscare_days = sp_lv_nurs_dura;
                            vo.setlinfo.lv1_nurscare_days = one_lv_nurs_dura;
                            vo.setlinfo.scd_nurscare_days = two_lv_nurs_dura;
                            vo.setlinfo.lv3_nurscare_days = three_lv_nurs_dura;
                            // Discharge type text maps by exact match: "治愈" gives "1", "转院" gives
                            // "2", "死亡" gives "5", and anything else gives "9".
                            if (dr["dscg_way"].ToString() == "治愈")
                                vo.setlinfo.dscg_way = "1";
                            else if(dr["dscg_way"].ToString() == "转院")
                                vo.setlinfo.dscg_way = "2";
                            else if (dr["dscg_way"].ToString() == "死亡")
                                vo.setlinfo.dscg_way = "5";
                            else
                                vo.setlinfo.dscg_way = "9";
                            // The receiving institution fields are copied from the row as they
                            // stand, even when empty.
                            vo.setlinfo.acp_medins_name = dr["ACP_MEDINS_NAME"].ToString();
                            vo.setlinfo.acp_optins_code = dr["ACP_OPTINS_CODE"].ToString();
                            // Empty bill and business serial values become "*".
                            vo.setlinfo.bill_code = !string.IsNullOrEmpty(dr["bill_code"].ToString()) ? dr["bill_code"].ToString() : "*";
                            vo.setlinfo.bill_no = !string.IsNullOrEmpty(dr["bill_code"].ToString()) ? dr["bill_code"].ToString() : "*";
                            vo.setlinfo.biz_sn = !string.IsNullOrEmpty(dr["biz_sn"].ToString()) ? dr["biz_sn"].ToString() : "*";
                            // The 31-day readmission flag is always "0" unless edited in the
                            // dialog.
                            vo.setlinfo.days_rinp_flag_31 = "0";
                            vo.setlinfo.days_rinp_pup_31 = "";
                            vo.setlinfo.chfpdr_name = dr["chfpdr_name"].ToString();
                            vo.setlinfo.chfpdr_code = dr["chfpdr_code"].ToString();
                            vo.setlinfo.chfpdr_code_std = !string.IsNullOrEmpty(dr["chfpdr_code_std"].ToString()) ? dr["chfpdr_code_std"].ToString() : "*";
                            // All three responsible-nurse fields come from the
                            // EmpNationalStaManage entry for the employee number found at the
                            // start of this branch; both code fields get its Code.
                            vo.setlinfo.resp_nurs_code = EmpNationalStaManage.Instance[hasdoctorempno].Code;
                            vo.setlinfo.resp_nurs_name = EmpNationalStaManage.Instance[hasdoctorempno].Name;
                            vo.setlinfo.resp_nurs_code_std = EmpNationalStaManage.Instance[hasdoctorempno].Code;
                            // The settlement period runs from the admission time to the discharge
                            // time, so an empty discharge time makes the end date "*".
                            vo.setlinfo.setl_begn_date = vo.setlinfo.adm_time;
                            vo.setlinfo.setl_end_date = vo.setlinfo.dscg_time;
                            vo.setlinfo.psn_selfpay = "";
                            vo.setlinfo.psn_ownpay = "";
                            vo.setlinfo.acct_pay = "";
                            vo.setlinfo.psn_cashpay = "";
                            vo.setlinfo.hi_paymtd = "";
                            vo.setlinfo.hsorg_code = "";
                            vo.setlinfo.hsorg = "";
                            vo.setlinfo.hsorg_opter_code = "";
                            vo.setlinfo.hsorg_opter = "";
                            // The filling department and person are fixed strings on this path;
                            // the outpatient path takes them from the login information instead.
                            vo.setlinfo.medins_fill_dept = "医务科";
                            vo.setlinfo.medins_fill_psn = "陈晓";
                            // diseinfo always holds the main diagnosis and at most one other.
                            vo.diseinfo = new List<settlelist4101_diseinfo>();
                            settlelist4101_diseinfo v1 = new settlelist4101_diseinfo();
                            v1.diag_type = "1";
                            // The main diagnosis code comes from p_jbbm, and its name comes from
                            // the JBBM entry in YBDictManage.
                            v1.diag_code = dr["p_jbbm"].ToString();
                            v1.diag_name = YBDictManage.GetInstance["JBBM", dr["p_jbbm"].ToString()].Name;
                            // An empty p_bqsm gives admission condition "1"; any non-empty value
                            // gives "4".
                            if (string.IsNullOrEmpty(dr["p_bqsm"].ToString()))
                                v1.adm_cond_type = "1";
                            else
                                v1.adm_cond_type = "4";
                            // Flags the first entry as the main diagnosis and as a non-TCM
                            // diagnosis.
                            v1.maindiag_flag = "1";
                            v1.tcm_dise_flag = "0";
                            vo.diseinfo.Add(v1);

                            // These two lines replace the ICD10 lookup and the outpatient
                            // diagnosis text set earlier, so the header always matches the main
                            // diagnosis.
                            vo.setlinfo.wm_dise_code = v1.diag_code;
                            vo.setlinfo.otp_wm_dise = v1.diag_name;

                            // The discharge diagnosis is added as a second entry only when it is
                            // present and differs from the main diagnosis code.
                            if (!string.IsNullOrEmpty(dr["P_CYZD"].ToString()) && dr["P_CYZD"].ToString() != dr["p_jbbm"].ToString())
                            {
                                settlelist4101_diseinfo v2 = new settlelist4101_diseinfo();
                                v2.diag_type = "2";
                                v2.diag_code = dr["P_CYZD"].ToString();
                                v2.diag_name = YBDictManage.GetInstance["JBBM", dr["P_CYZD"].ToString()].Name;
                                if (string.IsNullOrEmpty(dr["p_bqsm"].ToString()))
                                    v2.adm_cond_type = "1";
                                else
                                    v2.adm_cond_type = "4";
                                v2.maindiag_flag = "0";
                                v2.tcm_dise_flag = "0";
                                vo.diseinfo.Add(v2);
                            }
                            // The fee list is created even when there are no fee rows, so an empty
                            // list is sent rather than null.
                            vo.iteminfo = new List<settlelist4101_iteminfo>();
                            // Fee details are grouped by invoice category (invcate), giving one
                            // item per category.
                            if (dtDetail.Rows.Count > 0)
                            {
                                DataView dv1 = dtDetail.DefaultView;
                                // The details are sorted by invcate, then the distinct invcate
                                // values are taken as the list of groups.
                                dv1.Sort = "invcate asc";
                                dtDetail = dv1.ToTable();
                                // ToTable(true, ...) removes duplicates, so each category appears
                                // once in dt1.
                                DataTable dt1 = dv1.ToTable(true, new string[] { "invcate" });
                                for (int s = 0; s < dt1.Rows.Count; s++)
                                {
                                    DataView dv2 = dtDetail.DefaultView;
                                    // Filters the detail rows down to one category; the category
                                    // text is placed in single quotes in the expression.
                                    dv2.RowFilter = "invcate ='" + dt1.Rows[s]["invcate"] + "'";
                                    DataTable v3 = dv2.ToTable();
                                    // The category amount is the sum of total; rows of 10 and 5 in
                                    // one category give amt "15".
                                    object sum = v3.Compute("sum(total)", null);
                                    settlelist4101_iteminfo v4 = new settlelist4101_iteminfo();
                                    // The category text becomes a charge item code through
                                    // ConvertTochrgitm, which returns "14" when no keyword
                                    // matches.
                                    v4.med_chrgitm = ConvertTochrgitm(dt1.Rows[s]["invcate"].ToString());
                                    v4.amt = Convert.ToDouble(sum).ToString();
                                    // Each row's typename decides which class field gets its
                                    // total; "甲" is tested first, then "乙", then "自费", and all
                                    // other rows go to oth_amt.
                                    for (int d = 0; d < v3.Rows.Count; d++)
                                    {
                                        if (v3.Rows[d]["typename"].ToString().Contains("甲"))
                                        {
                                            v4.claa_sumfee = v3.Rows[d]["total"].ToString();
                                        }
                                        else if (v3.Rows[d]["typename"].ToString().Contains("乙"))
                                        {
                                            v4.clab_amt = v3.Rows[d]["total"].ToString();
                                        }
                                        else if (v3.Rows[d]["typename"].ToString().Contains("自费"))
                                        {
                                            v4.fulamt_ownpay_amt = v3.Rows[d]["total"].ToString();
                                        }
                                        else
                                            v4.oth_amt = v3.Rows[d]["total"].ToString();
                                    }

                                    // A class that no row filled is sent as "0". With rows 甲 10
                                    // and 乙 5 the result is claa_sumfee "10", clab_amt "5",
                                    // fulamt_ownpay_amt "0", oth_amt "0".
                                    if (string.IsNullOrEmpty(v4.claa_sumfee))
                                        v4.claa_sumfee = "0";
                                    if (string.IsNullOrEmpty(v4.clab_amt))
                                        v4.clab_amt = "0";
                                    if (string.IsNullOrEmpty(v4.fulamt_ownpay_amt))
                                        v4.fulamt_ownpay_amt = "0";
                                    if (string.IsNullOrEmpty(v4.oth_amt))
                                        v4.oth_amt = "0";

                                    vo.iteminfo.Add(v4);
                                }
                            }

                            // Operation entries are built only when the first transposed row has
                            // an operation type; otherwise oprninfo stays null.
                            if (dtOpr.Rows.Count > 0 && !string.IsNullOrEmpty(dtOpr.Rows[0]["oprn_oprt_type"].ToString()))
                            {
                                vo.oprninfo = new List<settlelist4101_oprninfo>();
                                for (int j = 0; j < dtOpr.Rows.Count; j++)
                                {
                                    settlelist4101_oprninfo itmoo = new settlelist4101_oprninfo();

                                    itmoo.oprn_oprt_type = dtOpr.Rows[j]["oprn_oprt_type"].ToString();
                                    itmoo.oprn_oprt_name = dtOpr.Rows[j]["oprn_oprt_name"].ToString();
                                    itmoo.oprn_oprt_code = dtOpr.Rows[j]["oprn_oprt_code"].ToString();

                                    // Each date is parsed and reformatted only when present: the
                                    // operation date as "yyyy-MM-dd" and the start and end times
                                    // with the time of day.
                                    if (!string.IsNullOrEmpty(dtOpr.Rows[j]["oprn_oprt_date"].ToString()))
                                        itmoo.oprn_oprt_date = Convert.ToDateTime(dtOpr.Rows[j]["oprn_oprt_date"].ToString()).ToString("yyyy-MM-dd");
                                    if (!string.IsNullOrEmpty(dtOpr.Rows[j]["oprn_oprt_begn_date"].ToString()))
                                        itmoo.oprn_oprt_begn_date = Convert.ToDateTime(dtOpr.Rows[j]["oprn_oprt_begn_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                                    if (!string.IsNullOrEmpty(dtOpr.Rows[j]["oprn_oprt_end_date"].ToString()))
                                        itmoo.oprn_oprt_end_date = Convert.ToDateTime(dtOpr.Rows[j]["oprn_oprt_end_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                                    itmoo.anst_way = dtOpr.Rows[j]["anst_way"].ToString();
                                    // Operating doctor codes come from the HIS employee table,
                                    // matched on the doctor's name in lastname_vchr.
                                    DataView drv = dtEmp.DefaultView;

                                    // The name is matched exactly; with several employees of that
                                    // name, the first row is used.
                                    drv.RowFilter = "lastname_vchr = '" + dtOpr.Rows[j]["oper_dr_name"].ToString() + "'";
                                    itmoo.oper_dr_name = dtOpr.Rows[j]["oper_dr_name"].ToString();
                                    // Without a match, the name is still sent but oper_dr_code and
                                    // oper_dr_code_std are left unset.
                                    if (drv?.ToTable()?.Rows.Count > 0)
                                    {
                                        itmoo.oper_dr_code = drv.ToTable().Rows[0]["empno_chr"].ToString();
                                        if (!string.IsNullOrEmpty(drv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                            itmoo.oper_dr_code_std = drv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                                    }

                                    // The same DefaultView is filtered again by the anaesthetist's
                                    // name; the new RowFilter replaces the operating doctor
                                    // filter.
                                    drv = dtEmp.DefaultView;//切换数据视图
                                    drv.RowFilter = "lastname_vchr = '" + dtOpr.Rows[j]["anst_dr_name"].ToString() + "'";
                                    if (drv?.ToTable()?.Rows.Count > 0)
                                    {
                                        itmoo.anst_dr_name = dtOpr.Rows[j]["anst_dr_name"].ToString();
                                        itmoo.anst_dr_code = drv.ToTable().Rows[0]["empno_chr"].ToString();
                                        if (!string.IsNullOrEmpty(drv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                            itmoo.anst_dr_code_std = drv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                                    }
                                    if (!string.IsNullOrEmpty(dtOpr.Rows[j]["anst_begn_date"].ToString()))
                                        itmoo.anst_begn_date = Convert.ToDateTime(dtOpr.Rows[j]["anst_begn_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    if (!string.IsNullOrEmpty(dtOpr.Rows[j]["anst_end_date"].ToString()))
                                        itmoo.anst_end_date = Convert.ToDateTime(dtOpr.Rows[j]["anst_end_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                                    vo.oprninfo.Add(itmoo);
                                }
                            }

                            // ICU entries are built only when the first row has a ward type; the
                            // four values are passed through unchanged.
                            if (dtICU.Rows.Count > 0 && !string.IsNullOrEmpty(dtICU.Rows[0]["scs_cutd_ward_type"].ToString()))
                            {
                                vo.icuinfo = new List<settlelist4101_icuinfo>();
                                for (int j = 0; j < dtICU.Rows.Count; j++)
                                {
                                    settlelist4101_icuinfo itmii = new settlelist4101_icuinfo();
                                    itmii.scs_cutd_ward_type = dtICU.Rows[j]["scs_cutd_ward_type"].ToString();
                                    itmii.scs_cutd_inpool_time = dtICU.Rows[j]["scs_cutd_inpool_time"].ToString();
                                    itmii.scs_cutd_exit_time = dtICU.Rows[j]["scs_cutd_exit_time"].ToString();
                                    itmii.scs_cutd_sum_dura = dtICU.Rows[j]["scs_cutd_sum_dura"].ToString();
                                    vo.icuinfo.Add(itmii);
                                }
                            }

                            // In modify mode the assembled payload is shown to the user before
                            // upload.
                            if (IsModify)
                            {
                                DialogResult isok = DialogResult.None;
                                // The dialog receives both the payload and the source row.
                                frmShowListInfo frm = new frmShowListInfo();
                                frm.n4101_Vo = vo;
                                frm.dr = dr;
                                // ShowDialog blocks until the user closes the form, so the next
                                // step waits for the edit.
                                isok = frm.ShowDialog();
                                if (isok == DialogResult.OK)
                                {
                                    // Fields are copied back one at a time; ethnicity, occupation
                                    // and relation go through the same Convert* helpers again
                                    // before sending.
                                    vo.setlinfo.naty = ConvertTontly(frm.n4101_Vo.setlinfo.naty);
                                    vo.setlinfo.hi_setl_lv = frm.n4101_Vo.setlinfo.hi_setl_lv;
                                    vo.setlinfo.prfs = ConvertToPRFS(frm.n4101_Vo.setlinfo.prfs);
                                    vo.setlinfo.ntly = frm.n4101_Vo.setlinfo.ntly;
                                    vo.setlinfo.curr_addr = frm.n4101_Vo.setlinfo.curr_addr;
                                    vo.setlinfo.curr_addr_provcode = frm.n4101_Vo.setlinfo.curr_addr_provcode;
                                    vo.setlinfo.curr_addr_rdgncode = frm.n4101_Vo.setlinfo.curr_addr_rdgncode;
                                    vo.setlinfo.curr_addr_cotycode = frm.n4101_Vo.setlinfo.curr_addr_cotycode;
                                    vo.setlinfo.emp_name = frm.n4101_Vo.setlinfo.emp_name;
                                    vo.setlinfo.emp_addr = frm.n4101_Vo.setlinfo.emp_addr;
                                    vo.setlinfo.emp_tel = frm.n4101_Vo.setlinfo.emp_tel;
                                    vo.setlinfo.poscode = frm.n4101_Vo.setlinfo.poscode;
                                    vo.setlinfo.coner_name = frm.n4101_Vo.setlinfo.coner_name;
                                    vo.setlinfo.patn_rlts = ConvertToPATN(frm.n4101_Vo.setlinfo.patn_rlts);
                                    vo.setlinfo.coner_addr = frm.n4101_Vo.setlinfo.coner_addr;
                                    vo.setlinfo.coner_tel = frm.n4101_Vo.setlinfo.coner_tel;

                                    vo.setlinfo.insuplc = frm.n4101_Vo.setlinfo.insuplc;
                                    vo.setlinfo.opsp_mdtrt_date = frm.n4101_Vo.setlinfo.opsp_mdtrt_date;
                                    vo.setlinfo.opsp_diag_caty = frm.n4101_Vo.setlinfo.opsp_diag_caty;
                                    vo.setlinfo.act_ipt_days = frm.n4101_Vo.setlinfo.act_ipt_days;
                                    vo.setlinfo.trt_type = frm.n4101_Vo.setlinfo.trt_type;
                                    vo.setlinfo.otp_wm_dise = frm.n4101_Vo.setlinfo.otp_wm_dise;
                                    vo.setlinfo.wm_dise_code = frm.n4101_Vo.setlinfo.wm_dise_code;
                                    vo.setlinfo.otp_tcm_dise = frm.n4101_Vo.setlinfo.otp_tcm_dise;
                                    vo.setlinfo.tcm_dise_code = frm.n4101_Vo.setlinfo.tcm_dise_code;
                                    vo.setlinfo.spga_nurscare_days = frm.n4101_Vo.setlinfo.spga_nurscare_days;
                                    vo.setlinfo.lv1_nurscare_days = frm.n4101_Vo.setlinfo.lv1_nurscare_days;
                                    vo.setlinfo.scd_nurscare_days = frm.n4101_Vo.setlinfo.scd_nurscare_days;
                                    vo.setlinfo.lv3_nurscare_days = frm.n4101_Vo.setlinfo.lv3_nurscare_days;
                                    vo.setlinfo.days_rinp_flag_31 = frm.n4101_Vo.setlinfo.days_rinp_flag_31;
                                    vo.setlinfo.days_rinp_pup_31 = frm.n4101_Vo.setlinfo.days_rinp_pup_31;
                                    // Diagnosis, operation and ICU lists are taken from the dialog
                                    // only when it returns a non-null list; otherwise the ones
                                    // built above are kept.
                                    if (frm.n4101_Vo.diseinfo != null)
                                        vo.diseinfo = frm.n4101_Vo.diseinfo;
                                    if (frm.n4101_Vo.oprninfo != null)
                                    {
                                        if (vo.oprninfo == null)
                                            vo.oprninfo = new List<settlelist4101_oprninfo>();
                                        vo.oprninfo = frm.n4101_Vo.oprninfo;
                                    }
                                    if (frm.n4101_Vo.icuinfo != null)
                                    {
                                        if (vo.icuinfo == null)
                                            vo.icuinfo = new List<settlelist4101_icuinfo>();
                                        vo.icuinfo = frm.n4101_Vo.icuinfo;
                                    }
                                }
                                else
                                {
                                    // Cancelling the dialog leaves the work lambda, so this row
                                    // and every later ticked row are not uploaded.
                                    return;
                                }
                            }
                            // Sends the payload through the provider; the reply's infcode, err_msg
                            // and output carry the outcome.
                            ResponseYBApiData<ResponseApi4101_Vo> Setl3301Ret = ybInterface.Excute<settlelist4101_vo, ResponseApi4101_Vo>(vo);
                            // A non-zero infcode is a failure: the code and message are shown, and
                            // the batch stops at this row.
                            if (Setl3301Ret.infcode != 0)
                            {
                                UtilHelper.ShowWarn(string.Format("{0}基金清单上传接口调用出错：", Setl3301Ret.infcode) + Setl3301Ret.err_msg);
                                // Rows already uploaded in this batch stay uploaded; the rows
                                // after this one are not attempted.
                                return;
                            }
                            else
                            {
                                UtilHelper.ShowOk("上传成功");
                            }

                            // The setl_list_id from the reply is stored against the row's setl_id,
                            // so success is recorded for each row in turn.
                            objDomain.m_lngSaveSetlInfo(Setl3301Ret.output.data.setl_list_id, dr["setl_id"].ToString());

                            #endregion
                        }
                        else
                        {
                            #region 门诊
                            //门诊费用明细
                            DataTable dtDetail; objDomain.m_lngGetChargeInfo(dr["registerid_chr"].ToString(), "", 1, out dtDetail);//0:门诊 1：住院 2:清单
                            // The outpatient payload uses the same structure as the inpatient one
                            // but fills many fields with "*" or fixed values.
                            settlelist4101_vo vo = new settlelist4101_vo();
                            vo.setlinfo = new settlelist4101_setlinfo();
                            vo.setlinfo.mdtrt_sn = dr["mdtrt_id"].ToString();
                            vo.setlinfo.fixmedins_name = ybInterface.GetOrganName();
                            // The institution code here comes from GetApplicationCode, while the
                            // inpatient branch uses GetOrganCode.
                            vo.setlinfo.fixmedins_code = ybInterface.GetApplicationCode();
                            vo.setlinfo.hi_setl_lv = "2";
                            vo.setlinfo.hi_no = dr["hi_no"].ToString();//医保编号就是“医保人员编号”
                            // Outpatient records send "*" as the medical record number.
                            vo.setlinfo.medcasno = "*";
                            if (!string.IsNullOrEmpty(dr["dcla_time"].ToString()))
                                vo.setlinfo.dcla_time = Convert.ToDateTime(dr["dcla_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            else
                                vo.setlinfo.dcla_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            vo.setlinfo.psn_name = dr["psn_name"].ToString();
                            if (dr["gend"].ToString() == "男")
                                vo.setlinfo.gend = "1";
                            else if (dr["gend"].ToString() == "女")
                                vo.setlinfo.gend = "2";
                            else
                                vo.setlinfo.gend = "0";
                            vo.setlinfo.brdy = Convert.ToDateTime(dr["brdy"].ToString()).ToString("yyyy-MM-dd");
                            if (dr["AGE"].ToString().Contains("岁"))
                                vo.setlinfo.age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                            else//月
                                vo.setlinfo.nwb_age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                            vo.setlinfo.ntly = "CHN";
                            vo.setlinfo.naty = ConvertTontly(dr["naty"].ToString());
                            vo.setlinfo.patn_cert_type = "01";
                            vo.setlinfo.certno = dr["certno"].ToString();
                            vo.setlinfo.prfs = ConvertToPRFS(dr["prfs"].ToString());
                            // Outpatient address, employer and contact fields each fall back to
                            // "*" when the row value is empty.
                            if (!string.IsNullOrEmpty(dr["curr_addr"].ToString()))
                                vo.setlinfo.curr_addr = dr["curr_addr"].ToString();
                            else
                                vo.setlinfo.curr_addr = "*";
                            // All three address codes are always "*" on this path.
                            vo.setlinfo.curr_addr_provcode = "*";
                            vo.setlinfo.curr_addr_rdgncode = "*";
                            vo.setlinfo.curr_addr_cotycode = "*";
                            if (!string.IsNullOrEmpty(dr["emp_name"].ToString()))
                                vo.setlinfo.emp_name = dr["emp_name"].ToString();
                            else
                                vo.setlinfo.emp_name = "*";
                            if (!string.IsNullOrEmpty(dr["emp_addr"].ToString()))
                                vo.setlinfo.emp_addr = dr["emp_addr"].ToString();
                            else
                                vo.setlinfo.emp_addr = "*";
                            if (!string.IsNullOrEmpty(dr["emp_tel"].ToString()))
                                vo.setlinfo.emp_tel = dr["emp_tel"].ToString();
                            else
                                vo.setlinfo.emp_tel = "*";
                            if (!string.IsNullOrEmpty(dr["poscode"].ToString()))
                                vo.setlinfo.poscode = dr["poscode"].ToString();
                            else
                                vo.setlinfo.poscode = "*";
                            if (!string.IsNullOrEmpty(dr["coner_name"].ToString()))
                                vo.setlinfo.coner_name = dr["coner_name"].ToString();
                            else
                                vo.setlinfo.coner_name = "*";
                            vo.setlinfo.patn_rlts = ConvertToPATN(dr["patn_rlts"].ToString());
                            if (!string.IsNullOrEmpty(dr["coner_addr"].ToString()))
                                vo.setlinfo.coner_addr = dr["coner_addr"].ToString();
                            else
                                vo.setlinfo.coner_addr = "*";
                            if (!string.IsNullOrEmpty(dr["coner_tel"].ToString()))
                                vo.setlinfo.coner_tel = dr["coner_tel"].ToString();
                            else
                                vo.setlinfo.coner_tel = "*";
                            if (dr["hi_type"].ToString().Contains("职工"))
                                vo.setlinfo.hi_type = "310";
                            else if (dr["hi_type"].ToString().Contains("居民"))
                                vo.setlinfo.hi_type = "390";
                            else
                                vo.setlinfo.hi_type = "999";
                            // An empty insured place is sent as "*" here, where the inpatient path
                            // asks the provider for its admin area.
                            if (!string.IsNullOrEmpty(dr["insuplc"].ToString()))
                                vo.setlinfo.insuplc = dr["insuplc"].ToString();
                            else
                                vo.setlinfo.insuplc = "*";
                            vo.setlinfo.sp_psn_type = "0";
                            vo.setlinfo.nwb_adm_type = "";
                            vo.setlinfo.nwb_bir_wt = "";
                            vo.setlinfo.nwb_adm_wt = "";
                            // The admission department lookup and "A02" fallback match the
                            // inpatient branch.
                            DataView dv = dtDept.DefaultView;
                            dv.RowFilter = "akf001 = '" + dr["adm_caty"].ToString() + "'";
                            string nationalcode_chr = string.Empty;
                            if (dv.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                nationalcode_chr = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            if (string.IsNullOrEmpty(nationalcode_chr))
                                nationalcode_chr = "A02";
                            // When yltclb is "4", the admission department code and admission time
                            // are also sent as the special-disease department and visit date;
                            // otherwise both are empty.
                            if (dr["yltclb"].ToString() == "4")//门诊慢特病
                            {
                                vo.setlinfo.opsp_diag_caty = nationalcode_chr;
                                vo.setlinfo.opsp_mdtrt_date = dr["adm_time"].ToString();
                            }
                            else
                            {
                                vo.setlinfo.opsp_diag_caty = "";
                                vo.setlinfo.opsp_mdtrt_date = "";
                            }
                            // "0" marks the record as non-inpatient, matching the inline note.
                            vo.setlinfo.ipt_med_type = "0";//0：非住院

                            // The admission route is always "*" for outpatient rows.
                            vo.setlinfo.adm_way = "*";
                            vo.setlinfo.trt_type = dr["trt_type"].ToString();
                            vo.setlinfo.adm_time = dr["adm_time"].ToString();
                            vo.setlinfo.adm_caty = nationalcode_chr;
                            vo.setlinfo.refldept_dept = "";
                            vo.setlinfo.refldept_dept1 = "";
                            vo.setlinfo.refldept_dept2 = "";
                            vo.setlinfo.refldept_dept3 = "";
                            vo.setlinfo.refldept_dept4 = "";
                            vo.setlinfo.refldept_dept5 = "";
                            if (!string.IsNullOrEmpty(dr["dscg_time"].ToString()))
                                vo.setlinfo.dscg_time = dr["dscg_time"].ToString();
                            else
                                vo.setlinfo.dscg_time = "*";
                            dv = dtDept.DefaultView;
                            dv.RowFilter = "akf001 = '" + dr["dscg_caty"].ToString() + "'";
                            nationalcode_chr = string.Empty;
                            if (dv.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                                nationalcode_chr = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            if (string.IsNullOrEmpty(nationalcode_chr))
                                nationalcode_chr = "A02";
                            vo.setlinfo.dscg_caty = nationalcode_chr;

                            // Outpatient rows send zero inpatient days, and all four nursing-day
                            // fields below are fixed at "0".
                            vo.setlinfo.act_ipt_days = "0";
                            vo.setlinfo.otp_wm_dise = dr["mzdiagnose_vchr"].ToString();
                            string code_std;
                            objDomain.m_lngGetICD10(dr["mzdiagnose_vchr"].ToString(), out code_std);
                            if (string.IsNullOrEmpty(code_std))
                                code_std = "*";
                            vo.setlinfo.wm_dise_code = code_std;
                            vo.setlinfo.otp_tcm_dise = "";
                            vo.setlinfo.tcm_dise_code = "";

                            vo.setlinfo.diag_code_cnt = "";
                            vo.setlinfo.oprn_oprt_code_cnt = "";

                            vo.setlinfo.vent_used_dura = "";
                            vo.setlinfo.pwcry_bfadm_coma_dura = "";
                            vo.setlinfo.pwcry_afadm_coma_dura = "";
                            vo.setlinfo.bld_cat = "";
                            vo.setlinfo.bld_amt = "";
                            vo.setlinfo.bld_unt = "";

                            vo.setlinfo.spga_nurscare_days = "0";
                            vo.setlinfo.lv1_nurscare_days = "0";
                            vo.setlinfo.scd_nurscare_days = "0";
                            vo.setlinfo.lv3_nurscare_days = "0";

                            // Discharge type and receiving institution fields are sent empty for
                            // outpatient rows.
                            vo.setlinfo.dscg_way = "";
                            vo.setlinfo.acp_medins_name = "";
                            vo.setlinfo.acp_optins_code = "";
                            vo.setlinfo.bill_code = !string.IsNullOrEmpty(dr["bill_code"].ToString()) ? dr["bill_code"].ToString() : "*";
                            vo.setlinfo.bill_no = !string.IsNullOrEmpty(dr["bill_code"].ToString()) ? dr["bill_code"].ToString() : "*";
                            vo.setlinfo.biz_sn = !string.IsNullOrEmpty(dr["biz_sn"].ToString()) ? dr["biz_sn"].ToString() : "*";

                            vo.setlinfo.days_rinp_flag_31 = "0";
                            vo.setlinfo.days_rinp_pup_31 = "";
                            vo.setlinfo.chfpdr_name = dr["chfpdr_name"].ToString();
                            vo.setlinfo.chfpdr_code = dr["chfpdr_code"].ToString();
                            vo.setlinfo.chfpdr_code_std = !string.IsNullOrEmpty(dr["chfpdr_code_std"].ToString()) ? dr["chfpdr_code_std"].ToString() : "*";
                            vo.setlinfo.resp_nurs_code = "*";
                            vo.setlinfo.resp_nurs_name = "*";
                            // The responsible nurse name and code are "*", and only the standard
                            // code is taken from the row when present.
                            vo.setlinfo.resp_nurs_code_std = !string.IsNullOrEmpty(dr["resp_nurs_code_std"].ToString())? dr["resp_nurs_code_std"].ToString() : "*";
                            vo.setlinfo.setl_begn_date = "";
                            vo.setlinfo.setl_end_date = "";
                            vo.setlinfo.psn_selfpay = "";
                            vo.setlinfo.psn_ownpay = "";
                            vo.setlinfo.acct_pay = "";
                            vo.setlinfo.psn_cashpay = "";
                            vo.setlinfo.hi_paymtd = "";
                            vo.setlinfo.hsorg_code = "";
                            vo.setlinfo.hsorg = "";
                            vo.setlinfo.hsorg_opter_code = "";
                            vo.setlinfo.hsorg_opter = "";
                            // The filling department is the logged-in user's department, or "*"
                            // when it is empty; the filling person is the logged-in employee name.
                            if (!string.IsNullOrEmpty(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strdepartmentName))
                                vo.setlinfo.medins_fill_dept = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strdepartmentName;
                            else
                                vo.setlinfo.medins_fill_dept = "*";
                            vo.setlinfo.medins_fill_psn = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

                            // Fee items are grouped by invoice category exactly as in the
                            // inpatient branch, using the outpatient charge details fetched at the
                            // start of this branch.
                            vo.iteminfo = new List<settlelist4101_iteminfo>();

                            if (dtDetail.Rows.Count > 0)
                            {
                                DataView dv1 = dtDetail.DefaultView;
                                dv1.Sort = "invcate asc";
                                dtDetail = dv1.ToTable();
                                DataTable dt1 = dv1.ToTable(true, new string[] { "invcate" });
                                for (int s = 0; s < dt1.Rows.Count; s++)
                                {
                                    DataView dv2 = dtDetail.DefaultView;
                                    dv2.RowFilter = "invcate ='" + dt1.Rows[s]["invcate"] + "'";
                                    DataTable v3 = dv2.ToTable();
                                    object sum = v3.Compute("sum(total)", null);
                                    settlelist4101_iteminfo v4 = new settlelist4101_iteminfo();
                                    v4.med_chrgitm = ConvertTochrgitm(dt1.Rows[s]["invcate"].ToString());
                                    v4.amt = Convert.ToDouble(sum).ToString();
                                    for (int d = 0; d < v3.Rows.Count; d++)
                                    {
                                        if (v3.Rows[d]["typename"].ToString().Contains("甲"))
                                        {
                                            v4.claa_sumfee = v3.Rows[d]["total"].ToString();
                                        }
                                        else if (v3.Rows[d]["typename"].ToString().Contains("乙"))
                                        {
                                            v4.clab_amt = v3.Rows[d]["total"].ToString();
                                        }
                                        else if (v3.Rows[d]["typename"].ToString().Contains("自费"))
                                        {
                                            v4.fulamt_ownpay_amt = v3.Rows[d]["total"].ToString();
                                        }
                                        else
                                            v4.oth_amt = v3.Rows[d]["total"].ToString();
                                    }

                                    if (string.IsNullOrEmpty(v4.claa_sumfee))
                                        v4.claa_sumfee = "0";
                                    if (string.IsNullOrEmpty(v4.clab_amt))
                                        v4.clab_amt = "0";
                                    if (string.IsNullOrEmpty(v4.fulamt_ownpay_amt))
                                        v4.fulamt_ownpay_amt = "0";
                                    if (string.IsNullOrEmpty(v4.oth_amt))
                                        v4.oth_amt = "0";

                                    vo.iteminfo.Add(v4);
                                }
                            }

                            settlelist4101_oprninfo itmoo = new settlelist4101_oprninfo();

                            itmoo.oprn_oprt_type = "";
                            itmoo.oprn_oprt_name = "";
                            itmoo.oprn_oprt_code = "";


                            itmoo.oprn_oprt_date = "";

                            itmoo.oprn_oprt_begn_date = "";

                            itmoo.oprn_oprt_end_date = "";

                            itmoo.anst_way = "";

                            itmoo.oper_dr_name = "";
                            itmoo.oper_dr_code = "";
                            itmoo.oper_dr_code_std = "";

                            itmoo.anst_dr_name = "";
                            itmoo.anst_dr_code = "";
                            itmoo.anst_dr_code_std = "";

                            itmoo.anst_begn_date = "";

                            itmoo.anst_end_date = "";

                            // The modify dialog works as in the inpatient branch, but here only
                            // opspdiseinfo is taken back as a list, and cancelling also ends the
                            // batch.
                            if (IsModify)
                            {
                                frmShowListInfo frm = new frmShowListInfo();
                                frm.n4101_Vo = vo;
                                frm.dr = dr;
                                DialogResult isok = frm.ShowDialog();
                                if (isok == DialogResult.OK)
                                {
                                    vo.setlinfo.naty = ConvertTontly(frm.n4101_Vo.setlinfo.naty);
                                    vo.setlinfo.hi_setl_lv = frm.n4101_Vo.setlinfo.hi_setl_lv;
                                    vo.setlinfo.prfs = ConvertToPRFS(frm.n4101_Vo.setlinfo.prfs);
                                    vo.setlinfo.ntly = frm.n4101_Vo.setlinfo.ntly;
                                    vo.setlinfo.curr_addr = frm.n4101_Vo.setlinfo.curr_addr;
                                    vo.setlinfo.curr_addr_provcode = frm.n4101_Vo.setlinfo.curr_addr_provcode;
                                    vo.setlinfo.curr_addr_rdgncode = frm.n4101_Vo.setlinfo.curr_addr_rdgncode;
                                    vo.setlinfo.curr_addr_cotycode = frm.n4101_Vo.setlinfo.curr_addr_cotycode;
                                    vo.setlinfo.emp_name = frm.n4101_Vo.setlinfo.emp_name;
                                    vo.setlinfo.emp_addr = frm.n4101_Vo.setlinfo.emp_addr;
                                    vo.setlinfo.emp_tel = frm.n4101_Vo.setlinfo.emp_tel;
                                    vo.setlinfo.poscode = frm.n4101_Vo.setlinfo.poscode;
                                    vo.setlinfo.coner_name = frm.n4101_Vo.setlinfo.coner_name;
                                    vo.setlinfo.patn_rlts = ConvertToPATN(frm.n4101_Vo.setlinfo.patn_rlts);
                                    vo.setlinfo.coner_addr = frm.n4101_Vo.setlinfo.coner_addr;
                                    vo.setlinfo.coner_tel = frm.n4101_Vo.setlinfo.coner_tel;

                                    vo.setlinfo.insuplc = frm.n4101_Vo.setlinfo.insuplc;
                                    vo.setlinfo.opsp_mdtrt_date = frm.n4101_Vo.setlinfo.opsp_mdtrt_date;
                                    vo.setlinfo.opsp_diag_caty = frm.n4101_Vo.setlinfo.opsp_diag_caty;
                                    vo.setlinfo.act_ipt_days = frm.n4101_Vo.setlinfo.act_ipt_days;
                                    vo.setlinfo.trt_type = frm.n4101_Vo.setlinfo.trt_type;
                                    vo.setlinfo.otp_wm_dise = frm.n4101_Vo.setlinfo.otp_wm_dise;
                                    vo.setlinfo.wm_dise_code = frm.n4101_Vo.setlinfo.wm_dise_code;
                                    vo.setlinfo.otp_tcm_dise = frm.n4101_Vo.setlinfo.otp_tcm_dise;
                                    vo.setlinfo.tcm_dise_code = frm.n4101_Vo.setlinfo.tcm_dise_code;
                                    vo.setlinfo.spga_nurscare_days = frm.n4101_Vo.setlinfo.spga_nurscare_days;
                                    vo.setlinfo.lv1_nurscare_days = frm.n4101_Vo.setlinfo.lv1_nurscare_days;
                                    vo.setlinfo.scd_nurscare_days = frm.n4101_Vo.setlinfo.scd_nurscare_days;
                                    vo.setlinfo.lv3_nurscare_days = frm.n4101_Vo.setlinfo.lv3_nurscare_days;
                                    vo.setlinfo.days_rinp_flag_31 = frm.n4101_Vo.setlinfo.days_rinp_flag_31;
                                    vo.setlinfo.days_rinp_pup_31 = frm.n4101_Vo.setlinfo.days_rinp_pup_31;

                                    // The dialog's outpatient special-disease list replaces the
                                    // payload's list when it is not null.
                                    if (frm.n4101_Vo.opspdiseinfo != null)
                                    {
                                        if (vo.opspdiseinfo == null)
                                            vo.opspdiseinfo = new List<settlelist4101_opspdiseinfo>();
                                        vo.opspdiseinfo = frm.n4101_Vo.opspdiseinfo;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }


                            // Same call, failure handling and stop-on-error rule as the inpatient
                            // upload.
                            ResponseYBApiData<ResponseApi4101_Vo> Setl3301Ret = ybInterface.Excute<settlelist4101_vo, ResponseApi4101_Vo>(vo);
                            if (Setl3301Ret.infcode != 0)
                            {
                                UtilHelper.ShowWarn(string.Format("{0}基金清单上传接口调用出错：", Setl3301Ret.infcode) + Setl3301Ret.err_msg);
                                return;
                            }
                            else
                            {
                                UtilHelper.ShowOk("上传成功");
                            }

                            // On success the returned list id is saved against the row's setl_id,
                            // as in the inpatient branch.
                            objDomain.m_lngSaveSetlInfo(Setl3301Ret.output.data.setl_list_id, dr["setl_id"].ToString());
                            #endregion
                        }

                    }
                }, null);

            }
        }

        /// <summary>
        /// Maps occupation text to an occupation code by keyword; the first test that matches wins,
        /// so for text containing several keywords the order of the tests decides the result.
        /// </summary>
        private string ConvertToPRFS(string msg)
        {
            // Empty text and text with no known keyword both give "90"; for example "学生" gives
            // "31", and "退休" gives "80" unless an earlier keyword also appears.
            if (string.IsNullOrEmpty(msg))
                return "90";
            else if (msg.Contains("国家"))
                return "11";
            else if (msg.Contains("事业") || msg.Contains("职"))
                return "17";
            else if (msg.Contains("学生"))
                return "31";
            else if (msg.Contains("军人"))
                return "37";
            else if (msg.Contains("技术"))
                return "13";
            else if (msg.Contains("农"))
                return "27";
            else if (msg.Contains("自由"))
                return "51";
            else if (msg.Contains("无业"))
                return "70";
            else if (msg.Contains("退休") || msg.Contains("离休"))
                return "80";
            else if (msg.Contains("企业"))
                return "21";
            else if (msg.Contains("工人"))
                return "24";
            else return "90";
        }

        /// <summary>
        /// Maps text describing the contact's relation to the patient to a relation code; the tests
        /// run in order and the first match decides.
        /// </summary>
        private string ConvertToPATN(string msg)
        {
            // Starts empty and is always assigned by one of the branches below before it is
            // returned.
            string strpatn = string.Empty;
            // An empty relation gives "01".
            if (string.IsNullOrEmpty(msg))
                strpatn = "01";
            else
            {
                // Any text containing "夫", "妻" or "配偶" gives "10"; because this is tested first,
                // it takes priority over every later keyword.
                if (msg.Contains("夫") || msg.Contains("妻") || msg.Contains("配偶"))
                {
                    strpatn = "10";
                }
                else if (msg.Contains("子"))
                {
                    // Text containing "子" gives "20" before "女" is tested, so "儿子" gives "20" and
                    // "女儿" gives "30".
                    strpatn = "20";
                }
                else if (msg.Contains("女"))
                {
                    strpatn = "30";
                }
                else if (msg.Contains("孙"))
                {
                    strpatn = "40";
                }
                else if (msg.Contains("父"))
                {
                    // "父" gives "51" and "母" gives "52"; grandchildren ("孙") were already matched
                    // as "40".
                    strpatn = "51";
                }
                else if (msg.Contains("母"))
                {
                    strpatn = "52";
                }
                else if (msg.Contains("姐夫"))
                {
                    strpatn = "76";
                }
                else if (msg.Contains("姐"))
                {
                    // "姐" gives "75" and "兄" gives "71"; sibling codes continue below for "弟"
                    // ("73") and "妹" ("77").
                    strpatn = "75";
                }
                else if (msg.Contains("兄"))
                {
                    strpatn = "71";
                }
                else if (msg.Contains("弟媳"))
                {
                    // "弟媳" is tested before "弟", so "弟媳" gives "74" while "弟弟" gives "73".
                    strpatn = "74";
                }
                else if (msg.Contains("弟"))
                {
                    strpatn = "73";
                }
                else if (msg.Contains("妹夫"))
                {
                    strpatn = "78";
                }
                else if (msg.Contains("妹"))
                {
                    strpatn = "77";
                }
                else
                    strpatn = "80";

            }
            // Relations matching no keyword fall through to "80".
            return strpatn;

        }

        /// <summary>
        /// Maps ethnicity text to a numeric ethnicity code by substring; the default is "1", which
        /// is also returned when no keyword matches.
        /// </summary>
        private string ConvertTontly(string msg)
        {
            // The initial "1" is the result for empty text and for any text not listed.
            string strnaty = "1";
            // "土家" is tested before "土", so "土家族" gives "15" and "土族" gives "30"; for example "回族"
            // gives "3" and "壮族" gives "8".
            if (msg.Contains("土家"))
                strnaty = "15";
            else if (msg.Contains("土"))
                strnaty = "30";
            else if (msg.Contains("门巴"))
                strnaty = "54";
            else if (msg.Contains("水"))
                strnaty = "25";
            else if (msg.Contains("毛南"))
                strnaty = "36";
            else if (msg.Contains("布依"))
                strnaty = "9";
            else if (msg.Contains("东乡"))
                strnaty = "26";
            else if (msg.Contains("仡佬"))
                strnaty = "37";
            else if (msg.Contains("白"))
                strnaty = "14";
            else if (msg.Contains("回"))
                strnaty = "3";
            else if (msg.Contains("佤"))
                strnaty = "21";
            else if (msg.Contains("壮"))
                strnaty = "8";
            else if (msg.Contains("羌"))
                strnaty = "33";
            else if (msg.Contains("苗"))
                strnaty = "6";
            else if (msg.Contains("侗"))
                strnaty = "12";
            else if (msg.Contains("高山"))
                strnaty = "23";
            else if (msg.Contains("维吾尔"))
                strnaty = "5";
            else if (msg.Contains("傣"))
                strnaty = "18";
            else if (msg.Contains("蒙古"))
                strnaty = "2";
            else
                strnaty = "1";
            // The code is returned as a string without leading zeros, for example "9" for "布依".
            return strnaty;
        }

        /// <summary>
        /// Maps an invoice category name to a charge item code by keyword; unmatched names give
        /// "14".
        /// </summary>
        private string ConvertTochrgitm(string msg)
        {
            // "14" is the result when none of the keywords below appear.
            string med_chrgitm = "14";
            // Tests run in order and the first match wins: "床位费" gives "01", and both spellings
            // "诊察" and "诊查" give "02".
            if (msg.Contains("床位"))
                med_chrgitm = "01";
            else if (msg.Contains("诊察") || msg.Contains("诊查"))
                med_chrgitm = "02";
            else if (msg.Contains("检查"))
                med_chrgitm = "03";
            else if (msg.Contains("化验"))
                med_chrgitm = "04";
            else if (msg.Contains("治疗"))
                med_chrgitm = "05";
            else if (msg.Contains("手术"))
                med_chrgitm = "06";
            else if (msg.Contains("护理"))
                med_chrgitm = "07";
            else if (msg.Contains("材料"))
                med_chrgitm = "08";
            else if (msg.Contains("西药"))
                med_chrgitm = "09";
            else if (msg.Contains("中成"))
                med_chrgitm = "11";
            else if (msg.Contains("中"))
                med_chrgitm = "10";
            else if (msg.Contains("诊疗"))
                med_chrgitm = "12";
            else if (msg.Contains("挂号"))
                med_chrgitm = "13";
            // "中成" is tested before "中", so "中成药" gives "11" and "中草药" gives "10"; "挂号" gives
            // "13".
            return med_chrgitm;
        }

        /// <summary>
        /// Cached operation code table, loaded on the first link click and reloaded only through
        /// the picker's refresh label.
        /// </summary>
        DataTable dtbYBICDInfo = null;//用于缓存医保的手术编码信息
        /// <summary>
        /// Holds the open picker so the refresh handler can give it the reloaded table.
        /// </summary>
        frmQueryGridViewSingle m_frmICDSingle = null;
        /// <summary>
        /// Opens a multi-select picker over the cached operation code table and writes the chosen
        /// codes into txtJBBM.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //缓存手术编码信息
            if (dtbYBICDInfo == null)
                objDomain.m_lngGetOprItems(out dtbYBICDInfo);
            // A new picker is built on each click, using the cached table.
            m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
            m_frmICDSingle.Text = "请选择手术编码";
            // The picker searches the code and name columns of the table.
            m_frmICDSingle.m_StrSearchColumns = new string[] { "code", "name" };
            m_frmICDSingle.MutiSelect = true;
            // Each new picker gets its own handler on its refresh label, which reloads the table
            // and passes it back to this picker.
            m_frmICDSingle.m_tslblRefresh.Click += new EventHandler(m_tslblRefresh_Click);
            DialogResult result = m_frmICDSingle.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result changes the text box; it receives the picker's m_strCode.
                txtJBBM.Text = m_frmICDSingle.m_strCode;
            }
        }

        /// <summary>
        /// Reloads the operation codes and, when a picker has been opened, sets it as that picker's
        /// data source.
        /// </summary>
        private void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            // Reloading replaces the cache, so later link clicks also use the new table.
            m_mthLoadICD();
            if (m_frmICDSingle != null)
            {
                m_frmICDSingle.m_DtbDataSource = dtbYBICDInfo;
            }
        }

        //从域模型获取手术编码信息
        private void m_mthLoadICD()
        {
            // The cache is cleared first, so it is null if the fetch assigns nothing.
            dtbYBICDInfo = null;
            objDomain.m_lngGetOprItems(out dtbYBICDInfo);
        }

        /// <summary>
        /// Runs the normal upload with IsModify set, so each ticked row opens in the edit dialog
        /// before it is sent.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            this.IsModify = true;
            // The upload runs with null arguments; ucButtonEx6_Click reads neither sender nor e.
            ucButtonEx6_Click(null, null);
            // Resetting the flag after the call makes a later plain upload skip the dialog.
            this.IsModify = false;
        }



        /// <summary>
        /// Toggles the tick in column 0; the grid's EditMode is EditProgrammatically, so a click
        /// does not change the checkbox on its own.
        /// </summary>
        private void dvgJSQD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers (index -1) and on any column other than the checkbox are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && e.ColumnIndex == 0)
            {
                // An unset cell (null) counts as not ticked, so the first click sets it to "T".
                if (dvgJSQD.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString() == "T")
                {
                    dvgJSQD.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "F";
                }
                else
                {
                    dvgJSQD.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "T";
                }
            }
        }

        /// <summary>
        /// Presets the query range to the whole of today.
        /// </summary>
        private void UCYBCustomerList_Load(object sender, EventArgs e)
        {
            // Formatting and parsing again sets the start to midnight; at any time of day the
            // range runs from 00:00:00 to 23:59:59 of the current date.
            dateStart.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            dateEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
        }
    }
}
