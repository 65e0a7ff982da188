/*
 * Builds this control's user interface by creating its controls, then configuring the toolbar, the
 * main tab control and its first tab pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor;
using jalmeDor.CommunityModule;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, IWorkItem
    {
        #region Component Designer generated code

        /// <summary>
        /// Layout is suspended on the containers before their properties are set, so that WinForms
        /// does not recompute layout after every single change.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlChronicManageMain));
            this.m_rdbGXYVisitSHFSZDXLTZC = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitSHFSZDXLTZYB = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitSHFSZDXLTZLH = new System.Windows.Forms.RadioButton();
            this.label217 = new System.Windows.Forms.Label();
            this.label277 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label215 = new System.Windows.Forms.Label();
            this.label214 = new System.Windows.Forms.Label();
            this.label213 = new System.Windows.Forms.Label();
            this.label212 = new System.Windows.Forms.Label();
            this.label211 = new System.Windows.Forms.Label();
            this.label210 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.m_cboGXYVisitTZXL = new System.Windows.Forms.TextBox();
            this.m_cboGXYVisitTZTZZS = new System.Windows.Forms.TextBox();
            this.m_cboGXYVisitTZTZ = new System.Windows.Forms.TextBox();
            this.m_cboGXYVisitTZXYD = new System.Windows.Forms.TextBox();
            this.m_cboGXYVisitTZXYG = new System.Windows.Forms.TextBox();
            this.m_cboGXYVisitTZQT = new jalmeDor.Base.Control.ctlComboBox();
            this.label187 = new System.Windows.Forms.Label();
            this.label194 = new System.Windows.Forms.Label();
            this.label188 = new System.Windows.Forms.Label();
            this.label193 = new System.Windows.Forms.Label();
            this.label189 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.label191 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_rdbGXYVisitFSDH = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitFSJT = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitFSMZ = new System.Windows.Forms.RadioButton();
            this.label196 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.m_ckbGXYVisitZZXZSZ = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZSZFM = new System.Windows.Forms.CheckBox();
            this.m_cboGXYVisitZZQT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_ckbGXYVisitZZBCXBZ = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZXJXM = new System.Windows.Forms.CheckBox();
            this.label280 = new System.Windows.Forms.Label();
            this.m_ckbGXYVisitZZHXKN = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZYHEM = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitEXOT = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZTTTY = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZWZZ = new System.Windows.Forms.CheckBox();
            this.m_dtpGXYVisitTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label184 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.label283 = new System.Windows.Forms.Label();
            this.m_txtGXY_SFYJ = new System.Windows.Forms.RichTextBox();
            this.m_txtListGXY_FWDXQM = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label282 = new System.Windows.Forms.Label();
            this.panel78 = new System.Windows.Forms.Panel();
            this.m_rdbGXYVisitCCSFFLBFZ = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitCCSFFLBLFY = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitCCSFFLKZBMY = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitCCSFFLKZMY = new System.Windows.Forms.RadioButton();
            this.label222 = new System.Windows.Forms.Label();
            this.m_cboGXYVisitJGJKB = new jalmeDor.Base.Control.ctlComboBox();
            this.m_listGXYVisitYYQK = new System.Windows.Forms.ListView();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.label204 = new System.Windows.Forms.Label();
            this.m_txtListGXYVisitLRR = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.panel71 = new System.Windows.Forms.Panel();
            this.m_ckbGXYVisitZZYYHZYQ = new System.Windows.Forms.CheckBox();
            this.m_ckbGXYVisitZZYYFHZZTJ = new System.Windows.Forms.CheckBox();
            this.label205 = new System.Windows.Forms.Label();
            this.label197 = new System.Windows.Forms.Label();
            this.panel72 = new System.Windows.Forms.Panel();
            this.m_rdbGXYVisitSFXYZZF = new System.Windows.Forms.RadioButton();
            this.m_rdbGXYVisitSFXYZZS = new System.Windows.Forms.RadioButton();
            this.m_txtListGXYVisitSFYSQM = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label278 = new System.Windows.Forms.Label();
            this.label186 = new System.Windows.Forms.Label();
            this.label198 = new System.Windows.Forms.Label();
            this.m_dtpGXYVisitNextTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label199 = new System.Windows.Forms.Label();
            this.m_tbpTNBVisitRecord_GB = new System.Windows.Forms.TabPage();
            this.panel111 = new System.Windows.Forms.Panel();
            this.m_cboTNBVisitHistory = new System.Windows.Forms.ComboBox();
            this.label243 = new System.Windows.Forms.Label();
            this.tabControl7 = new jalmeDor.Base.Control.ctlTabControls();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.panel84 = new System.Windows.Forms.Panel();
            this.m_cboTNBVisitFZJCQTJCTHXHDB = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitFZJCKFXTZ = new System.Windows.Forms.TextBox();
            this.label255 = new System.Windows.Forms.Label();
            this.m_dtpTNBVisitFZJCCheckTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label254 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.label253 = new System.Windows.Forms.Label();
            this.label252 = new System.Windows.Forms.Label();
            this.label251 = new System.Windows.Forms.Label();
            this.panel65 = new System.Windows.Forms.Panel();
            this.m_cboTNBVisitYWBLFYYcbo = new jalmeDor.Base.Control.ctlComboBox();
            this.m_rdbTNBVisitYWBLFYY = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitYWBLFYW = new System.Windows.Forms.RadioButton();
            this.label201 = new System.Windows.Forms.Label();
            this.panel66 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitFYYCXBFY = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitFYYCXJD = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitFYYCXGL = new System.Windows.Forms.RadioButton();
            this.label202 = new System.Windows.Forms.Label();
            this.label203 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.panel67 = new System.Windows.Forms.Panel();
            this.m_cboTNBVisitSHZDFSZS = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitSHZDFSYDFZ = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitSHZDFSYDZ = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitSHZDFSRYJL = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitSHZDFSRXYL = new System.Windows.Forms.TextBox();
            this.panel68 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitSHFSZDZYXWC = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSHZDFSZYXWYB = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSHZDFSZYXWLH = new System.Windows.Forms.RadioButton();
            this.label279 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.label224 = new System.Windows.Forms.Label();
            this.label225 = new System.Windows.Forms.Label();
            this.panel69 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitSHZDFSXLTZC = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSHZDFSXLTZYB = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSHZDFSXLTZLH = new System.Windows.Forms.RadioButton();
            this.label226 = new System.Windows.Forms.Label();
            this.label227 = new System.Windows.Forms.Label();
            this.label228 = new System.Windows.Forms.Label();
            this.label229 = new System.Windows.Forms.Label();
            this.label223 = new System.Windows.Forms.Label();
            this.label230 = new System.Windows.Forms.Label();
            this.label231 = new System.Windows.Forms.Label();
            this.panel70 = new System.Windows.Forms.Panel();
            this.m_cboTNBVisitTZTZZS = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitTZTZ = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitTZXYD = new System.Windows.Forms.TextBox();
            this.m_cboTNBVisitTZXYG = new System.Windows.Forms.TextBox();
            this.panel83 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitTZZBDMBDCJ = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitTZZBDMBDWCJ = new System.Windows.Forms.RadioButton();
            this.label234 = new System.Windows.Forms.Label();
            this.m_cboTNBVisitTZQT = new jalmeDor.Base.Control.ctlComboBox();
            this.label232 = new System.Windows.Forms.Label();
            this.label233 = new System.Windows.Forms.Label();
            this.label235 = new System.Windows.Forms.Label();
            this.label236 = new System.Windows.Forms.Label();
            this.label237 = new System.Windows.Forms.Label();
            this.label238 = new System.Windows.Forms.Label();
            this.label239 = new System.Windows.Forms.Label();
            this.panel79 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitSFFSDH = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSFFSJT = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSFFSMZ = new System.Windows.Forms.RadioButton();
            this.label240 = new System.Windows.Forms.Label();
            this.label241 = new System.Windows.Forms.Label();
            this.panel80 = new System.Windows.Forms.Panel();
            this.m_ckbTNBVisitZZXZFZ = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZSJMM = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZGR = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZSLMH = new System.Windows.Forms.CheckBox();
            this.m_cboTNBVisitZZQT = new jalmeDor.Base.Control.ctlComboBox();
            this.m_ckbTNBVisitZZDN = new System.Windows.Forms.CheckBox();
            this.label281 = new System.Windows.Forms.Label();
            this.m_ckbTNBVisitZZDS = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZDY = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZWZZ = new System.Windows.Forms.CheckBox();
            this.m_dtpTNBVisitTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label242 = new System.Windows.Forms.Label();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.m_txtListTNB_FWDXQM = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label285 = new System.Windows.Forms.Label();
            this.label284 = new System.Windows.Forms.Label();
            this.m_txtTNB_SFYJ = new System.Windows.Forms.RichTextBox();
            this.m_cboTNBVisitJGJKB = new jalmeDor.Base.Control.ctlComboBox();
            this.m_listTNBVisitYYQK = new System.Windows.Forms.ListView();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.label245 = new System.Windows.Forms.Label();
            this.panel86 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitDXTFYPF = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitDXTFYOE = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitDXTFYW = new System.Windows.Forms.RadioButton();
            this.panel81 = new System.Windows.Forms.Panel();
            this.m_ckbTNBVisitZZYYHZYQ = new System.Windows.Forms.CheckBox();
            this.m_ckbTNBVisitZZYYFHZZTJ = new System.Windows.Forms.CheckBox();
            this.label244 = new System.Windows.Forms.Label();
            this.label246 = new System.Windows.Forms.Label();
            this.label257 = new System.Windows.Forms.Label();
            this.panel82 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitSFXYZZF = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitSFXYZZS = new System.Windows.Forms.RadioButton();
            this.panel42 = new System.Windows.Forms.Panel();
            this.m_rdbTNBVisitCCSFFLBFZ = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitCCSFFLBLFY = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitCCSFFLKZBMY = new System.Windows.Forms.RadioButton();
            this.m_rdbTNBVisitCCSFFLKZMY = new System.Windows.Forms.RadioButton();
            this.label247 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.m_txtListTNBVisitLRR = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label248 = new System.Windows.Forms.Label();
            this.m_txtListTNBVisitSFYSQM = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label249 = new System.Windows.Forms.Label();
            this.m_dtpTNBVisitNextTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label250 = new System.Windows.Forms.Label();
            this.groupBox41 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_cmdSynDromeDel = new System.Windows.Forms.Button();
            this.m_cmdSynDromeAdd = new System.Windows.Forms.Button();
            this.m_dgvSyndrome = new System.Windows.Forms.DataGridView();
            this.m_colSyndrome = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colSyndromedate = new ControlLibrary.DataGridViewDateTimeColumn();
            this.m_colSyndromeSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSyndromeInha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colSyndromeChroniceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtdgvCorrelationIllness = new ControlLibrary.txtSearchDataGridView(this.components);
            this.m_txtDgvMedication = new ControlLibrary.txtSearchDataGridView(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_dtpStartTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.m_txtChronicType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListChronic = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel87 = new System.Windows.Forms.Panel();
            this.label262 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_tvChroniceRecord = new System.Windows.Forms.TreeView();
            this.m_cboMBLB = new System.Windows.Forms.ComboBox();
            this.label260 = new System.Windows.Forms.Label();
            this.m_txtWHCD = new System.Windows.Forms.TextBox();
            this.label261 = new System.Windows.Forms.Label();
            this.m_txtZY = new System.Windows.Forms.TextBox();
            this.label258 = new System.Windows.Forms.Label();
            this.m_txtSFZH = new System.Windows.Forms.TextBox();
            this.label259 = new System.Windows.Forms.Label();
            this.m_txtZLKH = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtInhabitantName = new System.Windows.Forms.TextBox();
            this.m_txtPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txtInhabitantSex = new System.Windows.Forms.TextBox();
            this.m_txtBirthDay = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.m_tabHypertension.SuspendLayout();
            this.m_tabpQuestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDesQuestion)).BeginInit();
            this.m_gboHBRecordSoap.SuspendLayout();
            this.m_tabpFlower.SuspendLayout();
            this.m_gboHBFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckFlow)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).BeginInit();
            this.m_tabpApprices.SuspendLayout();
            this.m_gboHBGradedPic.SuspendLayout();
            this.m_gboHBGradedYear.SuspendLayout();
            this.m_tabPageCRBRS.SuspendLayout();
            this.m_grbMain.SuspendLayout();
            this.m_gboCerUnease.SuspendLayout();
            this.panel110.SuspendLayout();
            this.m_gboCerCooperate.SuspendLayout();
            this.m_gboCerTalking.SuspendLayout();
            this.panel109.SuspendLayout();
            this.m_rgbCerDirection.SuspendLayout();
            this.m_gboCerMemory.SuspendLayout();
            this.m_grbBody.SuspendLayout();
            this.m_gboCerRelieve.SuspendLayout();
            this.panel108.SuspendLayout();
            this.m_gboCerEat.SuspendLayout();
            this.m_gboCerWash.SuspendLayout();
            this.panel107.SuspendLayout();
            this.m_gboCerPullOn.SuspendLayout();
            this.m_gboCerMovement.SuspendLayout();
            this.m_grbCRBRSDate.SuspendLayout();
            this.m_gboCerDiagnose.SuspendLayout();
            this.m_tbpGXYVisitRecord.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel88.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel16.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel89.SuspendLayout();
            this.m_pnlZZMD.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel10.SuspendLayout();
            this.m_pnlZZYY.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel106.SuspendLayout();
            this.m_pnlFYQK_BGZ.SuspendLayout();
            this.m_tbpTNBVisitRecord.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel91.SuspendLayout();
            this.panel90.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel93.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel92.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel20.SuspendLayout();
            this.m_tbpGXBVisitRecord.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel95.SuspendLayout();
            this.panel94.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel29.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel97.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel96.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.m_tbpZLVisitRecord.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.m_tbpZL.SuspendLayout();
            this.panel99.SuspendLayout();
            this.panel98.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel41.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.panel101.SuspendLayout();
            this.panel51.SuspendLayout();
            this.panel50.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel100.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel45.SuspendLayout();
            this.m_tbpNCZVisitRecord.SuspendLayout();
            this.tabControl5.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.panel103.SuspendLayout();
            this.panel102.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel55.SuspendLayout();
            this.panel53.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel58.SuspendLayout();
            this.panel105.SuspendLayout();
            this.panel62.SuspendLayout();
            this.panel59.SuspendLayout();
            this.panel61.SuspendLayout();
            this.panel63.SuspendLayout();
            this.panel64.SuspendLayout();
            this.panel60.SuspendLayout();
            this.panel104.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel57.SuspendLayout();
            this.m_tbpGXYVisitRecord_GB.SuspendLayout();
            this.panel85.SuspendLayout();
            this.tabControl6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.panel77.SuspendLayout();
            this.panel76.SuspendLayout();
            this.panel73.SuspendLayout();
            this.panel75.SuspendLayout();
            this.panel74.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel14.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.panel78.SuspendLayout();
            this.panel71.SuspendLayout();
            this.panel72.SuspendLayout();
            this.m_tbpTNBVisitRecord_GB.SuspendLayout();
            this.panel111.SuspendLayout();
            this.tabControl7.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.panel84.SuspendLayout();
            this.panel65.SuspendLayout();
            this.panel66.SuspendLayout();
            this.panel67.SuspendLayout();
            this.panel68.SuspendLayout();
            this.panel69.SuspendLayout();
            this.panel70.SuspendLayout();
            this.panel83.SuspendLayout();
            this.panel79.SuspendLayout();
            this.panel80.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.panel86.SuspendLayout();
            this.panel81.SuspendLayout();
            this.panel82.SuspendLayout();
            this.panel42.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSyndrome)).BeginInit();
            this.panel87.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 36);
            this.panel1.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdPrint,
            this.toolStripSeparator11,
            this.m_cmdDel,
            this.toolStripSeparator4,
            this.m_cmdSave,
            this.toolStripSeparator7,
            this.m_tlsQuery,
            this.toolStripSeparator12,
            this.m_cmdExit,
            this.toolStripSeparator10,
            this.tlsNew,
            this.toolStripSeparator13,
            this.m_cmdAdd,
            this.toolStripSeparator6,
            this.m_cmdAddMember,
            this.toolStripSeparator8,
            this.m_cmdModifyMember,
            this.toolStripSeparator9,
            this.m_cmdMemberInfo,
            this.toolStripSeparator2,
            this.m_cmdMemberMedical,
            this.toolStripSeparator5,
            this.m_cmdFamilyMedical,
            this.toolStripSeparator3,
            this.m_tslChroniceReport,
            this.toolStripSeparator1,
            this.tlsUnReport});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(1000, 36);
            this.toolStrip1.TabIndex = 205;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Size = new System.Drawing.Size(74, 33);
            this.m_cmdPrint.Text = "打印(F12)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(66, 33);
            this.m_cmdDel.Text = "删除(F4)";
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdSave.Size = new System.Drawing.Size(66, 33);
            this.m_cmdSave.Text = "保存(F3)";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator7.Visible = false;
            // 
            // m_tlsQuery
            // 
            this.m_tlsQuery.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdQuery,
            this.m_cmdSFQuery,
            this.m_cmdControlRate,
            this.m_cmdDueSFRecord});
            this.m_tlsQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tlsQuery.Name = "m_tlsQuery";
            this.m_tlsQuery.Size = new System.Drawing.Size(53, 33);
            this.m_tlsQuery.Text = "查询";
            this.m_tlsQuery.Visible = false;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(187, 24);
            this.m_cmdQuery.Text = "患者查询(F6)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_cmdSFQuery
            // 
            this.m_cmdSFQuery.Name = "m_cmdSFQuery";
            this.m_cmdSFQuery.Size = new System.Drawing.Size(187, 24);
            this.m_cmdSFQuery.Text = "随访记录查询(F7)";
            this.m_cmdSFQuery.Click += new System.EventHandler(this.m_cmdSFQuery_Click);
            // 
            // m_cmdControlRate
            // 
            this.m_cmdControlRate.Name = "m_cmdControlRate";
            this.m_cmdControlRate.Size = new System.Drawing.Size(187, 24);
            this.m_cmdControlRate.Text = "控制率查询(F10)";
            this.m_cmdControlRate.Click += new System.EventHandler(this.m_cmdControlRate_Click);
            // 
            // m_cmdDueSFRecord
            // 
            this.m_cmdDueSFRecord.Name = "m_cmdDueSFRecord";
            this.m_cmdDueSFRecord.Size = new System.Drawing.Size(187, 24);
            this.m_cmdDueSFRecord.Text = "随访到期提示";
            this.m_cmdDueSFRecord.Click += new System.EventHandler(this.m_cmdDueSFRecord_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(72, 33);
            this.m_cmdExit.Text = "退出(Esc)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 36);
            // 
            // tlsNew
            // 
            this.tlsNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsNew.Name = "tlsNew";
            this.tlsNew.Size = new System.Drawing.Size(94, 33);
            this.tlsNew.Text = "新增慢病(F2)";
            this.tlsNew.Click += new System.EventHandler(this.tlsNew_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_cmdAdd.Size = new System.Drawing.Size(94, 33);
            this.m_cmdAdd.Text = "新增描述(F5)";
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 36);
            // 
            // m_cmdAddMember
            // 
            this.m_cmdAddMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdAddMember.Name = "m_cmdAddMember";
            this.m_cmdAddMember.Size = new System.Drawing.Size(69, 33);
            this.m_cmdAddMember.Text = "新增档案";
            this.m_cmdAddMember.Visible = false;
            this.m_cmdAddMember.Click += new System.EventHandler(this.m_cmdAddMember_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator8.Visible = false;
            // 
            // m_cmdModifyMember
            // 
            this.m_cmdModifyMember.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdModifyMember.Name = "m_cmdModifyMember";
            this.m_cmdModifyMember.Size = new System.Drawing.Size(69, 33);
            this.m_cmdModifyMember.Text = "修改档案";
            this.m_cmdModifyMember.Visible = false;
            this.m_cmdModifyMember.Click += new System.EventHandler(this.m_cmdModifyMember_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator9.Visible = false;
            // 
            // m_cmdMemberInfo
            // 
            this.m_cmdMemberInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdMemberInfo.Name = "m_cmdMemberInfo";
            this.m_cmdMemberInfo.Size = new System.Drawing.Size(69, 33);
            this.m_cmdMemberInfo.Text = "个人信息";
            this.m_cmdMemberInfo.Visible = false;
            this.m_cmdMemberInfo.Click += new System.EventHandler(this.m_cmdMemberInfo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator2.Visible = false;
            // 
            // m_cmdMemberMedical
            // 
            this.m_cmdMemberMedical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdMemberMedical.Name = "m_cmdMemberMedical";
            this.m_cmdMemberMedical.Size = new System.Drawing.Size(69, 33);
            this.m_cmdMemberMedical.Text = "个人病史";
            this.m_cmdMemberMedical.Visible = false;
            this.m_cmdMemberMedical.Click += new System.EventHandler(this.m_cmdMemberMedical_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator5.Visible = false;
            // 
            // m_cmdFamilyMedical
            // 
            this.m_cmdFamilyMedical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdFamilyMedical.Name = "m_cmdFamilyMedical";
            this.m_cmdFamilyMedical.Size = new System.Drawing.Size(55, 33);
            this.m_cmdFamilyMedical.Text = "家族史";
            this.m_cmdFamilyMedical.Visible = false;
            this.m_cmdFamilyMedical.Click += new System.EventHandler(this.m_cmdFamilyMedical_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
            this.toolStripSeparator3.Visible = false;
            // 
            // m_tslChroniceReport
            // 
            this.m_tslChroniceReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tslChroniceReport.Image = ((System.Drawing.Image)(resources.GetObject("m_tslChroniceReport.Image")));
            this.m_tslChroniceReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tslChroniceReport.Name = "m_tslChroniceReport";
            this.m_tslChroniceReport.Size = new System.Drawing.Size(136, 33);
            this.m_tslChroniceReport.Text = "已上报慢病记录(F8)";
            this.m_tslChroniceReport.Click += new System.EventHandler(this.m_tslChroniceReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // tlsUnReport
            // 
            this.tlsUnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlsUnReport.Name = "tlsUnReport";
            this.tlsUnReport.Size = new System.Drawing.Size(136, 33);
            this.tlsUnReport.Text = "未上报慢病记录(F9)";
            this.tlsUnReport.Click += new System.EventHandler(this.tlsUnReport_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.groupBox41);
            this.panel2.Controls.Add(this.panel87);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 36);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 883);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_tabHypertension);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 280);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1000, 603);
            this.panel4.TabIndex = 6;
            // 
            // m_tabHypertension
            // 
            this.m_tabHypertension.BackBolor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_tabHypertension.Controls.Add(this.m_tabpQuestion);
            this.m_tabHypertension.Controls.Add(this.m_tabpFlower);
            this.m_tabHypertension.Controls.Add(this.m_tabpApprices);
            this.m_tabHypertension.Controls.Add(this.m_tabPageCRBRS);
            this.m_tabHypertension.Controls.Add(this.m_tbpGXYVisitRecord);
            this.m_tabHypertension.Controls.Add(this.m_tbpTNBVisitRecord);
            this.m_tabHypertension.Controls.Add(this.m_tbpGXBVisitRecord);
            this.m_tabHypertension.Controls.Add(this.m_tbpZLVisitRecord);
            this.m_tabHypertension.Controls.Add(this.m_tbpNCZVisitRecord);
            this.m_tabHypertension.Controls.Add(this.m_tbpGXYVisitRecord_GB);
            this.m_tabHypertension.Controls.Add(this.m_tbpTNBVisitRecord_GB);
            this.m_tabHypertension.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tabHypertension.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_tabHypertension.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_tabHypertension.ItemSize = new System.Drawing.Size(170, 34);
            this.m_tabHypertension.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_tabHypertension.Location = new System.Drawing.Point(0, 0);
            this.m_tabHypertension.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabHypertension.Name = "m_tabHypertension";
            this.m_tabHypertension.SelectedIndex = 0;
            this.m_tabHypertension.SelectItemBackColor = System.Drawing.Color.White;
            this.m_tabHypertension.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(142)))), ((int)(((byte)(53)))));
            this.m_tabHypertension.Size = new System.Drawing.Size(1000, 285);
            this.m_tabHypertension.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tabHypertension.TabIndex = 5;
            this.m_tabHypertension.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.m_tabHypertension.UnSelectItemFontColor = System.Drawing.Color.White;
            this.m_tabHypertension.SelectedIndexChanged += new System.EventHandler(this.m_tabHypertension_SelectedIndexChanged);
            // 
            // m_tabpQuestion
            // 
            this.m_tabpQuestion.AutoScroll = true;
            this.m_tabpQuestion.BackColor = System.Drawing.Color.White;
            this.m_tabpQuestion.Controls.Add(this.m_dgvDesQuestion);
            this.m_tabpQuestion.Controls.Add(this.m_gboHBRecordSoap);
            this.m_tabpQuestion.Location = new System.Drawing.Point(4, 38);
            this.m_tabpQuestion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabpQuestion.Name = "m_tabpQuestion";
            this.m_tabpQuestion.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabpQuestion.Size = new System.Drawing.Size(992, 243);
            this.m_tabpQuestion.TabIndex = 0;
            this.m_tabpQuestion.Text = "问题描述";
            // 
            // m_dgvDesQuestion
            // 
            this.m_dgvDesQuestion.AllowUserToAddRows = false;
            this.m_dgvDesQuestion.AllowUserToDeleteRows = false;
            this.m_dgvDesQuestion.AllowUserToResizeRows = false;
            this.m_dgvDesQuestion.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvDesQuestion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvDesQuestion.ColumnHeadersHeight = 30;
            this.m_dgvDesQuestion.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvDesQuestion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colDesDate,
            this.m_colMainQuestion,
            this.m_colS,
            this.m_colO,
            this.m_colA,
            this.m_colP});
            this.m_dgvDesQuestion.EnableHeadersVisualStyles = false;
            this.m_dgvDesQuestion.Location = new System.Drawing.Point(3, 247);
            this.m_dgvDesQuestion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvDesQuestion.MultiSelect = false;
            this.m_dgvDesQuestion.Name = "m_dgvDesQuestion";
            this.m_dgvDesQuestion.ReadOnly = true;
            this.m_dgvDesQuestion.RowHeadersVisible = false;
            this.m_dgvDesQuestion.RowHeadersWidth = 10;
            this.m_dgvDesQuestion.RowTemplate.Height = 23;
            this.m_dgvDesQuestion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvDesQuestion.Size = new System.Drawing.Size(986, 287);
            this.m_dgvDesQuestion.TabIndex = 12;
            this.m_dgvDesQuestion.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvDesQuestion_CellClick);
            // 
            // m_colDesDate
            // 
            this.m_colDesDate.DataPropertyName = "checkdate";
            this.m_colDesDate.HeaderText = "检查日期";
            this.m_colDesDate.Name = "m_colDesDate";
            this.m_colDesDate.ReadOnly = true;
            this.m_colDesDate.Width = 110;
            // 
            // m_colMainQuestion
            // 
            this.m_colMainQuestion.DataPropertyName = "mainquestion";
            this.m_colMainQuestion.HeaderText = "主要健康问题";
            this.m_colMainQuestion.Name = "m_colMainQuestion";
            this.m_colMainQuestion.ReadOnly = true;
            this.m_colMainQuestion.Width = 120;
            // 
            // m_colS
            // 
            this.m_colS.DataPropertyName = "s";
            this.m_colS.HeaderText = "S";
            this.m_colS.Name = "m_colS";
            this.m_colS.ReadOnly = true;
            this.m_colS.Width = 150;
            // 
            // m_colO
            // 
            this.m_colO.DataPropertyName = "o";
            this.m_colO.HeaderText = "O";
            this.m_colO.Name = "m_colO";
            this.m_colO.ReadOnly = true;
            this.m_colO.Width = 150;
            // 
            // m_colA
            // 
            this.m_colA.DataPropertyName = "a";
            this.m_colA.HeaderText = "A";
            this.m_colA.Name = "m_colA";
            this.m_colA.ReadOnly = true;
            this.m_colA.Width = 150;
            // 
            // m_colP
            // 
            this.m_colP.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colP.DataPropertyName = "p";
            this.m_colP.HeaderText = "P";
            this.m_colP.Name = "m_colP";
            this.m_colP.ReadOnly = true;
            // 
            // m_gboHBRecordSoap
            // 
            this.m_gboHBRecordSoap.Controls.Add(this.m_dtpHypQuesDate);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtListMainQues);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtPlan);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtEvaluate);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtImpersonalityInfo);
            this.m_gboHBRecordSoap.Controls.Add(this.m_txtSubjectiveInfo);
            this.m_gboHBRecordSoap.Controls.Add(this.label26);
            this.m_gboHBRecordSoap.Controls.Add(this.label25);
            this.m_gboHBRecordSoap.Controls.Add(this.label24);
            this.m_gboHBRecordSoap.Controls.Add(this.label23);
            this.m_gboHBRecordSoap.Controls.Add(this.label22);
            this.m_gboHBRecordSoap.Controls.Add(this.label21);
            this.m_gboHBRecordSoap.Location = new System.Drawing.Point(3, 4);
            this.m_gboHBRecordSoap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBRecordSoap.Name = "m_gboHBRecordSoap";
            this.m_gboHBRecordSoap.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBRecordSoap.Size = new System.Drawing.Size(986, 243);
            this.m_gboHBRecordSoap.TabIndex = 0;
            this.m_gboHBRecordSoap.TabStop = false;
            this.m_gboHBRecordSoap.Text = "问题描述";
            // 
            // m_dtpHypQuesDate
            // 
            this.m_dtpHypQuesDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpHypQuesDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpHypQuesDate.Location = new System.Drawing.Point(111, 26);
            this.m_dtpHypQuesDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpHypQuesDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpHypQuesDate.Mask = "0000年90月90日";
            this.m_dtpHypQuesDate.Name = "m_dtpHypQuesDate";
            this.m_dtpHypQuesDate.Size = new System.Drawing.Size(142, 26);
            this.m_dtpHypQuesDate.TabIndex = 0;
            this.m_dtpHypQuesDate.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtListMainQues
            // 
            this.m_txtListMainQues.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.SQL;
            this.m_txtListMainQues.Location = new System.Drawing.Point(393, 26);
            this.m_txtListMainQues.m_blnFocuseShow = true;
            this.m_txtListMainQues.m_blnIsReGetData = false;
            this.m_txtListMainQues.m_blnPagination = false;
            this.m_txtListMainQues.m_BlnSendTabSelectOK = true;
            this.m_txtListMainQues.m_dtbDataSourse = null;
            this.m_txtListMainQues.m_intDelayTime = 50;
            this.m_txtListMainQues.m_intPageRows = 15;
            this.m_txtListMainQues.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtListMainQues.m_listViewSize = new System.Drawing.Point(300, 150);
            this.m_txtListMainQues.m_strFieldsArr = new string[] {
        "icd_code",
        "icd_name"};
            this.m_txtListMainQues.m_strSaveField = "dictdefinecode_vchr";
            this.m_txtListMainQues.m_strShowField = "dictname_vchr";
            this.m_txtListMainQues.m_strSQL = null;
            this.m_txtListMainQues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListMainQues.Name = "m_txtListMainQues";
            this.m_txtListMainQues.Size = new System.Drawing.Size(162, 26);
            this.m_txtListMainQues.TabIndex = 1;
            this.m_txtListMainQues.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMainQues_GetListDataSource);
            // 
            // m_txtPlan
            // 
            this.m_txtPlan.AccessibleDescription = "计划";
            this.m_txtPlan.Location = new System.Drawing.Point(592, 152);
            this.m_txtPlan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtPlan.Multiline = true;
            this.m_txtPlan.Name = "m_txtPlan";
            this.m_txtPlan.Size = new System.Drawing.Size(373, 77);
            this.m_txtPlan.TabIndex = 5;
            // 
            // m_txtEvaluate
            // 
            this.m_txtEvaluate.AccessibleDescription = "评估";
            this.m_txtEvaluate.Location = new System.Drawing.Point(592, 65);
            this.m_txtEvaluate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEvaluate.Multiline = true;
            this.m_txtEvaluate.Name = "m_txtEvaluate";
            this.m_txtEvaluate.Size = new System.Drawing.Size(373, 77);
            this.m_txtEvaluate.TabIndex = 4;
            // 
            // m_txtImpersonalityInfo
            // 
            this.m_txtImpersonalityInfo.AccessibleDescription = "客观资料";
            this.m_txtImpersonalityInfo.Location = new System.Drawing.Point(111, 152);
            this.m_txtImpersonalityInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtImpersonalityInfo.Multiline = true;
            this.m_txtImpersonalityInfo.Name = "m_txtImpersonalityInfo";
            this.m_txtImpersonalityInfo.Size = new System.Drawing.Size(397, 77);
            this.m_txtImpersonalityInfo.TabIndex = 3;
            // 
            // m_txtSubjectiveInfo
            // 
            this.m_txtSubjectiveInfo.AccessibleDescription = "主观资料";
            this.m_txtSubjectiveInfo.Location = new System.Drawing.Point(111, 65);
            this.m_txtSubjectiveInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtSubjectiveInfo.Multiline = true;
            this.m_txtSubjectiveInfo.Name = "m_txtSubjectiveInfo";
            this.m_txtSubjectiveInfo.Size = new System.Drawing.Size(397, 77);
            this.m_txtSubjectiveInfo.TabIndex = 2;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(526, 156);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 20);
            this.label26.TabIndex = 7;
            this.label26.Text = "P(计划)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(526, 68);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(57, 20);
            this.label25.TabIndex = 6;
            this.label25.Text = "A(评估)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 155);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 20);
            this.label24.TabIndex = 5;
            this.label24.Text = "O(客观资料)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 68);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(83, 20);
            this.label23.TabIndex = 4;
            this.label23.Text = "S(主观资料)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(281, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 20);
            this.label22.TabIndex = 2;
            this.label22.Text = "主要健康问题：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(22, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 20);
            this.label21.TabIndex = 0;
            this.label21.Text = "*检查日期：";
            // 
            // m_tabpFlower
            // 
            this.m_tabpFlower.AutoScroll = true;
            this.m_tabpFlower.BackColor = System.Drawing.Color.White;
            this.m_tabpFlower.Controls.Add(this.m_gboHBFlow);
            this.m_tabpFlower.Controls.Add(this.groupBox3);
            this.m_tabpFlower.Location = new System.Drawing.Point(4, 38);
            this.m_tabpFlower.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabpFlower.Name = "m_tabpFlower";
            this.m_tabpFlower.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tabpFlower.Size = new System.Drawing.Size(992, 243);
            this.m_tabpFlower.TabIndex = 1;
            this.m_tabpFlower.Text = "病情流程";
            // 
            // m_gboHBFlow
            // 
            this.m_gboHBFlow.Controls.Add(this.m_dgvCheckFlow);
            this.m_gboHBFlow.ForeColor = System.Drawing.Color.Black;
            this.m_gboHBFlow.Location = new System.Drawing.Point(3, 4);
            this.m_gboHBFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBFlow.Name = "m_gboHBFlow";
            this.m_gboHBFlow.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_gboHBFlow.Size = new System.Drawing.Size(419, 562);
            this.m_gboHBFlow.TabIndex = 0;
            this.m_gboHBFlow.TabStop = false;
            this.m_gboHBFlow.Text = "病情流程";
            // 
            // m_dgvCheckFlow
            // 
            this.m_dgvCheckFlow.AllowUserToAddRows = false;
            this.m_dgvCheckFlow.AllowUserToDeleteRows = false;
            this.m_dgvCheckFlow.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvCheckFlow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvCheckFlow.ColumnHeadersHeight = 30;
            this.m_dgvCheckFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCheckFlow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.m_colCheckSchemeId,
            this.m_colDiseaseName});
            this.m_dgvCheckFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCheckFlow.EnableHeadersVisualStyles = false;
            this.m_dgvCheckFlow.Location = new System.Drawing.Point(3, 23);
            this.m_dgvCheckFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dgvCheckFlow.MultiSelect = false;
            this.m_dgvCheckFlow.Name = "m_dgvCheckFlow";
            this.m_dgvCheckFlow.ReadOnly = true;
            this.m_dgvCheckFlow.RowHeadersVisible = false;
            this.m_dgvCheckFlow.RowTemplate.Height = 23;
            this.m_dgvCheckFlow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCheckFlow.Size = new System.Drawing.Size(413, 535);
            this.m_dgvCheckFlow.TabIndex = 0;
            this.m_dgvCheckFlow.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCheckFlow_CellClick);
            this.m_dgvCheckFlow.SelectionChanged += new System.EventHandler(this.m_dgvCheckFlow_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "checkdate_dat";
            this.dataGridViewTextBoxColumn1.HeaderText = "检查时间";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 110;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "checktypename_vchr";
            this.dataGridViewTextBoxColumn3.HeaderText = "检查类型";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // m_colCheckSchemeId
            // 
            this.m_colCheckSchemeId.DataPropertyName = "checkschemeid_chr";
            this.m_colCheckSchemeId.HeaderText = "体检计划号";
            this.m_colCheckSchemeId.Name = "m_colCheckSchemeId";
            this.m_colCheckSchemeId.ReadOnly = true;
            this.m_colCheckSchemeId.Width = 120;
            // 
            // m_colDiseaseName
            // 
            this.m_colDiseaseName.DataPropertyName = "diseasename_vchr";
            this.m_colDiseaseName.HeaderText = "疾病名称";
            this.m_colDiseaseName.Name = "m_colDiseaseName";
            this.m_colDiseaseName.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.m_txtTreamment);
            this.groupBox3.Controls.Add(this.m_txtDutyDoc);
            this.groupBox3.Controls.Add(this.m_txtCheckDat);
            this.groupBox3.Controls.Add(this.m_dgvCheckResult);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.m_txtCureOption);
            this.groupBox3.Controls.Add(this.m_txtCheckOther);
            this.groupBox3.Controls.Add(this.m_txtDiagnose);
            this.groupBox3.Location = new System.Drawing.Point(427, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(567, 562);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "检查结果";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 489);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 20);
            this.label14.TabIndex = 121;
            this.label14.Text = "治疗措施:";
            // 
            // m_txtTreamment
            // 
            this.m_txtTreamment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtTreamment.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtTreamment.Location = new System.Drawing.Point(86, 486);
            this.m_txtTreamment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTreamment.MaxLength = 1000;
            this.m_txtTreamment.Name = "m_txtTreamment";
            this.m_txtTreamment.ReadOnly = true;
            this.m_txtTreamment.Size = new System.Drawing.Size(473, 26);
            this.m_txtTreamment.TabIndex = 122;
            // 
            // m_txtDutyDoc
            // 
            this.m_txtDutyDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_txtDutyDoc.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDutyDoc.Location = new System.Drawing.Point(375, 520);
            this.m_txtDutyDoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDutyDoc.Name = "m_txtDutyDoc";
            this.m_txtDutyDoc.ReadOnly = true;
            this.m_txtDutyDoc.Size = new System.Drawing.Size(183, 26);
            this.m_txtDutyDoc.TabIndex = 120;
        }

        #endregion
    }
}
