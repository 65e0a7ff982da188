/*
 * Shows the ward execution-bill report as an MDI child form. It holds the filter inputs, the
 * toolbar and the DataWindow dw_1, and hands most actions to a clsCtl_Report_d_bih_exec_bill
 * controller that CreateController builds and that the code reaches by casting objController. On
 * Load it first calls the controller's m_intData, then shows optional controls based on a system
 * setting, a derive-version check and the hjalriria kind, and finally selects the first cboType
 * entry. The query, bed, preview, print, item-filter and export buttons and their Ctrl shortcuts
 * each call one controller method, as does checking any of four radio buttons; the close button
 * and Escape close the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


using jalmeDor;
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 报表：病区总执行单
    /// </summary>
    public class frmReport_d_bih_exec_bill : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Holds cboType's selected index, 0, 1 or 2, as set by cboType_SelectedIndexChanged.
        /// </summary>
        internal int m_orderType;
        private System.ComponentModel.IContainer components = null;
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Label label4;
        public jalmeDor.Base.Control.UCTextBoxEx m_txtBedId;
        private System.Windows.Forms.Panel groupBox2;
        /// <summary>
        /// Of the six radio buttons, only m_rdoALL, m_rdoLong, m_rdoLongRe and m_rdoShort raise
        /// m_rdoCheckedChanged; m_rdoTakeMed and m_rdoShortRe start hidden and have no handler
        /// here. m_rdoALL starts checked.
        /// </summary>
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoTakeMed;
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoShortRe;
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoShort;
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoLongRe;
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoLong;
        public jalmeDor.Base.Control.UCRadioButtonEx m_rdoALL;
        /// <summary>
        /// The custom format prints "00时00分" as literal text, so the picker always shows midnight
        /// whatever time the value holds.
        /// </summary>
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpBeginDat;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtArea;
        /// <summary>
        /// Likewise "23时59分" is literal text, so the displayed end time stays fixed while the real
        /// time part can differ.
        /// </summary>
        internal jalmeDor.Base.Control.UCDateTimePickerEx m_dtpEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        public jalmeDor.Base.Control.UCButtonEx m_cmdQuery;
        private jalmeDor.Base.Control.UCButtonEx m_btnPrint;
        private jalmeDor.Base.Control.UCButtonEx m_btnBed;
        private jalmeDor.Base.Control.UCButtonEx m_cmdPrintView;
        private jalmeDor.Base.Control.UCButtonEx m_btnCancel;
        private System.Windows.Forms.Label label5;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtOderCate;
        /// <summary>
        /// Starts hidden and is shown on Load only when setting "1060" equals 1.
        /// </summary>
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtPrintTime;
        private System.Windows.Forms.Label lblPrintTime;
        internal jalmeDor.Base.Control.UCCheckBoxEx m_chkStop;
        internal jalmeDor.Base.Control.UCCheckBoxEx m_cboHis;
        private System.Windows.Forms.Label lblType;
        private jalmeDor.Base.Control.UCComboBoxEx cboType;
        private jalmeDor.Base.Control.UCButtonEx btnItem;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        private jalmeDor.Base.Control.UCPanelEx panel3;
        private jalmeDor.Base.Control.UCButtonEx tbnExport;
        /// <summary>
        /// Created here but never added to Controls by this form, so it never appears on screen.
        /// </summary>
        public Sybase.DataWindow.DataWindowControl dw_2 = new Sybase.DataWindow.DataWindowControl();
        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmReport_d_bih_exec_bill()
        {
            InitializeComponent();
        }

        public void ShowWithParm(string p_str)
        {
            // The cast needs CreateController to have run already. If the string is null or not
            // numeric, TryParse still writes 0 into m_intPrinterType.
            int.TryParse(p_str, out ((clsCtl_Report_d_bih_exec_bill)objController).m_intPrinterType);
            this.Show();
        }

        public override void CreateController()
        {
            objController = new clsCtl_Report_d_bih_exec_bill();
            objController.Set_GUI_Apperance(this);
        }

        private void frmReport_d_bih_exec_bill_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).m_intData();

            int intSetting = 0;
            // Setting "1060" is read for the current hjalriria. Only the exact value 1 shows the
            // print-date controls. A missing or non-numeric value parses to 0 and leaves them
            // hidden.
            int.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1060", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetting);
            if (intSetting == 1)
            {
                this.lblPrintTime.Visible = true;
                this.dtPrintTime.Visible = true;
            }
            #region derive

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.MustItemTake))
            {
                groupBox2.Visible = true;
            }

            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DZY)
            {
                this.lblType.Visible = true;
                this.cboType.Visible = true;
                // Puts cboType at the order-category box's X and 3 px above the label's Y. With
                // the design values, that gives (779, 52 − 3) = (779, 49).
                this.cboType.Location = new System.Drawing.Point(this.m_txtOderCate.Location.X, this.lblType.Location.Y - 3);
            }

            #endregion
            // Setting index 0 raises SelectedIndexChanged, so m_orderType starts at 0 even for
            // hjalririas where cboType stays hidden.
            this.cboType.SelectedIndex = 0;
        }
        /// <summary>
        /// 查询
        /// </summary>
        public void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers the synchronous controller call and is reset to Default once
            // it returns.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            ((clsCtl_Report_d_bih_exec_bill)objController).m_lngGetBihTreatBill();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// 执行“退出”按钮
        /// </summary>
        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 执行快键功能
        /// </summary>
        private void frmReport_d_bih_exec_bill_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //ESC
            if (e.KeyValue == 27)
            {
                this.buttonXP3_Click(null, null);
            }
            // KeyData includes the modifier keys, so only an exact Ctrl+letter matches. For
            // example, Ctrl+Shift+F runs nothing. KeyPreview, set in InitializeComponent, lets the
            // form see these keys before the focused control does.
            switch (e.KeyData)
            {
                // The shortcut handlers receive a null sender and null args, so none of them may
                // read either one.
                case (Keys.F | Keys.Control):
                    m_cmdQuery_Click(null, null);
                    break;
                case (Keys.P | Keys.Control):
                    m_btnPrint_Click(null, null);
                    break;
                case (Keys.V | Keys.Control):
                    m_cmdPrintView_Click(null, null);
                    break;
                case (Keys.B | Keys.Control):
                    m_btnBed_Click(null, null);
                    break;
                case (Keys.E | Keys.Control):
                    tbnExport_Click(null, null);
                    break;
            }
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 切换运行方式
        /// </summary>
        private void m_rdoCheckedChanged(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).DwRetrieve();
        }

        #region 分离新医嘱
        /// <summary>
        /// 切换医嘱类型
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any index other than 0, 1 or 2, such as -1 after the selection is cleared, leaves
            // m_orderType unchanged.
            if (this.cboType.SelectedIndex == 0)
            {
                m_orderType = 0;
            }
            if (this.cboType.SelectedIndex == 1)
            {
                m_orderType = 1;
            }
            if (this.cboType.SelectedIndex == 2)
            {
                m_orderType = 2;
            }
        }
        #endregion

        /// <summary>
        /// 项目过滤
        /// </summary>
        private void btnItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).m_GetItem();
        }

        #region 导出
        private void tbnExport_Click(object sender, EventArgs e)
        {
            ((clsCtl_Report_d_bih_exec_bill)objController).m_ExportItem();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three stacked areas: groupBox1 with the toolbar panel1, panel2 with the filters,
        /// and panel3, which holds dw_1. The form adds panel3 first and groupBox1 last. Because
        /// docking works from the last-added control, groupBox1 takes the top, panel2 sits under
        /// it, and the Fill panel3 gets only the space that is left. Reordering these Adds would
        /// change the stacking.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_d_bih_exec_bill));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.tbnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.btnItem = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdPrintView = new jalmeDor.Base.Control.UCButtonEx();
            this.m_cmdQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.m_btnPrint = new jalmeDor.Base.Control.UCButtonEx();
            this.m_btnBed = new jalmeDor.Base.Control.UCButtonEx();
            this.m_btnCancel = new jalmeDor.Base.Control.UCButtonEx();
            this.cboType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.lblType = new System.Windows.Forms.Label();
            this.m_chkStop = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.m_cboHis = new jalmeDor.Base.Control.UCCheckBoxEx();
            this.m_dtpEndDate = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.dtPrintTime = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.lblPrintTime = new System.Windows.Forms.Label();
            this.m_txtOderCate = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.m_rdoTakeMed = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdoShortRe = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdoShort = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdoLongRe = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdoLong = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.m_rdoALL = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel3 = new jalmeDor.Base.Control.UCPanelEx();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(1, 0);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1189, 590);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1191, 51);
            this.groupBox1.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel1.Controls.Add(this.tbnExport);
            this.panel1.Controls.Add(this.btnItem);
            this.panel1.Controls.Add(this.m_cmdPrintView);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1191, 46);
            this.panel1.TabIndex = 67;
            // 
            // tbnExport
            // 
            this.tbnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.tbnExport.ConerRadius = 5;
            this.tbnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.tbnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tbnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tbnExport.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tbnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.tbnExport.Image = ((System.Drawing.Image)(resources.GetObject("tbnExport.Image")));
            this.tbnExport.ImageNameDefalut = "导出";
            this.tbnExport.ImageNameMouseMove = "导出";
            this.tbnExport.IsRadius = true;
            this.tbnExport.IsShowRect = true;
            this.tbnExport.Location = new System.Drawing.Point(512, 6);
            this.tbnExport.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.tbnExport.Name = "tbnExport";
            this.tbnExport.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tbnExport.RectWidth = 1;
            this.tbnExport.Size = new System.Drawing.Size(103, 34);
            this.tbnExport.TabIndex = 65;
            this.tbnExport.Text = "导出(&E)";
            this.tbnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.tbnExport.UseVisualStyleBackColor = false;
            this.tbnExport.Click += new System.EventHandler(this.tbnExport_Click);
            // 
            // btnItem
            // 
            this.btnItem.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnItem.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnItem.ConerRadius = 5;
            this.btnItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.btnItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnItem.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnItem.Image = ((System.Drawing.Image)(resources.GetObject("btnItem.Image")));
            this.btnItem.ImageNameDefalut = "过滤";
            this.btnItem.ImageNameMouseMove = "过滤";
            this.btnItem.IsRadius = true;
            this.btnItem.IsShowRect = true;
            this.btnItem.Location = new System.Drawing.Point(99, 6);
            this.btnItem.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.btnItem.Name = "btnItem";
            this.btnItem.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnItem.RectWidth = 1;
            this.btnItem.Size = new System.Drawing.Size(99, 34);
            this.btnItem.TabIndex = 64;
            this.btnItem.Text = "项目筛选";
            this.btnItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnItem.UseVisualStyleBackColor = false;
            this.btnItem.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdPrintView.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.m_cmdPrintView.ConerRadius = 5;
            this.m_cmdPrintView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cmdPrintView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdPrintView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdPrintView.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdPrintView.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdPrintView.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdPrintView.Image")));
            this.m_cmdPrintView.ImageNameDefalut = "打印预览";
            this.m_cmdPrintView.ImageNameMouseMove = "打印预览";
            this.m_cmdPrintView.IsRadius = true;
            this.m_cmdPrintView.IsShowRect = true;
            this.m_cmdPrintView.Location = new System.Drawing.Point(296, 6);
            this.m_cmdPrintView.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_cmdPrintView.RectWidth = 1;
            this.m_cmdPrintView.Size = new System.Drawing.Size(118, 34);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_cmdQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.m_cmdQuery.ConerRadius = 5;
            this.m_cmdQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_cmdQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_cmdQuery.ForeColor = System.Drawing.Color.White;
            this.m_cmdQuery.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdQuery.Image")));
            this.m_cmdQuery.ImageNameDefalut = "查询_白色";
            this.m_cmdQuery.ImageNameMouseMove = "查询_白色";
            this.m_cmdQuery.IsRadius = true;
            this.m_cmdQuery.IsShowRect = true;
            this.m_cmdQuery.Location = new System.Drawing.Point(7, 7);
            this.m_cmdQuery.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.m_cmdQuery.RectWidth = 1;
            this.m_cmdQuery.Size = new System.Drawing.Size(88, 32);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnPrint.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.m_btnPrint.ConerRadius = 5;
            this.m_btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrint.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnPrint.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrint.Image")));
            this.m_btnPrint.ImageNameDefalut = "打印";
            this.m_btnPrint.ImageNameMouseMove = "打印";
            this.m_btnPrint.IsRadius = true;
            this.m_btnPrint.IsShowRect = true;
            this.m_btnPrint.Location = new System.Drawing.Point(418, 6);
            this.m_btnPrint.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnPrint.RectWidth = 1;
            this.m_btnPrint.Size = new System.Drawing.Size(89, 34);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnBed.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.m_btnBed.ConerRadius = 5;
            this.m_btnBed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnBed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnBed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnBed.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnBed.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnBed.Image = ((System.Drawing.Image)(resources.GetObject("m_btnBed.Image")));
            this.m_btnBed.ImageNameDefalut = "床位";
            this.m_btnBed.ImageNameMouseMove = "床位";
            this.m_btnBed.IsRadius = true;
            this.m_btnBed.IsShowRect = true;
            this.m_btnBed.Location = new System.Drawing.Point(202, 6);
            this.m_btnBed.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnBed.RectWidth = 1;
            this.m_btnBed.Size = new System.Drawing.Size(90, 34);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnCancel.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.m_btnCancel.ConerRadius = 5;
            this.m_btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCancel.Image")));
            this.m_btnCancel.ImageNameDefalut = "关闭";
            this.m_btnCancel.ImageNameMouseMove = "关闭";
            this.m_btnCancel.IsRadius = true;
            this.m_btnCancel.IsShowRect = true;
            this.m_btnCancel.Location = new System.Drawing.Point(621, 6);
            this.m_btnCancel.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.RectColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.m_btnCancel.RectWidth = 1;
            this.m_btnCancel.Size = new System.Drawing.Size(102, 34);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // cboType
            // 
            this.cboType.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "新增医嘱",
            "长嘱",
            "临嘱"});
            this.cboType.Location = new System.Drawing.Point(816, 49);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(135, 30);
            this.cboType.TabIndex = 78;
            this.cboType.Tag = "";
            this.cboType.Visible = false;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblType.Location = new System.Drawing.Point(15, 52);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(95, 23);
            this.lblType.TabIndex = 77;
            this.lblType.Text = "查询方式：";
            // 
            // m_chkStop
            // 
            this.m_chkStop.AutoSize = true;
            this.m_chkStop.BackColor = System.Drawing.Color.Transparent;
            this.m_chkStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkStop.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_chkStop.Location = new System.Drawing.Point(920, 10);
            this.m_chkStop.Name = "m_chkStop";
            this.m_chkStop.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_chkStop.Size = new System.Drawing.Size(96, 27);
            this.m_chkStop.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_chkStop.TabIndex = 75;
            this.m_chkStop.Text = "含已停止";
            this.m_chkStop.UseVisualStyleBackColor = true;
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.BackColor = System.Drawing.Color.Transparent;
            this.m_cboHis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cboHis.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHis.Location = new System.Drawing.Point(1002, 10);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_cboHis.Size = new System.Drawing.Size(96, 27);
            this.m_cboHis.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_cboHis.TabIndex = 76;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dtpEndDate.CustomFormat = "yyyy年MM月dd日23时59分";
            this.m_dtpEndDate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndDate.Location = new System.Drawing.Point(488, 10);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(205, 29);
            this.m_dtpEndDate.TabIndex = 58;
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(489, 51);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(129, 29);
            this.dtPrintTime.TabIndex = 73;
            this.dtPrintTime.Visible = false;
            // 
            // lblPrintTime
            // 
            this.lblPrintTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintTime.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblPrintTime.Location = new System.Drawing.Point(416, 50);
            this.lblPrintTime.Name = "lblPrintTime";
            this.lblPrintTime.Size = new System.Drawing.Size(79, 26);
            this.lblPrintTime.TabIndex = 74;
            this.lblPrintTime.Text = "执行日期：";
            this.lblPrintTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrintTime.Visible = false;
            // 
            // m_txtOderCate
            // 
            this.m_txtOderCate.blEmptyDefaultString = true;
            this.m_txtOderCate.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtOderCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtOderCate.BorderWidth = 1;
            this.m_txtOderCate.DisplayMember = "";
            this.m_txtOderCate.EmptyTextTip = null;
            this.m_txtOderCate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtOderCate.IsEnterShow = true;
            this.m_txtOderCate.IsNullReturn = false;
            this.m_txtOderCate.Location = new System.Drawing.Point(779, 10);
            this.m_txtOderCate.m_objTag = listViewItem1;
            this.m_txtOderCate.MaxLength = 10;
            this.m_txtOderCate.Name = "m_txtOderCate";
            this.m_txtOderCate.SelectedValue = "";
            this.m_txtOderCate.Size = new System.Drawing.Size(135, 29);
            this.m_txtOderCate.TabIndex = 72;
            this.m_txtOderCate.Tag = listViewItem1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(633, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 23);
            this.label4.TabIndex = 62;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtBedId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtBedId.BorderWidth = 1;
            this.m_txtBedId.EmptyTextTip = null;
            this.m_txtBedId.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBedId.Location = new System.Drawing.Point(709, 50);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 29);
            this.m_txtBedId.TabIndex = 61;
            this.m_txtBedId.Visible = false;
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_dtpBeginDat.CustomFormat = "yyyy年MM月dd日00时00分";
            this.m_dtpBeginDat.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpBeginDat.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(263, 10);
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(200, 29);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(15, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 23);
            this.label3.TabIndex = 50;
            this.label3.Text = "病区：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.blEmptyDefaultString = true;
            this.m_txtArea.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtArea.BorderWidth = 1;
            this.m_txtArea.DisplayMember = "";
            this.m_txtArea.EmptyTextTip = null;
            this.m_txtArea.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtArea.IsEnterShow = true;
            this.m_txtArea.IsNullReturn = false;
            this.m_txtArea.Location = new System.Drawing.Point(56, 8);
            this.m_txtArea.m_objTag = listViewItem2;
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.SelectedValue = "";
            this.m_txtArea.Size = new System.Drawing.Size(135, 29);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.Tag = listViewItem2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(466, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 23);
            this.label2.TabIndex = 53;
            this.label2.Text = "~";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(195, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 23);
            this.label1.TabIndex = 52;
            this.label1.Text = "时间范围：";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label5.Location = new System.Drawing.Point(703, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 23);
            this.label5.TabIndex = 70;
            this.label5.Text = "医嘱类型：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShortRe);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLongRe);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(80, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 33);
            this.groupBox2.TabIndex = 59;
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoTakeMed.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoTakeMed.Location = new System.Drawing.Point(564, 23);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoTakeMed.Size = new System.Drawing.Size(75, 27);
            this.m_rdoTakeMed.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.Visible = false;
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoShortRe.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoShortRe.Location = new System.Drawing.Point(433, 23);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoShortRe.Size = new System.Drawing.Size(126, 27);
            this.m_rdoShortRe.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoShort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoShort.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoShort.Location = new System.Drawing.Point(147, 4);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoShort.Size = new System.Drawing.Size(74, 27);
            this.m_rdoShort.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdoCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoLongRe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLongRe.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoLongRe.Location = new System.Drawing.Point(217, 5);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoLongRe.Size = new System.Drawing.Size(69, 27);
            this.m_rdoLongRe.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "带 药";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdoCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoLong.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoLong.Location = new System.Drawing.Point(77, 4);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoLong.Size = new System.Drawing.Size(74, 27);
            this.m_rdoLong.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdoCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.BackColor = System.Drawing.Color.Transparent;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdoALL.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_rdoALL.Location = new System.Drawing.Point(7, 4);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_rdoALL.Size = new System.Drawing.Size(74, 27);
            this.m_rdoALL.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdoCheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.m_dtpBeginDat);
            this.panel2.Controls.Add(this.m_txtArea);
            this.panel2.Controls.Add(this.cboType);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblType);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.dtPrintTime);
            this.panel2.Controls.Add(this.lblPrintTime);
            this.panel2.Controls.Add(this.m_chkStop);
            this.panel2.Controls.Add(this.m_cboHis);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.m_dtpEndDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.m_txtOderCate);
            this.panel2.Controls.Add(this.m_txtBedId);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1191, 90);
            this.panel2.TabIndex = 79;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel3.Controls.Add(this.dw_1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(5, 146);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panel3.Size = new System.Drawing.Size(1191, 591);
            this.panel3.TabIndex = 80;
            // 
            // frmReport_d_bih_exec_bill
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1201, 742);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_exec_bill";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "病区总执行单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_exec_bill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_exec_bill_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
