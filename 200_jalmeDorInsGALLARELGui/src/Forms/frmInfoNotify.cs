using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保就诊信息通知、累计信息与基金状态查询
    /// </summary>
    public class frmInfoNotify : frmMDI_Child_Base
    {
        /// <summary>
        /// 登记号（住院/门诊）
        /// </summary>
        public string strRegisterID = string.Empty;

        internal TextBox textJYDJH;
        internal TextBox textBZNum;
        internal TextBox textBox1;
        internal ComboBox comboBox1;
        internal ComboBox cmbCommand;
        internal ComboBox cmbComStatus;
        internal TextBox textNumber;
        internal TextBox textOverAll;
        internal TextBox textBox2;
        internal ComboBox cboXZBM;
        internal DataGridView m_gridInfo;
        internal TextBox textBox3;
        internal ComboBox comboBox3;
        internal DateTimePicker m_timeStart;
        internal DateTimePicker m_timeStop;
        internal ComboBox cboXZBM2;
        internal DataGridView m_gridJJ;
        private Button btnSend;
        private Button btnQueryInfo;
        private Button btnQueryJJ;

        public frmInfoNotify()
        {
            InitializeComponent();
        }

        public frmInfoNotify(string p_strRegisterID) : this()
        {
            strRegisterID = p_strRegisterID;
        }

        public override void CreateController()
        {
            objController = new clsCtl_InfoNotify();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            TabControl tab = new TabControl();
            TabPage pgSend = new TabPage("信息通知");
            TabPage pgInfo = new TabPage("累计信息");
            TabPage pgJJ = new TabPage("基金状态");
            FlowLayoutPanel plSend = new FlowLayoutPanel();
            FlowLayoutPanel plInfo = new FlowLayoutPanel();
            FlowLayoutPanel plJJ = new FlowLayoutPanel();
            textJYDJH = new TextBox();
            textBZNum = new TextBox();
            textBox1 = new TextBox();
            comboBox1 = new ComboBox();
            cmbCommand = new ComboBox();
            cmbComStatus = new ComboBox();
            textNumber = new TextBox();
            textOverAll = new TextBox();
            textBox2 = new TextBox();
            cboXZBM = new ComboBox();
            m_gridInfo = new DataGridView();
            textBox3 = new TextBox();
            comboBox3 = new ComboBox();
            m_timeStart = new DateTimePicker();
            m_timeStop = new DateTimePicker();
            cboXZBM2 = new ComboBox();
            m_gridJJ = new DataGridView();
            btnSend = new Button();
            btnQueryInfo = new Button();
            btnQueryJJ = new Button();
            SuspendLayout();
            textJYDJH.ReadOnly = true;
            textJYDJH.Width = 150;
            textBZNum.Width = 150;
            cmbCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCommand.Width = 140;
            cmbComStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            cboXZBM.DropDownStyle = ComboBoxStyle.DropDownList;
            cboXZBM2.DropDownStyle = ComboBoxStyle.DropDownList;
            m_timeStart.Format = DateTimePickerFormat.Short;
            m_timeStop.Format = DateTimePickerFormat.Short;
            m_timeStart.Width = 110;
            m_timeStop.Width = 110;
            btnSend.Text = "发送";
            btnSend.Click += new EventHandler(btnSend_Click);
            btnQueryInfo.Text = "查询";
            btnQueryInfo.Click += new EventHandler(btnQueryInfo_Click);
            btnQueryJJ.Text = "查询";
            btnQueryJJ.Click += new EventHandler(btnQueryJJ_Click);

            plSend.Dock = DockStyle.Fill;
            plSend.Controls.Add(clsFormLayout.Label("交易登记号"));
            plSend.Controls.Add(textJYDJH);
            plSend.Controls.Add(clsFormLayout.Label("身份证号"));
            plSend.Controls.Add(textBZNum);
            plSend.Controls.Add(clsFormLayout.Label("就医凭证"));
            plSend.Controls.Add(textBox1);
            plSend.Controls.Add(clsFormLayout.Label("待遇类别"));
            plSend.Controls.Add(comboBox1);
            plSend.Controls.Add(clsFormLayout.Label("通知类型"));
            plSend.Controls.Add(cmbCommand);
            plSend.Controls.Add(clsFormLayout.Label("状态"));
            plSend.Controls.Add(cmbComStatus);
            plSend.Controls.Add(btnSend);
            pgSend.Controls.Add(plSend);

            plInfo.Dock = DockStyle.Top;
            plInfo.Height = 36;
            plInfo.Controls.Add(clsFormLayout.Label("电脑号"));
            plInfo.Controls.Add(textNumber);
            plInfo.Controls.Add(clsFormLayout.Label("统筹区"));
            plInfo.Controls.Add(textOverAll);
            plInfo.Controls.Add(clsFormLayout.Label("年度"));
            plInfo.Controls.Add(textBox2);
            plInfo.Controls.Add(clsFormLayout.Label("险种"));
            plInfo.Controls.Add(cboXZBM);
            plInfo.Controls.Add(btnQueryInfo);
            clsFormLayout.Grid(m_gridInfo);
            pgInfo.Controls.Add(m_gridInfo);
            pgInfo.Controls.Add(plInfo);

            plJJ.Dock = DockStyle.Top;
            plJJ.Height = 36;
            plJJ.Controls.Add(clsFormLayout.Label("电脑号"));
            plJJ.Controls.Add(textBox3);
            plJJ.Controls.Add(clsFormLayout.Label("查询标识"));
            plJJ.Controls.Add(comboBox3);
            plJJ.Controls.Add(clsFormLayout.Label("日期"));
            plJJ.Controls.Add(m_timeStart);
            plJJ.Controls.Add(clsFormLayout.Label("至"));
            plJJ.Controls.Add(m_timeStop);
            plJJ.Controls.Add(clsFormLayout.Label("险种"));
            plJJ.Controls.Add(cboXZBM2);
            plJJ.Controls.Add(btnQueryJJ);
            clsFormLayout.Grid(m_gridJJ);
            pgJJ.Controls.Add(m_gridJJ);
            pgJJ.Controls.Add(plJJ);

            tab.Dock = DockStyle.Fill;
            tab.TabPages.Add(pgSend);
            tab.TabPages.Add(pgInfo);
            tab.TabPages.Add(pgJJ);
            Controls.Add(tab);
            ClientSize = new System.Drawing.Size(1000, 600);
            Text = "医保信息通知";
            Load += new EventHandler(frmInfoNotify_Load);
            ResumeLayout(false);
        }

        private void frmInfoNotify_Load(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)objController).m_thInit();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)objController).m_thSendInfo();
        }

        private void btnQueryInfo_Click(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)objController).m_mthQueryInfo();
        }

        private void btnQueryJJ_Click(object sender, EventArgs e)
        {
            ((clsCtl_InfoNotify)objController).m_mthQueryJJ();
        }
    }
}
