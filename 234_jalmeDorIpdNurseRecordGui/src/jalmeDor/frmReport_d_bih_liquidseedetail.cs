/*
 * Windows Forms MDI child that collects filter settings for a detailed drip-infusion inspection
 * report and shows the result in the DataWindow control dw_1. The form holds no query logic.
 * CreateController puts a clsCtl_Report_d_bih_liquidseedetail in objController and passes it this
 * form. Each handler casts objController to that type and forwards the work. Callers open the form
 * through ShowWithParm or ShowWithHalf, which store an order id and an optional printer type
 * before Show raises Load, where the controller's m_intData runs. Filter changes take effect at
 * once: the four checkboxes re-run the full query, and the order-type radio buttons re-retrieve
 * the DataWindow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor
{
    namespace Ipd
    {
        namespace Nurse
        {
            namespace Record
            {
                namespace Gui
                {
                    /// <summary>
                    /// 滴注巡视卡(详细)
                    /// </summary>
                    public class frmReport_d_bih_liquidseedetail : jalmeDor.Base.Gui.frmMDI_Child_Base
                    {
                        /// <summary>
                        /// Order id taken from the first ';'-separated token of the string passed
                        /// to ShowWithParm or ShowWithHalf. It is internal, so other types in the
                        /// same assembly can read it.
                        /// </summary>
                        internal string m_strORDERID_VCHR;
                        private System.ComponentModel.IContainer components;
                        /// <summary>
                        /// Report output surface; InitializeComponent docks it to fill the area
                        /// below groupBox1.
                        /// </summary>
                        public Sybase.DataWindow.DataWindowControl dw_1;
                        private GroupBox groupBox1;
                        private Label label4;
                        /// <summary>
                        /// Starts hidden in the layout; being public, its text can still be set
                        /// from outside the form.
                        /// </summary>
                        public TextBox m_txtBedId;
                        private GroupBox groupBox2;
                        public RadioButton m_rdoTakeMed;
                        public RadioButton m_rdoShortRe;
                        public RadioButton m_rdoShort;
                        public RadioButton m_rdoLongRe;
                        public RadioButton m_rdoLong;
                        public RadioButton m_rdoALL;
                        /// <summary>
                        /// Date-time that the red hint label m_lbDesc refers to; edited through a
                        /// year-to-minute mask set in InitializeComponent.
                        /// </summary>
                        internal jalmeDor.Base.Control.MaskDateEdit m_dtpBeginDat;
                        private Label label3;
                        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
                        internal jalmeDor.Base.Control.MaskDateEdit m_dtpEndDate;
                        private Label label2;
                        public Button m_cmdQuery;
                        private Button m_btnPrint;
                        private Button m_btnBed;
                        private Button m_cmdPrintView;
                        private Button m_btnCancel;
                        /// <summary>
                        /// InitializeComponent fills this with four fixed choices and routes each
                        /// selection change to the controller's SelectType.
                        /// </summary>
                        internal ComboBox m_cbbSerchType;
                        private Label label1;
                        internal Label m_lbDesc;
                        internal DateTimePicker dtPrintTime;
                        private Label label5;
                        internal CheckBox m_ckbOut;
                        internal CheckBox m_ckbStoped;
                        internal CheckBox m_ckbRepare;
                        /// <summary>
                        /// Despite its prefix this is a CheckBox. Like m_ckbOut, m_ckbStoped and
                        /// m_ckbRepare, it re-runs the query whenever it toggles.
                        /// </summary>
                        internal CheckBox m_cboHis;
                        public RadioButton rdoCp2;
                        public RadioButton rdoCp1;
                        /// <summary>
                        ///  显示滴注巡视卡
                        /// </summary>
                        public void ShowWithParm(string p_str)
                        {
							// Example: "A100;2" gives order id "A100" and printer type 2. "A100"
							// alone leaves the controller's printer type as it was.
							String[] Strs = p_str.Split(';');
							m_strORDERID_VCHR = Strs[0];
							if (Strs.Length > 1)
							{
								// TryParse writes straight into the controller's field. On a
								// non-numeric token such as "x" it writes 0, so a malformed second
								// token resets the printer type rather than keeping the old value.
								int.TryParse(Strs[1], out (objController as clsCtl_Report_d_bih_liquidseedetail).m_intPrinterType);
							}
                            // Show raises Load on first display, so the order id and printer type
                            // are already set when the controller's m_intData runs.
                            this.Show();
                        }

                        /// <summary>
                        ///  显示滴注巡视卡
                        /// </summary>
                        public void ShowWithHalf(string p_str)
                        {
                            String[] Strs = p_str.Split(';');
                            m_strORDERID_VCHR = Strs[0];
                            if (Strs.Length > 1)
                            {
                                int.TryParse(Strs[1], out (objController as clsCtl_Report_d_bih_liquidseedetail).m_intPrinterType);
                            }
                            (objController as clsCtl_Report_d_bih_liquidseedetail).m_blnHalf = true;
                            // Parsing matches ShowWithParm. m_blnHalf is set before Show, so it is
                            // already true when Load hands control to the controller.
                            this.Show();
                        }
                        internal System.Collections.Hashtable m_hasRegId = new System.Collections.Hashtable();
                        public frmReport_d_bih_liquidseedetail()
                        {
                            InitializeComponent();
                        }

                        /// <summary>
                        /// Creates the controller that every handler below depends on and passes
                        /// this form to it. The handlers cast objController with 'as', so a
                        /// controller of any other type would leave them calling through null.
                        /// </summary>
                        public override void CreateController()
                        {
                            objController = new jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail();
                            objController.Set_GUI_Apperance(this);
                        }

                        /// <summary>
                        /// Initial data setup is left entirely to the controller.
                        /// </summary>
                        private void frmReport_d_bih_liquidseedetail_Load(object sender, EventArgs e)
                        {
                            (objController as clsCtl_Report_d_bih_liquidseedetail).m_intData();
                        }

                        /// <summary>
                        /// The three lookup events of the ward box m_txtArea are forwarded
                        /// unchanged to the controller's matching methods: list setup, search by
                        /// typed code, and selection.
                        /// </summary>
                        private void m_txtArea_m_evtInitListView(System.Windows.Forms.ListView lvwList)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).m_txtAreaInitListView(lvwList);
                        }

                        private void m_txtArea_m_evtFindItem(object sender, string strFindCode,
                                                                     System.Windows.Forms.ListView lvwList)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).m_txtAreaFindItem
                                (strFindCode, lvwList);
                        }

                        private void m_txtArea_m_evtSelectItem(object sender, System.Windows.Forms.ListViewItem lviSelected)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).m_txtAreaSelectItem
                                (lviSelected);
                        }

                        #region 显式方式
                        /// <summary>
                        /// 查询
                        /// </summary>
                        public void m_cmdQuery_Click(object sender, System.EventArgs e)
                        {
                            // The wait cursor covers the synchronous retrieval and is reset once
                            // the controller returns.
                            this.Cursor = Cursors.WaitCursor;
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).m_lngGetBihTreatBill();
                            this.Cursor = Cursors.Default;
                        }
                        /// <summary>
                        /// 撤消
                        /// </summary>
                        private void m_cmdCancel_Click(object sender, System.EventArgs e)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).ViewTheDataWindow();
                        }

                        /// <summary>
                        ///  退出窗口
                        /// </summary>
                        private void buttonXP3_Click(object sender, System.EventArgs e)
                        {
                            this.Close();
                        }
                        /// <summary>
                        /// m_dtpBeginDate_KeyDown
                        /// </summary>
                        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                m_dtpEndDate.Focus();
                            }
                        }

                        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                m_cmdQuery.Focus();
                            }
                        }

                        /// <summary>
                        /// KeyPreview is set in InitializeComponent, so the form gets these keys
                        /// before the focused control does. Escape closes the form. With Ctrl as
                        /// the only modifier, F, P, V and B run query, print, preview and bed list.
                        /// Modifiers must equal Control exactly, so Ctrl+Shift+F does nothing here.
                        /// The target handlers ignore their null arguments.
                        /// </summary>
                        private void frmReport_d_bih_treat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
                        {
                            Keys lngKeyCode = e.KeyCode;
                            if (lngKeyCode == System.Windows.Forms.Keys.Escape)
                            {
                                buttonXP3_Click(null, null);
                            }

                            if (e.Modifiers == System.Windows.Forms.Keys.Control)
                            {
                                switch (e.KeyCode)
                                {
                                    case System.Windows.Forms.Keys.F:               //Ctrl + F  查询
                                        m_cmdQuery_Click(null, null);
                                        break;

                                    case System.Windows.Forms.Keys.P:               //Ctrl + P  打印
                                        m_btnPrint_Click(null, null);
                                        break;

                                    case System.Windows.Forms.Keys.V:               //Ctrl + V  预览
                                        m_cmdPrintView_Click(null, null);
                                        break;

                                    case System.Windows.Forms.Keys.B:               //Ctrl + B  床位
                                        m_btnBed_Click(null, null);
                                        break;
                                }
                            }
                        }

                        private void buttonXP1_Click(object sender, EventArgs e)
                        {
                            System.Collections.ArrayList arrBedId = new System.Collections.ArrayList();
                            frmBedPatientListNursing formList = new frmBedPatientListNursing();
                            formList.m_txtArea.Tag = this.m_txtArea.Tag;
                            formList.m_txtArea.Text = this.m_txtArea.Text;
                            if (formList.ShowDialog() == DialogResult.OK)
                            {
                                arrBedId = formList.m_arrBedId;
                                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                for (int i = 0; i < arrBedId.Count; i++)
                                {
                                    sb.Append("'" + arrBedId[i] + "',");
                                }
                                string strBedId = sb.ToString();
                                strBedId = strBedId.TrimEnd(",".ToCharArray());
                                m_txtBedId.Text = strBedId;
                                m_cmdQuery_Click(null, null);
                            }
                        }
                        #endregion

                        /// <summary>
                        /// Shared CheckedChanged handler for all order-type radio buttons. Moving
                        /// the selection from one button to another raises the event on both
                        /// buttons, so DwRetrieve runs twice per switch.
                        /// </summary>
                        public void m_rdCheckedChanged(object sender, EventArgs e)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).DwRetrieve();
                        }

                        /// <summary>
                        /// Bed selection is handled entirely by the controller's BedList.
                        /// </summary>
                        private void m_btnBed_Click(object sender, EventArgs e)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).BedList();
                        }

                        /// <summary>
                        /// Preview redraws the DataWindow view through the controller rather than
                        /// querying again.
                        /// </summary>
                        private void m_cmdPrintView_Click(object sender, EventArgs e)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).ViewTheDataWindow();
                        }

                        /// <summary>
                        /// 打印
                        /// </summary>
                        private void m_btnPrint_Click(object sender, EventArgs e)
                        {
                            (objController as jalmeDor.Ipd.Nurse.Record.Gui.clsCtl_Report_d_bih_liquidseedetail).PrintTheDwData();
                        }

                        /// <summary>
                        /// 取消
                        /// </summary>
                        private void m_btnCancel_Click(object sender, EventArgs e)
                        {
                            this.Close();
                        }

                        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
                        {
                            (objController as clsCtl_Report_d_bih_liquidseedetail).SelectType();
                        }

                        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
                        {

                        }

                        /// <summary>
                        /// Shared by all four filter checkboxes (only missed entries, include
                        /// stopped, include discharged or transferred, include settled). Any toggle
                        /// re-runs the full query, including the wait cursor.
                        /// </summary>
                        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
						{
							m_cmdQuery_Click(null, null);
						}

                        /// <summary>
                        /// Releases designer-created components before the base form cleanup.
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
                        /// Designer-built layout: groupBox1 docks at the top with the filters and
                        /// buttons, and dw_1 fills the rest. m_rdoALL starts checked. Several
                        /// controls start hidden: the bed id box, the end date and its separator
                        /// label, the combined order-type buttons and the take-home option.
                        /// </summary>
                        private void InitializeComponent()
                        {
                            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_d_bih_liquidseedetail));
                            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
                            this.groupBox1 = new System.Windows.Forms.GroupBox();
                            this.m_cboHis = new System.Windows.Forms.CheckBox();
                            this.m_ckbOut = new System.Windows.Forms.CheckBox();
                            this.m_ckbStoped = new System.Windows.Forms.CheckBox();
                            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
                            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
                            this.label5 = new System.Windows.Forms.Label();
                            this.m_cmdPrintView = new System.Windows.Forms.Button();
                            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
                            this.m_btnBed = new System.Windows.Forms.Button();
                            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
                            this.m_btnPrint = new System.Windows.Forms.Button();
                            this.m_btnCancel = new System.Windows.Forms.Button();
                            this.m_cmdQuery = new System.Windows.Forms.Button();
                            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
                            this.label1 = new System.Windows.Forms.Label();
                            this.m_lbDesc = new System.Windows.Forms.Label();
                            this.label4 = new System.Windows.Forms.Label();
                            this.m_txtBedId = new System.Windows.Forms.TextBox();
                            this.groupBox2 = new System.Windows.Forms.GroupBox();
                            this.rdoCp2 = new System.Windows.Forms.RadioButton();
                            this.rdoCp1 = new System.Windows.Forms.RadioButton();
                            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
                            this.m_rdoShort = new System.Windows.Forms.RadioButton();
                            this.m_rdoLong = new System.Windows.Forms.RadioButton();
                            this.m_rdoALL = new System.Windows.Forms.RadioButton();
                            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
                            this.label3 = new System.Windows.Forms.Label();
                            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
                            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
                            this.label2 = new System.Windows.Forms.Label();
                            this.groupBox1.SuspendLayout();
                            this.groupBox2.SuspendLayout();
                            this.SuspendLayout();
                            // 
                            // dw_1
                            // 
                            this.dw_1.ControlBox = true;
                            this.dw_1.DataWindowObject = "";
                            this.dw_1.Dock = System.Windows.Forms.DockStyle.Fill;
                            this.dw_1.LibraryList = "";
                            this.dw_1.Location = new System.Drawing.Point(0, 106);
                            this.dw_1.Name = "dw_1";
                            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
                            this.dw_1.Size = new System.Drawing.Size(1028, 640);
                            this.dw_1.TabIndex = 19;
                            this.dw_1.Text = "dataWindowControl1";
                            this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);
                            // 
                            // groupBox1
                            // 
                            this.groupBox1.Controls.Add(this.m_cboHis);
                            this.groupBox1.Controls.Add(this.m_ckbOut);
                            this.groupBox1.Controls.Add(this.m_ckbStoped);
                            this.groupBox1.Controls.Add(this.m_ckbRepare);
                            this.groupBox1.Controls.Add(this.dtPrintTime);
                            this.groupBox1.Controls.Add(this.label5);
                            this.groupBox1.Controls.Add(this.m_cmdPrintView);
                            this.groupBox1.Controls.Add(this.m_rdoShortRe);
                            this.groupBox1.Controls.Add(this.m_btnBed);
                            this.groupBox1.Controls.Add(this.m_rdoLongRe);
                            this.groupBox1.Controls.Add(this.m_btnPrint);
                            this.groupBox1.Controls.Add(this.m_btnCancel);
                            this.groupBox1.Controls.Add(this.m_cmdQuery);
                            this.groupBox1.Controls.Add(this.m_cbbSerchType);
                            this.groupBox1.Controls.Add(this.label1);
                            this.groupBox1.Controls.Add(this.m_lbDesc);
                            this.groupBox1.Controls.Add(this.label4);
                            this.groupBox1.Controls.Add(this.m_txtBedId);
                            this.groupBox1.Controls.Add(this.groupBox2);
                            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
                            this.groupBox1.Controls.Add(this.label3);
                            this.groupBox1.Controls.Add(this.m_txtArea);
                            this.groupBox1.Controls.Add(this.m_dtpEndDate);
                            this.groupBox1.Controls.Add(this.label2);
                            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
                            this.groupBox1.Location = new System.Drawing.Point(0, 0);
                            this.groupBox1.Name = "groupBox1";
                            this.groupBox1.Size = new System.Drawing.Size(1028, 106);
                            this.groupBox1.TabIndex = 21;
                            this.groupBox1.TabStop = false;
                            // 
                            // m_cboHis
                            // 
                            this.m_cboHis.AutoSize = true;
                            this.m_cboHis.Location = new System.Drawing.Point(628, 76);
                            this.m_cboHis.Name = "m_cboHis";
                            this.m_cboHis.Size = new System.Drawing.Size(72, 16);
                            this.m_cboHis.TabIndex = 77;
                            this.m_cboHis.Text = "含已结算";
                            this.m_cboHis.UseVisualStyleBackColor = true;
                            this.m_cboHis.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
                            // 
                            // m_ckbOut
                            // 
                            this.m_ckbOut.AutoSize = true;
                            this.m_ckbOut.Location = new System.Drawing.Point(517, 76);
                            this.m_ckbOut.Name = "m_ckbOut";
                            this.m_ckbOut.Size = new System.Drawing.Size(90, 16);
                            this.m_ckbOut.TabIndex = 77;
                            this.m_ckbOut.Text = "含出院/转科";
                            this.m_ckbOut.UseVisualStyleBackColor = true;
                            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
                            // 
                            // m_ckbStoped
                            // 
                            this.m_ckbStoped.AutoSize = true;
                            this.m_ckbStoped.Location = new System.Drawing.Point(427, 76);
                            this.m_ckbStoped.Name = "m_ckbStoped";
                            this.m_ckbStoped.Size = new System.Drawing.Size(72, 16);
                            this.m_ckbStoped.TabIndex = 75;
                            this.m_ckbStoped.Text = "含已停止";
                            this.m_ckbStoped.UseVisualStyleBackColor = true;
                            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
                            // 
                            // m_ckbRepare
                            // 
                            this.m_ckbRepare.AutoSize = true;
                            this.m_ckbRepare.Location = new System.Drawing.Point(323, 76);
                            this.m_ckbRepare.Name = "m_ckbRepare";
                            this.m_ckbRepare.Size = new System.Drawing.Size(84, 16);
                            this.m_ckbRepare.TabIndex = 76;
                            this.m_ckbRepare.Text = "只显示补漏";
                            this.m_ckbRepare.UseVisualStyleBackColor = true;
                            this.m_ckbRepare.CheckedChanged += new System.EventHandler(this.m_ckbRepare_CheckedChanged);
                            // 
                            // dtPrintTime
                            // 
                            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
                            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                            this.dtPrintTime.Location = new System.Drawing.Point(665, 19);
                            this.dtPrintTime.Name = "dtPrintTime";
                            this.dtPrintTime.Size = new System.Drawing.Size(123, 23);
                            this.dtPrintTime.TabIndex = 73;
                            // 
                            // label5
                            // 
                            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
                            this.label5.Location = new System.Drawing.Point(588, 17);
                            this.label5.Name = "label5";
                            this.label5.Size = new System.Drawing.Size(79, 26);
                            this.label5.TabIndex = 74;
                            this.label5.Text = "执行日期：";
                            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                            // 
                            // m_cmdPrintView
                            // 
                            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
                            this.m_cmdPrintView.Location = new System.Drawing.Point(721, 62);
                            this.m_cmdPrintView.Name = "m_cmdPrintView";
                            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 39);
                            this.m_cmdPrintView.TabIndex = 55;
                            this.m_cmdPrintView.Text = "打印预览(&V)";
                            this.m_cmdPrintView.UseVisualStyleBackColor = false;
                            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
                            // 
                            // m_rdoShortRe
                            // 
                            this.m_rdoShortRe.AutoSize = true;
                            this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoShortRe.Location = new System.Drawing.Point(627, 48);
                            this.m_rdoShortRe.Name = "m_rdoShortRe";
                            this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
                            this.m_rdoShortRe.TabIndex = 37;
                            this.m_rdoShortRe.Text = "临时+补次";
                            this.m_rdoShortRe.UseVisualStyleBackColor = true;
                            this.m_rdoShortRe.Visible = false;
                            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_btnBed
                            // 
                            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
                            this.m_btnBed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_btnBed.Location = new System.Drawing.Point(927, 15);
                            this.m_btnBed.Name = "m_btnBed";
                            this.m_btnBed.Size = new System.Drawing.Size(89, 39);
                            this.m_btnBed.TabIndex = 60;
                            this.m_btnBed.Text = "床位(&B)";
                            this.m_btnBed.UseVisualStyleBackColor = false;
                            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
                            // 
                            // m_rdoLongRe
                            // 
                            this.m_rdoLongRe.AutoSize = true;
                            this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoLongRe.Location = new System.Drawing.Point(572, 48);
                            this.m_rdoLongRe.Name = "m_rdoLongRe";
                            this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
                            this.m_rdoLongRe.TabIndex = 35;
                            this.m_rdoLongRe.Text = "长期+补次";
                            this.m_rdoLongRe.UseVisualStyleBackColor = true;
                            this.m_rdoLongRe.Visible = false;
                            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_btnPrint
                            // 
                            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
                            this.m_btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_btnPrint.Location = new System.Drawing.Point(834, 62);
                            this.m_btnPrint.Name = "m_btnPrint";
                            this.m_btnPrint.Size = new System.Drawing.Size(89, 39);
                            this.m_btnPrint.TabIndex = 63;
                            this.m_btnPrint.Text = "打印(&P)";
                            this.m_btnPrint.UseVisualStyleBackColor = false;
                            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
                            // 
                            // m_btnCancel
                            // 
                            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
                            this.m_btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_btnCancel.Location = new System.Drawing.Point(927, 62);
                            this.m_btnCancel.Name = "m_btnCancel";
                            this.m_btnCancel.Size = new System.Drawing.Size(89, 39);
                            this.m_btnCancel.TabIndex = 56;
                            this.m_btnCancel.Text = "退出(&Esc)";
                            this.m_btnCancel.UseVisualStyleBackColor = false;
                            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
                            // 
                            // m_cmdQuery
                            // 
                            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
                            this.m_cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_cmdQuery.Location = new System.Drawing.Point(834, 15);
                            this.m_cmdQuery.Name = "m_cmdQuery";
                            this.m_cmdQuery.Size = new System.Drawing.Size(89, 39);
                            this.m_cmdQuery.TabIndex = 54;
                            this.m_cmdQuery.Text = "查询(&F)";
                            this.m_cmdQuery.UseVisualStyleBackColor = false;
                            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
                            // 
                            // m_cbbSerchType
                            // 
                            this.m_cbbSerchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                            this.m_cbbSerchType.FormattingEnabled = true;
                            this.m_cbbSerchType.Items.AddRange(new object[] {
                            "按日期",
                            "新增医嘱",
                            "自定义时间",
                            "今日新增医嘱"});
                            this.m_cbbSerchType.Location = new System.Drawing.Point(260, 19);
                            this.m_cbbSerchType.Name = "m_cbbSerchType";
                            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
                            this.m_cbbSerchType.TabIndex = 71;
                            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
                            // 
                            // label1
                            // 
                            this.label1.AutoSize = true;
                            this.label1.Location = new System.Drawing.Point(196, 22);
                            this.label1.Name = "label1";
                            this.label1.Size = new System.Drawing.Size(63, 14);
                            this.label1.TabIndex = 72;
                            this.label1.Text = "查询方式";
                            // 
                            // m_lbDesc
                            // 
                            this.m_lbDesc.AutoSize = true;
                            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
                            this.m_lbDesc.Location = new System.Drawing.Point(381, 43);
                            this.m_lbDesc.Name = "m_lbDesc";
                            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
                            this.m_lbDesc.TabIndex = 70;
                            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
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
                            this.groupBox2.Controls.Add(this.rdoCp2);
                            this.groupBox2.Controls.Add(this.rdoCp1);
                            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
                            this.groupBox2.Controls.Add(this.m_rdoShort);
                            this.groupBox2.Controls.Add(this.m_rdoLong);
                            this.groupBox2.Controls.Add(this.m_rdoALL);
                            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                            this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
                            this.groupBox2.Location = new System.Drawing.Point(3, 56);
                            this.groupBox2.Name = "groupBox2";
                            this.groupBox2.Size = new System.Drawing.Size(314, 48);
                            this.groupBox2.TabIndex = 59;
                            this.groupBox2.TabStop = false;
                            this.groupBox2.Text = "医嘱类型";
                            // 
                            // rdoCp2
                            // 
                            this.rdoCp2.AutoSize = true;
                            this.rdoCp2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.rdoCp2.Location = new System.Drawing.Point(192, -1);
                            this.rdoCp2.Name = "rdoCp2";
                            this.rdoCp2.Size = new System.Drawing.Size(130, 18);
                            this.rdoCp2.TabIndex = 79;
                            this.rdoCp2.Text = "只显示补次+临时";
                            this.rdoCp2.UseVisualStyleBackColor = true;
                            this.rdoCp2.Visible = false;
                            this.rdoCp2.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // rdoCp1
                            // 
                            this.rdoCp1.AutoSize = true;
                            this.rdoCp1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.rdoCp1.Location = new System.Drawing.Point(64, -1);
                            this.rdoCp1.Name = "rdoCp1";
                            this.rdoCp1.Size = new System.Drawing.Size(130, 18);
                            this.rdoCp1.TabIndex = 78;
                            this.rdoCp1.Text = "不显示补次+临时";
                            this.rdoCp1.UseVisualStyleBackColor = true;
                            this.rdoCp1.Visible = false;
                            this.rdoCp1.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_rdoTakeMed
                            // 
                            this.m_rdoTakeMed.AutoSize = true;
                            this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoTakeMed.Location = new System.Drawing.Point(245, 21);
                            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
                            this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
                            this.m_rdoTakeMed.TabIndex = 38;
                            this.m_rdoTakeMed.Text = "带药";
                            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
                            this.m_rdoTakeMed.Visible = false;
                            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_rdoShort
                            // 
                            this.m_rdoShort.AutoSize = true;
                            this.m_rdoShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoShort.Location = new System.Drawing.Point(167, 21);
                            this.m_rdoShort.Name = "m_rdoShort";
                            this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
                            this.m_rdoShort.TabIndex = 36;
                            this.m_rdoShort.Text = "临时";
                            this.m_rdoShort.UseVisualStyleBackColor = true;
                            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_rdoLong
                            // 
                            this.m_rdoLong.AutoSize = true;
                            this.m_rdoLong.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoLong.Location = new System.Drawing.Point(89, 21);
                            this.m_rdoLong.Name = "m_rdoLong";
                            this.m_rdoLong.Size = new System.Drawing.Size(53, 18);
                            this.m_rdoLong.TabIndex = 34;
                            this.m_rdoLong.Text = "长期";
                            this.m_rdoLong.UseVisualStyleBackColor = true;
                            this.m_rdoLong.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_rdoALL
                            // 
                            this.m_rdoALL.AutoSize = true;
                            this.m_rdoALL.Checked = true;
                            this.m_rdoALL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                            this.m_rdoALL.Location = new System.Drawing.Point(11, 21);
                            this.m_rdoALL.Name = "m_rdoALL";
                            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
                            this.m_rdoALL.TabIndex = 33;
                            this.m_rdoALL.TabStop = true;
                            this.m_rdoALL.Text = "全部";
                            this.m_rdoALL.UseVisualStyleBackColor = true;
                            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
                            // 
                            // m_dtpBeginDat
                            // 
                            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
                            this.m_dtpBeginDat.Location = new System.Drawing.Point(384, 18);
                            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
                            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
                            this.m_dtpBeginDat.TabIndex = 57;
                            // 
                            // label3
                            // 
                            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
                            this.label3.Location = new System.Drawing.Point(4, 16);
                            this.label3.Name = "label3";
                            this.label3.Size = new System.Drawing.Size(51, 27);
                            this.label3.TabIndex = 50;
                            this.label3.Text = "病 区";
                            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                            // 
                            // m_txtArea
                            // 
                            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
                            this.m_txtArea.Location = new System.Drawing.Point(57, 19);
                            this.m_txtArea.Name = "m_txtArea";
                            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
                            this.m_txtArea.TabIndex = 51;
                            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
                            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
                            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
                            // 
                            // m_dtpEndDate
                            // 
                            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
                            this.m_dtpEndDate.Location = new System.Drawing.Point(534, 2);
                            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
                            this.m_dtpEndDate.Name = "m_dtpEndDate";
                            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
                            this.m_dtpEndDate.TabIndex = 58;
                            this.m_dtpEndDate.Visible = false;
                            // 
                            // label2
                            // 
                            this.label2.AutoSize = true;
                            this.label2.Location = new System.Drawing.Point(498, 5);
                            this.label2.Name = "label2";
                            this.label2.Size = new System.Drawing.Size(28, 14);
                            this.label2.TabIndex = 53;
                            this.label2.Text = "~~~";
                            this.label2.Visible = false;
                            // 
                            // frmReport_d_bih_liquidseedetail
                            // 
                            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
                            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                            this.ClientSize = new System.Drawing.Size(1028, 746);
                            this.Controls.Add(this.dw_1);
                            this.Controls.Add(this.groupBox1);
                            this.Font = new System.Drawing.Font("宋体", 10.5F);
                            this.KeyPreview = true;
                            this.Name = "frmReport_d_bih_liquidseedetail";
                            this.Text = "滴注巡视卡(详细)";
                            this.Load += new System.EventHandler(this.frmReport_d_bih_liquidseedetail_Load);
                            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
                            this.groupBox1.ResumeLayout(false);
                            this.groupBox1.PerformLayout();
                            this.groupBox2.ResumeLayout(false);
                            this.groupBox2.PerformLayout();
                            this.ResumeLayout(false);
                        }
                    }
                }
            }
        }
    }
}
