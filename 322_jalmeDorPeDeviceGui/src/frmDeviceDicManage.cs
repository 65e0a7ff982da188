using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 仪器设备字典维护: 左边为设备列表 (dgDeviceInfos), 右边为所选设备的采集参数。
    /// btnSave 的 Tag 为 "ADD" 时保存为新设备; 选中列表中的设备后变为 "NEW" (新增), 点击清空输入回到添加状态。
    /// </summary>
    public class frmDeviceDicManage : frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;
        internal DataGridView dgDeviceInfos;
        internal ComboBox cmbDeviceType;
        internal ComboBox cmbFileType;
        internal TextBox txtDeviceName;
        internal TextBox txtComputerName;
        internal TextBox txtFtpIp;
        internal TextBox txtFtpPort;
        internal TextBox txtFtpUserName;
        internal TextBox txtFtpPassWord;
        internal TextBox txtFtpInterval;
        internal TextBox txtUploadInterval;
        internal Button btnSave;
        internal Button btnMode;
        internal Button btnDelete;
        private Button btnClose;
        private Panel pnlEdit;
        private Label lblDeviceType;
        private Label lblFileType;
        private Label lblDeviceName;
        private Label lblComputerName;
        private Label lblFtpIp;
        private Label lblFtpPort;
        private Label lblFtpUserName;
        private Label lblFtpPassWord;
        private Label lblFtpInterval;
        private Label lblUploadInterval;
        private DataGridViewTextBoxColumn colDeviceName;
        private DataGridViewTextBoxColumn colDeviceTypeName;
        private DataGridViewTextBoxColumn colFileType;
        private DataGridViewTextBoxColumn colFtpIp;
        private DataGridViewTextBoxColumn colFtpPort;
        private DataGridViewTextBoxColumn colFtpLoginName;
        private DataGridViewTextBoxColumn colFtpInterval;
        private DataGridViewTextBoxColumn colComputerName;
        private DataGridViewTextBoxColumn colUploadInterval;

        public frmDeviceDicManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsController_DeviceDicManage();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsController_DeviceDicManage Controller
        {
            get { return (clsController_DeviceDicManage)this.objController; }
        }

        private void frmDeviceDicManage_Load(object sender, EventArgs e)
        {
            this.btnDelete.Enabled = false;
            this.btnMode.Enabled = false;
            this.Controller.LoadBaseInfo();
            this.dgDeviceInfos.ClearSelection();
        }

        private void dgDeviceInfos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            this.Controller.m_mthSelectionChanged();
            this.btnDelete.Enabled = true;
            this.btnMode.Enabled = true;
            this.btnSave.Text = "新增";
            this.btnSave.Tag = "NEW";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!"ADD".Equals(this.btnSave.Tag))
            {
                // 新增: 清空输入, 回到添加状态
                this.Controller.m_mthClearData();
                this.dgDeviceInfos.ClearSelection();
                this.btnDelete.Enabled = false;
                this.btnMode.Enabled = false;
                this.btnSave.Text = "添加";
                this.btnSave.Tag = "ADD";
                this.cmbDeviceType.Focus();
                return;
            }
            clsPeDeviceInfoVo objDeviceInfo = this.Controller.m_objGetAndCheckDeivceInfo();
            if (objDeviceInfo == null)
            {
                return;
            }
            if (this.Controller.isHaved(objDeviceInfo))
            {
                MessageBox.Show("已经存在相同配置的仪器设备！");
                return;
            }
            if (this.Controller.m_bnlAddNewDeviceInfo(ref objDeviceInfo))
            {
                this.Controller.m_mthAddRowInfo(objDeviceInfo);
                this.btnDelete.Enabled = true;
                this.btnMode.Enabled = true;
                this.btnSave.Text = "新增";
                this.btnSave.Tag = "NEW";
                MessageBox.Show("添加设备信息成功！");
            }
            else
            {
                MessageBox.Show("添加设备信息失败，请联系管理员！");
            }
        }

        private void btnMode_Click(object sender, EventArgs e)
        {
            clsPeDeviceInfoVo objDeviceInfo = this.Controller.m_objGetAndCheckDeivceInfo();
            if (objDeviceInfo == null)
            {
                return;
            }
            MessageBox.Show(this.Controller.m_strModifyDeviceInfos(objDeviceInfo));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除选中的设备信息？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            MessageBox.Show(this.Controller.m_strDeleteDeviceInfos());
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

        private Label m_lblNew(string p_strText, int p_intTop)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, p_intTop + 4);
            lbl.Text = p_strText;
            return lbl;
        }

        private DataGridViewTextBoxColumn m_colNew(string p_strName, string p_strHeader, string p_strProperty, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            return col;
        }

        private void InitializeComponent()
        {
            this.dgDeviceInfos = new DataGridView();
            this.pnlEdit = new Panel();
            this.cmbDeviceType = new ComboBox();
            this.cmbFileType = new ComboBox();
            this.txtDeviceName = new TextBox();
            this.txtComputerName = new TextBox();
            this.txtFtpIp = new TextBox();
            this.txtFtpPort = new TextBox();
            this.txtFtpUserName = new TextBox();
            this.txtFtpPassWord = new TextBox();
            this.txtFtpInterval = new TextBox();
            this.txtUploadInterval = new TextBox();
            this.btnSave = new Button();
            this.btnMode = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgDeviceInfos)).BeginInit();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgDeviceInfos
            // 
            this.colDeviceName = m_colNew("colDeviceName", "设备型号", "devicename_vchar", 120);
            this.colDeviceTypeName = m_colNew("colDeviceTypeName", "设备类型", "devicetypename_vchr", 100);
            this.colFileType = m_colNew("colFileType", "文件类型", "filetype_vchr", 70);
            this.colFtpIp = m_colNew("colFtpIp", "FTP IP", "ftpip_vchr", 110);
            this.colFtpPort = m_colNew("colFtpPort", "FTP 端口", "ftpport_int", 70);
            this.colFtpLoginName = m_colNew("colFtpLoginName", "FTP 用户名", "ftploginname_vchr", 90);
            this.colFtpInterval = m_colNew("colFtpInterval", "监听间隔", "ftpinterval_int", 70);
            this.colComputerName = m_colNew("colComputerName", "采集服务器", "collectioncomputername_vchr", 110);
            this.colUploadInterval = m_colNew("colUploadInterval", "上传间隔", "uploadinterval_int", 70);
            this.dgDeviceInfos.AllowUserToAddRows = false;
            this.dgDeviceInfos.AllowUserToDeleteRows = false;
            this.dgDeviceInfos.AutoGenerateColumns = false;
            this.dgDeviceInfos.BackgroundColor = SystemColors.Window;
            this.dgDeviceInfos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDeviceInfos.Columns.AddRange(new DataGridViewColumn[] {
                this.colDeviceName, this.colDeviceTypeName, this.colFileType, this.colFtpIp, this.colFtpPort,
                this.colFtpLoginName, this.colFtpInterval, this.colComputerName, this.colUploadInterval});
            this.dgDeviceInfos.Dock = DockStyle.Fill;
            this.dgDeviceInfos.MultiSelect = false;
            this.dgDeviceInfos.Name = "dgDeviceInfos";
            this.dgDeviceInfos.ReadOnly = true;
            this.dgDeviceInfos.RowHeadersWidth = 24;
            this.dgDeviceInfos.RowTemplate.Height = 23;
            this.dgDeviceInfos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDeviceInfos.TabIndex = 0;
            this.dgDeviceInfos.CellClick += new DataGridViewCellEventHandler(this.dgDeviceInfos_CellClick);
            // 
            // pnlEdit: 采集参数
            // 
            int intTop = 12;
            Control[] arrInput = new Control[] { this.cmbDeviceType, this.cmbFileType, this.txtDeviceName, this.txtComputerName,
                this.txtFtpIp, this.txtFtpPort, this.txtFtpUserName, this.txtFtpPassWord, this.txtFtpInterval, this.txtUploadInterval };
            string[] arrText = new string[] { "设备类型", "文件类型", "设备型号", "采集服务器", "FTP IP地址", "FTP 端口",
                "FTP 用户名", "FTP 密码", "监听间隔(秒)", "上传间隔(天)" };
            Label[] arrLabel = new Label[arrInput.Length];
            for (int i = 0; i < arrInput.Length; i++)
            {
                arrLabel[i] = m_lblNew(arrText[i], intTop);
                arrInput[i].Location = new Point(100, intTop);
                arrInput[i].Size = new Size(170, 21);
                arrInput[i].TabIndex = i;
                this.pnlEdit.Controls.Add(arrLabel[i]);
                this.pnlEdit.Controls.Add(arrInput[i]);
                intTop += 30;
            }
            this.lblDeviceType = arrLabel[0];
            this.lblFileType = arrLabel[1];
            this.lblDeviceName = arrLabel[2];
            this.lblComputerName = arrLabel[3];
            this.lblFtpIp = arrLabel[4];
            this.lblFtpPort = arrLabel[5];
            this.lblFtpUserName = arrLabel[6];
            this.lblFtpPassWord = arrLabel[7];
            this.lblFtpInterval = arrLabel[8];
            this.lblUploadInterval = arrLabel[9];
            this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFileType.Items.AddRange(new object[] { "jpg", "pdf", "fp3" });
            this.cmbFileType.Name = "cmbFileType";
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtComputerName.Name = "txtComputerName";
            this.txtFtpIp.Name = "txtFtpIp";
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpUserName.Name = "txtFtpUserName";
            this.txtFtpPassWord.Name = "txtFtpPassWord";
            this.txtFtpPassWord.PasswordChar = '*';
            this.txtFtpInterval.Name = "txtFtpInterval";
            this.txtUploadInterval.Name = "txtUploadInterval";
            // 
            // buttons
            // 
            intTop += 10;
            this.btnSave.Location = new Point(12, intTop);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(60, 26);
            this.btnSave.TabIndex = 20;
            this.btnSave.Tag = "ADD";
            this.btnSave.Text = "添加";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnMode.Location = new Point(78, intTop);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new Size(60, 26);
            this.btnMode.TabIndex = 21;
            this.btnMode.Text = "修改";
            this.btnMode.Click += new EventHandler(this.btnMode_Click);
            this.btnDelete.Location = new Point(144, intTop);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(60, 26);
            this.btnDelete.TabIndex = 22;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new Point(210, intTop);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(60, 26);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlEdit.Controls.Add(this.btnSave);
            this.pnlEdit.Controls.Add(this.btnMode);
            this.pnlEdit.Controls.Add(this.btnDelete);
            this.pnlEdit.Controls.Add(this.btnClose);
            this.pnlEdit.Dock = DockStyle.Right;
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new Size(290, 461);
            this.pnlEdit.TabIndex = 1;
            // 
            // frmDeviceDicManage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 461);
            this.Controls.Add(this.dgDeviceInfos);
            this.Controls.Add(this.pnlEdit);
            this.Name = "frmDeviceDicManage";
            this.Text = "体检仪器设备管理";
            this.Load += new EventHandler(this.frmDeviceDicManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDeviceInfos)).EndInit();
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
