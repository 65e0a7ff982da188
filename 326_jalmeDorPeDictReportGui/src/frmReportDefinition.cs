using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 体检报告定义: 报告列表 (lsvReport: 编号、名称、报表对象、状态) 及编辑区;
    /// cmdSave.Tag 为正在修改的报告, null 为新增; 状态下拉的序号即保存的状态 (0 关闭, 1 开启) (clsCtl_ReportDefinition)。
    /// </summary>
    public class frmReportDefinition : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ListView lsvReport;
        internal TextBox txtID;
        internal TextBox txtname;
        internal TextBox txtObject;
        internal ComboBox cboStatus;
        internal Button cmdSave;
        private Button cmdNew;
        private Button cmdDelete;
        private Button cmdExit;
        private Panel pnlInfo;
        private Label lblID;
        private Label lblName;
        private Label lblObject;
        private Label lblStatus;

        public frmReportDefinition()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ReportDefinition();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_ReportDefinition Controller
        {
            get { return (clsCtl_ReportDefinition)this.objController; }
        }

        private void frmReportDefinition_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
            this.Controller.m_mthNew();
        }

        private void lsvReport_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthFillData();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthNew();
            this.txtID.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthSave();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (this.lsvReport.FocusedItem != null
                && MessageBox.Show(this, "确定要删除选中的报告定义吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Controller.m_mthDelete();
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            this.lsvReport = new ListView();
            this.pnlInfo = new Panel();
            this.lblID = new Label();
            this.txtID = new TextBox();
            this.lblName = new Label();
            this.txtname = new TextBox();
            this.lblObject = new Label();
            this.txtObject = new TextBox();
            this.lblStatus = new Label();
            this.cboStatus = new ComboBox();
            this.cmdNew = new Button();
            this.cmdSave = new Button();
            this.cmdDelete = new Button();
            this.cmdExit = new Button();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lsvReport
            // 
            this.lsvReport.Columns.Add("报告编号", 90);
            this.lsvReport.Columns.Add("报告名称", 200);
            this.lsvReport.Columns.Add("报表对象", 200);
            this.lsvReport.Columns.Add("状态", 60);
            this.lsvReport.Dock = DockStyle.Fill;
            this.lsvReport.FullRowSelect = true;
            this.lsvReport.GridLines = true;
            this.lsvReport.HideSelection = false;
            this.lsvReport.MultiSelect = false;
            this.lsvReport.Name = "lsvReport";
            this.lsvReport.View = View.Details;
            this.lsvReport.Click += new EventHandler(this.lsvReport_Click);
            // 
            // pnlInfo
            // 
            Label[] arrLabel = new Label[] { this.lblID, this.lblName, this.lblObject, this.lblStatus };
            Control[] arrInput = new Control[] { this.txtID, this.txtname, this.txtObject, this.cboStatus };
            string[] arrText = new string[] { "报告编号", "报告名称", "报表对象", "状    态" };
            for (int i = 0; i < arrLabel.Length; i++)
            {
                arrLabel[i].AutoSize = true;
                arrLabel[i].Location = new Point(12, 20 + i * 32);
                arrLabel[i].Text = arrText[i];
                arrInput[i].Location = new Point(80, 16 + i * 32);
                arrInput[i].Size = new Size(180, 21);
                this.pnlInfo.Controls.Add(arrLabel[i]);
                this.pnlInfo.Controls.Add(arrInput[i]);
            }
            this.txtID.Name = "txtID";
            this.txtname.Name = "txtname";
            this.txtObject.Name = "txtObject";
            this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStatus.Items.AddRange(new object[] { "关闭", "开启" });
            this.cboStatus.Name = "cboStatus";
            Button[] arrButton = new Button[] { this.cmdNew, this.cmdSave, this.cmdDelete, this.cmdExit };
            string[] arrButtonText = new string[] { "新增(&N)", "保存(&S)", "删除(&D)", "退出(&X)" };
            EventHandler[] arrClick = new EventHandler[] { this.cmdNew_Click, this.cmdSave_Click, this.cmdDelete_Click, this.cmdExit_Click };
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Location = new Point(12 + (i % 2) * 130, 160 + (i / 2) * 34);
                arrButton[i].Size = new Size(120, 27);
                arrButton[i].Text = arrButtonText[i];
                arrButton[i].Click += arrClick[i];
                this.pnlInfo.Controls.Add(arrButton[i]);
            }
            this.cmdSave.Name = "cmdSave";
            this.pnlInfo.Dock = DockStyle.Right;
            this.pnlInfo.Size = new Size(280, 461);
            // 
            // frmReportDefinition
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(864, 461);
            this.Controls.Add(this.lsvReport);
            this.Controls.Add(this.pnlInfo);
            this.Name = "frmReportDefinition";
            this.Text = "体检报告定义";
            this.Load += new EventHandler(this.frmReportDefinition_Load);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
