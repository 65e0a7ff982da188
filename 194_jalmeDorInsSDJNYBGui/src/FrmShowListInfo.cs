/*
 * Fills a form with one settlement list record. The caller sets n4101_Vo and dr before the form
 * loads. The Load handler copies setlinfo members and a few dr columns into text and combo boxes,
 * then turns the diseinfo, opspdiseinfo, iteminfo, oprninfo and icuinfo lists into DataTables
 * bound to five grids. Two link labels let the user replace the western and traditional diagnosis
 * boxes by picking from a dictionary in a frmQueryGridViewSingle dialog, with the name kept in
 * Text and the code in Tag. The dictionary table is fetched on first use and cached in a field
 * that both links and the refresh handler share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
// using jalmeDor.Ins.ExamineAndRemind.LogicDeal; (no part of the tree holds this namespace)
// using jalmeDor.Ins.SDJNYB.LogicDeal; (no part of the tree holds this namespace)
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmShowListInfo : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Settlement record whose setlinfo and detail lists fill the form; Load reads it without a
        /// null check, so it must be set before the form is shown.
        /// </summary>
        public settlelist4101_vo n4101_Vo;
        /// <summary>
        /// Row read for naty, prfs, patn_rlts, hi_type and trt_type, which are not taken from
        /// setlinfo; like n4101_Vo it must be set before Load runs.
        /// </summary>
        public DataRow dr;
        /// <summary>
        /// Controls created in InitializeComponent. Most txt fields are filled in Load from the
        /// setlinfo member with the matching name; a few are filled from dr instead.
        /// </summary>
        private Panel panel1;
        private UCTabControlEx tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel3;
        private UCPanelEx panel4;
        private UCDataGridViewEx gridicuinfo;
        private Label label43;
        private Label label44;
        /// <summary>
        /// Columns of the ICU grid, which is filled from the icuinfo table built at the end of
        /// Load.
        /// </summary>
        private DataGridViewTextBoxColumn scs_cutd_ward_type;
        private DataGridViewTextBoxColumn scs_cutd_inpool_time;
        private DataGridViewTextBoxColumn scs_cutd_exit_time;
        private DataGridViewTextBoxColumn scs_cutd_sum_dura;
        private UCPanelEx panel5;
        private Label label45;
        private Label label46;
        private UCDataGridViewEx gridoprninfo;
        /// <summary>
        /// Columns of the operation grid; the oper_dr_code, anst_dr_code and matching _std values
        /// put into its table in Load have no column field here.
        /// </summary>
        private DataGridViewTextBoxColumn oprn_oprt_type;
        private DataGridViewTextBoxColumn oprn_oprt_name;
        private DataGridViewTextBoxColumn oprn_oprt_code;
        private DataGridViewTextBoxColumn oprn_oprt_date;
        private DataGridViewTextBoxColumn oprn_oprt_begn_date;
        private DataGridViewTextBoxColumn oprn_oprt_end_date;
        private DataGridViewTextBoxColumn anst_way;
        private DataGridViewTextBoxColumn oper_dr_name;
        private DataGridViewTextBoxColumn anst_dr_name;
        private DataGridViewTextBoxColumn anst_begn_date;
        private DataGridViewTextBoxColumn anst_end_date;
        private UCPanelEx panel6;
        private Label label47;
        private Label label48;
        private UCDataGridViewEx gridFee;
        /// <summary>
        /// Columns of the fee grid, fed from the iteminfo table in Load.
        /// </summary>
        private DataGridViewTextBoxColumn med_chrgitm;
        private DataGridViewTextBoxColumn amt;
        private DataGridViewTextBoxColumn claa_sumfee;
        private DataGridViewTextBoxColumn clab_amt;
        private DataGridViewTextBoxColumn fulamt_ownpay_amt;
        private DataGridViewTextBoxColumn oth_amt;
        private UCPanelEx panel9;
        private Panel panel2;
        /// <summary>
        /// Header text boxes; each gets one value in Load and nothing else in this class writes
        /// them back to n4101_Vo.
        /// </summary>
        private UCTextBoxEx txtdays_rinp_flag_31;
        private UCTextBoxEx txtdays_rinp_pup_31;
        private UCTextBoxEx txtresp_nurs_name;
        private UCTextBoxEx txtchfpdr_name;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private UCTextBoxEx txtlv1_nurscare_days;
        private UCTextBoxEx txtlv3_nurscare_days;
        private UCTextBoxEx txtscd_nurscare_days;
        private Label label33;
        private Label label35;
        private Label label37;
        private UCTextBoxEx txtspga_nurscar;
        private Label label38;
        private UCTextBoxEx txtotp_tcm_dise;
        private LinkLabel linkLabel2;
        private UCTextBoxEx txtotp_wm_dise;
        private LinkLabel linkLabel1;
        private UCTextBoxEx txtdscg_caty;
        private Label label34;
        private UCTextBoxEx txtdscg_time;
        private Label label36;
        private UCComboBoxEx cmbtrt_type;
        private UCTextBoxEx txtadm_caty;
        private UCTextBoxEx txtact_ipt_days;
        private Label label29;
        private Label label30;
        private Label label31;
        private UCTextBoxEx txtadm_time;
        private Label label32;
        private UCTextBoxEx txtinsuplc;
        private UCTextBoxEx txtopsp_mdtrt_date;
        private UCTextBoxEx txtopsp_diag_ca;
        private Label label25;
        private Label label26;
        private Label label27;
        private UCTextBoxEx txthi_type;
        private Label label28;
        private UCTextBoxEx txtpatn_rlts;
        private UCTextBoxEx txtconer_tel;
        private UCTextBoxEx txtconer_addr;
        private Label label21;
        private Label label22;
        private Label label23;
        private UCTextBoxEx txtconer_name;
        private Label label24;
        private UCTextBoxEx txtemp_addr;
        private UCTextBoxEx txtposcode;
        private UCTextBoxEx txtemp_tel;
        private Label label17;
        private Label label18;
        private Label label19;
        private UCTextBoxEx txtemp_name;
        private Label label20;
        private UCTextBoxEx txtcurr_addr_provcode;
        private UCTextBoxEx txtcurr_addr_cotycode;
        private UCTextBoxEx txtcurr_addr_rdgncode;
        private Label label13;
        private Label label14;
        private Label label15;
        private UCTextBoxEx txtcurr_addr;
        private Label label16;
        private UCTextBoxEx txtntly;
        private UCTextBoxEx txtprfs;
        private Label label9;
        private UCTextBoxEx txtcertno;
        private Label label10;
        private Label label11;
        private UCTextBoxEx txtnaty;
        private Label label12;
        private UCTextBoxEx txtage;
        private UCTextBoxEx txtbrdy;
        private Label label5;
        private UCTextBoxEx txtgend;
        private Label label6;
        private Label label7;
        private UCTextBoxEx txtpsn_name;
        private Label label8;
        private UCTextBoxEx txtmedcasno;
        private Label label4;
        private UCTextBoxEx txthi_no;
        private Label label3;
        private UCComboBoxEx cmbhi_setl_lv;
        private Label label2;
        private UCTextBoxEx txtmdtrt_sn;
        private Label label1;
        private UCButtonEx btnOK;
        private UCButtonEx ucButtonEx1;
        private TabPage tabPage3;
        private Panel panel10;
        private UCPanelEx panel7;
        private Label label49;
        private Label label50;
        private UCDataGridViewEx gridDiseinfo;
        /// <summary>
        /// Columns of the diagnosis grid, matching the six columns of the table built from
        /// diseinfo.
        /// </summary>
        private DataGridViewTextBoxColumn diag_type;
        private DataGridViewTextBoxColumn diag_code;
        private DataGridViewTextBoxColumn diag_name;
        private DataGridViewTextBoxColumn adm_cond_type;
        private DataGridViewTextBoxColumn maindiag_flag;
        private DataGridViewTextBoxColumn tcm_dise_flag;
        private UCPanelEx ucPanelEx1;
        private Label label51;
        private Label label52;
        private UCDataGridViewEx gridopspdiseinfo;
        /// <summary>
        /// Columns of the special outpatient grid, fed from the four-column table built from
        /// opspdiseinfo.
        /// </summary>
        private DataGridViewTextBoxColumn opdiag_name;
        private DataGridViewTextBoxColumn opdiag_code;
        private DataGridViewTextBoxColumn opoprn_oprt_name;
        private DataGridViewTextBoxColumn opoprn_oprt_code;
        private UCButtonEx button1;
        private UCButtonEx ucButtonEx2;
        private UCButtonEx btnDel;
        private UCButtonEx ucButtonEx3;
        private UCButtonEx ucButtonEx4;
        private UCButtonEx ucButtonEx5;
        private UCButtonEx ucButtonEx6;
        /// <summary>
        /// Created once in the constructor and used for every dictionary fetch in this form.
        /// </summary>
        private clsDcl_Common objDomain = null;//获取医保字典
        /// <summary>
        /// Null until the first link click or refresh; afterwards both link labels reuse it instead
        /// of fetching again.
        /// </summary>
        private DataTable dtbYBICDInfo = null;//医保诊断
        /// <summary>
        /// Written only by m_mthLoadOpr, then handed to the open dialog by m_tslblRefresh_Click1.
        /// </summary>
        private DataTable dtbYBOPRInfo = null;//手术
        /// <summary>
        /// Holds the last dialog opened by a link label, so the refresh handlers can replace its
        /// data while it is shown.
        /// </summary>
        private frmQueryGridViewSingle m_frmICDSingle = null;
        /// <summary>
        /// Container passed to the designer-generated setup code.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Builds the controls, then creates the dictionary helper that the link and refresh
        /// handlers need later.
        /// </summary>
        public frmShowListInfo()
        {
            InitializeComponent();
            this.objDomain = new clsDcl_Common();
            // Off for all five grids, so setting DataSource in Load creates no columns; what each
            // grid shows depends only on the columns declared for it.
            this.gridDiseinfo.AutoGenerateColumns = false;
            this.gridFee.AutoGenerateColumns = false;
            this.gridicuinfo.AutoGenerateColumns = false;
            this.gridoprninfo.AutoGenerateColumns = false;
            this.gridopspdiseinfo.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Runs once when the form loads: header fields first, then one DataTable per detail list,
        /// each bound to its grid as soon as it is built.
        /// </summary>
        private void frmShowListInfo_Load(object sender, EventArgs e)
        {
            // Selects the second entry whatever the record holds.
            this.cmbhi_setl_lv.SelectedIndex = 1;
            txthi_no.Text = n4101_Vo.setlinfo.hi_no;
            txtmdtrt_sn.Text = n4101_Vo.setlinfo.mdtrt_sn;
            txtmedcasno.Text = n4101_Vo.setlinfo.medcasno;
            txtpsn_name.Text = n4101_Vo.setlinfo.psn_name;
            // Code "1" shows 男, "2" shows 女, and any other value, null included, shows 未知.
            if (n4101_Vo.setlinfo.gend == "1") txtgend.Text = "男";
            else if (n4101_Vo.setlinfo.gend == "2") txtgend.Text = "女";
            else
                txtgend.Text = "未知";
            txtbrdy.Text = n4101_Vo.setlinfo.brdy;
            txtage.Text = n4101_Vo.setlinfo.ntly;
            // Reads through the dr field; ToString on the column value gives an empty string for a
            // DBNull column.
            txtnaty.Text = dr["naty"].ToString();
            txtcertno.Text = n4101_Vo.setlinfo.certno;
            txtprfs.Text = dr["prfs"].ToString();
            txtntly.Text = n4101_Vo.setlinfo.ntly;

            txtcurr_addr.Text = n4101_Vo.setlinfo.curr_addr;
            txtcurr_addr_provcode.Text = n4101_Vo.setlinfo.curr_addr_provcode;
            txtcurr_addr_rdgncode.Text = n4101_Vo.setlinfo.curr_addr_rdgncode;
            txtcurr_addr_cotycode.Text = n4101_Vo.setlinfo.curr_addr_cotycode;
            txtemp_name.Text = n4101_Vo.setlinfo.emp_name;
            txtemp_addr.Text = n4101_Vo.setlinfo.emp_addr;
            txtemp_tel.Text = n4101_Vo.setlinfo.emp_tel;
            txtposcode.Text = n4101_Vo.setlinfo.poscode;
            txtconer_name.Text = n4101_Vo.setlinfo.coner_name;
            txtpatn_rlts.Text = dr["patn_rlts"].ToString();
            txtconer_addr.Text = n4101_Vo.setlinfo.coner_addr;
            txtconer_tel.Text = n4101_Vo.setlinfo.coner_tel;
            txthi_type.Text = dr["hi_type"].ToString();
            txtinsuplc.Text = n4101_Vo.setlinfo.insuplc;
            txtopsp_diag_ca.Text = n4101_Vo.setlinfo.opsp_diag_caty;
            txtopsp_mdtrt_date.Text = n4101_Vo.setlinfo.opsp_mdtrt_date;
            txtage.Text = n4101_Vo.setlinfo.age;
            // The stored code is one-based and the list index zero-based: a trt_type of "2"
            // selects index 1.
            this.cmbtrt_type.SelectedIndex = Convert.ToInt16(clsCommon.ConvertObjToDecimal(dr["trt_type"].ToString())) - 1;
            txtadm_time.Text = n4101_Vo.setlinfo.adm_time;
            txtadm_caty.Text = n4101_Vo.setlinfo.adm_caty;
            txtact_ipt_days.Text = n4101_Vo.setlinfo.act_ipt_days;
            txtdscg_time.Text = n4101_Vo.setlinfo.dscg_time;
            txtdscg_caty.Text = n4101_Vo.setlinfo.dscg_caty;
            txtspga_nurscar.Text = n4101_Vo.setlinfo.spga_nurscare_days;
            txtlv1_nurscare_days.Text = n4101_Vo.setlinfo.lv1_nurscare_days;
            txtscd_nurscare_days.Text = n4101_Vo.setlinfo.scd_nurscare_days;
            txtlv3_nurscare_days.Text = n4101_Vo.setlinfo.lv3_nurscare_days;
            txtdays_rinp_flag_31.Text = n4101_Vo.setlinfo.days_rinp_flag_31;
            txtdays_rinp_pup_31.Text = n4101_Vo.setlinfo.days_rinp_pup_31;
            txtresp_nurs_name.Text = n4101_Vo.setlinfo.resp_nurs_name;
            txtchfpdr_name.Text = n4101_Vo.setlinfo.chfpdr_name;
            txtotp_wm_dise.Text = n4101_Vo.setlinfo.otp_wm_dise;
            // The Tag keeps the diagnosis code beside the displayed name; the link handlers
            // overwrite both together when a dictionary item is picked.
            txtotp_wm_dise.Tag = n4101_Vo.setlinfo.wm_dise_code;
            txtotp_tcm_dise.Text = n4101_Vo.setlinfo.otp_tcm_dise;
            txtotp_tcm_dise.Tag = n4101_Vo.setlinfo.tcm_dise_code;
            // All columns are added without a type, so each holds the value as it came from the
            // list items.
            DataTable dtb = new DataTable();
            dtb.Columns.Add("diag_type");
            dtb.Columns.Add("diag_code");
            dtb.Columns.Add("diag_name");
            dtb.Columns.Add("adm_cond_type");
            dtb.Columns.Add("maindiag_flag");
            dtb.Columns.Add("tcm_dise_flag");
            // diseinfo is enumerated without a null check, so the record must carry a list, even
            // an empty one, or Load throws here.
            foreach (var item in n4101_Vo.diseinfo)
            {
                // This local dr hides the dr field inside the loop; it is the new grid row, not
                // the source row.
                DataRow dr = dtb.NewRow();
                dr["diag_type"] = item.diag_type;
                dr["diag_code"] = item.diag_code;
                dr["diag_name"] = item.diag_name;
                dr["adm_cond_type"] = item.adm_cond_type;
                dr["maindiag_flag"] = item.maindiag_flag;
                dr["tcm_dise_flag"] = item.tcm_dise_flag;
                dtb.Rows.Add(dr);
            }
            this.gridDiseinfo.DataSource = dtb;

            // Column order here differs from the assignment order below; values are set by name,
            // so the order does not matter.
            DataTable dtb2 = new DataTable();
            dtb2.Columns.Add("diag_name");
            dtb2.Columns.Add("diag_code");
            dtb2.Columns.Add("oprn_oprt_name");
            dtb2.Columns.Add("oprn_oprt_code");
            // A null opspdiseinfo leaves the table empty but still bound, so the grid shows no
            // rows rather than stale data.
            if (n4101_Vo.opspdiseinfo != null)
            {
                foreach (var item in n4101_Vo.opspdiseinfo)
                {
                    DataRow dr = dtb2.NewRow();
                    dr["diag_code"] = item.diag_code;
                    dr["diag_name"] = item.diag_name;
                    dr["oprn_oprt_name"] = item.oprn_oprt_name;
                    dr["oprn_oprt_code"] = item.oprn_oprt_code;
                    dtb2.Rows.Add(dr);
                }
            }
            this.gridopspdiseinfo.DataSource = dtb2;
            // Fee table; iteminfo, like diseinfo, is read with no null check.
            DataTable dtbfee = new DataTable();
            dtbfee.Columns.Add("med_chrgitm");
            dtbfee.Columns.Add("amt");
            dtbfee.Columns.Add("claa_sumfee");
            dtbfee.Columns.Add("clab_amt");
            dtbfee.Columns.Add("fulamt_ownpay_amt");
            dtbfee.Columns.Add("oth_amt");
            // Each fee item becomes one row: for two items the grid shows two rows with six values
            // each.
            foreach (var item in n4101_Vo.iteminfo)
            {
                DataRow dr = dtbfee.NewRow();
                dr["med_chrgitm"] = item.med_chrgitm;
                dr["amt"] = item.amt;
                dr["claa_sumfee"] = item.claa_sumfee;
                dr["clab_amt"] = item.clab_amt;
                dr["fulamt_ownpay_amt"] = item.fulamt_ownpay_amt;
                dr["oth_amt"] = item.oth_amt;
                dtbfee.Rows.Add(dr);
            }
            this.gridFee.DataSource = dtbfee;

            // Fifteen columns, four more than the operation grid declares, so the extra doctor
            // codes ride along in the bound table.
            DataTable dtboprn = new DataTable();
            dtboprn.Columns.Add("oprn_oprt_type");
            dtboprn.Columns.Add("oprn_oprt_name");
            dtboprn.Columns.Add("oprn_oprt_code");
            dtboprn.Columns.Add("oprn_oprt_date");
            dtboprn.Columns.Add("oprn_oprt_begn_date");
            dtboprn.Columns.Add("oprn_oprt_end_date");
            dtboprn.Columns.Add("anst_way");
            dtboprn.Columns.Add("oper_dr_name");
            // Code columns for the operating and anaesthesia doctors are filled below even though
            // no grid column field here names them.
            dtboprn.Columns.Add("oper_dr_code");
            dtboprn.Columns.Add("oper_dr_code_std");
            dtboprn.Columns.Add("anst_dr_name");
            dtboprn.Columns.Add("anst_dr_code");
            dtboprn.Columns.Add("anst_dr_code_std");
            dtboprn.Columns.Add("anst_begn_date");
            dtboprn.Columns.Add("anst_end_date");
            // Null oprninfo gives an empty table; the grid is still bound on the next line after
            // the block.
            if (n4101_Vo.oprninfo != null)
            {
                foreach (var item in n4101_Vo.oprninfo)
                {
                    DataRow dr = dtboprn.NewRow();
                    dr["oprn_oprt_type"] = item.oprn_oprt_type;
                    dr["oprn_oprt_name"] = item.oprn_oprt_name;
                    dr["oprn_oprt_code"] = item.oprn_oprt_code;
                    dr["oprn_oprt_date"] = item.oprn_oprt_date;
                    dr["oprn_oprt_begn_date"] = item.oprn_oprt_begn_date;
                    dr["oprn_oprt_end_date"] = item.oprn_oprt_end_date;
                    dr["anst_way"] = item.anst_way;
                    dr["oper_dr_name"] = item.oper_dr_name;
                    dr["oper_dr_code"] = item.oper_dr_code;
                    dr["oper_dr_code_std"] = item.oper_dr_code_std;
                    dr["anst_dr_name"] = item.anst_dr_name;
                    dr["anst_dr_code"] = item.anst_dr_code;
                    dr["anst_dr_code_std"] = item.anst_dr_code_std;
                    dr["anst_begn_date"] = item.anst_begn_date;
                    dr["anst_end_date"] = item.anst_end_date;
                    dtboprn.Rows.Add(dr);
                }
            }
            this.gridoprninfo.DataSource = dtboprn;
            // ICU table, built last; it follows the same null rule as the operation and special
            // outpatient lists.
            DataTable dtbIcu = new DataTable();
            dtbIcu.Columns.Add("scs_cutd_ward_type");
            dtbIcu.Columns.Add("scs_cutd_inpool_time");
            dtbIcu.Columns.Add("scs_cutd_exit_time");
            dtbIcu.Columns.Add("scs_cutd_sum_dura");
            // With no ICU list the loop is skipped and the grid is bound to a table with columns
            // but no rows.
            if (n4101_Vo.icuinfo != null)
            {
                foreach (var item in n4101_Vo.icuinfo)
                {
                    DataRow dr = dtbIcu.NewRow();
                    dr["scs_cutd_ward_type"] = item.scs_cutd_ward_type;
                    dr["scs_cutd_inpool_time"] = item.scs_cutd_inpool_time;
                    dr["scs_cutd_exit_time"] = item.scs_cutd_exit_time;
                    dr["scs_cutd_sum_dura"] = item.scs_cutd_sum_dura;
                    dtbIcu.Rows.Add(dr);
                }
            }
            this.gridicuinfo.DataSource = dtbIcu;
        }

        /// <summary>
        /// Picks the western diagnosis: loads the dictionary if not cached, shows it in a new
        /// dialog, and on OK copies the chosen name and code into txtotp_wm_dise.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the first call fetches; later clicks on either link reuse the cached table.
            if (this.dtbYBICDInfo == null)
                objDomain.m_lngGetYBDictItems("jbbm", out  dtbYBICDInfo);
            // A new dialog is built on every click, and the field keeps it so the refresh handler
            // can reach it while it is open.
            this.m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
            this.m_frmICDSingle.Text = "请选择诊断(医保提供)";
            this.m_frmICDSingle.m_StrSearchColumns = new String[] { "code", "name" };
            // Wires the dialog's refresh label to reload the diagnosis table and push it into this
            // same dialog.
            this.m_frmICDSingle.m_tslblRefresh.Click += new System.EventHandler(this.m_tslblRefresh_Click);
            DialogResult result = m_frmICDSingle.ShowDialog();
            // On Cancel or close both Text and Tag keep their previous values.
            if (result == DialogResult.OK)
            {
                txtotp_wm_dise.Text = this.m_frmICDSingle.m_strName;
                txtotp_wm_dise.Tag = this.m_frmICDSingle.m_strCode;
            }
        }

        /// <summary>
        /// Same steps as linkLabel1_LinkClicked with the same dictionary, but the pick goes to the
        /// traditional diagnosis box txtotp_tcm_dise.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shares the cache with linkLabel1, so a table fetched by either link serves both.
            if (this.dtbYBICDInfo == null)
                objDomain.m_lngGetYBDictItems("jbbm", out  dtbYBICDInfo);
            this.m_frmICDSingle = new frmQueryGridViewSingle(dtbYBICDInfo);
            this.m_frmICDSingle.Text = "请选择诊断(医保提供)";
            this.m_frmICDSingle.m_StrSearchColumns = new String[] { "code", "name" };
            this.m_frmICDSingle.m_tslblRefresh.Click += new System.EventHandler(this.m_tslblRefresh_Click);
            DialogResult result = m_frmICDSingle.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtotp_tcm_dise.Text = this.m_frmICDSingle.m_strName;
                txtotp_tcm_dise.Tag = this.m_frmICDSingle.m_strCode;
            }
        }

        /// <summary>
        /// 医保诊断刷新按钮处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tslblRefresh_Click(object sender, EventArgs e)
        {
            // Reloads first so the dialog receives the fresh table, not the cached one.
            this.m_mthLoadICD();
            // Null only before any link has opened a dialog; afterwards it points to the last
            // dialog created.
            if (this.m_frmICDSingle != null)
            {
                this.m_frmICDSingle.m_DtbDataSource = this.dtbYBICDInfo; 
            }
        }

        /// <summary>
        /// Always fetches again, replacing any cached diagnosis table.
        /// </summary>
        private void m_mthLoadICD()
        {
            // If the fetch throws, the field stays null, so the next link click tries the load
            // again.
            dtbYBICDInfo = null;
            this.objDomain.m_lngGetYBDictItems("jbbm", out  dtbYBICDInfo);
        }

        /// <summary>
        /// Operation counterpart of m_tslblRefresh_Click: reloads the operation table and gives it
        /// to the dialog held in m_frmICDSingle, replacing what it shows.
        /// </summary>
        private void m_tslblRefresh_Click1(object sender, EventArgs e)
        {
            // The fresh table must exist before it is handed to the dialog below.
            this.m_mthLoadOpr();
            if (this.m_frmICDSingle != null)
            {
                // Sets the operation table as the dialog's source, even if that dialog was opened
                // to show diagnoses.
                this.m_frmICDSingle.m_DtbDataSource = this.dtbYBOPRInfo;
            }
        }


        /// <summary>
        /// Fetches the operation dictionary through the same helper, with no key argument, unlike
        /// the diagnosis load.
        /// </summary>
        private void m_mthLoadOpr()
        {
            // Cleared first, as in m_mthLoadICD, so a failed fetch leaves null rather than the old
            // table.
            dtbYBOPRInfo = null;
            this.objDomain.m_lngGetOprItems(out  dtbYBOPRInfo);
        }
    }
}
