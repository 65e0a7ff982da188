/*
 * A window that queries and shows totals of dispensed bags over a chosen time range, in one of two
 * modes held in m_intDate. Mode 0 is the default and is used when the form is opened with ShowThis
 * or m_mthShow; it shows the m_dgvInfo grid and binds the d_bih_configurecharge DataWindow. Mode 1
 * is set by m_mthDateShow; it shows the per-date dgvBottleMarkDate grid and binds
 * d_bih_bottlemarkdate. m_mthShow or m_mthDateShow must run before the Load handler, because Load
 * reads m_intDate and m_glstDietDrug to lay the form out. The query button passes the work to the
 * clsCtl_ConfigChargeQuery controller, and the print and export buttons both act on m_dw.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using System.Collections.Generic;


namespace jalmeDor.Ipd.Piws.Gui
{
    /// <summary>
    /// 配置费汇总查询
    /// </summary>
    public class frmConfigureChargeQuery : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Component Designer generated code
        /// <summary>
        /// Holds dataStore1, and is disposed with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Upper bound of the query range; Load sets it to the end of the current day.
        /// </summary>
        internal System.Windows.Forms.DateTimePicker m_dtpEndTime;
        internal System.Windows.Forms.DateTimePicker m_dtpBeginTime;
        /// <summary>
        /// The print and export handlers act on this DataWindow; Load chooses its DataWindow object
        /// by mode.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl m_dw;
        private Sybase.DataWindow.DataStore dataStore1;
        /// <summary>
        /// Mode 0 grid; each column binds to a result field through its DataPropertyName, for
        /// example NurseUnit binds to nursername_vchr.
        /// </summary>
        internal System.Windows.Forms.DataGridView m_dgvInfo;
        /// <summary>
        /// Area picker; Load fills it with the table returned by m_lngDclGetAllArea.
        /// </summary>
        internal ctlTextBoxItemSelected m_txtDept;
        internal System.Windows.Forms.ToolStripLabel toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        internal System.Windows.Forms.ToolStripLabel m_txtEndTime;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        internal System.Windows.Forms.ToolStripComboBox CobNurtUnit;
        internal System.Windows.Forms.ToolStripButton m_btnQuery;
        internal ToolStripLabel toolStripLabel3;
        internal ToolStripTextBox m_txtRemark;
        internal ToolStripSeparator toolStripSeparator6;
        internal ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton m_btnExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        internal System.Windows.Forms.ToolStrip m_lblDate;
        internal System.Windows.Forms.ToolStripComboBox comType;
        internal System.Windows.Forms.ToolStripButton m_btnPrint;
        /// <summary>
        /// State filter with the choices 全部, 已配 and 已退; in mode 1 its neighbouring label is renamed
        /// 状态.
        /// </summary>
        internal ToolStripComboBox m_cobState;
        /// <summary>
        /// Mode 1 grid, hidden at design time; it sits in the same docked space as m_dgvInfo, and
        /// Load shows it only in date mode.
        /// </summary>
        internal DataGridView dgvBottleMarkDate;
        private ToolStripLabel lblType;
        private DataGridViewTextBoxColumn NurseUnit;
        private DataGridViewTextBoxColumn InpatientId;
        private DataGridViewTextBoxColumn PatientName;
        private DataGridViewTextBoxColumn lont13;
        private DataGridViewTextBoxColumn lont0;
        private DataGridViewTextBoxColumn lont1;
        private DataGridViewTextBoxColumn lont2;
        private DataGridViewTextBoxColumn lont3;
        private DataGridViewTextBoxColumn lont4;
        private DataGridViewTextBoxColumn lont5;
        private DataGridViewTextBoxColumn lont6;
        private DataGridViewTextBoxColumn lont7;
        private DataGridViewTextBoxColumn lont8;
        private DataGridViewTextBoxColumn lont9;
        private DataGridViewTextBoxColumn chemoamount;
        private DataGridViewTextBoxColumn dietamount;
        private DataGridViewTextBoxColumn normalamount;
        private DataGridViewTextBoxColumn totile;
        private DataGridViewTextBoxColumn create_dat;
        private DataGridViewTextBoxColumn lont131;
        private DataGridViewTextBoxColumn lont01;
        private DataGridViewTextBoxColumn lont11;
        private DataGridViewTextBoxColumn lont21;
        private DataGridViewTextBoxColumn lont31;
        private DataGridViewTextBoxColumn lont41;
        private DataGridViewTextBoxColumn lont51;
        private DataGridViewTextBoxColumn lont61;
        private DataGridViewTextBoxColumn lont71;
        private DataGridViewTextBoxColumn lont81;
        private DataGridViewTextBoxColumn lont91;
        private DataGridViewTextBoxColumn chemoamount1;
        private DataGridViewTextBoxColumn dietamount1;
        private DataGridViewTextBoxColumn normalamount1;
        private DataGridViewTextBoxColumn tolile1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Both grids dock Fill at the same position, so only the one left visible for the current
        /// mode is seen. The button labelled 导出 is named m_btnExit and is wired to the export
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigureChargeQuery));
            this.dataStore1 = new Sybase.DataWindow.DataStore(this.components);
            this.dgvBottleMarkDate = new System.Windows.Forms.DataGridView();
            this.create_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont131 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont71 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont91 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chemoamount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dietamount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.normalamount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tolile1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_dgvInfo = new System.Windows.Forms.DataGridView();
            this.NurseUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InpatientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lont9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chemoamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dietamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.normalamount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dw = new Sybase.DataWindow.DataWindowControl();
            this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_dtpBeginTime = new System.Windows.Forms.DateTimePicker();
            this.m_lblDate = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.m_txtEndTime = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.CobNurtUnit = new System.Windows.Forms.ToolStripComboBox();
            this.lblType = new System.Windows.Forms.ToolStripLabel();
            this.comType = new System.Windows.Forms.ToolStripComboBox();
            this.m_cobState = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.m_txtRemark = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dataStore1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBottleMarkDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfo)).BeginInit();
            this.m_lblDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataStore1
            // 
            this.dataStore1.DataWindowObject = null;
            this.dataStore1.LibraryList = null;
            // 
            // dgvBottleMarkDate
            // 
            this.dgvBottleMarkDate.AllowUserToAddRows = false;
            this.dgvBottleMarkDate.AllowUserToDeleteRows = false;
            this.dgvBottleMarkDate.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dgvBottleMarkDate.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvBottleMarkDate.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvBottleMarkDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvBottleMarkDate.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Menu;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.InfoText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBottleMarkDate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvBottleMarkDate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.create_dat,
            this.lont131,
            this.lont01,
            this.lont11,
            this.lont21,
            this.lont31,
            this.lont41,
            this.lont51,
            this.lont61,
            this.lont71,
            this.lont81,
            this.lont91,
            this.chemoamount1,
            this.dietamount1,
            this.normalamount1,
            this.tolile1});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvBottleMarkDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBottleMarkDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBottleMarkDate.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.dgvBottleMarkDate.Location = new System.Drawing.Point(0, 45);
            this.dgvBottleMarkDate.Name = "dgvBottleMarkDate";
            this.dgvBottleMarkDate.ReadOnly = true;
            this.dgvBottleMarkDate.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvBottleMarkDate.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBottleMarkDate.RowTemplate.Height = 23;
            this.dgvBottleMarkDate.Size = new System.Drawing.Size(1028, 620);
            this.dgvBottleMarkDate.TabIndex = 13;
            this.dgvBottleMarkDate.Visible = false;
            this.dgvBottleMarkDate.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvBottleMarkDate_RowsAdded);
            // 
            // create_dat
            // 
            this.create_dat.DataPropertyName = "create_dat";
            this.create_dat.HeaderText = "日期";
            this.create_dat.Name = "create_dat";
            this.create_dat.ReadOnly = true;
            this.create_dat.Width = 120;
            // 
            // lont131
            // 
            this.lont131.DataPropertyName = "1-3";
            this.lont131.HeaderText = "1-3批袋";
            this.lont131.Name = "lont131";
            this.lont131.ReadOnly = true;
            this.lont131.Width = 115;
            // 
            // lont01
            // 
            this.lont01.DataPropertyName = "aoumt0";
            this.lont01.HeaderText = "0批袋";
            this.lont01.Name = "lont01";
            this.lont01.ReadOnly = true;
            // 
            // lont11
            // 
            this.lont11.DataPropertyName = "aoumt1";
            this.lont11.HeaderText = "1批袋";
            this.lont11.Name = "lont11";
            this.lont11.ReadOnly = true;
            // 
            // lont21
            // 
            this.lont21.DataPropertyName = "aoumt2";
            this.lont21.HeaderText = "2批袋";
            this.lont21.Name = "lont21";
            this.lont21.ReadOnly = true;
            // 
            // lont31
            // 
            this.lont31.DataPropertyName = "aoumt3";
            this.lont31.HeaderText = "3批袋";
            this.lont31.Name = "lont31";
            this.lont31.ReadOnly = true;
            // 
            // lont41
            // 
            this.lont41.DataPropertyName = "aoumt4";
            this.lont41.HeaderText = "4批袋";
            this.lont41.Name = "lont41";
            this.lont41.ReadOnly = true;
            // 
            // lont51
            // 
            this.lont51.DataPropertyName = "aoumt5";
            this.lont51.HeaderText = "5批袋";
            this.lont51.Name = "lont51";
            this.lont51.ReadOnly = true;
            // 
            // lont61
            // 
            this.lont61.DataPropertyName = "aoumt6";
            this.lont61.HeaderText = "6批袋";
            this.lont61.Name = "lont61";
            this.lont61.ReadOnly = true;
            // 
            // lont71
            // 
            this.lont71.DataPropertyName = "aoumt7";
            this.lont71.HeaderText = "7批袋";
            this.lont71.Name = "lont71";
            this.lont71.ReadOnly = true;
            // 
            // lont81
            // 
            this.lont81.DataPropertyName = "aoumt8";
            this.lont81.HeaderText = "8批袋";
            this.lont81.Name = "lont81";
            this.lont81.ReadOnly = true;
            // 
            // lont91
            // 
            this.lont91.DataPropertyName = "aoumt9";
            this.lont91.HeaderText = "9批袋";
            this.lont91.Name = "lont91";
            this.lont91.ReadOnly = true;
            // 
            // chemoamount1
            // 
            this.chemoamount1.DataPropertyName = "chemoamount";
            this.chemoamount1.HeaderText = "化疗";
            this.chemoamount1.Name = "chemoamount1";
            this.chemoamount1.ReadOnly = true;
            // 
            // dietamount1
            // 
            this.dietamount1.DataPropertyName = "dietamount";
            this.dietamount1.HeaderText = "营养袋";
            this.dietamount1.Name = "dietamount1";
            this.dietamount1.ReadOnly = true;
            // 
            // normalamount1
            // 
            this.normalamount1.DataPropertyName = "normalamount";
            this.normalamount1.HeaderText = "普通输液";
            this.normalamount1.Name = "normalamount1";
            this.normalamount1.ReadOnly = true;
            // 
            // tolile1
            // 
            this.tolile1.DataPropertyName = "tolile";
            this.tolile1.HeaderText = "总袋";
            this.tolile1.Name = "tolile1";
            this.tolile1.ReadOnly = true;
            this.tolile1.Width = 120;
            // 
            // m_txtDept
            // 
            this.m_txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDept.DisplayMember = "";
            this.m_txtDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.IsEnterShow = true;
            this.m_txtDept.Location = new System.Drawing.Point(444, 11);
            this.m_txtDept.m_objTag = listViewItem1;
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.SelectedValue = "";
            this.m_txtDept.Size = new System.Drawing.Size(120, 23);
            this.m_txtDept.TabIndex = 12;
            this.m_txtDept.Tag = listViewItem1;
            this.m_txtDept.Text = "全部病区";
            // 
            // m_dgvInfo
            // 
            this.m_dgvInfo.AllowUserToAddRows = false;
            this.m_dgvInfo.AllowUserToDeleteRows = false;
            this.m_dgvInfo.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_dgvInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_dgvInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Menu;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.InfoText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_dgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NurseUnit,
            this.InpatientId,
            this.PatientName,
            this.lont13,
            this.lont0,
            this.lont1,
            this.lont2,
            this.lont3,
            this.lont4,
            this.lont5,
            this.lont6,
            this.lont7,
            this.lont8,
            this.lont9,
            this.chemoamount,
            this.dietamount,
            this.normalamount,
            this.totile});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvInfo.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_dgvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvInfo.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.m_dgvInfo.Location = new System.Drawing.Point(0, 45);
            this.m_dgvInfo.Name = "m_dgvInfo";
            this.m_dgvInfo.ReadOnly = true;
            this.m_dgvInfo.RowHeadersVisible = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dgvInfo.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.m_dgvInfo.RowTemplate.Height = 23;
            this.m_dgvInfo.Size = new System.Drawing.Size(1028, 620);
            this.m_dgvInfo.TabIndex = 11;
            this.m_dgvInfo.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dgvInfo_RowsAdded);
            // 
            // NurseUnit
            // 
            this.NurseUnit.DataPropertyName = "nursername_vchr";
            this.NurseUnit.HeaderText = "病区";
            this.NurseUnit.Name = "NurseUnit";
            this.NurseUnit.ReadOnly = true;
            this.NurseUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NurseUnit.Width = 150;
            // 
            // InpatientId
            // 
            this.InpatientId.DataPropertyName = "inpatientid_vchr";
            this.InpatientId.HeaderText = "住院号";
            this.InpatientId.Name = "InpatientId";
            this.InpatientId.ReadOnly = true;
            this.InpatientId.Width = 120;
            // 
            // PatientName
            // 
            this.PatientName.DataPropertyName = "patientname_vchr";
            this.PatientName.HeaderText = "病人";
            this.PatientName.Name = "PatientName";
            this.PatientName.ReadOnly = true;
            this.PatientName.Width = 120;
            // 
            // lont13
            // 
            this.lont13.DataPropertyName = "1-3";
            this.lont13.HeaderText = "1-3批袋";
            this.lont13.Name = "lont13";
            this.lont13.ReadOnly = true;
            this.lont13.Width = 115;
            // 
            // lont0
            // 
            this.lont0.DataPropertyName = "aoumt0";
            this.lont0.HeaderText = "0批袋";
            this.lont0.Name = "lont0";
            this.lont0.ReadOnly = true;
            // 
            // lont1
            // 
            this.lont1.DataPropertyName = "aoumt1";
            this.lont1.HeaderText = "1批袋";
            this.lont1.Name = "lont1";
            this.lont1.ReadOnly = true;
            // 
            // lont2
            // 
            this.lont2.DataPropertyName = "aoumt2";
            this.lont2.HeaderText = "2批袋";
            this.lont2.Name = "lont2";
            this.lont2.ReadOnly = true;
            // 
            // lont3
            // 
            this.lont3.DataPropertyName = "aoumt3";
            this.lont3.HeaderText = "3批袋";
            this.lont3.Name = "lont3";
            this.lont3.ReadOnly = true;
            // 
            // lont4
            // 
            this.lont4.DataPropertyName = "aoumt4";
            this.lont4.HeaderText = "4批号";
            this.lont4.Name = "lont4";
            this.lont4.ReadOnly = true;
            // 
            // lont5
            // 
            this.lont5.DataPropertyName = "aoumt5";
            this.lont5.HeaderText = "5批号";
            this.lont5.Name = "lont5";
            this.lont5.ReadOnly = true;
            // 
            // lont6
            // 
            this.lont6.DataPropertyName = "aoumt6";
            this.lont6.HeaderText = "6批号";
            this.lont6.Name = "lont6";
            this.lont6.ReadOnly = true;
            // 
            // lont7
            // 
            this.lont7.DataPropertyName = "aoumt7";
            this.lont7.HeaderText = "7批号";
            this.lont7.Name = "lont7";
            this.lont7.ReadOnly = true;
            // 
            // lont8
            // 
            this.lont8.DataPropertyName = "aoumt8";
            this.lont8.HeaderText = "8批号";
            this.lont8.Name = "lont8";
            this.lont8.ReadOnly = true;
            // 
            // lont9
            // 
            this.lont9.DataPropertyName = "aoumt9";
            this.lont9.HeaderText = "9批号";
            this.lont9.Name = "lont9";
            this.lont9.ReadOnly = true;
            // 
            // chemoamount
            // 
            this.chemoamount.DataPropertyName = "chemoamount";
            this.chemoamount.HeaderText = "化疗";
            this.chemoamount.Name = "chemoamount";
            this.chemoamount.ReadOnly = true;
            this.chemoamount.Width = 90;
            // 
            // dietamount
            // 
            this.dietamount.DataPropertyName = "dietamount";
            this.dietamount.HeaderText = "营养袋";
            this.dietamount.Name = "dietamount";
            this.dietamount.ReadOnly = true;
            this.dietamount.Width = 90;
            // 
            // normalamount
            // 
            this.normalamount.DataPropertyName = "normalamount";
            this.normalamount.HeaderText = "普通输液";
            this.normalamount.Name = "normalamount";
            this.normalamount.ReadOnly = true;
            this.normalamount.Width = 90;
            // 
            // totile
            // 
            this.totile.DataPropertyName = "tolile";
            this.totile.HeaderText = "总袋";
            this.totile.Name = "totile";
            this.totile.ReadOnly = true;
            this.totile.Width = 120;
            // 
            // m_dw
            // 
            this.m_dw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dw.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.m_dw.DataWindowObject = "";
            this.m_dw.LibraryList = "";
            this.m_dw.Location = new System.Drawing.Point(117, 47);
            this.m_dw.Name = "m_dw";
            this.m_dw.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dw.Size = new System.Drawing.Size(909, 614);
            this.m_dw.TabIndex = 10;
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtpEndTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndTime.Location = new System.Drawing.Point(231, 12);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new System.Drawing.Size(174, 23);
            this.m_dtpEndTime.TabIndex = 9;
            // 
            // m_dtpBeginTime
            // 
            this.m_dtpBeginTime.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtpBeginTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBeginTime.Location = new System.Drawing.Point(44, 11);
            this.m_dtpBeginTime.Name = "m_dtpBeginTime";
            this.m_dtpBeginTime.Size = new System.Drawing.Size(174, 23);
            this.m_dtpBeginTime.TabIndex = 8;
            // 
            // m_lblDate
            // 
            this.m_lblDate.AutoSize = false;
            this.m_lblDate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_lblDate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblDate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolStripLabel5,
            this.toolStripLabel4,
            this.toolStripLabel1,
            this.m_txtEndTime,
            this.toolStripSeparator4,
            this.toolStripLabel2,
            this.CobNurtUnit,
            this.lblType,
            this.comType,
            this.m_cobState,
            this.toolStripSeparator6,
            this.m_btnQuery,
            this.toolStripLabel3,
            this.m_txtRemark,
            this.toolStripSeparator1,
            this.m_btnPrint,
            this.toolStripSeparator2,
            this.m_btnExit,
            this.toolStripSeparator5});
            this.m_lblDate.Location = new System.Drawing.Point(0, 0);
            this.m_lblDate.Name = "m_lblDate";
            this.m_lblDate.Size = new System.Drawing.Size(1028, 45);
            this.m_lblDate.TabIndex = 5;
            this.m_lblDate.Text = "toolStrip1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(0, 42);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(49, 42);
            this.toolStripLabel5.Text = "时间：";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(140, 42);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(41, 42);
            this.toolStripLabel1.Text = "   ～ ";
            // 
            // m_txtEndTime
            // 
            this.m_txtEndTime.AutoSize = false;
            this.m_txtEndTime.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtEndTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEndTime.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.m_txtEndTime.Name = "m_txtEndTime";
            this.m_txtEndTime.Size = new System.Drawing.Size(165, 23);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 45);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(35, 42);
            this.toolStripLabel2.Text = "病区";
            // 
            // CobNurtUnit
            // 
            this.CobNurtUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CobNurtUnit.Name = "CobNurtUnit";
            this.CobNurtUnit.Size = new System.Drawing.Size(121, 45);
            this.CobNurtUnit.Text = "全部";
            // 
            // lblType
            // 
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 42);
            this.lblType.Text = "类型";
            // 
            // comType
            // 
            this.comType.AutoSize = false;
            this.comType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comType.Items.AddRange(new object[] {
            "明细单",
            "汇总单"});
            this.comType.Name = "comType";
            this.comType.Size = new System.Drawing.Size(65, 22);
            this.comType.Text = "汇总单";
            // 
            // m_cobState
            // 
            this.m_cobState.AutoCompleteCustomSource.AddRange(new string[] {
            "已配",
            "已退"});
            this.m_cobState.AutoSize = false;
            this.m_cobState.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cobState.Items.AddRange(new object[] {
            "全部",
            "已配",
            "已退"});
            this.m_cobState.Name = "m_cobState";
            this.m_cobState.Size = new System.Drawing.Size(50, 22);
            this.m_cobState.Text = "全部";
            this.m_cobState.ToolTipText = "选择瓶签状态";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 45);
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.AutoSize = false;
            this.m_btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("m_btnQuery.Image")));
            this.m_btnQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.Size = new System.Drawing.Size(80, 36);
            this.m_btnQuery.Text = "查询(&Q)";
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(0, 44);
            this.toolStripLabel3.Text = "备注";
            this.toolStripLabel3.Visible = false;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AutoSize = false;
            this.m_txtRemark.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtRemark.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.Size = new System.Drawing.Size(0, 25);
            this.m_txtRemark.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.AutoSize = false;
            this.m_btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrint.Image")));
            this.m_btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnPrint.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 35);
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 45);
            // 
            // m_btnExit
            // 
            this.m_btnExit.AutoSize = false;
            this.m_btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_btnExit.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(75, 33);
            this.m_btnExit.Text = "导出(&E)";
            this.m_btnExit.ToolTipText = "导出(E)";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 45);
            // 
            // frmConfigureChargeQuery
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(1028, 665);
            this.Controls.Add(this.m_dgvInfo);
            this.Controls.Add(this.dgvBottleMarkDate);
            this.Controls.Add(this.m_txtDept);
            this.Controls.Add(this.m_dtpEndTime);
            this.Controls.Add(this.m_dtpBeginTime);
            this.Controls.Add(this.m_lblDate);
            this.Controls.Add(this.m_dw);
            this.Name = "frmConfigureChargeQuery";
            this.Text = "配置费汇总查询";
            this.Load += new System.EventHandler(this.frmConfigureChargeQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataStore1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBottleMarkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvInfo)).EndInit();
            this.m_lblDate.ResumeLayout(false);
            this.m_lblDate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #region 主控制器
        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            // Passes this form to the controller, which can reach the internal controls declared
            // above.
            this.objController = new clsCtl_ConfigChargeQuery();
            this.objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        public void ShowThis()
        {
            this.Show();
        }

        /// <summary>
        /// 当前实体
        /// </summary>
        internal List<string> m_glstDietDrug;

        /// <summary>
        /// 操作显示
        /// </summary>
        public void m_mthShow(string p_strDietDrug)
        {
            // Splits the list on '*', so "A*B" gives ["A","B"]. A non-null list keeps the 化疗, 营养袋
            // and 普通输液 columns visible when Load runs.
            this.m_glstDietDrug = new List<String>(p_strDietDrug.Split('*'));
            this.Show();
        }

        /// <summary>
        /// 日期显示药品
        /// </summary>
        /// <param name="p_strDietDrug"></param>
        public void m_mthDateShow(string p_strDietDrug)
        {
            this.m_glstDietDrug = new List<String>(p_strDietDrug.Split('*'));
            // Switches to date mode before Show, so the Load event raised by Show sees the value
            // 1.
            this.m_intDate = 1;
            this.Show();
        }

        /// <summary>
        /// 判断是按瓶签汇总查询还是按日期查询
        /// </summary>
        internal int m_intDate;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmConfigureChargeQuery()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmConfigureChargeQuery_Load(object sender, System.EventArgs e)
        {
            //初始化时间
            this.m_dtpBeginTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日") + " 00时00分00秒");
            // Together with the line above, this covers the whole current day, from 00:00:00 to
            // 23:59:59.
            this.m_dtpEndTime.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy年MM月dd日23时59分59秒"));

            // An int field starts at 0, so a form opened without m_mthDateShow takes this branch.
            if (this.m_intDate.Equals(0))
            {
                this.m_dw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                this.m_dw.DataWindowObject = "d_bih_configurecharge";
                // Sorting is turned off on every column, so rows keep the order in which they were
                // added.
                foreach (DataGridViewColumn dr in this.m_dgvInfo.Columns)
                {
                    dr.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // The list is null when the form is opened through ShowThis, so the three category
                // columns are hidden.
                if (this.m_glstDietDrug == null)
                {
                    this.chemoamount.Visible = false;
                    this.normalamount.Visible = false;
                    this.dietamount.Visible = false;
                }
            }
            else if (this.m_intDate.Equals(1))
            {
                // Date mode hides the area filters, renames the type label to 状态, swaps the
                // visible grid and trims the pickers to dates only.
                this.m_dw.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.pharmacy");
                this.m_dw.DataWindowObject = "d_bih_bottlemarkdate";
                this.comType.Visible = false;
                this.toolStripLabel2.Visible = false;
                this.m_txtDept.Visible = false;
                this.CobNurtUnit.Visible = false;
                this.m_txtDept.Enabled = false;
                this.lblType.Text = "状态";
                this.Text = "瓶签按日期汇总";
                this.m_dgvInfo.Visible = false;
                this.dgvBottleMarkDate.Visible = true;
                this.m_dtpBeginTime.CustomFormat = "yyyy年MM月dd日";
                this.m_dtpEndTime.CustomFormat = "yyyy年MM月dd日";

                // These three columns belong to m_dgvInfo; the matching columns of
                // dgvBottleMarkDate, such as chemoamount1, are not touched here.
                if (this.m_glstDietDrug == null)
                {
                    this.chemoamount.Visible = false;
                    this.normalamount.Visible = false;
                    this.dietamount.Visible = false;
                }
            }

            {
                // The area list is loaded in both modes, even though the picker is hidden in date
                // mode.
                DataTable dtArea = new DataTable();
                {
                    clsDcl_ConfigureChargeQuery clsDclConfigCharge = new clsDcl_ConfigureChargeQuery();
                    // The data-access object is used for this one call and is disposed straight
                    // after it.
                    clsDclConfigCharge.m_lngDclGetAllArea(out dtArea);
                    clsDclConfigCharge.Dispose(); clsDclConfigCharge = null;

                    if (dtArea != null)
                    {
                        // The id column has width 0, the unit name 130 and the pinyin code 50; the
                        // name column is the one shown in the box.
                        this.m_txtDept.Columns.AddRange(
                              new ctlTextBoxItemSelected.TextBoxFilterColumn[]
				            {
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室id", 0),
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "护理单元名称",130),
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",50)
                                });
                        this.m_txtDept.DisplayMember = "deptname_vchr";
                        this.m_txtDept.DataSource = dtArea;
                        this.m_txtDept.IsEnterShow = true;
                    }
                    if (dtArea != null)
                        dtArea.Dispose();
                    dtArea = null;
                }
            }
        }


        /// <summary>
        /// 查询
        /// </summary>
        private void m_btnQuery_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The finally block below restores the cursor even if the controller call throws.
                this.Cursor = Cursors.WaitCursor;
                // Each mode calls a different controller method; a value other than 0 or 1 runs no
                // query.
                if (this.m_intDate.Equals(0))
                {
                    ((clsCtl_ConfigChargeQuery)this.objController).m_mthGetData();
                }
                else if (this.m_intDate.Equals(1))
                {
                    ((clsCtl_ConfigChargeQuery)this.objController).m_mthGetBottleMarkDate();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// 打印
        /// </summary>
        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
            // Prints the contents of m_dw; neither grid is printed.
            this.m_dw.Print(true, true);
        }

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            // Despite the handler's name, this is the 导出 button, and it exports m_dw to Excel.
            clsExcelExporter.m_mthExportPtDwToExcel(this.m_dw);
        }

        /// <summary>
        /// Always runs the summary query, whatever the current mode.
        /// </summary>
        private void m_btnOutAll_Click(object sender, EventArgs e)
        {
            ((clsCtl_ConfigChargeQuery)this.objController).m_mthGetData();
        }

        /// <summary>
        /// Disposes the form, which closes it.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Every add event rescans all rows, so rows marked earlier stay marked. A row whose
        /// NurseUnit cell reads 小计 or 合计 gets red text on lavender. Each NurseUnit value must be
        /// non-null, because ToString is called on it.
        /// </summary>
        private void m_dgvInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int index = 0; index < this.m_dgvInfo.Rows.Count; index++)
            {
                if (this.m_dgvInfo.Rows[index].Cells["NurseUnit"].Value.ToString() == "小计" ||
                    this.m_dgvInfo.Rows[index].Cells["NurseUnit"].Value.ToString() == "合计")
                {
                    this.m_dgvInfo.Rows[index].DefaultCellStyle.ForeColor = Color.Red;
                    this.m_dgvInfo.Rows[index].DefaultCellStyle.BackColor = Color.Lavender;
                }
            }
        }

        /// <summary>
        /// Only the newest row is checked, so a 合计 row is coloured when it is added last. Its
        /// background follows the grid's alternating pattern: with Count 5 the index is 4, which is
        /// even, so White; with Count 6 the index is 5, which is odd, so Lavender, matching
        /// AlternatingRowsDefaultCellStyle.
        /// </summary>
        private void dgvBottleMarkDate_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (this.dgvBottleMarkDate.Rows[this.dgvBottleMarkDate.Rows.Count - 1].Cells[0].Value.ToString().Trim().Equals(("合计").Trim()))
            {
                this.dgvBottleMarkDate.Rows[this.dgvBottleMarkDate.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                if ((this.dgvBottleMarkDate.Rows.Count - 1) % 2 == 0)
                    this.dgvBottleMarkDate.Rows[this.dgvBottleMarkDate.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                else
                    this.dgvBottleMarkDate.Rows[this.dgvBottleMarkDate.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Lavender;
            }
        }
    }
}
