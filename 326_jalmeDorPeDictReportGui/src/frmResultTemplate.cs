using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 结论模板维护: 左边为模板树 (根节点"结论模板", 子节点 Tag 为模板编号), 右边为编号、名称和模板内容
    /// (clsCtl_ResultTemplate)。
    /// </summary>
    public class frmResultTemplate : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView trCT;
        internal TextBox txtCode;
        internal TextBox txtName;
        internal TextBox txtContent;
        private SplitContainer splitContainer1;
        private Label lblCode;
        private Label lblName;
        private Label lblContent;
        private Button cmdNew;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdExit;

        public frmResultTemplate()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ResultTemplate();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_ResultTemplate Controller
        {
            get { return (clsCtl_ResultTemplate)this.objController; }
        }

        private void frmResultTemplate_Load(object sender, EventArgs e)
        {
            this.Controller.filltree();
        }

        private void trCT_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.TreenodeSelected();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.Controller.SetResult();
            this.Controller.SetMaxitem();
            this.txtName.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (this.Controller.m_intSaveData() > 0)
            {
                this.Controller.filltree();
                this.Controller.m_FindNewnode();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (this.Controller.m_intDeleteData() > 0)
            {
                this.Controller.filltree();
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
            this.splitContainer1 = new SplitContainer();
            this.trCT = new TreeView();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblContent = new Label();
            this.txtContent = new TextBox();
            this.cmdNew = new Button();
            this.cmdSave = new Button();
            this.cmdDelete = new Button();
            this.cmdExit = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trCT
            // 
            this.trCT.Dock = DockStyle.Fill;
            this.trCT.HideSelection = false;
            this.trCT.Name = "trCT";
            this.trCT.AfterSelect += new TreeViewEventHandler(this.trCT_AfterSelect);
            // 
            // 模板资料
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(12, 20);
            this.lblCode.Text = "模板编号";
            this.txtCode.Location = new Point(80, 16);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(140, 21);
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(240, 20);
            this.lblName.Text = "模板名称";
            this.txtName.Location = new Point(300, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(220, 21);
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new Point(12, 52);
            this.lblContent.Text = "模板内容";
            this.txtContent.Location = new Point(80, 48);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(440, 300);
            Button[] arrButton = new Button[] { this.cmdNew, this.cmdSave, this.cmdDelete, this.cmdExit };
            string[] arrText = new string[] { "新增(&N)", "保存(&S)", "删除(&D)", "退出(&X)" };
            EventHandler[] arrClick = new EventHandler[] { this.cmdNew_Click, this.cmdSave_Click, this.cmdDelete_Click, this.cmdExit_Click };
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Location = new Point(80 + i * 96, 360);
                arrButton[i].Size = new Size(90, 27);
                arrButton[i].Text = arrText[i];
                arrButton[i].Click += arrClick[i];
                this.splitContainer1.Panel2.Controls.Add(arrButton[i]);
            }
            this.splitContainer1.Panel2.Controls.AddRange(new Control[] { this.lblCode, this.txtCode, this.lblName, this.txtName, this.lblContent, this.txtContent });
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.trCT);
            this.splitContainer1.Size = new Size(784, 461);
            this.splitContainer1.SplitterDistance = 220;
            // 
            // frmResultTemplate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmResultTemplate";
            this.Text = "结论模板";
            this.Load += new EventHandler(this.frmResultTemplate_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
