/*
 * Runs a Windows Forms MDI child window for printing ward bills. Most handlers cast objController
 * to clsCtl_PrintBills, so CreateController must have run before any event fires. Choosing a bill
 * type in cbbPrintType stores a type code in m_strORDERID_VCHR and reruns the load handler, which
 * rebinds the usage list and sets up data for that type. Load, query, order-type radio changes and
 * print each switch on the same selected index, 0 to 8, to call the matching controller method.
 * Filter checkboxes, the bed dialog and Ctrl+F all go through m_cmdQuery_Click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor;


namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public partial class frmReport_PrintBills : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
         
        /// <summary>
        /// Bill type code for the current print type; in this form it is set only when cbbPrintType
        /// changes. While it is null or empty, the load handler binds usage with
        /// m_mthBindUsage(0,0) instead of binding by print type.
        /// </summary>
        internal string m_strORDERID_VCHR;

        /// <summary>
        /// 带参数的主界面
        /// </summary>
        public void ShowWithParm(string p_str)
        {
            // The parameter string is split on ';' and only element 1 is read, as the controller's
            // printer type. For example, "x;2" sets m_intPrinterType to 2. With no ';' the field
            // is left unchanged.
            string[] arrParm = p_str.Split(';');
            if (arrParm.Length > 1)
            {
                // TryParse writes straight into the controller's field, so a non-numeric second
                // part such as "x;abc" sets the printer type to 0.
                int.TryParse(arrParm[1],out ((clsCtl_PrintBills)objController).m_intPrinterType);
            }
            this.Show();
        }
        internal Hashtable m_hasRegId = new Hashtable();
        
        public frmReport_PrintBills()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controller and passes this form to it through Set_GUI_Apperance; every cast
        /// of objController below relies on this having run.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_PrintBills();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// Also called from cbbPrintType_SelectedIndexChanged, so it reruns on each type change.
        /// hasUsage is cleared before the usage list is bound again.
        /// </summary>
        private void frmReport_d_bih_treat_Load(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).hasUsage = null;
            if (string.IsNullOrEmpty(m_strORDERID_VCHR))
            {
                ((clsCtl_PrintBills)objController).m_mthBindUsage(0,0);
            }
            else
            {
                ((clsCtl_PrintBills)objController).m_mthBindByPrintType(m_strORDERID_VCHR);
            }
            // Several indices share an initializer: 0 and 4 use m_intData, 1 and 2 use m_intData1,
            // and 3 and 8 use m_intData3. With no type selected (index -1), no case matches and
            // nothing is initialized.
            switch (cbbPrintType.SelectedIndex)
            {
                case 0:
                    ((clsCtl_PrintBills)objController).m_intData();
                    break;
                case 1:
                    ((clsCtl_PrintBills)objController).m_intData1();
                    break;
                case 2:
                    ((clsCtl_PrintBills)objController).m_intData1();
                    break;
                case 3:
                    ((clsCtl_PrintBills)objController).m_intData3();
                    break;
                case 4:
                    ((clsCtl_PrintBills)objController).m_intData();
                    break;
                case 5:
                    ((clsCtl_PrintBills)objController).m_intData5();
                    break;
                case 6:
                    ((clsCtl_PrintBills)objController).m_intData6();
                    break;
                case 7:
                    ((clsCtl_PrintBills)objController).m_intData7();
                    break;
                //输液单
                case 8:
                    ((clsCtl_PrintBills)objController).m_intData3();
                    break;
            }
        }
        /// <summary>
        /// Forwards the find text box's list-view setup to the controller. The find and select
        /// handlers below pass their events on the same way.
        /// </summary>
        private void m_txtArea_m_evtInitListView(ListView lvwList)
        {
            ((clsCtl_PrintBills)objController).m_txtAreaInitListView(lvwList);
        }

        private void m_txtArea_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            ((clsCtl_PrintBills)objController).m_txtAreaFindItem(strFindCode, lvwList);
        }

        private void m_txtArea_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            ((clsCtl_PrintBills)objController).m_txtAreaSelectItem(lviSelected);
        }

        public void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Stops with a prompt when no bill type is chosen. Because the checkboxes and
            // shortcuts also call this method, they show the same prompt until a type is picked.
            if (cbbPrintType.SelectedIndex < 0)
            {
                MessageBox.Show("请选择您需要打印的单据!", "系统提示");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Uses the same index-to-method pairing as the load switch (0/4, 1/2, 3/8 share
            // calls), here choosing the retrieval method for the bill.
            switch (cbbPrintType.SelectedIndex)
            {
                case 0:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill();
                    break;
                case 1:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill1();
                    break;
                case 2:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill1();
                    break;
                case 3:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill3();
                    break;
                case 4:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill();
                    break;
                case 5:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill5();
                    break;
                case 6:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill6();
                    break;
                case 7:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill7();
                    break;
                //输液单
                case 8:
                    ((clsCtl_PrintBills)objController).m_lngGetBihTreatBill3();
                    break;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Makes the same controller call as the print preview button.
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).ViewTheDataWindow();
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the bed patient dialog, passing it the current ward text and tag, and runs the
        /// query again once the user confirms with OK.
        /// </summary>
        private void buttonXP1_Click(object sender, EventArgs e)
        {
            ArrayList arrAllBedId = new ArrayList();
            frmBedPatientListNursing patientList = new frmBedPatientListNursing();
            patientList.m_txtArea.Tag = m_txtArea.Tag;
            patientList.m_txtArea.Text = m_txtArea.Text;
            if (patientList.ShowDialog() == DialogResult.OK)
            {
                arrAllBedId = patientList.m_arrBedId;
                string strAllBed = "";
                for (int i = 0; i < arrAllBedId.Count; i++)
                {
                    // Wraps each bed id in single quotes followed by a comma. For example, beds 3
                    // and 5 give "'3','5',".
                    strAllBed += "'" + arrAllBedId[i] + "',";
                }
                // Removes the trailing comma, so "'3','5'," becomes "'3','5'". An empty selection
                // leaves "".
                strAllBed = strAllBed.TrimEnd(",".ToCharArray());
                this.m_cmdQuery_Click(null, null);
            }
        }
        private void m_dtpBeginDate_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
            }
        }
        /// <summary>
        /// Pressing Enter in the end date moves focus to the query button without running the
        /// query.
        /// </summary>
        private void m_dtpEndDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_cmdQuery.Focus();
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form before the
        /// focused control.
        /// </summary>
        private void frmReport_d_bih_treat_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape closes the form through buttonXP3_Click.
                case Keys.Escape:
                    buttonXP3_Click(null, null);
                    break;
            }
            // Ctrl shortcuts F, P, V and B call the query, print, preview and bed handlers
            // directly; the handlers ignore the null sender and args.
            if (e.Modifiers == Keys .Control)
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
        /// Shared by all order-type radio buttons. CheckedChanged fires both for the button being
        /// cleared and for the one being checked, so one switch of selection calls the retrieve
        /// method twice.
        /// </summary>
        public void m_rdCheckedChanged(object sender, EventArgs e)
        {
            switch (cbbPrintType.SelectedIndex)
            {
                case 0:
                    ((clsCtl_PrintBills)objController).DwRetrieve();
                    break;
                case 1:
                    ((clsCtl_PrintBills)objController).DwRetrieve1();
                    break;
                case 2:
                    ((clsCtl_PrintBills)objController).DwRetrieve1();
                    break;
                case 3:
                    ((clsCtl_PrintBills)objController).DwRetrieve3();
                    break;
                case 4:
                    ((clsCtl_PrintBills)objController).DwRetrieve();
                    break;
                case 5:
                    ((clsCtl_PrintBills)objController).DwRetrieve5();
                    break;
                case 6:
                    ((clsCtl_PrintBills)objController).DwRetrieve6();
                    break;
                case 7:
                    ((clsCtl_PrintBills)objController).DwRetrieve7();
                    break;
                //输液单
                case 8:
                    ((clsCtl_PrintBills)objController).DwRetrieve3();
                    break;
            }
        }

        private void m_btnBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).BedList();
        }

        private void m_cmdPrintView_Click(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).ViewTheDataWindow();
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            // Print dispatch follows the same pairing as load and query: 0/4, 1/2 and 3/8 share a
            // print method.
            switch (cbbPrintType.SelectedIndex)
            {
                case 0:
                    ((clsCtl_PrintBills)objController).PrintTheDwData();
                    break;
                case 1:
                    ((clsCtl_PrintBills)objController).PrintTheDwData1();
                    break;
                case 2:
                    ((clsCtl_PrintBills)objController).PrintTheDwData1();
                    break;
                case 3:
                    ((clsCtl_PrintBills)objController).PrintTheDwData3();
                    break;
                case 4:
                    ((clsCtl_PrintBills)objController).PrintTheDwData();
                    break;
                case 5:
                    ((clsCtl_PrintBills)objController).PrintTheDwData5();
                    break;
                case 6:
                    ((clsCtl_PrintBills)objController).PrintTheDwData6();
                    break;
                case 7:
                    ((clsCtl_PrintBills)objController).PrintTheDwData7();
                    break;
                //输液单
                case 8:
                    ((clsCtl_PrintBills)objController).PrintTheDwData3();
                    break;
            }


        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void m_cbbSerchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).SelectType();
        }

        private void dw_1_DataWindowCreated(object sender, Sybase.DataWindow.DataWindowCreatedEventArgs e)
        {

        }

        /// <summary>
        /// Clears the ward text, then SendKeys queues an Enter keystroke to whichever control has
        /// focus.
        /// </summary>
        private void m_txtArea_DoubleClick(object sender, EventArgs e)
        {
            m_txtArea.Text = "";
            SendKeys.Send("{Enter}");
        }

        /// <summary>
        /// Each filter checkbox reruns the full query for the current bill type.
        /// </summary>
        private void m_ckbStoped_CheckedChanged(object sender, EventArgs e)
        {
            //刷新数据
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbRepare_CheckedChanged(object sender, EventArgs e)
        {
            //刷新数据
            m_cmdQuery_Click(null, null);
        }

        private void m_ckbOut_CheckedChanged(object sender, EventArgs e)
        {
            //刷新数据
            m_cmdQuery_Click(null, null);
        }
        //选择打印类型
        private void cbbPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index maps to a fixed code string; for example, index 3 gives "9" and index 8
            // gives "25". Indices that share controller methods still get different codes, and the
            // load handler binds usage by that code.
            switch (cbbPrintType.SelectedIndex)
            {
                case 0:
                    m_strORDERID_VCHR = "11";
                    break;
                case 1:
                    m_strORDERID_VCHR = "12";
                    break;
                case 2:
                    m_strORDERID_VCHR = "22";
                    break;
                case 3:
                    m_strORDERID_VCHR = "9";
                    break;
                case 4:
                    m_strORDERID_VCHR = "21";
                    break;
                case 5:
                    m_strORDERID_VCHR = "10";
                    break;
                case 6:
                    m_strORDERID_VCHR = "8";
                    break;
                case 7:
                    m_strORDERID_VCHR = "13";
                    break;
                //输液单
                case 8:
                    m_strORDERID_VCHR = "25";
                    break;
            }
            // Reruns the load logic so the usage list and data setup match the newly chosen type.
            this.frmReport_d_bih_treat_Load(sender, e);
        }
        /// <summary>
        /// Filters the displayed rows by the selected usage value's string form.
        /// </summary>
        private void cboUseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_PrintBills)objController).m_mthFilterByUseage(cboUseType.SelectedValue.ToString());
        }

        protected  override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that builds and lays out the controls and wires every event handler
        /// used above. The two "补次" radio buttons are hidden, and m_rdoALL is checked before its
        /// CheckedChanged handler is attached, so no retrieve runs during setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(jalmeDor.Ipd.Nurse.Record.Gui.frmReport_PrintBills));
            this.dw_1 = new Sybase.DataWindow.DataWindowControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboUseType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbbPrintType = new System.Windows.Forms.ComboBox();
            this.lblPrintType = new System.Windows.Forms.Label();
            this.m_cboHis = new System.Windows.Forms.CheckBox();
            this.m_cmdPrintView = new System.Windows.Forms.Button();
            this.m_lbDesc = new System.Windows.Forms.Label();
            this.dtPrintTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnBed = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_ckbOut = new System.Windows.Forms.CheckBox();
            this.m_ckbRepare = new System.Windows.Forms.CheckBox();
            this.m_cbbSerchType = new System.Windows.Forms.ComboBox();
            this.m_ckbStoped = new System.Windows.Forms.CheckBox(); 
            this.m_txtArea = new jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpBeginDat = new jalmeDor.Base.Control.MaskDateEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdoTakeMed = new System.Windows.Forms.RadioButton();
            this.m_rdoShortRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLongAndShort = new System.Windows.Forms.RadioButton();
            this.m_rdoShort = new System.Windows.Forms.RadioButton();
            this.m_rdoLongRe = new System.Windows.Forms.RadioButton();
            this.m_rdoLong = new System.Windows.Forms.RadioButton();
            this.m_rdoALL = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtBedId = new System.Windows.Forms.TextBox();
            this.m_dtpEndDate = new jalmeDor.Base.Control.MaskDateEdit();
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
            this.dw_1.Location = new System.Drawing.Point(0, 130);
            this.dw_1.Name = "dw_1";
            this.dw_1.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            this.dw_1.Size = new System.Drawing.Size(1028, 616);
            this.dw_1.TabIndex = 19;
            this.dw_1.Text = "dataWindowControl1";
            this.dw_1.DataWindowCreated += new Sybase.DataWindow.DataWindowCreatedEventHandler(this.dw_1_DataWindowCreated);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboUseType);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbbPrintType);
            this.groupBox1.Controls.Add(this.lblPrintType);
            this.groupBox1.Controls.Add(this.m_cboHis);
            this.groupBox1.Controls.Add(this.m_cmdPrintView);
            this.groupBox1.Controls.Add(this.m_lbDesc);
            this.groupBox1.Controls.Add(this.dtPrintTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_btnCancel);
            this.groupBox1.Controls.Add(this.m_btnBed);
            this.groupBox1.Controls.Add(this.m_btnPrint);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_ckbOut);
            this.groupBox1.Controls.Add(this.m_ckbRepare);
            this.groupBox1.Controls.Add(this.m_cbbSerchType);
            this.groupBox1.Controls.Add(this.m_ckbStoped);
            this.groupBox1.Controls.Add(this.m_txtArea);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.m_dtpBeginDat);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_txtBedId);
            this.groupBox1.Controls.Add(this.m_dtpEndDate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1028, 130);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // cboUseType
            // 
            this.cboUseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUseType.FormattingEnabled = true;
            this.cboUseType.Location = new System.Drawing.Point(59, 64);
            this.cboUseType.Name = "cboUseType";
            this.cboUseType.Size = new System.Drawing.Size(121, 22);
            this.cboUseType.TabIndex = 77;
            this.cboUseType.SelectedIndexChanged += new System.EventHandler(this.cboUseType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label5.Location = new System.Drawing.Point(5, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 26);
            this.label5.TabIndex = 76;
            this.label5.Text = "用 法";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbbPrintType
            // 
            this.cbbPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrintType.FormattingEnabled = true;
            this.cbbPrintType.Items.AddRange(new object[] {
            "静脉滴注单",
            "点滴贴瓶单",
            "推注贴瓶单",
            "静脉推注单",
            "术前执行单",
            "病区服药单",
            "病区治疗单",
            "肌肉注射单",
            "输液单(全部)"});
            this.cbbPrintType.Location = new System.Drawing.Point(108, 18);
            this.cbbPrintType.Name = "cbbPrintType";
            this.cbbPrintType.Size = new System.Drawing.Size(127, 22);
            this.cbbPrintType.TabIndex = 74;
            this.cbbPrintType.SelectedIndexChanged += new System.EventHandler(this.cbbPrintType_SelectedIndexChanged);
            // 
            // lblPrintType
            // 
            this.lblPrintType.AutoSize = true;
            this.lblPrintType.Location = new System.Drawing.Point(10, 22);
            this.lblPrintType.Name = "lblPrintType";
            this.lblPrintType.Size = new System.Drawing.Size(105, 14);
            this.lblPrintType.TabIndex = 75;
            this.lblPrintType.Text = "打印单据类型：";
            // 
            // m_cboHis
            // 
            this.m_cboHis.AutoSize = true;
            this.m_cboHis.Location = new System.Drawing.Point(365, 104);
            this.m_cboHis.Name = "m_cboHis";
            this.m_cboHis.Size = new System.Drawing.Size(82, 18);
            this.m_cboHis.TabIndex = 73;
            this.m_cboHis.Text = "含已结算";
            this.m_cboHis.UseVisualStyleBackColor = true;
            // 
            // m_cmdPrintView
            // 
            this.m_cmdPrintView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdPrintView.Location = new System.Drawing.Point(732, 64);
            this.m_cmdPrintView.Name = "m_cmdPrintView";
            this.m_cmdPrintView.Size = new System.Drawing.Size(107, 33);
            this.m_cmdPrintView.TabIndex = 72;
            this.m_cmdPrintView.Text = "打印预览(&V)";
            this.m_cmdPrintView.UseVisualStyleBackColor = false;
            this.m_cmdPrintView.Click += new System.EventHandler(this.m_cmdPrintView_Click);
            // 
            // m_lbDesc
            // 
            this.m_lbDesc.AutoSize = true;
            this.m_lbDesc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lbDesc.ForeColor = System.Drawing.Color.Red;
            this.m_lbDesc.Location = new System.Drawing.Point(617, 45);
            this.m_lbDesc.Name = "m_lbDesc";
            this.m_lbDesc.Size = new System.Drawing.Size(185, 12);
            this.m_lbDesc.TabIndex = 39;
            this.m_lbDesc.Text = "（查询于该时间之后发送的医嘱）";
            // 
            // dtPrintTime
            // 
            this.dtPrintTime.CustomFormat = "yyyy年MM月dd日";
            this.dtPrintTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPrintTime.Location = new System.Drawing.Point(891, 18);
            this.dtPrintTime.Name = "dtPrintTime";
            this.dtPrintTime.Size = new System.Drawing.Size(125, 23);
            this.dtPrintTime.TabIndex = 70;
            // 
            // label2
            // 
            this.label2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label2.Location = new System.Drawing.Point(818, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 26);
            this.label2.TabIndex = 71;
            this.label2.Text = "执行日期：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnCancel.Location = new System.Drawing.Point(932, 64);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(85, 33);
            this.m_btnCancel.TabIndex = 56;
            this.m_btnCancel.Text = "退出(&Esc)";
            this.m_btnCancel.UseVisualStyleBackColor = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnBed
            // 
            this.m_btnBed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnBed.Location = new System.Drawing.Point(643, 64);
            this.m_btnBed.Name = "m_btnBed";
            this.m_btnBed.Size = new System.Drawing.Size(85, 33);
            this.m_btnBed.TabIndex = 60;
            this.m_btnBed.Text = "床位(&B)";
            this.m_btnBed.UseVisualStyleBackColor = false;
            this.m_btnBed.Click += new System.EventHandler(this.m_btnBed_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnPrint.Location = new System.Drawing.Point(843, 64);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(85, 33);
            this.m_btnPrint.TabIndex = 63;
            this.m_btnPrint.Text = "打印(&P)";
            this.m_btnPrint.UseVisualStyleBackColor = false;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdQuery.Location = new System.Drawing.Point(554, 64);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(85, 33);
            this.m_cmdQuery.TabIndex = 54;
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_ckbOut
            // 
            this.m_ckbOut.AutoSize = true;
            this.m_ckbOut.Location = new System.Drawing.Point(132, 104);
            this.m_ckbOut.Name = "m_ckbOut";
            this.m_ckbOut.Size = new System.Drawing.Size(103, 18);
            this.m_ckbOut.TabIndex = 66;
            this.m_ckbOut.Text = "含出院/转科";
            this.m_ckbOut.UseVisualStyleBackColor = true;
            this.m_ckbOut.CheckedChanged += new System.EventHandler(this.m_ckbOut_CheckedChanged);
            // 
            // m_ckbRepare
            // 
            this.m_ckbRepare.AutoSize = true;
            this.m_ckbRepare.Location = new System.Drawing.Point(12, 104);
            this.m_ckbRepare.Name = "m_ckbRepare";
            this.m_ckbRepare.Size = new System.Drawing.Size(96, 18);
            this.m_ckbRepare.TabIndex = 65;
            this.m_ckbRepare.Text = "只显示补漏";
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
            "自定义时间",
            "今日新增医嘱"});
            this.m_cbbSerchType.Location = new System.Drawing.Point(496, 18);
            this.m_cbbSerchType.Name = "m_cbbSerchType";
            this.m_cbbSerchType.Size = new System.Drawing.Size(121, 22);
            this.m_cbbSerchType.TabIndex = 68;
            this.m_cbbSerchType.SelectedIndexChanged += new System.EventHandler(this.m_cbbSerchType_SelectedIndexChanged);
            // 
            // m_ckbStoped
            // 
            this.m_ckbStoped.AutoSize = true;
            this.m_ckbStoped.Location = new System.Drawing.Point(259, 104);
            this.m_ckbStoped.Name = "m_ckbStoped";
            this.m_ckbStoped.Size = new System.Drawing.Size(82, 18);
            this.m_ckbStoped.TabIndex = 64;
            this.m_ckbStoped.Text = "含已停止";
            this.m_ckbStoped.UseVisualStyleBackColor = true;
            this.m_ckbStoped.CheckedChanged += new System.EventHandler(this.m_ckbStoped_CheckedChanged);
            // 
            // m_txtArea
            // 
            this.m_txtArea.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtArea.Location = new System.Drawing.Point(289, 18);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(135, 23);
            this.m_txtArea.TabIndex = 38;
            this.m_txtArea.m_evtFindItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnFindItem(this.m_txtArea_m_evtFindItem);
            this.m_txtArea.m_evtSelectItem += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_OnSelectItem(this.m_txtArea_m_evtSelectItem);
            this.m_txtArea.m_evtInitListView += new jalmeDor.Ipd.Base.Gui.ReportForm.EventHandler_InitListView(this.m_txtArea_m_evtInitListView);
            this.m_txtArea.DoubleClick += new System.EventHandler(this.m_txtArea_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(431, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 69;
            this.label1.Text = "查询方式";
            // 
            // m_dtpBeginDat
            // 
            this.m_dtpBeginDat.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpBeginDat.Location = new System.Drawing.Point(618, 18);
            this.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpBeginDat.Name = "m_dtpBeginDat";
            this.m_dtpBeginDat.Size = new System.Drawing.Size(183, 23);
            this.m_dtpBeginDat.TabIndex = 44;
            this.m_dtpBeginDat.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdoTakeMed);
            this.groupBox2.Controls.Add(this.m_rdoShortRe);
            this.groupBox2.Controls.Add(this.m_rdoLongAndShort);
            this.groupBox2.Controls.Add(this.m_rdoShort);
            this.groupBox2.Controls.Add(this.m_rdoLongRe);
            this.groupBox2.Controls.Add(this.m_rdoLong);
            this.groupBox2.Controls.Add(this.m_rdoALL);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.groupBox2.Location = new System.Drawing.Point(206, 52);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(322, 44);
            this.groupBox2.TabIndex = 46;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "医嘱类型";
            // 
            // m_rdoTakeMed
            // 
            this.m_rdoTakeMed.AutoSize = true;
            this.m_rdoTakeMed.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoTakeMed.Location = new System.Drawing.Point(261, 20);
            this.m_rdoTakeMed.Name = "m_rdoTakeMed";
            this.m_rdoTakeMed.Size = new System.Drawing.Size(53, 18);
            this.m_rdoTakeMed.TabIndex = 38;
            this.m_rdoTakeMed.Text = "带药";
            this.m_rdoTakeMed.UseVisualStyleBackColor = true;
            this.m_rdoTakeMed.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShortRe
            // 
            this.m_rdoShortRe.AutoSize = true;
            this.m_rdoShortRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShortRe.Location = new System.Drawing.Point(305, -11);
            this.m_rdoShortRe.Name = "m_rdoShortRe";
            this.m_rdoShortRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoShortRe.TabIndex = 37;
            this.m_rdoShortRe.Text = "临时+补次";
            this.m_rdoShortRe.UseVisualStyleBackColor = true;
            this.m_rdoShortRe.Visible = false;
            this.m_rdoShortRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongAndShort
            // 
            this.m_rdoLongAndShort.AutoSize = true;
            this.m_rdoLongAndShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLongAndShort.Location = new System.Drawing.Point(177, 20);
            this.m_rdoLongAndShort.Name = "m_rdoLongAndShort";
            this.m_rdoLongAndShort.Size = new System.Drawing.Size(88, 18);
            this.m_rdoLongAndShort.TabIndex = 36;
            this.m_rdoLongAndShort.Text = "长期+临时";
            this.m_rdoLongAndShort.UseVisualStyleBackColor = true;
            this.m_rdoLongAndShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoShort
            // 
            this.m_rdoShort.AutoSize = true;
            this.m_rdoShort.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoShort.Location = new System.Drawing.Point(123, 20);
            this.m_rdoShort.Name = "m_rdoShort";
            this.m_rdoShort.Size = new System.Drawing.Size(53, 18);
            this.m_rdoShort.TabIndex = 36;
            this.m_rdoShort.Text = "临时";
            this.m_rdoShort.UseVisualStyleBackColor = true;
            this.m_rdoShort.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLongRe
            // 
            this.m_rdoLongRe.AutoSize = true;
            this.m_rdoLongRe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLongRe.Location = new System.Drawing.Point(142, -11);
            this.m_rdoLongRe.Name = "m_rdoLongRe";
            this.m_rdoLongRe.Size = new System.Drawing.Size(88, 18);
            this.m_rdoLongRe.TabIndex = 35;
            this.m_rdoLongRe.Text = "长期+补次";
            this.m_rdoLongRe.UseVisualStyleBackColor = true;
            this.m_rdoLongRe.Visible = false;
            this.m_rdoLongRe.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // m_rdoLong
            // 
            this.m_rdoLong.AutoSize = true;
            this.m_rdoLong.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdoLong.Location = new System.Drawing.Point(70, 20);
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
            this.m_rdoALL.Location = new System.Drawing.Point(12, 20);
            this.m_rdoALL.Name = "m_rdoALL";
            this.m_rdoALL.Size = new System.Drawing.Size(53, 18);
            this.m_rdoALL.TabIndex = 33;
            this.m_rdoALL.TabStop = true;
            this.m_rdoALL.Text = "全部";
            this.m_rdoALL.UseVisualStyleBackColor = true;
            this.m_rdoALL.CheckedChanged += new System.EventHandler(this.m_rdCheckedChanged);
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label3.Location = new System.Drawing.Point(236, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 26);
            this.label3.TabIndex = 37;
            this.label3.Text = "病 区";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(541, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 51;
            this.label4.Text = "床位数组:";
            this.label4.Visible = false;
            // 
            // m_txtBedId
            // 
            this.m_txtBedId.Location = new System.Drawing.Point(617, 12);
            this.m_txtBedId.Name = "m_txtBedId";
            this.m_txtBedId.Size = new System.Drawing.Size(100, 23);
            this.m_txtBedId.TabIndex = 50;
            this.m_txtBedId.Visible = false;
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.BackColor = System.Drawing.SystemColors.HighlightText;
            this.m_dtpEndDate.Location = new System.Drawing.Point(708, 6);
            this.m_dtpEndDate.Mask = "yyyy年MM月dd日HH时mm分";
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(188, 23);
            this.m_dtpEndDate.TabIndex = 46;
            this.m_dtpEndDate.Visible = false;
            // 
            // frmReport_PrintBills
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1028, 746);
            this.Controls.Add(this.dw_1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.KeyPreview = true;
            this.Name = "frmReport_PrintBills";
            this.Text = "单据打印";
            this.Load += new System.EventHandler(this.frmReport_d_bih_treat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_d_bih_treat_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }



        private System.ComponentModel.IContainer components;
        #region 窗体控件
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        public RadioButton m_rdoTakeMed;
        public RadioButton m_rdoShortRe;
        public RadioButton m_rdoShort;
        public RadioButton m_rdoLongRe;
        public RadioButton m_rdoLong;
        public RadioButton m_rdoALL;
        public MaskDateEdit m_dtpBeginDat;
        internal jalmeDor.Ipd.Base.Gui.ReportForm.ctlFindTextBox m_txtArea;
        private Label label3;
        public Button m_cmdQuery;
        private Button m_btnPrint;
        private Button m_btnBed;
        private Button m_btnCancel;

        internal Label m_lbDesc;
        private Label label1;

        /// <summary>
        /// Changing its selection calls the controller's SelectType.
        /// </summary>
        internal ComboBox m_cbbSerchType;
        /// <summary>
        /// Docked to fill the area below the 130-pixel-high filter group.
        /// </summary>
        internal Sybase.DataWindow.DataWindowControl dw_1;
        internal CheckBox m_ckbStoped;
        internal CheckBox m_ckbRepare;
        internal CheckBox m_ckbOut;

        private Label label2;
        internal DateTimePicker dtPrintTime;
        private Button m_cmdPrintView;

        internal CheckBox m_cboHis;

        public RadioButton m_rdoLongAndShort;
        private Label lblPrintType;
        /// <summary>
        /// The order of its Items defines indices 0 to 8, which every switch in this form relies
        /// on. Reordering or inserting items changes which code and controller methods each bill
        /// uses.
        /// </summary>
        internal ComboBox cbbPrintType;
        private Label label4;
        public TextBox m_txtBedId;

        #endregion

        internal MaskDateEdit m_dtpEndDate;
        private Label label5;
        internal ComboBox cboUseType;
    }
}
