using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉参数批量录入窗体: 从开始时间起, 按采集间隔录入若干次参数值, 保存到麻醉记录单
    /// (业务见 clsCtl_AnaParamInput)
    /// </summary>
    public class frmAnaParamInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal DateTimePicker dtpBeginTime;
        internal DataGridView dgvAnaParam;
        private Label m_lblBeginTime;
        private Button m_cmdSave;
        private Button m_cmdCancel;
        private Panel m_pnlTop;

        /// <summary>
        /// 录入次数
        /// </summary>
        internal int m_intMaxInputTimes = 1;
        /// <summary>
        /// 采集间隔
        /// </summary>
        internal decimal m_decSpaceTime = 5;
        /// <summary>
        /// 采集间隔单位
        /// </summary>
        internal clsAnaParamInputUnit.EnmAnaParamInputUnit m_enmSpaceTimeUnit = clsAnaParamInputUnit.EnmAnaParamInputUnit.Minute;

        private frmAnaesthesiaRecord m_frmParent = null;

        /// <summary>
        /// 麻醉记录单
        /// </summary>
        internal frmAnaesthesiaRecord FormParent
        {
            get { return m_frmParent; }
        }

        public frmAnaParamInput()
        {
            InitializeComponent();
        }

        public frmAnaParamInput(frmAnaesthesiaRecord p_frmParent, int p_intMaxInputTimes, decimal p_decSpaceTime, clsAnaParamInputUnit.EnmAnaParamInputUnit p_enmSpaceTimeUnit)
            : this()
        {
            m_frmParent = p_frmParent;
            m_intMaxInputTimes = p_intMaxInputTimes;
            m_decSpaceTime = p_decSpaceTime;
            m_enmSpaceTimeUnit = p_enmSpaceTimeUnit;
        }

        public override void CreateController()
        {
            objController = new clsCtl_AnaParamInput();
            objController.Set_GUI_Apperance(this);
            base.CreateController();
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_lblBeginTime = new Label();
            this.dtpBeginTime = new DateTimePicker();
            this.m_cmdSave = new Button();
            this.m_cmdCancel = new Button();
            this.dgvAnaParam = new DataGridView();
            this.m_pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnaParam)).BeginInit();
            this.SuspendLayout();
            this.m_lblBeginTime.Text = "开始时间";
            this.m_lblBeginTime.Location = new Point(8, 12);
            this.m_lblBeginTime.AutoSize = true;
            this.dtpBeginTime.Format = DateTimePickerFormat.Custom;
            this.dtpBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBeginTime.Location = new Point(70, 8);
            this.dtpBeginTime.Size = new Size(170, 21);
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.Location = new Point(260, 7);
            this.m_cmdSave.Size = new Size(75, 24);
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            this.m_cmdCancel.Text = "关闭";
            this.m_cmdCancel.Location = new Point(345, 7);
            this.m_cmdCancel.Size = new Size(75, 24);
            this.m_cmdCancel.Click += new EventHandler(this.m_cmdCancel_Click);
            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 38;
            this.m_pnlTop.Controls.Add(this.m_lblBeginTime);
            this.m_pnlTop.Controls.Add(this.dtpBeginTime);
            this.m_pnlTop.Controls.Add(this.m_cmdSave);
            this.m_pnlTop.Controls.Add(this.m_cmdCancel);
            this.dgvAnaParam.Dock = DockStyle.Fill;
            this.dgvAnaParam.AllowUserToAddRows = false;
            this.dgvAnaParam.AllowUserToDeleteRows = false;
            this.dgvAnaParam.RowHeadersVisible = false;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.dgvAnaParam);
            this.Controls.Add(this.m_pnlTop);
            this.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参数录入";
            this.Load += new EventHandler(this.frmAnaParamInput_Load);
            this.m_pnlTop.ResumeLayout(false);
            this.m_pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnaParam)).EndInit();
            this.ResumeLayout(false);
        }

        private void frmAnaParamInput_Load(object sender, EventArgs e)
        {
            ((clsCtl_AnaParamInput)objController).m_mthInit();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_AnaParamInput)objController).m_mthSave();
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
