using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 结果文档管理: 按时间、绑定状态、设备类型/设备和报告编号/姓名查询已采集的文档,
    /// 双击或点"绑定体检人"打开 frmDoucmentBinding 绑定。
    /// 仪器采集工作台打开本窗体时挂 DocumentBingdingChanged, 以便绑定后更新其成功列表。
    /// dgvMain 的列与文档查询 (Inf_clsPeDocmentSvc.m_lngQueryyDocmentInfos) 返回的列对应:
    /// id_vchr, filename_vchr (带扩展名), createdate_dat, devicename_vchar, serverpath_vchr, testnum_vchr, patientname_vchr。
    /// </summary>
    public class frmDoucmentManage : frmMDI_Child_Base
    {
        /// <summary>
        /// 文档绑定体检人后的回调
        /// </summary>
        public delegate void DocumentBingdingHandle(object sender, DocumentBingdingEventArgs e);

        /// <summary>
        /// 绑定体检人后调用 (clsController_DoucmentManage.m_mthShowDoucmentBinding)
        /// </summary>
        public DocumentBingdingHandle DocumentBingdingChanged;

        private System.ComponentModel.IContainer components = null;
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal RadioButton rbAll;
        internal RadioButton rbBingdinged;
        internal RadioButton rbNotBingdinged;
        internal ComboBox cmbDeviceType;
        internal ComboBox cmbDeviceName;
        internal TextBox txtReNo;
        internal TextBox txtReName;
        internal DataGridView dgvMain;
        private Panel pnlQuery;
        private Label lblTime;
        private Label lblTo;
        private Label lblDeviceType;
        private Label lblDeviceName;
        private Label lblReNo;
        private Label lblReName;
        private Button btnSearch;
        private Button btnBinding;
        private Button btnClose;
        private DataGridViewTextBoxColumn ColId;
        private DataGridViewTextBoxColumn ColFileName;
        private DataGridViewTextBoxColumn ColDataTime;
        private DataGridViewTextBoxColumn ColDeviceName;
        private DataGridViewTextBoxColumn ColPath;
        private DataGridViewTextBoxColumn ColTestNum;
        private DataGridViewTextBoxColumn ColPaName;

        public frmDoucmentManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsController_DoucmentManage();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsController_DoucmentManage Controller
        {
            get { return (clsController_DoucmentManage)this.objController; }
        }

        private void frmDoucmentManage_Load(object sender, EventArgs e)
        {
            this.Controller.LoadbaseInfo();
            this.cmbDeviceType.SelectedIndexChanged += new EventHandler(this.cmbDeviceType_SelectedIndexChanged);
        }

        private void cmbDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDeviceType.SelectedValue != null)
            {
                this.Controller.m_mthDevicerTypeChanged();
            }
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            this.Controller.CheckedChanged();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthSearchInfo();
        }

        private void btnBinding_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthShowDoucmentBinding();
        }

        private void dgvMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Controller.m_mthShowDoucmentBinding();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridViewTextBoxColumn m_colNew(string p_strName, string p_strHeader, string p_strProperty, int p_intWidth, bool p_blnVisible)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            col.Visible = p_blnVisible;
            return col;
        }

        private void InitializeComponent()
        {
            this.pnlQuery = new Panel();
            this.lblTime = new Label();
            this.dtpStart = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpEnd = new DateTimePicker();
            this.rbAll = new RadioButton();
            this.rbBingdinged = new RadioButton();
            this.rbNotBingdinged = new RadioButton();
            this.lblDeviceType = new Label();
            this.cmbDeviceType = new ComboBox();
            this.lblDeviceName = new Label();
            this.cmbDeviceName = new ComboBox();
            this.lblReNo = new Label();
            this.txtReNo = new TextBox();
            this.lblReName = new Label();
            this.txtReName = new TextBox();
            this.btnSearch = new Button();
            this.btnBinding = new Button();
            this.btnClose = new Button();
            this.dgvMain = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.pnlQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery: 第一行 时间与状态, 第二行 设备与报告
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new Point(10, 14);
            this.lblTime.Text = "采集时间";
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new Point(70, 10);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(110, 21);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(186, 14);
            this.lblTo.Text = "至";
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new Point(206, 10);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(110, 21);
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new Point(340, 12);
            this.rbAll.Name = "rbAll";
            this.rbAll.Text = "全部";
            this.rbAll.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbBingdinged.AutoSize = true;
            this.rbBingdinged.Location = new Point(400, 12);
            this.rbBingdinged.Name = "rbBingdinged";
            this.rbBingdinged.Text = "已绑定";
            this.rbBingdinged.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbNotBingdinged.AutoSize = true;
            this.rbNotBingdinged.Location = new Point(470, 12);
            this.rbNotBingdinged.Name = "rbNotBingdinged";
            this.rbNotBingdinged.Text = "未绑定";
            this.rbNotBingdinged.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new Point(10, 46);
            this.lblDeviceType.Text = "设备类型";
            this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeviceType.Location = new Point(70, 42);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new Size(110, 20);
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new Point(190, 46);
            this.lblDeviceName.Text = "设备";
            this.cmbDeviceName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeviceName.Location = new Point(226, 42);
            this.cmbDeviceName.Name = "cmbDeviceName";
            this.cmbDeviceName.Size = new Size(130, 20);
            this.lblReNo.AutoSize = true;
            this.lblReNo.Location = new Point(366, 46);
            this.lblReNo.Text = "体检号";
            this.txtReNo.Location = new Point(412, 42);
            this.txtReNo.Name = "txtReNo";
            this.txtReNo.Size = new Size(100, 21);
            this.lblReName.AutoSize = true;
            this.lblReName.Location = new Point(522, 46);
            this.lblReName.Text = "姓名";
            this.txtReName.Location = new Point(556, 42);
            this.txtReName.Name = "txtReName";
            this.txtReName.Size = new Size(90, 21);
            this.btnSearch.Location = new Point(660, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(70, 25);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.btnBinding.Location = new Point(736, 40);
            this.btnBinding.Name = "btnBinding";
            this.btnBinding.Size = new Size(90, 25);
            this.btnBinding.Text = "绑定体检人";
            this.btnBinding.Click += new EventHandler(this.btnBinding_Click);
            this.btnClose.Location = new Point(832, 40);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlQuery.Controls.AddRange(new Control[] { this.lblTime, this.dtpStart, this.lblTo, this.dtpEnd, this.rbAll,
                this.rbBingdinged, this.rbNotBingdinged, this.lblDeviceType, this.cmbDeviceType, this.lblDeviceName, this.cmbDeviceName,
                this.lblReNo, this.txtReNo, this.lblReName, this.txtReName, this.btnSearch, this.btnBinding, this.btnClose });
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new Size(984, 76);
            // 
            // dgvMain
            // 
            this.ColId = m_colNew("ColId", "文档ID", "id_vchr", 80, false);
            this.ColFileName = m_colNew("ColFileName", "文件名", "filename_vchr", 200, true);
            this.ColDataTime = m_colNew("ColDataTime", "采集时间", "createdate_dat", 140, true);
            this.ColDeviceName = m_colNew("ColDeviceName", "设备", "devicename_vchar", 120, true);
            this.ColTestNum = m_colNew("ColTestNum", "体检号", "testnum_vchr", 110, true);
            this.ColPaName = m_colNew("ColPaName", "体检人", "patientname_vchr", 90, true);
            this.ColPath = m_colNew("ColPath", "服务器路径", "serverpath_vchr", 240, true);
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            this.dgvMain.AutoGenerateColumns = false;
            this.dgvMain.BackgroundColor = SystemColors.Window;
            this.dgvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new DataGridViewColumn[] { this.ColId, this.ColFileName, this.ColDataTime,
                this.ColDeviceName, this.ColTestNum, this.ColPaName, this.ColPath });
            this.dgvMain.Dock = DockStyle.Fill;
            this.dgvMain.MultiSelect = false;
            this.dgvMain.Name = "dgvMain";
            this.dgvMain.ReadOnly = true;
            this.dgvMain.RowHeadersWidth = 24;
            this.dgvMain.RowTemplate.Height = 23;
            this.dgvMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMain.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMain_CellDoubleClick);
            // 
            // frmDoucmentManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.dgvMain);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmDoucmentManage";
            this.Text = "体检结果文档管理";
            this.Load += new EventHandler(this.frmDoucmentManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
