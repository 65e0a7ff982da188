using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Piws.Rpt.Gui
{
    /// <summary>
    /// 输液批次登记表
    /// The form clsCtl_TransfusionByLotnoReport works on: date range, nursing unit and the report
    /// DataWindow. Opened by m_mthShow(药房编码), which finds the pharmacy's department.
    /// </summary>
    public class frmTransfusionByLotnoReport : frmMDI_Child_Base
    {
        internal System.Windows.Forms.DateTimePicker m_dtpBeginDate;
        internal System.Windows.Forms.DateTimePicker m_dtpEndDate;
        internal System.Windows.Forms.ComboBox m_cboNuseUnit;
        internal Sybase.DataWindow.DataWindowControl m_dwcData;
        private System.Windows.Forms.Panel m_pnlTop;
        private System.Windows.Forms.Label m_lblBegin;
        private System.Windows.Forms.Label m_lblEnd;
        private System.Windows.Forms.Label m_lblNurseUnit;
        private PinkieControls.ButtonXP m_cmdQuery;
        private PinkieControls.ButtonXP m_cmdPrint;
        private PinkieControls.ButtonXP m_cmdExit;

        /// <summary>
        /// 药房对应的科室ID
        /// </summary>
        internal string m_strDeptID = string.Empty;

        /// <summary>
        /// 药房编码
        /// </summary>
        internal string m_strStorageID = string.Empty;

        public frmTransfusionByLotnoReport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_TransfusionByLotnoReport();
            objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="p_strStorageID">药房编码</param>
        public void m_mthShow(string p_strStorageID)
        {
            m_strStorageID = p_strStorageID;
            string strStoreRoomName;
            ((clsCtl_TransfusionByLotnoReport)objController).m_lngGetDeptIDForStore(m_strStorageID, out m_strDeptID);
            ((clsCtl_TransfusionByLotnoReport)objController).m_lngGetDrugStoreRoomName(m_strStorageID, out strStoreRoomName);
            this.Text = "输液批次登记表(" + strStoreRoomName + ")";
            this.Show();
        }

        private void frmTransfusionByLotnoReport_Load(object sender, EventArgs e)
        {
            m_dtpBeginDate.Value = DateTime.Now;
            m_dtpEndDate.Value = DateTime.Now;
            ((clsCtl_TransfusionByLotnoReport)objController).m_mthFillNurseUnit();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ((clsCtl_TransfusionByLotnoReport)objController).m_mthQuery();
            this.Cursor = Cursors.Default;
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            m_dwcData.Print();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new System.Windows.Forms.Panel();
            this.m_lblBegin = new System.Windows.Forms.Label();
            this.m_dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.m_lblEnd = new System.Windows.Forms.Label();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.m_lblNurseUnit = new System.Windows.Forms.Label();
            this.m_cboNuseUnit = new System.Windows.Forms.ComboBox();
            this.m_cmdQuery = new PinkieControls.ButtonXP();
            this.m_cmdPrint = new PinkieControls.ButtonXP();
            this.m_cmdExit = new PinkieControls.ButtonXP();
            this.m_dwcData = new Sybase.DataWindow.DataWindowControl();
            this.m_pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnlTop
            // 
            this.m_pnlTop.Controls.Add(this.m_lblBegin);
            this.m_pnlTop.Controls.Add(this.m_dtpBeginDate);
            this.m_pnlTop.Controls.Add(this.m_lblEnd);
            this.m_pnlTop.Controls.Add(this.m_dtpEndDate);
            this.m_pnlTop.Controls.Add(this.m_lblNurseUnit);
            this.m_pnlTop.Controls.Add(this.m_cboNuseUnit);
            this.m_pnlTop.Controls.Add(this.m_cmdQuery);
            this.m_pnlTop.Controls.Add(this.m_cmdPrint);
            this.m_pnlTop.Controls.Add(this.m_cmdExit);
            this.m_pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlTop.Size = new System.Drawing.Size(900, 44);
            // 
            // m_lblBegin
            // 
            this.m_lblBegin.AutoSize = true;
            this.m_lblBegin.Location = new System.Drawing.Point(8, 14);
            this.m_lblBegin.Text = "开始日期";
            // 
            // m_dtpBeginDate
            // 
            this.m_dtpBeginDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBeginDate.Location = new System.Drawing.Point(70, 10);
            this.m_dtpBeginDate.Size = new System.Drawing.Size(110, 21);
            // 
            // m_lblEnd
            // 
            this.m_lblEnd.AutoSize = true;
            this.m_lblEnd.Location = new System.Drawing.Point(190, 14);
            this.m_lblEnd.Text = "结束日期";
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEndDate.Location = new System.Drawing.Point(252, 10);
            this.m_dtpEndDate.Size = new System.Drawing.Size(110, 21);
            // 
            // m_lblNurseUnit
            // 
            this.m_lblNurseUnit.AutoSize = true;
            this.m_lblNurseUnit.Location = new System.Drawing.Point(372, 14);
            this.m_lblNurseUnit.Text = "病区";
            // 
            // m_cboNuseUnit
            // 
            this.m_cboNuseUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboNuseUnit.Location = new System.Drawing.Point(408, 10);
            this.m_cboNuseUnit.Size = new System.Drawing.Size(150, 20);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Location = new System.Drawing.Point(570, 8);
            this.m_cmdQuery.Size = new System.Drawing.Size(80, 26);
            this.m_cmdQuery.Text = "查询(&F)";
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_cmdPrint
            // 
            this.m_cmdPrint.Location = new System.Drawing.Point(656, 8);
            this.m_cmdPrint.Size = new System.Drawing.Size(80, 26);
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Click += new System.EventHandler(this.m_cmdPrint_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Location = new System.Drawing.Point(742, 8);
            this.m_cmdExit.Size = new System.Drawing.Size(80, 26);
            this.m_cmdExit.Text = "退出(&X)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_dwcData
            // 
            this.m_dwcData.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // frmTransfusionByLotnoReport
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.m_dwcData);
            this.Controls.Add(this.m_pnlTop);
            this.Name = "frmTransfusionByLotnoReport";
            this.Text = "输液批次登记表";
            this.Load += new System.EventHandler(this.frmTransfusionByLotnoReport_Load);
            this.m_pnlTop.ResumeLayout(false);
            this.m_pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
