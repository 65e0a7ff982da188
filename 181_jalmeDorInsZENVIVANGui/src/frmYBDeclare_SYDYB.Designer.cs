namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    partial class frmYBDeclare_SYDYB
    {
        private System.ComponentModel.IContainer components = null;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.plData = new System.Windows.Forms.Panel();
            this.ucTabControlEx1 = new jalmeDor.Base.Control.UCTabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dwc = new Sybase.DataWindow.DataWindowControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dwcDetail = new Sybase.DataWindow.DataWindowControl();
            this.ucPopupExpandPanelEx1 = new UCPopupExpandPanelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.plCbd = new System.Windows.Forms.Panel();
            this.cboXZLB = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.plMouth = new System.Windows.Forms.Panel();
            this.dtp0528 = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label3 = new System.Windows.Forms.Label();
            this.btnQuery = new jalmeDor.Base.Control.UCButtonEx();
            this.btnDeclare = new jalmeDor.Base.Control.UCButtonEx();
            this.btnCancelDeclare = new jalmeDor.Base.Control.UCButtonEx();
            this.cboFunctions = new jalmeDor.Base.Control.UCComboBoxEx();
            this.plData.SuspendLayout();
            this.ucTabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.ucPopupExpandPanelEx1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.plCbd.SuspendLayout();
            this.plMouth.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(971, 3);
            this.panel1.TabIndex = 2;
            // 
            // plData
            // 
            this.plData.BackColor = System.Drawing.Color.White;
            this.plData.Controls.Add(this.ucTabControlEx1);
            this.plData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.plData.Location = new System.Drawing.Point(3, 79);
            this.plData.Name = "plData";
            this.plData.Padding = new System.Windows.Forms.Padding(1);
            this.plData.Size = new System.Drawing.Size(971, 483);
            this.plData.TabIndex = 3;
            // 
            // ucTabControlEx1
            // 
            this.ucTabControlEx1.Controls.Add(this.tabPage1);
            this.ucTabControlEx1.Controls.Add(this.tabPage2);
            this.ucTabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTabControlEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTabControlEx1.ItemSize = new System.Drawing.Size(100, 30);
            this.ucTabControlEx1.Location = new System.Drawing.Point(1, 1);
            this.ucTabControlEx1.Multiline = true;
            this.ucTabControlEx1.Name = "ucTabControlEx1";
            this.ucTabControlEx1.SelectedIndex = 0;
            this.ucTabControlEx1.Size = new System.Drawing.Size(969, 481);
            this.ucTabControlEx1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dwc);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(961, 443);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "汇总";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dwc
            // 
            this.dwc.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.dwc.DataWindowObject = "";
            this.dwc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwc.LibraryList = "";
            this.dwc.Location = new System.Drawing.Point(3, 3);
            this.dwc.Name = "dwc";
            this.dwc.Size = new System.Drawing.Size(955, 437);
            this.dwc.TabIndex = 1;
            this.dwc.Text = "dataWindowControl1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dwcDetail);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(961, 443);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dwcDetail
            // 
            this.dwcDetail.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.dwcDetail.DataWindowObject = "";
            this.dwcDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwcDetail.LibraryList = "";
            this.dwcDetail.Location = new System.Drawing.Point(3, 3);
            this.dwcDetail.Name = "dwcDetail";
            this.dwcDetail.Size = new System.Drawing.Size(955, 437);
            this.dwcDetail.TabIndex = 2;
            this.dwcDetail.Text = "dataWindowControl1";
            // 
            // ucPopupExpandPanelEx1
            // 
            this.ucPopupExpandPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPopupExpandPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPopupExpandPanelEx1.Controls.Add(this.flowLayoutPanel1);
            this.ucPopupExpandPanelEx1.Controls.Add(this.cboFunctions);
            this.ucPopupExpandPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPopupExpandPanelEx1.DrawArrow = true;
            this.ucPopupExpandPanelEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucPopupExpandPanelEx1.LeftRectColor = System.Drawing.Color.Orange;
            this.ucPopupExpandPanelEx1.Location = new System.Drawing.Point(3, 3);
            this.ucPopupExpandPanelEx1.Name = "ucPopupExpandPanelEx1";
            this.ucPopupExpandPanelEx1.Size = new System.Drawing.Size(971, 73);
            this.ucPopupExpandPanelEx1.TabIndex = 1;
            this.ucPopupExpandPanelEx1.TitleFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ucPopupExpandPanelEx1.TitleForeColor = System.Drawing.Color.Black;
            this.ucPopupExpandPanelEx1.TitleHeight = 30;
            this.ucPopupExpandPanelEx1.TitleText = "查询接口以及条件";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.plCbd);
            this.flowLayoutPanel1.Controls.Add(this.plMouth);
            this.flowLayoutPanel1.Controls.Add(this.btnQuery);
            this.flowLayoutPanel1.Controls.Add(this.btnDeclare);
            this.flowLayoutPanel1.Controls.Add(this.btnCancelDeclare);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(239, 26);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(719, 36);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // plCbd
            // 
            this.plCbd.Controls.Add(this.cboXZLB);
            this.plCbd.Controls.Add(this.label2);
            this.plCbd.Location = new System.Drawing.Point(3, 3);
            this.plCbd.Name = "plCbd";
            this.plCbd.Size = new System.Drawing.Size(288, 30);
            this.plCbd.TabIndex = 6;
            // 
            // cboXZLB
            // 
            this.cboXZLB.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboXZLB.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboXZLB.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboXZLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboXZLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXZLB.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboXZLB.FormattingEnabled = true;
            this.cboXZLB.Location = new System.Drawing.Point(61, 3);
            this.cboXZLB.Name = "cboXZLB";
            this.cboXZLB.Size = new System.Drawing.Size(224, 26);
            this.cboXZLB.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "险种类别:";
            // 
            // plMouth
            // 
            this.plMouth.Controls.Add(this.dtp0528);
            this.plMouth.Controls.Add(this.label3);
            this.plMouth.Location = new System.Drawing.Point(297, 3);
            this.plMouth.Name = "plMouth";
            this.plMouth.Size = new System.Drawing.Size(148, 31);
            this.plMouth.TabIndex = 7;
            // 
            // dtp0528
            // 
            this.dtp0528.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtp0528.CustomFormat = "yyyy年MM月";
            this.dtp0528.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtp0528.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp0528.Location = new System.Drawing.Point(39, 4);
            this.dtp0528.Name = "dtp0528";
            this.dtp0528.ShowUpDown = true;
            this.dtp0528.Size = new System.Drawing.Size(103, 25);
            this.dtp0528.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "时间:";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnQuery.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnQuery.ImageNameDefalut = "";
            this.btnQuery.ImageNameMouseMove = "";
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = true;
            this.btnQuery.Location = new System.Drawing.Point(451, 3);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(82, 31);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDeclare
            // 
            this.btnDeclare.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDeclare.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnDeclare.ConerRadius = 5;
            this.btnDeclare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnDeclare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDeclare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeclare.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDeclare.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnDeclare.ImageNameDefalut = "";
            this.btnDeclare.ImageNameMouseMove = "";
            this.btnDeclare.IsRadius = true;
            this.btnDeclare.IsShowRect = true;
            this.btnDeclare.Location = new System.Drawing.Point(539, 3);
            this.btnDeclare.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDeclare.Name = "btnDeclare";
            this.btnDeclare.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnDeclare.RectWidth = 1;
            this.btnDeclare.Size = new System.Drawing.Size(82, 31);
            this.btnDeclare.TabIndex = 8;
            this.btnDeclare.Text = "提交申报";
            this.btnDeclare.UseVisualStyleBackColor = true;
            this.btnDeclare.Click += new System.EventHandler(this.btnDeclare_Click);
            // 
            // btnCancelDeclare
            // 
            this.btnCancelDeclare.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancelDeclare.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnCancelDeclare.ConerRadius = 5;
            this.btnCancelDeclare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnCancelDeclare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancelDeclare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelDeclare.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancelDeclare.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancelDeclare.ImageNameDefalut = "";
            this.btnCancelDeclare.ImageNameMouseMove = "";
            this.btnCancelDeclare.IsRadius = true;
            this.btnCancelDeclare.IsShowRect = true;
            this.btnCancelDeclare.Location = new System.Drawing.Point(627, 3);
            this.btnCancelDeclare.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancelDeclare.Name = "btnCancelDeclare";
            this.btnCancelDeclare.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancelDeclare.RectWidth = 1;
            this.btnCancelDeclare.Size = new System.Drawing.Size(82, 31);
            this.btnCancelDeclare.TabIndex = 9;
            this.btnCancelDeclare.Text = "申报回退";
            this.btnCancelDeclare.UseVisualStyleBackColor = true;
            this.btnCancelDeclare.Click += new System.EventHandler(this.btnCancelDeclare_Click);
            // 
            // cboFunctions
            // 
            this.cboFunctions.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboFunctions.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboFunctions.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboFunctions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFunctions.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cboFunctions.FormattingEnabled = true;
            this.cboFunctions.Location = new System.Drawing.Point(12, 27);
            this.cboFunctions.Name = "cboFunctions";
            this.cboFunctions.Size = new System.Drawing.Size(221, 30);
            this.cboFunctions.TabIndex = 0;
            // 
            // frmYBDeclare_SYDYB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(977, 565);
            this.Controls.Add(this.plData);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucPopupExpandPanelEx1);
            this.Name = "frmYBDeclare_SYDYB";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "医保月度申报";
            this.Load += new System.EventHandler(this.frmYBDeclare_SYDYB_Load);
            this.plData.ResumeLayout(false);
            this.ucTabControlEx1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ucPopupExpandPanelEx1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.plCbd.ResumeLayout(false);
            this.plCbd.PerformLayout();
            this.plMouth.ResumeLayout(false);
            this.plMouth.PerformLayout();
            this.ResumeLayout(false);
        }

        private UCPopupExpandPanelEx ucPopupExpandPanelEx1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        internal System.Windows.Forms.Panel plCbd;
        internal jalmeDor.Base.Control.UCComboBoxEx cboXZLB;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Panel plMouth;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtp0528;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Base.Control.UCButtonEx btnQuery;
        internal jalmeDor.Base.Control.UCComboBoxEx cboFunctions;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Panel plData;
        internal jalmeDor.Base.Control.UCButtonEx btnDeclare;
        internal jalmeDor.Base.Control.UCButtonEx btnCancelDeclare;
        internal Sybase.DataWindow.DataWindowControl dwc;
        internal Sybase.DataWindow.DataWindowControl dwcDetail;
        internal jalmeDor.Base.Control.UCTabControlEx ucTabControlEx1;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
    }
}
