using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// 个人体检汇总: 按体检号或诊疗卡号 (m_cboCardType 序号即查询类型) 查出体检人历次体检 (左边树, 节点 Tag 为体检号),
    /// 选中一次体检显示其结果汇总报告 (m_dwRecord), 可打印 (clsCtl_PersonGatherReport)。
    /// </summary>
    public class frmPersonGatherReport : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ComboBox m_cboCardType;
        internal TextBox m_txt;
        internal TextBox m_txtName;
        internal TextBox m_txtSex;
        internal TextBox m_txtBirthDay;
        internal TextBox m_txtTimes;
        internal TreeView m_tvRecord;
        internal DataWindowControl m_dwRecord;
        private Panel pnlQuery;
        private Label lblName;
        private Label lblSex;
        private Label lblBirthDay;
        private Label lblTimes;
        private Button btnQuery;
        private Button btnPrint;
        private Button btnExit;
        private SplitContainer splitContainer1;

        public frmPersonGatherReport()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PersonGatherReport();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PersonGatherReport Controller
        {
            get { return (clsCtl_PersonGatherReport)this.objController; }
        }

        private void frmPersonGatherReport_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void m_txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Controller.m_mthQuery();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthQuery();
        }

        private void m_tvRecord_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag != null)
            {
                this.Controller.m_mthReport(e.Node.Tag.ToString());
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthPrint();
        }

        private void btnExit_Click(object sender, EventArgs e)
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
            this.pnlQuery = new Panel();
            this.m_cboCardType = new ComboBox();
            this.m_txt = new TextBox();
            this.btnQuery = new Button();
            this.lblName = new Label();
            this.m_txtName = new TextBox();
            this.lblSex = new Label();
            this.m_txtSex = new TextBox();
            this.lblBirthDay = new Label();
            this.m_txtBirthDay = new TextBox();
            this.lblTimes = new Label();
            this.m_txtTimes = new TextBox();
            this.btnPrint = new Button();
            this.btnExit = new Button();
            this.splitContainer1 = new SplitContainer();
            this.m_tvRecord = new TreeView();
            this.m_dwRecord = new DataWindowControl();
            this.pnlQuery.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery: 查询条件与体检人
            // 
            this.m_cboCardType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboCardType.Items.AddRange(new object[] { "体检号", "诊疗卡号" });
            this.m_cboCardType.Location = new Point(10, 12);
            this.m_cboCardType.Name = "m_cboCardType";
            this.m_cboCardType.Size = new Size(80, 20);
            this.m_txt.Location = new Point(96, 12);
            this.m_txt.Name = "m_txt";
            this.m_txt.Size = new Size(140, 21);
            this.m_txt.KeyDown += new KeyEventHandler(this.m_txt_KeyDown);
            this.btnQuery.Location = new Point(242, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(70, 25);
            this.btnQuery.Text = "查询(&F)";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            Label[] arrLabel = new Label[] { this.lblName, this.lblSex, this.lblBirthDay, this.lblTimes };
            TextBox[] arrText = new TextBox[] { this.m_txtName, this.m_txtSex, this.m_txtBirthDay, this.m_txtTimes };
            string[] arrCaption = new string[] { "姓名", "性别", "出生日期", "体检次数" };
            int[] arrWidth = new int[] { 80, 40, 120, 50 };
            int intLeft = 330;
            for (int i = 0; i < arrLabel.Length; i++)
            {
                arrLabel[i].AutoSize = true;
                arrLabel[i].Location = new Point(intLeft, 16);
                arrLabel[i].Text = arrCaption[i];
                intLeft += 60;
                arrText[i].Location = new Point(intLeft, 12);
                arrText[i].ReadOnly = true;
                arrText[i].Size = new Size(arrWidth[i], 21);
                intLeft += arrWidth[i] + 10;
                this.pnlQuery.Controls.Add(arrLabel[i]);
                this.pnlQuery.Controls.Add(arrText[i]);
            }
            this.m_txtName.Name = "m_txtName";
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtTimes.Name = "m_txtTimes";
            this.btnPrint.Location = new Point(10, 42);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(70, 25);
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnExit.Location = new Point(86, 42);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(70, 25);
            this.btnExit.Text = "退出(&X)";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.pnlQuery.Controls.AddRange(new Control[] { this.m_cboCardType, this.m_txt, this.btnQuery, this.btnPrint, this.btnExit });
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Size = new Size(984, 74);
            // 
            // m_tvRecord / m_dwRecord
            // 
            this.m_tvRecord.Dock = DockStyle.Fill;
            this.m_tvRecord.HideSelection = false;
            this.m_tvRecord.Name = "m_tvRecord";
            this.m_tvRecord.AfterSelect += new TreeViewEventHandler(this.m_tvRecord_AfterSelect);
            this.m_dwRecord.Dock = DockStyle.Fill;
            this.m_dwRecord.Name = "m_dwRecord";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.m_tvRecord);
            this.splitContainer1.Panel2.Controls.Add(this.m_dwRecord);
            this.splitContainer1.Size = new Size(984, 487);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // frmPersonGatherReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlQuery);
            this.Name = "frmPersonGatherReport";
            this.Text = "个人体检汇总";
            this.Load += new EventHandler(this.frmPersonGatherReport_Load);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
