namespace jalmeDor.Pub.TempCharTool.PrintTool
{
    partial class SelectDate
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ctlCustomButton1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton();
            this.ctlCustomDateTimePickDatePanel1 = new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDatePanel();
            this.SuspendLayout();
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.ButtonCornerRadius = 3;
            this.ctlCustomButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(66, 188);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(75, 23);
            this.ctlCustomButton1.TabIndex = 1;
            this.ctlCustomButton1.Text = "确定";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click);
            // 
            // ctlCustomDateTimePickDatePanel1
            // 
            this.ctlCustomDateTimePickDatePanel1.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePickDatePanel1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePickDatePanel1.BorderWidth = 1;
            this.ctlCustomDateTimePickDatePanel1.DataDayColor = System.Drawing.Color.LightGray;
            this.ctlCustomDateTimePickDatePanel1.Location = new System.Drawing.Point(-4, 2);
            this.ctlCustomDateTimePickDatePanel1.Name = "ctlCustomDateTimePickDatePanel1";
            this.ctlCustomDateTimePickDatePanel1.PanelChangeColor = System.Drawing.Color.Black;
            this.ctlCustomDateTimePickDatePanel1.Size = new System.Drawing.Size(220, 180);
            this.ctlCustomDateTimePickDatePanel1.TabIndex = 0;
            this.ctlCustomDateTimePickDatePanel1.TimeLst = new System.Collections.Generic.List<System.DateTime>();
            this.ctlCustomDateTimePickDatePanel1.TimeLstChange += new jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDatePanel.TimeLstChangeHandler(this.ctlCustomDateTimePickDatePanel1_TimeLstChange);
            // 
            // SelectDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 218);
            this.Controls.Add(this.ctlCustomButton1);
            this.Controls.Add(this.ctlCustomDateTimePickDatePanel1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SelectDate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择日期";
            this.Load += new System.EventHandler(this.SelectDate_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public jalmeDor.Pub.TempCharTool.Gui.ctlCustomDateTimePickDatePanel ctlCustomDateTimePickDatePanel1;
        private jalmeDor.Pub.TempCharTool.Gui.ctlCustomButton ctlCustomButton1;
    }
}
