using jalmeDor.Base.Control;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class frmYBCustomerManage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ToolBoxCategory categoryZHCX = new ToolBoxCategory();
            ToolBoxCategory categoryMLGL = new ToolBoxCategory();
            ToolBoxCategory categoryBABL = new ToolBoxCategory();
            ToolBoxCategory categorySWBC = new ToolBoxCategory();
            this.panel1 = new Panel();
            this.toolBox1 = new ToolBox();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.plContainer = new UCPanelEx();
            this.plTitle = new UCPanelEx();
            this.lblTitle = new Label();
            this.splitter1 = new CollapsibleSplitter();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.plTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolBox1);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(253, 566);
            this.panel1.TabIndex = 0;
            // 
            // toolBox1
            // 
            this.toolBox1.BackColor = Color.White;
            this.toolBox1.BorderColor = Color.FromArgb(160, 160, 160);
            categoryZHCX.Image = Properties.Resources.y20;
            categoryZHCX.ImageIndex = -1;
            categoryZHCX.IsOpen = true;
            categoryZHCX.Name = "综合查询";
            categoryZHCX.Parent = null;
            categoryZHCX.Tag = null;
            categoryMLGL.Image = Properties.Resources.y_17;
            categoryMLGL.ImageIndex = -1;
            categoryMLGL.IsOpen = false;
            categoryMLGL.Name = "目录管理";
            categoryMLGL.Parent = null;
            categoryMLGL.Tag = null;
            categoryBABL.Image = Properties.Resources.y_15;
            categoryBABL.ImageIndex = -1;
            categoryBABL.IsOpen = false;
            categoryBABL.Name = "档案备案";
            categoryBABL.Parent = null;
            categoryBABL.Tag = null;
            categorySWBC.Image = Properties.Resources.y_22;
            categorySWBC.ImageIndex = -1;
            categorySWBC.IsOpen = false;
            categorySWBC.Name = "账务相关";
            categorySWBC.Parent = null;
            categorySWBC.Tag = null;
            this.toolBox1.Categories.Add(categoryZHCX);
            this.toolBox1.Categories.Add(categoryMLGL);
            this.toolBox1.Categories.Add(categoryBABL);
            this.toolBox1.Categories.Add(categorySWBC);
            this.toolBox1.CategoryBackColor = Color.FromArgb(242, 242, 242);
            this.toolBox1.Dock = DockStyle.Fill;
            this.toolBox1.Location = new Point(0, 0);
            this.toolBox1.Name = "toolBox1";
            this.toolBox1.Size = new Size(253, 566);
            this.toolBox1.TabIndex = 0;
            this.toolBox1.Text = "toolBox1";
            this.toolBox1.DoubleClickItem += new DoubleClickItemEventHandler(this.toolBox1_DoubleClickItem);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.plTitle);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(264, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(608, 566);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.plContainer);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 28);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(0, 2, 0, 0);
            this.panel3.Size = new Size(608, 538);
            this.panel3.TabIndex = 1;
            // 
            // plContainer
            // 
            this.plContainer.BackColor = Color.White;
            this.plContainer.BorderColor = Color.FromArgb(205, 205, 205);
            this.plContainer.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.plContainer.Dock = DockStyle.Fill;
            this.plContainer.Location = new Point(0, 2);
            this.plContainer.Name = "plContainer";
            this.plContainer.Padding = new Padding(1);
            this.plContainer.Size = new Size(608, 536);
            this.plContainer.TabIndex = 2;
            // 
            // plTitle
            // 
            this.plTitle.BackColor = SystemColors.Control;
            this.plTitle.BorderColor = Color.FromArgb(205, 205, 205);
            this.plTitle.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.plTitle.Controls.Add(this.lblTitle);
            this.plTitle.Dock = DockStyle.Top;
            this.plTitle.Location = new Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new Size(608, 28);
            this.plTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Font = new Font("微软雅黑", 10F);
            this.lblTitle.Location = new Point(2, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(590, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.AnimationDelay = 20;
            this.splitter1.AnimationStep = 20;
            this.splitter1.BorderStyle3D = Border3DStyle.Flat;
            this.splitter1.ControlToHide = this.panel1;
            this.splitter1.ExpandParentForm = false;
            this.splitter1.Location = new Point(256, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(8, 566);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.UseAnimations = false;
            this.splitter1.VisualStyle = VisualStyles.Mozilla;
            // 
            // frmYBCustomerManage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(875, 572);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.KeyPreview = true;
            this.Name = "frmYBCustomerManage";
            this.Padding = new Padding(3);
            this.Text = "医保接口管理";
            this.Load += new System.EventHandler(this.frmYBCustomerManage_Load);
            this.KeyDown += new KeyEventHandler(this.frmYBCustomerManage_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.plTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel panel1;
        private CollapsibleSplitter splitter1;
        private Panel panel2;
        private UCPanelEx plTitle;
        private Label lblTitle;
        private Panel panel3;
        private UCPanelEx plContainer;
        private ToolBoxCategory toolBoxCategory1;
        private ToolBoxCategory toolBoxCategory2;
        private ToolBoxCategory toolBoxCategory3;
        private System.ComponentModel.ComponentResourceManager resources;
        private ToolBox toolBox1;
    }
}
