/*
 * Shows a report of charge confirmation records in a DataWindow, filtered by order type,
 * confirmation state, ward and time range. The form holds only controls and event handlers: each
 * handler casts objController to clsCtl_Report_d_bih_charge_sf and hands the work to it, so
 * objController must be set by CreateController before any handler runs. On load the controller
 * fills its initial data. A query runs from the Query button, from Ctrl+F, or when a radio choice
 * in either filter group changes. Print, bed and preview go straight to the controller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;
using PinkieControls;
using jalmeDor;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 确认收费单报表。
    /// </summary>
    public  class frmReport_d_bih_charge_sf : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox m_txtBedId;
        private ButtonXP m_btnBed;
        private GroupBox groupBox2;
        public RadioButton m_rdoTakeMed;
        public RadioButton m_rdoShortRe;
        public RadioButton m_rdoShort;
        public RadioButton m_rdoLongRe;
        public RadioButton m_rdoLong;
        public RadioButton m_rdoALL;
        private ButtonXP m_btnCancel;//退出按钮
        public ButtonXP m_cmdQuery;//查询按钮
        private ButtonXP m_cmdPrintView;//打印型预览
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;//开始时间
        private Label label3;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;//病区
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;//结束时间
        private Label label2;
        private Label label1;
        private ButtonXP m_btnPrint;
        private Panel panel1;
        private GroupBox groupBox3;
        public RadioButton m_rdoComfirm3;
        public RadioButton m_rdoComfirm2;
        public RadioButton m_rdoComfirm1;
        public RadioButton m_rdoComfirmAll;

        internal Hashtable m_hasRegId = new Hashtable();  

        public frmReport_d_bih_charge_sf()
        {
            InitializeComponent();
        }
        public override void CreateController()
        {
            // The new controller is given this form through Set_GUI_Apperance, linking the two
            // before any event handler can reach objController.
            objController = new clsCtl_Report_d_bih_charge_sf();

            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Wired to the form's Load event, so the controller prepares its data once the controls
        /// exist and before the user can start a query.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_sf)objController).m_intData ();
        }


        #region 病区选择
        /// <summary>
        /// The three ward handlers pass the find box's list view, search code and chosen item
        /// through to the controller unchanged.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_sf)objController).m_txtAreaInitListView (lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_Report_d_bih_charge_sf)objController).m_txtAreaFindItem (strFindCode,lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_Report_d_bih_charge_sf)objController).m_txtAreaSelectItem (lviSelected);
        }
        #endregion

        #region 查询统计数据
        /// <summary>
        /// Public and tolerant of null arguments, so the key and radio handlers call it directly.
        /// The wait cursor covers only the controller's query call.
        /// </summary>
        public  void m_cmdQuery_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor ;

            ((clsCtl_Report_d_bih_charge_sf)objController).m_lngGetBihTreatBill ();

            this.Cursor = Cursors.Default;
           
        }
        #endregion

        private void buttonXP3_Click(object sender, System.EventArgs e)
        {
            this.Close(); 
        }
        
        private void m_dtpBeginDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_dtpEndDate.Focus();
            }
        }

        private void m_dtpEndDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// Gets keys before the child controls because KeyPreview is set in InitializeComponent.
        /// Escape closes the form. With Ctrl alone held, F, P, V and B run query, print, preview
        /// and bed. Modifiers must equal Keys.Control exactly, so Ctrl+Shift+F does nothing. Ctrl+V
        /// still reaches the preview although its button is hidden.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:   //退出
                    buttonXP3_Click(null, null);
                    break;
            }
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:					//查询
                        m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:					//打印
                        m_btnPrint_Click(null, null);
                        break;

                    case Keys.V:					//打印预览
                        m_cmdPrintView_Click(null, null);
                        break;

                    case Keys.B:					//床位
                        m_btnBed_Click(null, null);
                        break;
                }
            }
            
        }

        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            ArrayList arrBedId = new ArrayList();
            frmBedPatientList frmAddNewCustom = new frmBedPatientList();
            frmAddNewCustom.m_txtArea.Tag = m_txtArea.Tag;
            frmAddNewCustom.m_txtArea.Text = m_txtArea.Text;

            if (frmAddNewCustom.ShowDialog() == DialogResult.OK)
            {
                arrBedId = frmAddNewCustom.m_arrBedId;
                string lstrTem = "";
                for (int i = 0 ; i <arrBedId.Count ; i++)
                {
                    lstrTem += "'"+arrBedId[i]+"'"+",";
                }
                lstrTem = lstrTem.TrimEnd(",".ToCharArray());
                m_txtBedId.Text = lstrTem ;
                m_cmdQuery_Click(null,null);
            }
        }

        public void m_rdCheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires for both the button being cleared and the one being set.
            // Testing Checked keeps a switch between two order types to a single query.
            if (((RadioButton)sender).Checked)
            {
                m_cmdQuery_Click(null,null);
            }
        }


        private void m_btnPrint_Click(object sender, System.EventArgs e)
        {
           ((clsCtl_Report_d_bih_charge_sf)objController).PrintTheDwData ();
        }

        private void m_btnBed_Click(object sender,System.EventArgs e)
        {
              ((clsCtl_Report_d_bih_charge_sf)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Report_d_bih_charge_sf)objController).ViewTheDataWindow();
        }

        private void m_rdoComfirm1_CheckedChanged(object sender, EventArgs e)//确认状态
        {
            m_cmdQuery_Click(null,null);
        }

        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            // Clears the ward text first, so the Enter sent next is handled against an empty
            // search code.
            this.m_txtArea.Text = string.Empty;
            // SendKeys delivers Enter to whichever control has focus, normally the find box that
            // was just double-clicked.
            SendKeys.Send("{Enter}");
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Both filter groups start with a default checked: 全部 for order type and 未确认 for
        /// confirmation. Checked is assigned before the CheckedChanged handlers are attached, so
        /// building the form runs no query. The end-date mask fixes the time at 23时59分, so the
        /// range runs to the end of the chosen day. The bed-id box, its label and the preview
        /// button are created hidden. The filter box docks at the top and dw_1 fills the remaining
        /// space.
        /// </summary>
        private void InitializeComponent()
        {
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_rdoComfirmAll = new System.Windows.Forms.RadioButton();
            this.m_rdoComfirm3 = new System.Windows.Forms.RadioButton();
            this.m_rdoComfirm2 = new System.Windows.Forms.RadioButton();
            this.m_rdoComfirm1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_btnPrint = new PinkieControls.ButtonXP();
            this.m_btnBed = new PinkieControls.ButtonXP();
            this.m_btnCancel = new PinkieControls.ButtonXP();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cmdPrintView = new PinkieControls.ButtonXP();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 117);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalAndVertical;
            this.dw_1.Size = new System.Drawing.Size(1028, 636);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_rdoComfirmAll);
            this.groupBox3.Controls.Add(this.m_rdoComfirm3);
            this.groupBox3.Controls.Add(this.m_rdoComfirm2);
            this.groupBox3.Controls.Add(this.m_rdoComfirm1);
            this.groupBox3.Location = new System.Drawing.Point(639, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(105, 101);
            this.groupBox3.TabIndex = 65;
            this.groupBox3.TabStop = false;
            // 
            // m_rdoComfirmAll
            // 
            this.m_rdoComfirmAll.AutoSize = true;
            this.m_rdoComfirmAll.Location = new System.Drawing.Point(20, 79);
            this.m_rdoComfirmAll.Name = "m_rdoComfirmAll";
            this.m_rdoComfirmAll.Size = new System.Drawing.Size(60, 18);
            this.m_rdoComfirmAll.TabIndex = 3;
            this.m_rdoComfirmAll.Text = "全 部";
            this.m_rdoComfirmAll.UseVisualStyleBackColor = true;
            this.m_rdoComfirmAll.CheckedChanged += new System.EventHandler(this.m_rdoComfirm1_CheckedChanged);
            // 
            // m_rdoComfirm3
            // 
            this.m_rdoComfirm3.AutoSize = true;
            this.m_rdoComfirm3.Location = new System.Drawing.Point(20, 58);
            this.m_rdoComfirm3.Name = "m_rdoComfirm3";
            this.m_rdoComfirm3.Size = new System.Drawing.Size(67, 18);
            this.m_rdoComfirm3.TabIndex = 2;
            this.m_rdoComfirm3.Text = "已作废";
            this.m_rdoComfirm3.UseVisualStyleBackColor = true;
            this.m_rdoComfirm3.CheckedChanged += new System.EventHandler(this.m_rdoComfirm1_CheckedChanged);
            // 
            // m_rdoComfirm2
            // 
            this.m_rdoComfirm2.AutoSize = true;
            this.m_rdoComfirm2.Location = new System.Drawing.Point(20, 36);
            this.m_rdoComfirm2.Name = "m_rdoComfirm2";
            this.m_rdoComfirm2.Size = new System.Drawing.Size(67, 18);
            this.m_rdoComfirm2.TabIndex = 1;
            this.m_rdoComfirm2.Text = "已确认";
            this.m_rdoComfirm2.UseVisualStyleBackColor = true;
            this.m_rdoComfirm2.CheckedChanged += new System.EventHandler(this.m_rdoComfirm1_CheckedChanged);
            // 
            // m_rdoComfirm1
            // 
            this.m_rdoComfirm1.AutoSize = true;
            this.m_rdoComfirm1.Checked = true;
            this.m_rdoComfirm1.Location = new System.Drawing.Point(20, 14);
            this.m_rdoComfirm1.Name = "m_rdoComfirm1";
            this.m_rdoComfirm1.Size = new System.Drawing.Size(67, 18);
            this.m_rdoComfirm1.TabIndex = 0;
            this.m_rdoComfirm1.TabStop = true;
            this.m_rdoComfirm1.Text = "未确认";
            this.m_rdoComfirm1.UseVisualStyleBackColor = true;
            this.m_rdoComfirm1.CheckedChanged += new System.EventHandler(this.m_rdoComfirm1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_btnPrint);
            this.panel1.Controls.Add(this.m_btnBed);
            this.panel1.Controls.Add(this.m_btnCancel);
            this.panel1.Location = new System.Drawing.Point(765, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 108);
            this.panel1.TabIndex = 64;
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new System.Drawing.Point(2, 14);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new System.Drawing.Size(109, 35);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnPrint.DefaultScheme = true;
            this.m_btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnPrint.Hint = "";
            this.m_btnPrint.Location = new System.Drawing.Point(117, 14);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnPrint.Size = new System.Drawing.Size(107, 35);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnBed.DefaultScheme = true;
            this.m_btnBed.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnBed.Hint = "";
            this.m_btnBed.Location = new System.Drawing.Point(4, 63);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnBed.Size = new System.Drawing.Size(108, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_btnCancel.DefaultScheme = true;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnCancel.Hint = "";
            this.m_btnCancel.Location = new System.Drawing.Point(117, 63);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnCancel.Size = new System.Drawing.Size(107, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.Click += new System.EventHandler(this.buttonXP3_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(564, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 62;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdPrintView.DefaultScheme = true;
            this.m_cmdPrintView.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdPrintView.Hint = "";
            this.m_cmdPrintView.Location = new System.Drawing.Point(514, -4);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.Visible = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 61;
            this.m_txtBedId.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShortRe);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLongRe);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(9, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(618, 53);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Location = new System.Drawing.Point(520, 24);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(67, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带  药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Location = new System.Drawing.Point(386, 24);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临 时＋补 次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Location = new System.Drawing.Point(293, 24);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(67, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临  时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Location = new System.Drawing.Point(163, 24);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(109, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长 期＋补 次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Location = new System.Drawing.Point(79, 24);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(67, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长  期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Checked = true;
            this.m_rdoALL.Location = new System.Drawing.Point(7, 24);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(67, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全  部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(230, 82);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 57;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(5, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 50;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(60, 83);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(101, 23);
            this.m_txtArea.TabIndex = 51;
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(439, 82);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日23时59分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 58;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(412, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 53;
            this.label2.Text = "~~~";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 52;
            this.label1.Text = "时间范围";
            // 
            // frmReport_d_bih_charge_sf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 753);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_d_bih_charge_sf";
            this.Text = "确认收费单";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
