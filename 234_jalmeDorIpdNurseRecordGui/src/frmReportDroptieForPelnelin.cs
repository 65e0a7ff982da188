/*
 * Builds the ward drip-infusion bottle-label screen and passes nearly every user action to a
 * controller: querying, printing, choosing beds, changing order type or search type, and the ward
 * lookup box. CreateController stores a clsCtlReportDroptieForPelnelin in objController, and every
 * handler casts it back to that type. The caller fills the order ID, the row counts and the
 * non-execution flag through m_mthShowParm or ShowWithParm before calling Show, so the Load
 * handler already sees them. Load binds the visible label DataWindow and a hidden child
 * DataWindow, and it rearranges the order-type radios when non-execution mode is on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Ipd.Base.Gui.ReportForm;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 滴注类药物贴瓶标签查询(新．二打标准格式)
    /// </summary>
    public class frmReportDroptieForPelnelin : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 父窗口传递条码
        /// </summary>
        internal string m_strORDERID_VCHR;

        /// <summary>
        /// Defaults for the two label styles, 5 rows for style one and 4 for style two. They stay
        /// in force when the form is opened through ShowWithParm, because only m_mthShowParm
        /// overwrites them.
        /// </summary>
        internal int m_intRowCount = 5;
        internal int m_intStyleTwoRowCount = 4;

        /// <summary>
        /// 非执行贴瓶单标识
        /// </summary>
        internal int m_intNotExec;

        private System.ComponentModel.IContainer components = null;
        public Sybase.DataWindow.DataWindowControl dw_1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox m_txtBedId;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton m_rdoTakeMed;
        public System.Windows.Forms.RadioButton m_rdoShortRe;
        public System.Windows.Forms.RadioButton m_rdoShort;
        public System.Windows.Forms.RadioButton m_rdoLongRe;
        public System.Windows.Forms.RadioButton m_rdoLong;
        public System.Windows.Forms.RadioButton m_rdoALL;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Button m_btnPrint;
        private System.Windows.Forms.Button m_btnBed;
        private System.Windows.Forms.Button m_cmdPrintView;
        private System.Windows.Forms.Button m_btnCancel;
        internal System.Windows.Forms.ComboBox m_cbbSerchType;
        internal System.Windows.Forms.Label m_lbDesc;
        internal System.Windows.Forms.CheckBox m_ckbOut;
        internal System.Windows.Forms.CheckBox m_ckbRepare;
        internal System.Windows.Forms.CheckBox m_ckbStoped;
        /// <summary>
        /// Hidden helper DataWindows that the user never sees. Load binds dsTemp to the child
        /// object d_bih_droptie_child. The designer gives m_dwc1 and m_dwc2 that same object name
        /// but leaves their library list empty.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl dsTemp;
        internal Sybase.DataWindow.DataWindowControl m_dwc1;
        internal Sybase.DataWindow.DataWindowControl m_dwc2;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.DateTimePicker dtPrintTime;
        private System.Windows.Forms.Label lblPrintTime;
        internal System.Windows.Forms.CheckBox m_cboHis;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.RadioButton m_rdoStyle2;
        internal System.Windows.Forms.RadioButton m_rdoStyle1;

        /// <summary>
        /// 初始化
        /// </summary>
        public frmReportDroptieForPelnelin()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Every handler below casts objController to this type, so putting any other controller
        /// type here makes those casts throw InvalidCastException.
        /// </summary>
        public override void CreateController()
        {
            
            objController = new clsCtlReportDroptieForPelnelin();
            objController.Set_GUI_Apperance(this);
         
        }

        /// <summary>
        /// The fields are assigned in order and the numbers are parsed with int.Parse. A null or
        /// non-numeric string throws before Show, but the fields set before it keep their new
        /// values. Example: ("A1", "6", "3", "1") gives 6 rows for style one, 3 for style two and
        /// turns on non-execution mode.
        /// </summary>
        public void m_mthShowParm(string p_str, string p_strStyleOneRowCount, string p_strStyleTwoRowCount, string p_strNoeExec)
        {
            m_strORDERID_VCHR = p_str;
            m_intRowCount = int.Parse(p_strStyleOneRowCount);
            m_intStyleTwoRowCount = int.Parse(p_strStyleTwoRowCount);
            m_intNotExec = int.Parse(p_strNoeExec);

            this.Show();
        }
        /// <summary>
        /// Sets only the order ID, so the row counts keep their defaults and m_intNotExec stays 0.
        /// </summary>
        public void ShowWithParm(string p_str)
        {
            m_strORDERID_VCHR = p_str;
            this.Show();
        }
        /// <summary>
        /// The controller's m_intData runs before any DataWindow is bound. Each control gets its
        /// library list before its object name, so the name can be looked up in those libraries.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).m_intData();
            //打印标签

            this.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dw_1.DataWindowObject = "d_bih_droptie_pelnelin";

            this.dsTemp.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.dsTemp.DataWindowObject = "d_bih_droptie_child";

            string p_STRFLAG = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1060", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The execution date is shown only when system setting 1060 for the current hjalriria
            // is "1". It defaults to tomorrow, e.g. opened on the 14th it shows the 15th.
            if (p_STRFLAG == "1")
            {
                this.lblPrintTime.Visible = true;
                this.dtPrintTime.Visible = true;
                this.dtPrintTime.Value = System.DateTime.Now.AddDays(1);
            }

            // Non-execution mode hides the long-term + make-up radio, selects the first search
            // type (by date) and checks the long-term radio. Setting the index can raise
            // SelectedIndexChanged, which calls SelectType. Checking m_rdoLong clears the designer
            // default m_rdoShortRe, and only m_rdoLong's handler builds the report. The remaining
            // radios are then moved to new X positions.
            if (m_intNotExec == 1)
            {
                m_rdoLongRe.Visible = false;
                m_cbbSerchType.SelectedIndex = 0;
                m_rdoLong.Checked = true;
                m_rdoLong.Location = new Point(94, m_rdoLong.Location.Y);
                m_rdoShort.Location = new Point(116, m_rdoLong.Location.Y);
                m_rdoShort.Location = new Point(191, m_rdoLong.Location.Y);
                m_rdoShortRe.Location = new Point(268, m_rdoLong.Location.Y);
            }
        }
        /// <summary>
        /// The ward lookup box raises three events: fill the list, find typed text and accept a
        /// choice. Each one goes straight to the matching controller method.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtlReportDroptieForPelnelin)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtlReportDroptieForPelnelin)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtlReportDroptieForPelnelin)objController).m_txtAreaSelectItem(lviSelected);
        }
        /// <summary>
        /// A wait cursor is shown while the controller runs the query. Filter checkboxes, the bed
        /// dialog and Ctrl+F also call this method with null arguments.
        /// </summary>
        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtlReportDroptieForPelnelin)objController).m_lngGetBihTreatBill();
            this.Cursor = Cursors.Default;
        }
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).ViewTheDataWindow();

        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter moves focus from the begin date to the end date, and the end date handler moves it
        /// on to the query button.
        /// </summary>
        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_dtpEndDate.Focus();
            }
        }

        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused control does. Escape
        /// closes the form. The Ctrl shortcuts match only when Ctrl is the sole modifier, so
        /// Ctrl+Shift+F does nothing. Ctrl+V still runs the preview even though its button is
        /// hidden.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.buttonXP3_Click(null, null);
                    break;
                default:
                    break;

            }
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.m_cmdQuery_Click(null, null);
                        break;
                    case Keys.P:
                        this.m_btnPrint_Click(null, null);
                        break;
                    case Keys.V:
                        this.m_cmdPrintView_Click(null, null);
                        break;
                    case Keys.B:
                        this.m_btnBed_Click(null, null);
                        break;
                }
            }
        }
        /// <summary>
        /// Opens the bed picker with the current ward's Tag and Text. When the user confirms, the
        /// chosen bed IDs are joined as quoted, comma-separated text and the query runs again.
        /// Example: beds 01 and 02 give '01','02'. An empty selection gives an empty string.
        /// </summary>
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            ArrayList listBed = new ArrayList();
            frmBedPatientListNursing FrmBedPti = new frmBedPatientListNursing();
            FrmBedPti.m_txtArea.Tag = m_txtArea.Tag;
            FrmBedPti.m_txtArea.Text = m_txtArea.Text;
            if (FrmBedPti.ShowDialog() == DialogResult.OK)
            {
                listBed = FrmBedPti.m_arrBedId;
                string BEDTEXT = "";
                for (int i = 0; i < listBed.Count; i++)
                {
                    BEDTEXT = BEDTEXT + "'" + listBed[i] + "',";
                }
                BEDTEXT = BEDTEXT.TrimEnd(',');
                this.m_txtBedId.Text = BEDTEXT;
                this.m_cmdQuery_Click(null, null);
            }
        }


        /// <summary>
        /// 医嘱类型状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_rdCheckedChanged1(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button that is cleared and on the one that is
            // checked. Each of the six handlers acts only for its own checked button, so one
            // switch rebuilds the report once.
            if (this.m_rdoALL.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }

        public void m_rdCheckedChanged2(object sender, EventArgs e)
        {

            if (this.m_rdoLong.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }

        public void m_rdCheckedChanged3(object sender, EventArgs e)
        {
            if (this.m_rdoLongRe.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }

        public void m_rdCheckedChanged4(object sender, EventArgs e)
        {
            if (this.m_rdoShort.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }

        public void m_rdCheckedChanged5(object sender, EventArgs e)
        {
            if (this.m_rdoShortRe.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }

        public void m_rdCheckedChanged6(object sender, EventArgs e)
        {
            if (this.m_rdoTakeMed.Checked)
            {
                ((clsCtlReportDroptieForPelnelin)objController).m_mthCreateReport();
            }
        }


        /// <summary>
        /// Ctrl+B in the key handler reaches the controller's BedList through this method too.
        /// </summary>
        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).BedList();
        }


        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).PrintTheDwData();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hands the new search type (by date, new orders or custom time) to the controller.
        /// </summary>
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtlReportDroptieForPelnelin)objController).SelectType();
        }

        /// <summary>
        /// Clears the ward text, then uses SendKeys to send an Enter keystroke to whichever control
        /// has focus.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            this.m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Ticking or clearing any of these filters reruns the whole query. The already-settled
        /// checkbox m_cboHis is wired to the discharged handler, so it also triggers a query.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            this.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// Releases the designer component container when the form is disposed, then lets the base
        /// form clean up.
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
        /// Designer layout for the form. Short-term + make-up is the default order type and style
        /// one the default label style. The search type combo lists three modes but has no starting
        /// selection. The print preview button, the end date, the bed ID box and the execution date
        /// controls start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportDroptieForPelnelin));
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_rdoStyle2 = new System.Windows.Forms.RadioButton();
            this.m_rdoStyle1 = new System.Windows.Forms.RadioButton();
            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
            this.lblPrintTime = new System.Windows.Forms.Label();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.dsTemp = new Sybase.DataWindow.DataWindowControl();
            this.m_dwc1 = new Sybase.DataWindow.DataWindowControl();
            this.m_dwc2 = new Sybase.DataWindow.DataWindowControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dw_1
            // 
            this.dw_1.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.dw_1.ControlBox = true;
            this.dw_1.DataWindowObject = "";
            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dw_1.LibraryList = "";
            this.dw_1.Location = new System.Drawing.Point(0, 0);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1024, 638);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.dtPrintTime);
            this.groupBox1.Controls.Add(this.lblPrintTime);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.m_btnBed);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_btnCancel);
            this.groupBox1.Controls.Add(this.m_btnPrint);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 104);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_rdoStyle2);
            this.panel1.Controls.Add(this.m_rdoStyle1);
            this.panel1.Location = new System.Drawing.Point(460, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(149, 35);
            this.panel1.TabIndex = 77;
            // 
            // m_rdoStyle2
            // 
            this.m_rdoStyle2.AutoSize = true;
            this.m_rdoStyle2.Location = new System.Drawing.Point(79, 10);
            this.m_rdoStyle2.Name = "m_rdoStyle2";
            this.m_rdoStyle2.Size = new System.Drawing.Size(67, 18);
            this.m_rdoStyle2.TabIndex = 1;
            this.m_rdoStyle2.Text = "格式二";
            this.m_rdoStyle2.UseVisualStyleBackColor = true;
            // 
            // m_rdoStyle1
            // 
            this.m_rdoStyle1.AutoSize = true;
            this.m_rdoStyle1.Checked = true;
            this.m_rdoStyle1.Location = new System.Drawing.Point(6, 10);
            this.m_rdoStyle1.Name = "m_rdoStyle1";
            this.m_rdoStyle1.Size = new System.Drawing.Size(67, 18);
            this.m_rdoStyle1.TabIndex = 0;
            this.m_rdoStyle1.TabStop = true;
            this.m_rdoStyle1.Text = "格式一";
            this.m_rdoStyle1.UseVisualStyleBackColor = true;
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(697, 71);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(122, 23);
            this.dtPrintTime.TabIndex = 75;
            this.dtPrintTime.Visible = false;
            // 
            // lblPrintTime
            // 
            this.lblPrintTime.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblPrintTime.Location = new System.Drawing.Point(616, 69);
            this.lblPrintTime.Name = "lblPrintTime";
            this.lblPrintTime.Size = new System.Drawing.Size(79, 26);
            this.lblPrintTime.TabIndex = 76;
            this.lblPrintTime.Text = "执行日期：";
            this.lblPrintTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPrintTime.Visible = false;
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.Location = new System.Drawing.Point(669, 42);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(72, 16);
            this.m_cboHis.TabIndex = 69;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.Location = new System.Drawing.Point(758, 42);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(60, 16);
            this.m_ckbOut.TabIndex = 69;
            this.m_ckbOut.Text = "含出院";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(57, 20);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 38;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.Location = new System.Drawing.Point(758, 17);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(60, 16);
            this.m_ckbRepare.TabIndex = 68;
            this.m_ckbRepare.Text = "含补漏";
            this.m_ckbRepare.UseVisualStyleBackColor = true;
            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
            // 
            // m_cbbSerchType
            // 
            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbbSerchType.FormattingEnabled = true;
            this.m_cbbSerchType.Items.AddRange(new object[] {
            "按日期",
            "新增医嘱",
            "自定义时间"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(262, 20);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 70;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.Location = new System.Drawing.Point(669, 17);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(72, 16);
            this.m_ckbStoped.TabIndex = 67;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(385, 46);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
            this.m_lbDesc.TabIndex = 69;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnBed.Location = new System.Drawing.Point(933, 17);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(85, 30);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdQuery.Location = new System.Drawing.Point(844, 17);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(85, 30);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnCancel.Location = new System.Drawing.Point(933, 61);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 30);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_btnPrint.Location = new System.Drawing.Point(844, 61);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 30);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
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
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.groupBox2.Location = new System.Drawing.Point(11, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(443, 43);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoTakeMed.Location = new System.Drawing.Point(386, 19);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged6);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Checked = true;
            this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShortRe.Location = new System.Drawing.Point(290, 19);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.TabStop = true;
            this.m_rdoShortRe.Text = "临时+补次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged5);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShort.Location = new System.Drawing.Point(229, 19);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged4);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLongRe.Location = new System.Drawing.Point(133, 19);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长期+补次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged3);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLong.Location = new System.Drawing.Point(72, 19);
            this.m_rdoLong.Name = "m_rdoLong";
            this.m_rdoLong.Size = new System.Drawing.Size(53, 18);
            this.m_rdoLong.TabIndex = 34;
            this.m_rdoLong.Text = "长期";
            this.m_rdoLong.UseVisualStyleBackColor = true;
            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged2);
            // 
            // m_rdoALL
            // 
            this.m_rdoALL.AutoSize = true;
            this.m_rdoALL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoALL.Location = new System.Drawing.Point(11, 19);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.Text = "全部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged1);
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(387, 20);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 27);
            this.label3.TabIndex = 37;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(458, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 40;
            this.label2.Text = "~~~";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(197, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 39;
            this.label1.Text = "查询方式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(564, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 49;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(640, 6);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 48;
            this.m_txtBedId.Visible = false;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(481, -5);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 45;
            this.m_dtpEndDate.Visible = false;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdPrintView.Location = new System.Drawing.Point(379, -4);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
            this.m_cmdPrintView.TabIndex = 55;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Visible = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // dsTemp
            // 
            this.dsTemp.ControlBox = true;
            this.dsTemp.DataWindowObject = "";
            this.dsTemp.LibraryList = "";
            this.dsTemp.Location = new System.Drawing.Point(435, 463);
            this.dsTemp.Name = "dsTemp";
            this.dsTemp.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dsTemp.Size = new System.Drawing.Size(184, 213);
            this.dsTemp.TabIndex = 22;
            this.dsTemp.Text = "dataWindowControl1";
            this.dsTemp.TitleBar = true;
            this.dsTemp.Visible = false;
            // 
            // m_dwc1
            // 
            this.m_dwc1.ControlBox = true;
            this.m_dwc1.DataWindowObject = "d_bih_droptie_child";
            this.m_dwc1.LibraryList = "";
            this.m_dwc1.Location = new System.Drawing.Point(277, 408);
            this.m_dwc1.Name = "m_dwc1";
            this.m_dwc1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwc1.Size = new System.Drawing.Size(110, 201);
            this.m_dwc1.TabIndex = 23;
            this.m_dwc1.Text = "dataWindowControl1";
            this.m_dwc1.TitleBar = true;
            this.m_dwc1.Visible = false;
            // 
            // m_dwc2
            // 
            this.m_dwc2.ControlBox = true;
            this.m_dwc2.DataWindowObject = "d_bih_droptie_child";
            this.m_dwc2.LibraryList = "";
            this.m_dwc2.Location = new System.Drawing.Point(27, 407);
            this.m_dwc2.Name = "m_dwc2";
            this.m_dwc2.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.m_dwc2.Size = new System.Drawing.Size(223, 252);
            this.m_dwc2.TabIndex = 24;
            this.m_dwc2.Text = "dataWindowControl2";
            this.m_dwc2.TitleBar = true;
            this.m_dwc2.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.dw_1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1028, 642);
            this.panel2.TabIndex = 25;
            // 
            // frmReportDroptieForPelnelin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_dwc2);
            this.Controls.Add(this.m_dwc1);
            this.Controls.Add(this.dsTemp);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReportDroptieForPelnelin";
            this.Text = "滴注贴瓶单";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
