/*
 * Keeps four lookup lists (ASA grades, custom events, doctor or nurse types for SMS, and base
 * units) on separate tab pages of a docked form, each with a read-only grid, an edit box, and new,
 * save, stop and exit buttons. The constructor builds the controller and hands it this form, and
 * Load binds each grid to one of the controller's DataTables. The controller also does every add,
 * update, stop and show-detail step. Each edit box's Tag decides what save does: null means add,
 * anything else means update, and this form only ever clears it. Rows whose status_int is not 1
 * are hidden until "show stopped" is checked, and are painted red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ana.Control;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ana.Dict.Gui {
    ///<summary>
    ///麻醉相关基础字典信息维护界面
    ///</summary>
    public class frmAnaBaseInfo : jalmeDor.Ana.Control.Docking.DockContent {
        ///<summary>
        ///构造
        ///</summary>
        public frmAnaBaseInfo() {
            // The controls must exist before the controller is given this form, and m_mthInit runs
            // before Load, which binds the grids to the controller's tables and filters their
            // DefaultViews, so those tables must not be null by then.
            InitializeComponent();
            m_objController = new clsCtl_AnaBaseInfo(this);
            m_objController.m_mthInit();
        }

        ///<summary>
        ///保存AsA级别信息
        ///</summary>
        private void m_btnSave_Click(object sender, EventArgs e) {
            // The level combo is a DropDownList, so its text is empty only when nothing is
            // selected. The name is not trimmed here, so text made only of spaces passes, unlike
            // the base-unit save.
            if (string.IsNullOrEmpty(m_txtAsAName.Text) || string.IsNullOrEmpty(m_cboAsaLeval.Text)) {
                clsMessageBox.Show("分级名称或者手术级别不能为空");
                return;
            }
            else {
                // A null Tag comes from m_mthClearAsaName, through New or a selection change, so
                // the entry is added. Any other Tag means a row is being edited and is updated.
                if (m_txtAsAName.Tag == null) {
                    m_objController.m_mthAdd();
                }
                else {
                    m_objController.m_mthUpdateAsaInfo();
                }
            }
        }

        ///<summary>
        ///界面初始化
        ///</summary>
        private void frmAnaBaseInfo_Load(object sender, EventArgs e) {
            // Only the ASA tab is left visible at load. The other three grids are still bound and
            // their handlers stay wired below.
            if (tabControl1.TabPages.Contains(tabPage2)) {
                tabControl1.TabPages.Remove(tabPage2);
            }
            if (tabControl1.TabPages.Contains(tabPage3)) {
                tabControl1.TabPages.Remove(tabPage3);
            }
            if (tabControl1.TabPages.Contains(tabPage4)) {
                tabControl1.TabPages.Remove(tabPage4);
            }
            // Index 0 picks "大", so the save check on the level combo passes until the user
            // changes it.
            m_cboAsaLeval.SelectedIndex = 0;
            // With auto columns off, each grid shows only its designer columns, which map to table
            // fields through DataPropertyName. The hidden status columns take status_int, which
            // the row painters read.
            m_dgAsaData.AutoGenerateColumns = false;
            m_dgEvnet.AutoGenerateColumns = false;
            m_dgDoctorType.AutoGenerateColumns = false;
            m_dgBaseUnit.AutoGenerateColumns = false;
            // The designer starts these boxes checked, so setting them false raises
            // CheckedChanged. That sets "status_int=1" on each table's DefaultView before binding.
            // A bound DataTable shows through its DefaultView, so the grids open showing only
            // active rows.
            m_chkShowStop.Checked = false;
            m_chkShowStopEvent.Checked = false;
            m_chkDoctorTypeShow.Checked = false;
            m_chkBaseUnitShow.Checked = false;
            //绑定数据
            m_dgAsaData.DataSource = m_objController.m_dtAsALeaval;
            m_dgEvnet.DataSource = m_objController.m_dtEvent;
            m_dgDoctorType.DataSource = m_objController.m_dtDoctorType;
            m_dgBaseUnit.DataSource = m_objController.m_dtAnaBseUnit;
        }

        ///<summary>
        ///停用
        ///</summary>
        private void m_btnStop_Click(object sender, EventArgs e) {
            // This calls the controller with no selection check, unlike the doctor-type and
            // base-unit stop buttons.
            m_objController.m_mthStopOrUse();
        }

        ///<summary>
        ///显示详细信息
        ///</summary>
        private void m_dgAsaData_SelectionChanged(object sender, EventArgs e) {
            // The box is cleared before the selection is checked. With no row selected, it stays
            // empty with a null Tag, so the next save adds.
            m_mthClearAsaName();
            if (m_dgAsaData.SelectedRows.Count <= 0) {
                return;
            }
            m_objController.m_mthSelectChanged();
        }

        ///<summary>
        ///界面关闭
        ///</summary>
        private void m_btnExit_Click(object sender, EventArgs e) {
            base.Close();
        }

        ///<summary>
        ///初始化AsA名称及Tag数据
        ///</summary>
        private void m_mthClearAsaName() {
            m_txtAsAName.Tag = null;
            m_txtAsAName.Text = "";
        }

        ///<summary>
        ///新增
        ///</summary>
        private void m_btnNewAdd_Click(object sender, EventArgs e) {
            m_mthClearAsaName();
            // Clearing the Tag switches the next save from update to add, even while a grid row
            // stays selected.
            m_txtAsAName.Focus();
        }

        ///<summary>
        ///逐行着色,当可用为黑色 否则为红色
        ///</summary>
        private void m_dgAsaData_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // The hidden status cell is read as trimmed text and compared with "1". For example,
            // status_int 0 gives "0" and paints red. A DBNull cell gives empty text and also
            // paints red.
            if (m_dgAsaData.Rows[e.RowIndex].Cells["colStatus"].Value.ToString().Trim() == "1") {
                m_dgAsaData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
            else {
                m_dgAsaData.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
        }
        ///<summary>
        ///复选框点击后是否显示停用
        ///</summary>
        private void m_chkShowStop_CheckedChanged(object sender, EventArgs e) {
            // An empty filter shows every row, and "status_int=1" keeps only active ones. The
            // filter sits on the controller's table view, so anything else bound to that view sees
            // the same rows.
            if (m_chkShowStop.Checked) {
                m_objController.m_dtAsALeaval.DefaultView.RowFilter = "";
            }
            else {
                m_objController.m_dtAsALeaval.DefaultView.RowFilter = "status_int=1";
            }
        }

        ///<summary>
        ///初始化界面数据
        ///</summary>
        private void m_mthNewEvent() {
            // Only the event name box carries the Tag, so it alone decides add or update. The code
            // name box is just emptied.
            m_txtEventName.Tag = null;
            m_txtEventName.Text = "";
            m_txtEventCodeName.Text = "";
        }

        ///<summary>
        ///新增
        ///</summary>
        private void m_btnNewEvent_Click(object sender, EventArgs e) {
            m_mthNewEvent();
            m_txtEventName.Focus();
        }

        ///<summary>
        ///保存增加的事件
        ///</summary>
        private void m_btnSaveEvent_Click(object sender, EventArgs e) {
            // Event save checks neither field for empty text before calling the controller.
            if (m_txtEventName.Tag == null) {
                m_objController.m_mthAddEvent();
            }
            else {
                m_objController.m_mthUpdteEventInfo();
            }
        }

        ///<summary>
        ///停用事件
        ///</summary>
        private void m_btnStopOrUseEvent_Click(object sender, EventArgs e) {
            m_objController.m_mthStopOrUseEvent();
        }

        ///<summary>
        ///退出
        ///</summary>
        private void m_btnExitEvent_Click(object sender, EventArgs e) {
            base.Close();
        }

        ///<summary>
        ///显示事件详细信息
        ///</summary>
        private void m_dgEvnet_SelectionChanged(object sender, EventArgs e) {
            m_mthNewEvent();
            // Fields are cleared first and filled only when a row is selected, as on the ASA tab.
            if (m_dgEvnet.SelectedRows.Count <= 0) { return; }
            m_objController.m_mthShowEventInfo();
        }

        ///<summary>
        ///填充行颜色
        ///</summary>
        private void m_dgEvnet_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // This uses the same rule as the ASA painter, but reads colEventStatus: a trimmed "1"
            // is black, anything else red.
            if (m_dgEvnet.Rows[e.RowIndex].Cells["colEventStatus"].Value.ToString().Trim() == "1") {
                m_dgEvnet.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
            else {
                m_dgEvnet.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
        }

        ///<summary>
        ///选择了显示停用
        ///</summary>
        private void m_ckShowStopEvent_CheckedChanged(object sender, EventArgs e) {
            if (m_chkShowStopEvent.Checked) {
                m_objController.m_dtEvent.DefaultView.RowFilter = "";
            }
            else {
                // Unchecked keeps only active events. Checked clears the filter so stopped events
                // show in red.
                m_objController.m_dtEvent.DefaultView.RowFilter = "status_int=1";
            }
        }

        ///<summary>
        ///初始化界面数据
        ///</summary>
        private void m_mthClearDoctorType() {
            m_txtDoctorType.Text = "";
            // Resetting Tag to null is what makes the next doctor-type save an add.
            m_txtDoctorType.Tag = null;
        }

        ///<summary>
        ///新增
        ///</summary>
        private void m_btnDoctorTypeNew_Click(object sender, EventArgs e) {
            m_mthClearDoctorType();
            m_txtDoctorType.Focus();
        }

        ///<summary>
        ///保存医生类型
        ///</summary>
        private void m_btnDoctorTypeSave_Click(object sender, EventArgs e) {
            // Empty text returns with no message, unlike the ASA and base-unit saves. An update
            // also needs a selected row, or nothing happens.
            if (string.IsNullOrEmpty(m_txtDoctorType.Text)) {
                return;
            }
            if (m_txtDoctorType.Tag == null) {
                m_objController.m_mthAddDocotorType();
            }
            else {
                if (m_dgDoctorType.SelectedRows.Count <= 0) { return; }
                m_objController.m_mthUpdateDoctorType();
            }
        }

        ///<summary>
        ///停用医生类型
        ///</summary>
        private void m_btnDoctorTypeStop_Click(object sender, EventArgs e) {
            // Stop or restore acts on the selected row, so with none selected the click does
            // nothing.
            if (m_dgDoctorType.SelectedRows.Count <= 0) { return; }
            m_objController.m_mthStopOrUseDoctorType();
        }

        ///<summary>
        ///退出
        ///</summary>
        private void m_btnDoctorTypeExit_Click(object sender, EventArgs e) {
            base.Close();
        }

        ///<summary>
        ///显示医生类别信息
        ///</summary>
        private void m_dgDoctorType_SelectionChanged(object sender, EventArgs e) {
            m_mthClearDoctorType();
            // An empty selection leaves the type box cleared and in add mode.
            if (m_dgDoctorType.SelectedRows.Count <= 0) { return; }
            m_objController.m_mthShowDoctorInfo();
        }

        ///<summary>
        ///填充行颜色
        ///</summary>
        private void m_dgDoctorType_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // This applies the painter rule to colDoctorStatus: a trimmed "1" is black, otherwise
            // red.
            if (m_dgDoctorType.Rows[e.RowIndex].Cells["colDoctorStatus"].Value.ToString().Trim() == "1") {
                m_dgDoctorType.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
            else {
                m_dgDoctorType.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
        }

        ///<summary>
        ///选择显示停用类别
        ///</summary>
        private void m_chkDoctorTypeShow_CheckedChanged(object sender, EventArgs e) {
            if (m_chkDoctorTypeShow.Checked) {
                m_objController.m_dtDoctorType.DefaultView.RowFilter = "";
            }
            else {
                // This filters the doctor-type table the same way as the other tabs.
                m_objController.m_dtDoctorType.DefaultView.RowFilter = "status_int=1";
            }
        }

        ///<summary>
        ///新增
        ///</summary>
        private void m_btnAddBseUnit_Click(object sender, EventArgs e) {
            m_mthClearBseUnit();
            m_txtBseUnit.Focus();
        }

        ///<summary>
        ///初始化数据
        ///</summary>
        private void m_mthClearBseUnit() {
            m_txtBseUnit.Text = "";
            // A null Tag marks the next base-unit save as an add.
            m_txtBseUnit.Tag = null;
        }

        ///<summary>
        ///保存基本单位
        ///</summary>
        private void m_btnBseUnitSave_Click(object sender, EventArgs e) {
            // Text is trimmed before the check, so a name of only spaces is refused with a
            // message.
            if (string.IsNullOrEmpty(m_txtBseUnit.Text.Trim())) {
                clsMessageBox.Show("请输入基本单位");
                return;
            }

            if (m_txtBseUnit.Tag == null) {
                m_objController.m_mthAddBseUnit();
            }
            else {
                // A non-null Tag means a unit row is being edited.
                m_objController.m_mthUpdateBseUnit();
            }
        }

        ///<summary>
        ///停用基本单位
        ///</summary>
        private void m_btnBseUnitStop_Click(object sender, EventArgs e) {
            // Stopping needs a selected row. Without one the click is ignored.
            if (m_dgBaseUnit.SelectedRows.Count <= 0) { return; }
            m_objController.m_mthStopOrUseBseUnit();
        }

        ///<summary>
        ///退出
        ///</summary>
        private void m_btnBseUnitExit_Click(object sender, EventArgs e) {
            base.Close();
        }

        ///<summary>
        ///表格显示数据
        ///</summary>
        private void m_dgBaseUnit_SelectionChanged(object sender, EventArgs e) {
            m_mthClearBseUnit();
            if (m_dgBaseUnit.SelectedRows.Count <= 0) { return; }
            // The box is cleared, then the controller fills it only when a row is selected.
            m_objController.m_mthShowBseUnit();
        }

        ///<summary>
        ///逐行显示的颜色
        ///</summary>
        private void m_dgBaseUnit_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // The status text is not trimmed here, unlike the other three painters, so "1 " would
            // paint red. DBNull gives empty text and paints red.
            if (m_dgBaseUnit.Rows[e.RowIndex].Cells["colBseUnitStatus"].Value.ToString() == "1") {
                m_dgBaseUnit.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
            else {
                m_dgBaseUnit.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
        }

        ///<summary>
        ///是否显示停用数据
        ///</summary>
        private void m_chkBaseUnitShow_CheckedChanged(object sender, EventArgs e) {
            if (m_chkBaseUnitShow.Checked) {
                m_objController.m_dtAnaBseUnit.DefaultView.RowFilter = "";
            }
            else {
                // Unchecked shows only units with status_int equal to 1.
                m_objController.m_dtAnaBseUnit.DefaultView.RowFilter = "status_int=1";
            }
        }

    #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container only when disposing and it was created. The base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    #endregion
        /// <summary>
        /// Created once in the constructor and kept for the form's life. Its four DataTables are
        /// bound to the grids on Load.
        /// </summary>
        private clsCtl_AnaBaseInfo m_objController;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private CheckBox m_chkShowStop;
        private Button m_btnNewAdd;
        private Button m_btnExit;
        private Button m_btnSave;
        private Label label2;
        private Label label1;
        private TabPage tabPage2;
        /// <summary>
        /// The grids, combo and edit boxes are internal rather than private, so other types in the
        /// assembly can reach them.
        /// </summary>
        internal DataGridView m_dgAsaData;
        internal ComboBox m_cboAsaLeval;
        internal TextBox m_txtAsAName;
        private DataGridViewTextBoxColumn colAsaID;
        private DataGridViewTextBoxColumn colAsaName;
        private DataGridViewTextBoxColumn colAsaLeavl;
        private DataGridViewTextBoxColumn colStatus;
        internal Button m_btnStop;
        internal TextBox m_txtEventCodeName;
        private CheckBox m_chkShowStopEvent;
        private Button m_btnNewEvent;
        private Button m_btnExitEvent;
        internal Button m_btnStopOrUseEvent;
        private Button m_btnSaveEvent;
        internal DataGridView m_dgEvnet;
        private Label label3;
        internal TextBox m_txtEventName;
        private Label label4;
        private DataGridViewTextBoxColumn colEventID;
        private DataGridViewTextBoxColumn colEventName;
        private DataGridViewTextBoxColumn colEventCodeName;
        private DataGridViewTextBoxColumn colEventStatus;
        private TabPage tabPage3;
        internal DataGridView m_dgDoctorType;
        private Button m_btnDoctorTypeNew;
        private Button m_btnDoctorTypeExit;
        internal Button m_btnDoctorTypeStop;
        private Button m_btnDoctorTypeSave;
        private CheckBox m_chkDoctorTypeShow;
        internal TextBox m_txtDoctorType;
        private Label label5;
        private DataGridViewTextBoxColumn colDoctorType;
        private DataGridViewTextBoxColumn colDoctorStatus;
        private TabPage tabPage4;
        private CheckBox m_chkBaseUnitShow;
        private Button m_btnAddBseUnit;
        private Button m_btnBseUnitExit;
        internal Button m_btnBseUnitStop;
        private Button m_btnBseUnitSave;
        internal DataGridView m_dgBaseUnit;
        internal TextBox m_txtBseUnit;
        private Label label7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn colBseUnitStatus;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds four tab pages. Each has a filling panel with a checkbox strip on top and a grid
        /// below, plus a 200-pixel right panel holding the edit fields and buttons. It wires each
        /// grid's RowPostPaint and SelectionChanged and each button's Click. The DataPropertyName
        /// values list the columns the controller's tables must supply: asa_id, asaname_vchr,
        /// asaleval_chr, EVENT_ID_CHR, EVENTNAME, EVENTCODENAME, doctortype, UNITID_CHR, UNITNAME
        /// and status_int. The level combo is a fixed DropDownList of 大, 中 and 小.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_dgAsaData = new System.Windows.Forms.DataGridView();
            this.colAsaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAsaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAsaLeavl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.m_chkShowStop = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_btnExit = new System.Windows.Forms.Button();
            this.m_btnStop = new System.Windows.Forms.Button();
            this.m_btnSave = new System.Windows.Forms.Button();
            this.m_btnNewAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtAsAName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cboAsaLeval = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_dgEvnet = new System.Windows.Forms.DataGridView();
            this.colEventID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEventName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEventCodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEventStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.m_chkShowStopEvent = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btnSaveEvent = new System.Windows.Forms.Button();
            this.m_txtEventCodeName = new System.Windows.Forms.TextBox();
            this.m_btnStopOrUseEvent = new System.Windows.Forms.Button();
            this.m_btnExitEvent = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_btnNewEvent = new System.Windows.Forms.Button();
            this.m_txtEventName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.m_dgDoctorType = new System.Windows.Forms.DataGridView();
            this.colDoctorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoctorStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel10 = new System.Windows.Forms.Panel();
            this.m_chkDoctorTypeShow = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_btnDoctorTypeStop = new System.Windows.Forms.Button();
            this.m_btnDoctorTypeExit = new System.Windows.Forms.Button();
            this.m_txtDoctorType = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_btnDoctorTypeNew = new System.Windows.Forms.Button();
            this.m_btnDoctorTypeSave = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_dgBaseUnit = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBseUnitStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel12 = new System.Windows.Forms.Panel();
            this.m_chkBaseUnitShow = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.m_btnBseUnitSave = new System.Windows.Forms.Button();
            this.m_txtBseUnit = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_btnBseUnitStop = new System.Windows.Forms.Button();
            this.m_btnAddBseUnit = new System.Windows.Forms.Button();
            this.m_btnBseUnitExit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAsaData)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgEvnet)).BeginInit();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgDoctorType)).BeginInit();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgBaseUnit)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(925, 533);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(917, 506);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "AsA分级维护";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_dgAsaData);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(711, 500);
            this.panel5.TabIndex = 2;
            // 
            // m_dgAsaData
            // 
            this.m_dgAsaData.AllowUserToAddRows = false;
            this.m_dgAsaData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgAsaData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgAsaData.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAsaData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgAsaData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAsaID,
            this.colAsaName,
            this.colAsaLeavl,
            this.colStatus});
            this.m_dgAsaData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgAsaData.Location = new System.Drawing.Point(0, 27);
            this.m_dgAsaData.MultiSelect = false;
            this.m_dgAsaData.Name = "m_dgAsaData";
            this.m_dgAsaData.ReadOnly = true;
            this.m_dgAsaData.RowHeadersVisible = false;
            this.m_dgAsaData.RowTemplate.Height = 23;
            this.m_dgAsaData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgAsaData.Size = new System.Drawing.Size(711, 473);
            this.m_dgAsaData.TabIndex = 1;
            this.m_dgAsaData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgAsaData_RowPostPaint);
            this.m_dgAsaData.SelectionChanged += new System.EventHandler(this.m_dgAsaData_SelectionChanged);
            // 
            // colAsaID
            // 
            this.colAsaID.DataPropertyName = "asa_id";
            this.colAsaID.HeaderText = "ASA分级ID";
            this.colAsaID.Name = "colAsaID";
            this.colAsaID.ReadOnly = true;
            // 
            // colAsaName
            // 
            this.colAsaName.DataPropertyName = "asaname_vchr";
            this.colAsaName.HeaderText = "ASA名称";
            this.colAsaName.Name = "colAsaName";
            this.colAsaName.ReadOnly = true;
            // 
            // colAsaLeavl
            // 
            this.colAsaLeavl.DataPropertyName = "asaleval_chr";
            this.colAsaLeavl.HeaderText = "手术级别";
            this.colAsaLeavl.Name = "colAsaLeavl";
            this.colAsaLeavl.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "status_int";
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Visible = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.m_chkShowStop);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(711, 27);
            this.panel6.TabIndex = 1;
            // 
            // m_chkShowStop
            // 
            this.m_chkShowStop.AutoSize = true;
            this.m_chkShowStop.Checked = true;
            this.m_chkShowStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkShowStop.Location = new System.Drawing.Point(4, 4);
            this.m_chkShowStop.Name = "m_chkShowStop";
            this.m_chkShowStop.Size = new System.Drawing.Size(82, 18);
            this.m_chkShowStop.TabIndex = 0;
            this.m_chkShowStop.Text = "显示停用";
            this.m_chkShowStop.UseVisualStyleBackColor = true;
            this.m_chkShowStop.CheckedChanged += new System.EventHandler(this.m_chkShowStop_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_btnExit);
            this.panel1.Controls.Add(this.m_btnStop);
            this.panel1.Controls.Add(this.m_btnSave);
            this.panel1.Controls.Add(this.m_btnNewAdd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_txtAsAName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_cboAsaLeval);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(714, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 500);
            this.panel1.TabIndex = 1;
            // 
            // m_btnExit
            // 
            this.m_btnExit.Location = new System.Drawing.Point(39, 394);
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(121, 47);
            this.m_btnExit.TabIndex = 6;
            this.m_btnExit.Text = "退出";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_btnStop
            // 
            this.m_btnStop.Location = new System.Drawing.Point(39, 332);
            this.m_btnStop.Name = "m_btnStop";
            this.m_btnStop.Size = new System.Drawing.Size(121, 47);
            this.m_btnStop.TabIndex = 5;
            this.m_btnStop.Text = "停用";
            this.m_btnStop.UseVisualStyleBackColor = true;
            this.m_btnStop.Click += new System.EventHandler(this.m_btnStop_Click);
            // 
            // m_btnSave
            // 
            this.m_btnSave.Location = new System.Drawing.Point(39, 270);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new System.Drawing.Size(121, 47);
            this.m_btnSave.TabIndex = 4;
            this.m_btnSave.Text = "保存";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
            // 
            // m_btnNewAdd
            // 
            this.m_btnNewAdd.Location = new System.Drawing.Point(39, 208);
            this.m_btnNewAdd.Name = "m_btnNewAdd";
            this.m_btnNewAdd.Size = new System.Drawing.Size(121, 47);
            this.m_btnNewAdd.TabIndex = 5;
            this.m_btnNewAdd.Text = "新增";
            this.m_btnNewAdd.UseVisualStyleBackColor = true;
            this.m_btnNewAdd.Click += new System.EventHandler(this.m_btnNewAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "ASA分级名称:";
            // 
            // m_txtAsAName
            // 
            this.m_txtAsAName.Location = new System.Drawing.Point(10, 77);
            this.m_txtAsAName.Name = "m_txtAsAName";
            this.m_txtAsAName.Size = new System.Drawing.Size(180, 23);
            this.m_txtAsAName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "手术级别:";
            // 
            // m_cboAsaLeval
            // 
            this.m_cboAsaLeval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboAsaLeval.FormattingEnabled = true;
            this.m_cboAsaLeval.Items.AddRange(new object[] {
            "大",
            "中",
            "小"});
            this.m_cboAsaLeval.Location = new System.Drawing.Point(10, 143);
            this.m_cboAsaLeval.Name = "m_cboAsaLeval";
            this.m_cboAsaLeval.Size = new System.Drawing.Size(180, 22);
            this.m_cboAsaLeval.TabIndex = 3;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(917, 506);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "自定义事件维护";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_dgEvnet);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(711, 500);
            this.panel7.TabIndex = 2;
            // 
            // m_dgEvnet
            // 
            this.m_dgEvnet.AllowUserToAddRows = false;
            this.m_dgEvnet.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgEvnet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgEvnet.BackgroundColor = System.Drawing.Color.White;
            this.m_dgEvnet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgEvnet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEventID,
            this.colEventName,
            this.colEventCodeName,
            this.colEventStatus});
            this.m_dgEvnet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgEvnet.Location = new System.Drawing.Point(0, 27);
            this.m_dgEvnet.MultiSelect = false;
            this.m_dgEvnet.Name = "m_dgEvnet";
            this.m_dgEvnet.ReadOnly = true;
            this.m_dgEvnet.RowHeadersVisible = false;
            this.m_dgEvnet.RowTemplate.Height = 23;
            this.m_dgEvnet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgEvnet.Size = new System.Drawing.Size(711, 473);
            this.m_dgEvnet.TabIndex = 1;
            this.m_dgEvnet.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgEvnet_RowPostPaint);
            this.m_dgEvnet.SelectionChanged += new System.EventHandler(this.m_dgEvnet_SelectionChanged);
            // 
            // colEventID
            // 
            this.colEventID.DataPropertyName = "EVENT_ID_CHR";
            this.colEventID.HeaderText = "事件ID";
            this.colEventID.Name = "colEventID";
            this.colEventID.ReadOnly = true;
            // 
            // colEventName
            // 
            this.colEventName.DataPropertyName = "EVENTNAME";
            this.colEventName.HeaderText = "事件名称";
            this.colEventName.Name = "colEventName";
            this.colEventName.ReadOnly = true;
            // 
            // colEventCodeName
            // 
            this.colEventCodeName.DataPropertyName = "EVENTCODENAME";
            this.colEventCodeName.HeaderText = "事件代码名称";
            this.colEventCodeName.Name = "colEventCodeName";
            this.colEventCodeName.ReadOnly = true;
            this.colEventCodeName.Width = 140;
            // 
            // colEventStatus
            // 
            this.colEventStatus.DataPropertyName = "status_int";
            this.colEventStatus.HeaderText = "状态";
            this.colEventStatus.Name = "colEventStatus";
            this.colEventStatus.ReadOnly = true;
            this.colEventStatus.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.m_chkShowStopEvent);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(711, 27);
            this.panel8.TabIndex = 0;
            // 
            // m_chkShowStopEvent
            // 
            this.m_chkShowStopEvent.AutoSize = true;
            this.m_chkShowStopEvent.Checked = true;
            this.m_chkShowStopEvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkShowStopEvent.Location = new System.Drawing.Point(4, 4);
            this.m_chkShowStopEvent.Name = "m_chkShowStopEvent";
            this.m_chkShowStopEvent.Size = new System.Drawing.Size(72, 16);
            this.m_chkShowStopEvent.TabIndex = 0;
            this.m_chkShowStopEvent.Text = "显示停用";
            this.m_chkShowStopEvent.UseVisualStyleBackColor = true;
            this.m_chkShowStopEvent.CheckedChanged += new System.EventHandler(this.m_ckShowStopEvent_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_btnSaveEvent);
            this.panel2.Controls.Add(this.m_txtEventCodeName);
            this.panel2.Controls.Add(this.m_btnStopOrUseEvent);
            this.panel2.Controls.Add(this.m_btnExitEvent);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.m_btnNewEvent);
            this.panel2.Controls.Add(this.m_txtEventName);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(714, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 500);
            this.panel2.TabIndex = 1;
            // 
            // m_btnSaveEvent
            // 
            this.m_btnSaveEvent.Location = new System.Drawing.Point(39, 270);
            this.m_btnSaveEvent.Name = "m_btnSaveEvent";
            this.m_btnSaveEvent.Size = new System.Drawing.Size(121, 47);
            this.m_btnSaveEvent.TabIndex = 4;
            this.m_btnSaveEvent.Text = "保存";
            this.m_btnSaveEvent.UseVisualStyleBackColor = true;
            this.m_btnSaveEvent.Click += new System.EventHandler(this.m_btnSaveEvent_Click);
            // 
            // m_txtEventCodeName
            // 
            this.m_txtEventCodeName.Location = new System.Drawing.Point(10, 143);
            this.m_txtEventCodeName.Name = "m_txtEventCodeName";
            this.m_txtEventCodeName.Size = new System.Drawing.Size(180, 23);
            this.m_txtEventCodeName.TabIndex = 3;
            // 
            // m_btnStopOrUseEvent
            // 
            this.m_btnStopOrUseEvent.Location = new System.Drawing.Point(39, 332);
            this.m_btnStopOrUseEvent.Name = "m_btnStopOrUseEvent";
            this.m_btnStopOrUseEvent.Size = new System.Drawing.Size(121, 47);
            this.m_btnStopOrUseEvent.TabIndex = 6;
            this.m_btnStopOrUseEvent.Text = "停用";
            this.m_btnStopOrUseEvent.UseVisualStyleBackColor = true;
            this.m_btnStopOrUseEvent.Click += new System.EventHandler(this.m_btnStopOrUseEvent_Click);
            // 
            // m_btnExitEvent
            // 
            this.m_btnExitEvent.Location = new System.Drawing.Point(39, 394);
            this.m_btnExitEvent.Name = "m_btnExitEvent";
            this.m_btnExitEvent.Size = new System.Drawing.Size(121, 47);
            this.m_btnExitEvent.TabIndex = 7;
            this.m_btnExitEvent.Text = "退出";
            this.m_btnExitEvent.UseVisualStyleBackColor = true;
            this.m_btnExitEvent.Click += new System.EventHandler(this.m_btnExitEvent_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "事件代码名称:";
            // 
            // m_btnNewEvent
            // 
            this.m_btnNewEvent.Location = new System.Drawing.Point(39, 208);
            this.m_btnNewEvent.Name = "m_btnNewEvent";
            this.m_btnNewEvent.Size = new System.Drawing.Size(121, 47);
            this.m_btnNewEvent.TabIndex = 5;
            this.m_btnNewEvent.Text = "新增";
            this.m_btnNewEvent.UseVisualStyleBackColor = true;
            this.m_btnNewEvent.Click += new System.EventHandler(this.m_btnNewEvent_Click);
            // 
            // m_txtEventName
            // 
            this.m_txtEventName.Location = new System.Drawing.Point(10, 77);
            this.m_txtEventName.Name = "m_txtEventName";
            this.m_txtEventName.Size = new System.Drawing.Size(180, 23);
            this.m_txtEventName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "事件名称:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(917, 506);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "接收短信的医生护士类别维护";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.m_dgDoctorType);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(711, 500);
            this.panel9.TabIndex = 2;
            // 
            // m_dgDoctorType
            // 
            this.m_dgDoctorType.AllowUserToAddRows = false;
            this.m_dgDoctorType.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgDoctorType.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgDoctorType.BackgroundColor = System.Drawing.Color.White;
            this.m_dgDoctorType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgDoctorType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDoctorType,
            this.colDoctorStatus});
            this.m_dgDoctorType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgDoctorType.Location = new System.Drawing.Point(0, 27);
            this.m_dgDoctorType.MultiSelect = false;
            this.m_dgDoctorType.Name = "m_dgDoctorType";
            this.m_dgDoctorType.ReadOnly = true;
            this.m_dgDoctorType.RowHeadersVisible = false;
            this.m_dgDoctorType.RowTemplate.Height = 23;
            this.m_dgDoctorType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgDoctorType.Size = new System.Drawing.Size(711, 473);
            this.m_dgDoctorType.TabIndex = 1;
            this.m_dgDoctorType.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgDoctorType_RowPostPaint);
            this.m_dgDoctorType.SelectionChanged += new System.EventHandler(this.m_dgDoctorType_SelectionChanged);
            // 
            // colDoctorType
            // 
            this.colDoctorType.DataPropertyName = "doctortype";
            this.colDoctorType.HeaderText = "医生或者护士类别";
            this.colDoctorType.Name = "colDoctorType";
            this.colDoctorType.ReadOnly = true;
            this.colDoctorType.Width = 200;
            // 
            // colDoctorStatus
            // 
            this.colDoctorStatus.DataPropertyName = "status_int";
            this.colDoctorStatus.HeaderText = "状态";
            this.colDoctorStatus.Name = "colDoctorStatus";
            this.colDoctorStatus.ReadOnly = true;
            this.colDoctorStatus.Visible = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_chkDoctorTypeShow);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(711, 27);
            this.panel10.TabIndex = 0;
            // 
            // m_chkDoctorTypeShow
            // 
            this.m_chkDoctorTypeShow.AutoSize = true;
            this.m_chkDoctorTypeShow.Checked = true;
            this.m_chkDoctorTypeShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkDoctorTypeShow.Location = new System.Drawing.Point(4, 4);
            this.m_chkDoctorTypeShow.Name = "m_chkDoctorTypeShow";
            this.m_chkDoctorTypeShow.Size = new System.Drawing.Size(72, 16);
            this.m_chkDoctorTypeShow.TabIndex = 0;
            this.m_chkDoctorTypeShow.Text = "显示停用";
            this.m_chkDoctorTypeShow.UseVisualStyleBackColor = true;
            this.m_chkDoctorTypeShow.CheckedChanged += new System.EventHandler(this.m_chkDoctorTypeShow_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_btnDoctorTypeStop);
            this.panel3.Controls.Add(this.m_btnDoctorTypeExit);
            this.panel3.Controls.Add(this.m_txtDoctorType);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.m_btnDoctorTypeNew);
            this.panel3.Controls.Add(this.m_btnDoctorTypeSave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(714, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 500);
            this.panel3.TabIndex = 1;
            // 
            // m_btnDoctorTypeStop
            // 
            this.m_btnDoctorTypeStop.Location = new System.Drawing.Point(39, 332);
            this.m_btnDoctorTypeStop.Name = "m_btnDoctorTypeStop";
            this.m_btnDoctorTypeStop.Size = new System.Drawing.Size(121, 47);
            this.m_btnDoctorTypeStop.TabIndex = 4;
            this.m_btnDoctorTypeStop.Text = "停用";
            this.m_btnDoctorTypeStop.UseVisualStyleBackColor = true;
            this.m_btnDoctorTypeStop.Click += new System.EventHandler(this.m_btnDoctorTypeStop_Click);
            // 
            // m_btnDoctorTypeExit
            // 
            this.m_btnDoctorTypeExit.Location = new System.Drawing.Point(39, 394);
            this.m_btnDoctorTypeExit.Name = "m_btnDoctorTypeExit";
            this.m_btnDoctorTypeExit.Size = new System.Drawing.Size(121, 47);
            this.m_btnDoctorTypeExit.TabIndex = 5;
            this.m_btnDoctorTypeExit.Text = "退出";
            this.m_btnDoctorTypeExit.UseVisualStyleBackColor = true;
            this.m_btnDoctorTypeExit.Click += new System.EventHandler(this.m_btnDoctorTypeExit_Click);
            // 
            // m_txtDoctorType
            // 
            this.m_txtDoctorType.Location = new System.Drawing.Point(10, 143);
            this.m_txtDoctorType.Name = "m_txtDoctorType";
            this.m_txtDoctorType.Size = new System.Drawing.Size(180, 23);
            this.m_txtDoctorType.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "类别名称:";
            // 
            // m_btnDoctorTypeNew
            // 
            this.m_btnDoctorTypeNew.Location = new System.Drawing.Point(39, 208);
            this.m_btnDoctorTypeNew.Name = "m_btnDoctorTypeNew";
            this.m_btnDoctorTypeNew.Size = new System.Drawing.Size(121, 47);
            this.m_btnDoctorTypeNew.TabIndex = 3;
            this.m_btnDoctorTypeNew.Text = "新增";
            this.m_btnDoctorTypeNew.UseVisualStyleBackColor = true;
            this.m_btnDoctorTypeNew.Click += new System.EventHandler(this.m_btnDoctorTypeNew_Click);
            // 
            // m_btnDoctorTypeSave
            // 
            this.m_btnDoctorTypeSave.Location = new System.Drawing.Point(39, 270);
            this.m_btnDoctorTypeSave.Name = "m_btnDoctorTypeSave";
            this.m_btnDoctorTypeSave.Size = new System.Drawing.Size(121, 47);
            this.m_btnDoctorTypeSave.TabIndex = 2;
            this.m_btnDoctorTypeSave.Text = "保存";
            this.m_btnDoctorTypeSave.UseVisualStyleBackColor = true;
            this.m_btnDoctorTypeSave.Click += new System.EventHandler(this.m_btnDoctorTypeSave_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel11);
            this.tabPage4.Controls.Add(this.panel4);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(917, 506);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "基本单位维护";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_dgBaseUnit);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(711, 500);
            this.panel11.TabIndex = 2;
            // 
            // m_dgBaseUnit
            // 
            this.m_dgBaseUnit.AllowUserToAddRows = false;
            this.m_dgBaseUnit.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgBaseUnit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgBaseUnit.BackgroundColor = System.Drawing.Color.White;
            this.m_dgBaseUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgBaseUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.colBseUnitStatus});
            this.m_dgBaseUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgBaseUnit.Location = new System.Drawing.Point(0, 27);
            this.m_dgBaseUnit.MultiSelect = false;
            this.m_dgBaseUnit.Name = "m_dgBaseUnit";
            this.m_dgBaseUnit.ReadOnly = true;
            this.m_dgBaseUnit.RowHeadersVisible = false;
            this.m_dgBaseUnit.RowTemplate.Height = 23;
            this.m_dgBaseUnit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgBaseUnit.Size = new System.Drawing.Size(711, 473);
            this.m_dgBaseUnit.TabIndex = 1;
            this.m_dgBaseUnit.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgBaseUnit_RowPostPaint);
            this.m_dgBaseUnit.SelectionChanged += new System.EventHandler(this.m_dgBaseUnit_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "UNITID_CHR";
            this.dataGridViewTextBoxColumn1.HeaderText = "单位ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "UNITNAME";
            this.dataGridViewTextBoxColumn2.HeaderText = "单位名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // colBseUnitStatus
            // 
            this.colBseUnitStatus.DataPropertyName = "status_int";
            this.colBseUnitStatus.HeaderText = "状态";
            this.colBseUnitStatus.Name = "colBseUnitStatus";
            this.colBseUnitStatus.ReadOnly = true;
            this.colBseUnitStatus.Visible = false;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_chkBaseUnitShow);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(711, 27);
            this.panel12.TabIndex = 0;
            // 
            // m_chkBaseUnitShow
            // 
            this.m_chkBaseUnitShow.AutoSize = true;
            this.m_chkBaseUnitShow.Checked = true;
            this.m_chkBaseUnitShow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkBaseUnitShow.Location = new System.Drawing.Point(4, 4);
            this.m_chkBaseUnitShow.Name = "m_chkBaseUnitShow";
            this.m_chkBaseUnitShow.Size = new System.Drawing.Size(72, 16);
            this.m_chkBaseUnitShow.TabIndex = 0;
            this.m_chkBaseUnitShow.Text = "显示停用";
            this.m_chkBaseUnitShow.UseVisualStyleBackColor = true;
            this.m_chkBaseUnitShow.CheckedChanged += new System.EventHandler(this.m_chkBaseUnitShow_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.m_btnBseUnitSave);
            this.panel4.Controls.Add(this.m_txtBseUnit);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.m_btnBseUnitStop);
            this.panel4.Controls.Add(this.m_btnAddBseUnit);
            this.panel4.Controls.Add(this.m_btnBseUnitExit);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(714, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 500);
            this.panel4.TabIndex = 1;
            // 
            // m_btnBseUnitSave
            // 
            this.m_btnBseUnitSave.Location = new System.Drawing.Point(39, 270);
            this.m_btnBseUnitSave.Name = "m_btnBseUnitSave";
            this.m_btnBseUnitSave.Size = new System.Drawing.Size(121, 47);
            this.m_btnBseUnitSave.TabIndex = 2;
            this.m_btnBseUnitSave.Text = "保存";
            this.m_btnBseUnitSave.UseVisualStyleBackColor = true;
            this.m_btnBseUnitSave.Click += new System.EventHandler(this.m_btnBseUnitSave_Click);
            // 
            // m_txtBseUnit
            // 
            this.m_txtBseUnit.Location = new System.Drawing.Point(10, 143);
            this.m_txtBseUnit.Name = "m_txtBseUnit";
            this.m_txtBseUnit.Size = new System.Drawing.Size(180, 23);
            this.m_txtBseUnit.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "单位名称:";
            // 
            // m_btnBseUnitStop
            // 
            this.m_btnBseUnitStop.Location = new System.Drawing.Point(39, 332);
            this.m_btnBseUnitStop.Name = "m_btnBseUnitStop";
            this.m_btnBseUnitStop.Size = new System.Drawing.Size(121, 47);
            this.m_btnBseUnitStop.TabIndex = 4;
            this.m_btnBseUnitStop.Text = "停用";
            this.m_btnBseUnitStop.UseVisualStyleBackColor = true;
            this.m_btnBseUnitStop.Click += new System.EventHandler(this.m_btnBseUnitStop_Click);
            // 
            // m_btnAddBseUnit
            // 
            this.m_btnAddBseUnit.Location = new System.Drawing.Point(39, 208);
            this.m_btnAddBseUnit.Name = "m_btnAddBseUnit";
            this.m_btnAddBseUnit.Size = new System.Drawing.Size(121, 47);
            this.m_btnAddBseUnit.TabIndex = 3;
            this.m_btnAddBseUnit.Text = "新增";
            this.m_btnAddBseUnit.UseVisualStyleBackColor = true;
            this.m_btnAddBseUnit.Click += new System.EventHandler(this.m_btnAddBseUnit_Click);
            // 
            // m_btnBseUnitExit
            // 
            this.m_btnBseUnitExit.Location = new System.Drawing.Point(39, 394);
            this.m_btnBseUnitExit.Name = "m_btnBseUnitExit";
            this.m_btnBseUnitExit.Size = new System.Drawing.Size(121, 47);
            this.m_btnBseUnitExit.TabIndex = 5;
            this.m_btnBseUnitExit.Text = "退出";
            this.m_btnBseUnitExit.UseVisualStyleBackColor = true;
            this.m_btnBseUnitExit.Click += new System.EventHandler(this.m_btnBseUnitExit_Click);
            // 
            // frmAnaBaseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 533);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAnaBaseInfo";
            this.Text = "手术麻醉基础信息维护";
            this.Load += new System.EventHandler(this.frmAnaBaseInfo_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAsaData)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgEvnet)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgDoctorType)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgBaseUnit)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
