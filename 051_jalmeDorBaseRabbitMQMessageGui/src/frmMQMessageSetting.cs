using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 消息设置: 消息类别维护、消息订阅 (员工/角色)、界面与消息类别对应。
    /// 左侧目录 menuFolder 选择显示 tabControl1 中的哪一页; 逻辑在 clsCtl_MQMessageSetting。
    /// </summary>
    public class frmMQMessageSetting : frmMDI_Child_Base
    {
        private System.ComponentModel.IContainer components = null;

        internal ToolStrip toolStrip1;
        internal ToolStripButton toolStripButton1;
        internal ToolStripButton toolStripButton2;
        internal ToolStripButton toolStripButton3;
        internal ToolStripButton toolStripButton4;
        internal ctlMenuFolder menuFolder;
        internal TabControl tabControl1;
        internal ErrorProvider errorProvider;

        // 消息类别
        private TabPage tabMsgType;
        internal DataGridView dgvDataViewer;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colExpiryDate;
        private DataGridViewTextBoxColumn colDefaultContent;
        private DataGridViewTextBoxColumn colEventType;
        private DataGridViewTextBoxColumn colEventDec;
        private DataGridViewTextBoxColumn colStatus;
        private Panel pnlDetail;
        private Label lblCode;
        internal TextBox txtCode;
        private Label lblName;
        internal TextBox txtName;
        private Label lblExpiryDate;
        internal TextBox txtExpiryDate;
        private Label lblDefaultContent;
        internal TextBox txtDefaultContent;
        private Label lblEvent;
        internal ComboBox cmbEvent;
        private Label lblStatus;
        internal ComboBox cmbStatus;
        private Label lblRecordList;
        internal ctlRecordList recordList;

        // 消息订阅
        private TabPage tabSubscribe;
        internal ListView lsvMsgType;
        internal ListView lsvUserList;
        internal ListView lsvRolesList;

        // 界面对应
        private TabPage tabUIMatching;
        internal DataGridView dgvMsgUIMatching;
        private DataGridViewTextBoxColumn colUICode;
        private DataGridViewTextBoxColumn colUIDec;
        private DataGridViewTextBoxColumn colUIMsgType;
        internal clsMyCellButton m_myCellButton;

        public frmMQMessageSetting()
        {
            InitializeComponent();
            this.m_myCellButton = new clsMyCellButton(this.dgvMsgUIMatching, "colUIMsgType");
            this.menuFolder.AddElement("消息类别", this.tabMsgType);
            this.menuFolder.AddElement("消息订阅", this.tabSubscribe);
            this.menuFolder.AddElement("界面消息对应", this.tabUIMatching);
            this.menuFolder.SelectedChanged += new EventHandler(this.menuFolder_SelectedChanged);
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MQMessageSetting();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_MQMessageSetting m_objController
        {
            get { return (clsCtl_MQMessageSetting)this.objController; }
        }

        private void frmMQMessageSetting_Load(object sender, EventArgs e)
        {
            this.m_objController.m_mthInit();
            this.m_objController.m_mthClear();
        }

        /// <summary>
        /// 目录选中项对应的页放进 tabControl1
        /// </summary>
        private void menuFolder_SelectedChanged(object sender, EventArgs e)
        {
            ctlMenuFolderElement element = this.menuFolder.SelectedElement;
            if (element == null || !(element.Tag is TabPage))
            {
                return;
            }
            this.tabControl1.TabPages.Clear();
            this.tabControl1.TabPages.Add((TabPage)element.Tag);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthClear();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthEditSetting();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthLoadMsgTypeDatail();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthSaveMsgSubscribeInfo();
        }

        private void dgvDataViewer_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            clsMsgType_VO vo = this.dgvDataViewer.Rows[e.RowIndex].Tag as clsMsgType_VO;
            if (vo != null)
            {
                this.m_objController.m_mthDispalyRecordDetail(vo);
            }
        }

        private void lsvMsgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvMsgType.SelectedItems.Count > 0)
            {
                this.m_objController.m_mthGetSubscribeInfoByMsgType();
            }
        }

        /// <summary>
        /// 事件列表选中一行: 列 event_type_int 为值, event_dec_chr 为显示
        /// </summary>
        private void recordList_RecordSelected(DataRow p_dr)
        {
            string strValue = p_dr.Table.Columns.Contains("event_type_int") ? p_dr["event_type_int"].ToString() : p_dr[0].ToString();
            string strText = p_dr.Table.Columns.Contains("event_dec_chr") ? p_dr["event_dec_chr"].ToString() : strValue;
            this.m_objController.setCmbEventUI(strText, strValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.menuFolder = new ctlMenuFolder();
            this.tabControl1 = new TabControl();
            this.errorProvider = new ErrorProvider(this.components);
            this.tabMsgType = new TabPage();
            this.dgvDataViewer = new DataGridView();
            this.colCode = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colExpiryDate = new DataGridViewTextBoxColumn();
            this.colDefaultContent = new DataGridViewTextBoxColumn();
            this.colEventType = new DataGridViewTextBoxColumn();
            this.colEventDec = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.pnlDetail = new Panel();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblExpiryDate = new Label();
            this.txtExpiryDate = new TextBox();
            this.lblDefaultContent = new Label();
            this.txtDefaultContent = new TextBox();
            this.lblEvent = new Label();
            this.cmbEvent = new ComboBox();
            this.lblStatus = new Label();
            this.cmbStatus = new ComboBox();
            this.lblRecordList = new Label();
            this.recordList = new ctlRecordList();
            this.tabSubscribe = new TabPage();
            this.lsvMsgType = new ListView();
            this.lsvUserList = new ListView();
            this.lsvRolesList = new ListView();
            this.tabUIMatching = new TabPage();
            this.dgvMsgUIMatching = new DataGridView();
            this.colUICode = new DataGridViewTextBoxColumn();
            this.colUIDec = new DataGridViewTextBoxColumn();
            this.colUIMsgType = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataViewer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgUIMatching)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripButton4 });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripButton1.Text = "新增";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.Text = "保存类别";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.Text = "刷新";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            this.toolStripButton4.Text = "保存订阅";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // menuFolder
            // 
            this.menuFolder.Dock = DockStyle.Left;
            this.menuFolder.Name = "menuFolder";
            this.menuFolder.Width = 140;
            this.menuFolder.BackColor = SystemColors.Control;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabMsgType, this.tabSubscribe, this.tabUIMatching });
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tabMsgType
            // 
            this.tabMsgType.Text = "消息类别";
            this.tabMsgType.Controls.Add(this.dgvDataViewer);
            this.tabMsgType.Controls.Add(this.pnlDetail);
            this.dgvDataViewer.AllowUserToAddRows = false;
            this.dgvDataViewer.AllowUserToDeleteRows = false;
            this.dgvDataViewer.ReadOnly = true;
            this.dgvDataViewer.RowHeadersVisible = false;
            this.dgvDataViewer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataViewer.MultiSelect = false;
            this.dgvDataViewer.Dock = DockStyle.Fill;
            this.dgvDataViewer.Name = "dgvDataViewer";
            this.dgvDataViewer.Columns.AddRange(new DataGridViewColumn[] { this.colCode, this.colName, this.colExpiryDate, this.colDefaultContent, this.colEventType, this.colEventDec, this.colStatus });
            this.dgvDataViewer.CellClick += new DataGridViewCellEventHandler(this.dgvDataViewer_CellClick);
            this.colCode.Name = "colCode";
            this.colCode.HeaderText = "类别ID";
            this.colName.Name = "colName";
            this.colName.HeaderText = "类别名称";
            this.colName.Width = 140;
            this.colExpiryDate.Name = "colExpiryDate";
            this.colExpiryDate.HeaderText = "有效期";
            this.colDefaultContent.Name = "colDefaultContent";
            this.colDefaultContent.HeaderText = "默认内容";
            this.colDefaultContent.Width = 200;
            this.colEventType.Name = "colEventType";
            this.colEventType.HeaderText = "事件";
            this.colEventDec.Name = "colEventDec";
            this.colEventDec.HeaderText = "事件说明";
            this.colEventDec.Width = 140;
            this.colStatus.Name = "colStatus";
            this.colStatus.HeaderText = "状态";
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = DockStyle.Bottom;
            this.pnlDetail.Height = 200;
            this.pnlDetail.Controls.AddRange(new Control[] { this.lblCode, this.txtCode, this.lblName, this.txtName, this.lblExpiryDate, this.txtExpiryDate,
                this.lblDefaultContent, this.txtDefaultContent, this.lblEvent, this.cmbEvent, this.lblStatus, this.cmbStatus, this.lblRecordList, this.recordList });
            this.lblCode.Text = "类别ID：";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(10, 14);
            this.txtCode.Name = "txtCode";
            this.txtCode.Location = new Point(90, 10);
            this.txtCode.Width = 160;
            this.lblName.Text = "类别名称：";
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(10, 44);
            this.txtName.Name = "txtName";
            this.txtName.Location = new Point(90, 40);
            this.txtName.Width = 160;
            this.lblExpiryDate.Text = "有效期：";
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new Point(10, 74);
            this.txtExpiryDate.Name = "txtExpiryDate";
            this.txtExpiryDate.Location = new Point(90, 70);
            this.txtExpiryDate.Width = 160;
            this.lblDefaultContent.Text = "默认内容：";
            this.lblDefaultContent.AutoSize = true;
            this.lblDefaultContent.Location = new Point(10, 104);
            this.txtDefaultContent.Name = "txtDefaultContent";
            this.txtDefaultContent.Location = new Point(90, 100);
            this.txtDefaultContent.Width = 160;
            this.lblEvent.Text = "事件：";
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new Point(10, 134);
            this.cmbEvent.Name = "cmbEvent";
            this.cmbEvent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbEvent.Location = new Point(90, 130);
            this.cmbEvent.Width = 160;
            this.lblStatus.Text = "状态：";
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(10, 164);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.Location = new Point(90, 160);
            this.cmbStatus.Width = 160;
            this.lblRecordList.Text = "可选事件 (双击选用)：";
            this.lblRecordList.AutoSize = true;
            this.lblRecordList.Location = new Point(290, 10);
            this.recordList.Name = "recordList";
            this.recordList.Location = new Point(290, 30);
            this.recordList.Size = new Size(360, 160);
            this.recordList.RecordSelected += new Action<DataRow>(this.recordList_RecordSelected);
            // 
            // tabSubscribe
            // 
            this.tabSubscribe.Text = "消息订阅";
            this.tabSubscribe.Controls.Add(this.lsvRolesList);
            this.tabSubscribe.Controls.Add(this.lsvUserList);
            this.tabSubscribe.Controls.Add(this.lsvMsgType);
            this.lsvMsgType.Name = "lsvMsgType";
            this.lsvMsgType.Dock = DockStyle.Left;
            this.lsvMsgType.Width = 240;
            this.lsvMsgType.View = View.Details;
            this.lsvMsgType.FullRowSelect = true;
            this.lsvMsgType.HideSelection = false;
            this.lsvMsgType.MultiSelect = false;
            this.lsvMsgType.Columns.Add("类别ID", 90);
            this.lsvMsgType.Columns.Add("类别名称", 140);
            this.lsvMsgType.SelectedIndexChanged += new EventHandler(this.lsvMsgType_SelectedIndexChanged);
            this.lsvUserList.Name = "lsvUserList";
            this.lsvUserList.Dock = DockStyle.Left;
            this.lsvUserList.Width = 260;
            this.lsvUserList.View = View.Details;
            this.lsvUserList.CheckBoxes = true;
            this.lsvUserList.FullRowSelect = true;
            this.lsvUserList.Columns.Add("工号", 100);
            this.lsvUserList.Columns.Add("姓名", 140);
            this.lsvRolesList.Name = "lsvRolesList";
            this.lsvRolesList.Dock = DockStyle.Fill;
            this.lsvRolesList.View = View.Details;
            this.lsvRolesList.CheckBoxes = true;
            this.lsvRolesList.FullRowSelect = true;
            this.lsvRolesList.Columns.Add("角色ID", 100);
            this.lsvRolesList.Columns.Add("角色名称", 160);
            // 
            // tabUIMatching
            // 
            this.tabUIMatching.Text = "界面消息对应";
            this.tabUIMatching.Controls.Add(this.dgvMsgUIMatching);
            this.dgvMsgUIMatching.Name = "dgvMsgUIMatching";
            this.dgvMsgUIMatching.Dock = DockStyle.Fill;
            this.dgvMsgUIMatching.AllowUserToAddRows = false;
            this.dgvMsgUIMatching.AllowUserToDeleteRows = false;
            this.dgvMsgUIMatching.RowHeadersVisible = false;
            this.dgvMsgUIMatching.Columns.AddRange(new DataGridViewColumn[] { this.colUICode, this.colUIDec, this.colUIMsgType });
            this.colUICode.Name = "colUICode";
            this.colUICode.HeaderText = "界面代码";
            this.colUICode.ReadOnly = true;
            this.colUIDec.Name = "colUIDec";
            this.colUIDec.HeaderText = "界面说明";
            this.colUIDec.Width = 200;
            this.colUIDec.ReadOnly = true;
            this.colUIMsgType.Name = "colUIMsgType";
            this.colUIMsgType.HeaderText = "消息类别";
            this.colUIMsgType.Width = 140;
            // 
            // frmMQMessageSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(960, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuFolder);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMQMessageSetting";
            this.Text = "消息设置";
            this.Load += new EventHandler(this.frmMQMessageSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataViewer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgUIMatching)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
