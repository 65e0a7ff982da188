namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class frmSelectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctlPanelMain = new ctlCustomPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelect = new ctlCustomButton();
            this.btnOut = new ctlCustomButton();
            this.btnCancel = new ctlCustomButton();
            this.btnDel = new ctlCustomButton();
            this.ctlListBox = new System.Windows.Forms.ListView();
            this.scbName = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ctlPanelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctlPanelMain
            // 
            this.ctlPanelMain.BackColor = System.Drawing.Color.White;
            this.ctlPanelMain.BackGroundColor = System.Drawing.Color.White;
            this.ctlPanelMain.BorderColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ctlPanelMain.ButtonCornerRadius = 1;
            this.ctlPanelMain.Controls.Add(this.panel1);
            this.ctlPanelMain.Controls.Add(this.ctlListBox);
            this.ctlPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlPanelMain.DrawLeftBorder = false;
            this.ctlPanelMain.EffectsMode = 0;
            this.ctlPanelMain.IsMain = false;
            this.ctlPanelMain.LeftBorderColor = System.Drawing.Color.Violet;
            this.ctlPanelMain.LeftBorderWidth = 10;
            this.ctlPanelMain.Location = new System.Drawing.Point(0, 0);
            this.ctlPanelMain.MainMenuHeight = 0;
            this.ctlPanelMain.Name = "ctlPanelMain";
            this.ctlPanelMain.Size = new System.Drawing.Size(773, 443);
            this.ctlPanelMain.TabIndex = 0;
            this.ctlPanelMain.TitleBorderColor = System.Drawing.Color.White;
            this.ctlPanelMain.TitleColor = System.Drawing.Color.FromArgb(45, 81, 107);
            this.ctlPanelMain.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlPanelMain.TitleForeColor = System.Drawing.Color.White;
            this.ctlPanelMain.TitleHeight = 40;
            this.ctlPanelMain.TitleStartColor = System.Drawing.Color.FromArgb(18, 92, 167);
            this.ctlPanelMain.TitleText = "选择三测表";
            this.ctlPanelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_ptbTitle_MouseMove);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnOut);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Location = new System.Drawing.Point(635, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 403);
            this.panel1.TabIndex = 6;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btnSelect
            // 
            this.btnSelect.BorderColor = System.Drawing.Color.FromArgb(198, 204, 208);
            this.btnSelect.BorderWidth = 1;
            this.btnSelect.ButtonBackColor = System.Drawing.Color.White;
            this.btnSelect.ButtonCornerRadius = 2;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.IsMouseDown = false;
            this.btnSelect.IsMouseIn = false;
            this.btnSelect.Location = new System.Drawing.Point(26, 30);
            this.btnSelect.MouseClickBorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
            this.btnSelect.MouseClickColor = System.Drawing.Color.FromArgb(255, 137, 32);
            this.btnSelect.MouseClickForColor = System.Drawing.Color.White;
            this.btnSelect.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnSelect.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(84, 30);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnOut
            // 
            this.btnOut.BorderColor = System.Drawing.Color.FromArgb(198, 204, 208);
            this.btnOut.BorderWidth = 1;
            this.btnOut.ButtonBackColor = System.Drawing.Color.White;
            this.btnOut.ButtonCornerRadius = 2;
            this.btnOut.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOut.IsMouseDown = false;
            this.btnOut.IsMouseIn = false;
            this.btnOut.Location = new System.Drawing.Point(26, 349);
            this.btnOut.MouseClickBorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
            this.btnOut.MouseClickColor = System.Drawing.Color.FromArgb(255, 137, 32);
            this.btnOut.MouseClickForColor = System.Drawing.Color.White;
            this.btnOut.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnOut.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(84, 30);
            this.btnOut.TabIndex = 5;
            this.btnOut.Text = "导出";
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Visible = false;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(198, 204, 208);
            this.btnCancel.BorderWidth = 1;
            this.btnCancel.ButtonBackColor = System.Drawing.Color.White;
            this.btnCancel.ButtonCornerRadius = 2;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.IsMouseDown = false;
            this.btnCancel.IsMouseIn = false;
            this.btnCancel.Location = new System.Drawing.Point(26, 68);
            this.btnCancel.MouseClickBorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
            this.btnCancel.MouseClickColor = System.Drawing.Color.FromArgb(255, 137, 32);
            this.btnCancel.MouseClickForColor = System.Drawing.Color.White;
            this.btnCancel.MouseMoveInColor = System.Drawing.Color.Silver;
            this.btnCancel.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDel
            // 
            this.btnDel.BorderColor = System.Drawing.Color.FromArgb(198, 204, 208);
            this.btnDel.BorderWidth = 1;
            this.btnDel.ButtonBackColor = System.Drawing.Color.White;
            this.btnDel.ButtonCornerRadius = 2;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.IsMouseDown = false;
            this.btnDel.IsMouseIn = false;
            this.btnDel.Location = new System.Drawing.Point(26, 312);
            this.btnDel.MouseClickBorderColor = System.Drawing.Color.FromArgb(230, 124, 30);
            this.btnDel.MouseClickColor = System.Drawing.Color.FromArgb(255, 137, 32);
            this.btnDel.MouseClickForColor = System.Drawing.Color.White;
            this.btnDel.MouseMoveInColor = System.Drawing.Color.Gray;
            this.btnDel.MouseMoveInForColor = System.Drawing.Color.White;
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(84, 30);
            this.btnDel.TabIndex = 2;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Visible = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // ctlListBox
            // 
            this.ctlListBox.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.scbName});
            this.ctlListBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlListBox.FullRowSelect = true;
            this.ctlListBox.Location = new System.Drawing.Point(12, 68);
            this.ctlListBox.MultiSelect = false;
            this.ctlListBox.Name = "ctlListBox";
            this.ctlListBox.Size = new System.Drawing.Size(604, 348);
            this.ctlListBox.SmallImageList = this.imageList1;
            this.ctlListBox.TabIndex = 4;
            this.ctlListBox.UseCompatibleStateImageBehavior = false;
            this.ctlListBox.View = System.Windows.Forms.View.Details;
            this.ctlListBox.SelectedIndexChanged += new System.EventHandler(this.ctlListBox1_SelectIndexChage);
            this.ctlListBox.DoubleClick += new System.EventHandler(this.ctlListBox1_DoubleClick);
            this.ctlListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ctlListBox_MouseDoubleClick);
            // 
            // scbName
            // 
            this.scbName.Text = "三测表名字";
            this.scbName.Width = 700;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(23, 23);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 443);
            this.Controls.Add(this.ctlPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelectForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打开三测表";
            this.ctlPanelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ctlCustomButton btnCancel;
        private ctlCustomButton btnDel;
        private ctlCustomButton btnSelect;
        private System.Windows.Forms.ListView ctlListBox;
        private System.Windows.Forms.ColumnHeader scbName;
        private ctlCustomButton btnOut;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private ctlCustomPanel ctlPanelMain;
    }
}
