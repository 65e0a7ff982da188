
namespace jalmeDor.Pub.TempCharTool.Gui
{
    partial class Menu
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private ctlCustomDateTimePick ctlCustomDateTimePick1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ctlCustomButton ctlCustomButton1;
        private ctlTProgressBarForSaveGrid ctlTProgressBarForSaveGrid1;
        private ctlCustomButton ctlCustomButton2;
        private ctlComboBox ctlComboBox1;
        private ctlComboBox ctlCboPatient;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctlCustomButton1 = new ctlCustomButton();
            this.ctlCustomDateTimePick1 = new ctlCustomDateTimePick();
            this.ctlTProgressBarForSaveGrid1 = new ctlTProgressBarForSaveGrid();
            this.ctlCustomButton2 = new ctlCustomButton();
            this.ctlComboBox1 = new ctlComboBox();
            this.ctlCboPatient = new ctlComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(72, 69);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "打开XML";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(72, 116);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(99, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "设计三测表";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(267, 102);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 21);
            this.dateTimePicker1.TabIndex = 3;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(239, 164);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer1.Location = new System.Drawing.Point(222, 260);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(150, 100);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.TabIndex = 5;
            // 
            // ctlCustomButton1
            // 
            this.ctlCustomButton1.BorderColor = System.Drawing.Color.Red;
            this.ctlCustomButton1.BorderWidth = 2;
            this.ctlCustomButton1.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton1.ButtonCornerRadius = 3;
            this.ctlCustomButton1.IsMouseDown = false;
            this.ctlCustomButton1.IsMouseIn = false;
            this.ctlCustomButton1.Location = new System.Drawing.Point(47, 161);
            this.ctlCustomButton1.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton1.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton1.Name = "ctlCustomButton1";
            this.ctlCustomButton1.Size = new System.Drawing.Size(75, 23);
            this.ctlCustomButton1.TabIndex = 6;
            this.ctlCustomButton1.Text = "ctlCustomButton1";
            this.ctlCustomButton1.UseVisualStyleBackColor = true;
            this.ctlCustomButton1.Click += new System.EventHandler(this.ctlCustomButton1_Click);
            // 
            // ctlCustomDateTimePick1
            // 
            this.ctlCustomDateTimePick1.BackColor = System.Drawing.Color.White;
            this.ctlCustomDateTimePick1.BorderColor = System.Drawing.Color.Silver;
            this.ctlCustomDateTimePick1.DataDayColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick1.Location = new System.Drawing.Point(248, 12);
            this.ctlCustomDateTimePick1.Name = "ctlCustomDateTimePick1";
            this.ctlCustomDateTimePick1.Open = false;
            this.ctlCustomDateTimePick1.PanelChangeColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.ctlCustomDateTimePick1.Size = new System.Drawing.Size(184, 20);
            this.ctlCustomDateTimePick1.TabIndex = 2;
            this.ctlCustomDateTimePick1.Value = new System.DateTime(2016, 11, 4, 9, 28, 28, 634);
            this.ctlCustomDateTimePick1.ValueChange += new ctlCustomDateTimePick.ValueChangeHandler(this.ctlCustomDateTimePick1_ValueChange);
            this.ctlCustomDateTimePick1.Load += new System.EventHandler(this.ctlCustomDateTimePick1_Load);
            // 
            // ctlTProgressBarForSaveGrid1
            // 
            this.ctlTProgressBarForSaveGrid1.BorderColor = System.Drawing.Color.Silver;
            this.ctlTProgressBarForSaveGrid1.IntPer = 60;
            this.ctlTProgressBarForSaveGrid1.Location = new System.Drawing.Point(140, 414);
            this.ctlTProgressBarForSaveGrid1.Name = "ctlTProgressBarForSaveGrid1";
            this.ctlTProgressBarForSaveGrid1.PaintColor = System.Drawing.Color.SkyBlue;
            this.ctlTProgressBarForSaveGrid1.Size = new System.Drawing.Size(379, 33);
            this.ctlTProgressBarForSaveGrid1.TabIndex = 7;
            // 
            // ctlCustomButton2
            // 
            this.ctlCustomButton2.BorderColor = System.Drawing.Color.Red;
            this.ctlCustomButton2.BorderWidth = 2;
            this.ctlCustomButton2.ButtonBackColor = System.Drawing.Color.White;
            this.ctlCustomButton2.ButtonCornerRadius = 3;
            this.ctlCustomButton2.IsMouseDown = false;
            this.ctlCustomButton2.IsMouseIn = false;
            this.ctlCustomButton2.Location = new System.Drawing.Point(46, 209);
            this.ctlCustomButton2.MouseClickColor = System.Drawing.Color.Orange;
            this.ctlCustomButton2.MouseMoveInColor = System.Drawing.Color.Gray;
            this.ctlCustomButton2.Name = "ctlCustomButton2";
            this.ctlCustomButton2.Size = new System.Drawing.Size(75, 23);
            this.ctlCustomButton2.TabIndex = 8;
            this.ctlCustomButton2.Text = "ctlCustomButton2";
            this.ctlCustomButton2.UseVisualStyleBackColor = true;
            this.ctlCustomButton2.Click += new System.EventHandler(this.ctlCustomButton2_Click);
            // 
            // ctlComboBox1
            // 
            this.ctlComboBox1.BackColorMouseClick = System.Drawing.Color.SlateBlue;
            this.ctlComboBox1.BackColorMouseIn = System.Drawing.Color.SkyBlue;
            this.ctlComboBox1.BackGroundColor = System.Drawing.Color.White;
            this.ctlComboBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctlComboBox1.ComboBoxFont = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlComboBox1.ComboBoxFontColor = System.Drawing.Color.Black;
            this.ctlComboBox1.ComboBoxFontColorMouseClick = System.Drawing.Color.Black;
            this.ctlComboBox1.ComboBoxFontColorMouseIn = System.Drawing.Color.Black;
            this.ctlComboBox1.ComboBoxHeight = 20;
            this.ctlComboBox1.ComboBoxStatus = false;
            this.ctlComboBox1.ComboBoxText = "";
            this.ctlComboBox1.ComboBoxWidth = 80;
            this.ctlComboBox1.ItemBorderWidth = 1;
            this.ctlComboBox1.ItemBoxFontColorMouseClick = System.Drawing.Color.Black;
            this.ctlComboBox1.ItemColor = System.Drawing.Color.White;
            this.ctlComboBox1.ItemFont = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlComboBox1.ItemFontColor = System.Drawing.Color.Black;
            this.ctlComboBox1.ItemFontColorIn = System.Drawing.Color.Black;
            this.ctlComboBox1.ItemHeight = 20;
            this.ctlComboBox1.ItemLineColor = System.Drawing.Color.Green;
            this.ctlComboBox1.ItemLineHeight = 1;
            this.ctlComboBox1.ItemsBorderColor = System.Drawing.Color.SkyBlue;
            this.ctlComboBox1.ItemSelectColor = System.Drawing.Color.Orange;
            this.ctlComboBox1.Location = new System.Drawing.Point(396, 161);
            this.ctlComboBox1.Name = "ctlComboBox1";
            this.ctlComboBox1.NeedItemLine = false;
            this.ctlComboBox1.ScrollBackColor = System.Drawing.Color.White;
            this.ctlComboBox1.ScrollBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ctlComboBox1.ScrollItem = 5;
            this.ctlComboBox1.ScrollWidth = 15;
            this.ctlComboBox1.SelectIndex = 0;
            this.ctlComboBox1.Size = new System.Drawing.Size(80, 20);
            this.ctlComboBox1.TabIndex = 9;
            this.ctlComboBox1.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.ctlComboBox1.TriangleHeight = 2;
            this.ctlComboBox1.TriangleMouseClick = System.Drawing.Color.Orange;
            this.ctlComboBox1.TriangleMouseMoveIn = System.Drawing.Color.Silver;
            this.ctlComboBox1.TriangleWidth = 6;
            // 
            // ctlCboPatient
            // 
            this.ctlCboPatient.BackColorMouseClick = System.Drawing.Color.Silver;
            this.ctlCboPatient.BackColorMouseIn = System.Drawing.Color.White;
            this.ctlCboPatient.BackGroundColor = System.Drawing.Color.White;
            this.ctlCboPatient.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ctlCboPatient.ComboBoxFont = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlCboPatient.ComboBoxFontColor = System.Drawing.Color.Black;
            this.ctlCboPatient.ComboBoxFontColorMouseClick = System.Drawing.Color.Black;
            this.ctlCboPatient.ComboBoxFontColorMouseIn = System.Drawing.Color.Black;
            this.ctlCboPatient.ComboBoxHeight = 25;
            this.ctlCboPatient.ComboBoxStatus = false;
            this.ctlCboPatient.ComboBoxText = "";
            this.ctlCboPatient.ComboBoxWidth = 200;
            this.ctlCboPatient.ItemBorderWidth = 1;
            this.ctlCboPatient.ItemBoxFontColorMouseClick = System.Drawing.Color.Black;
            this.ctlCboPatient.ItemColor = System.Drawing.Color.White;
            this.ctlCboPatient.ItemFont = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlCboPatient.ItemFontColor = System.Drawing.Color.Black;
            this.ctlCboPatient.ItemFontColorIn = System.Drawing.Color.White;
            this.ctlCboPatient.ItemHeight = 20;
            this.ctlCboPatient.ItemLineColor = System.Drawing.Color.Gold;
            this.ctlCboPatient.ItemLineHeight = 1;
            this.ctlCboPatient.ItemsBorderColor = System.Drawing.Color.Silver;
            this.ctlCboPatient.ItemSelectColor = System.Drawing.Color.Orange;
            this.ctlCboPatient.Location = new System.Drawing.Point(396, 218);
            this.ctlCboPatient.Name = "ctlCboPatient";
            this.ctlCboPatient.NeedItemLine = true;
            this.ctlCboPatient.ScrollBackColor = System.Drawing.Color.White;
            this.ctlCboPatient.ScrollBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ctlCboPatient.ScrollItem = 5;
            this.ctlCboPatient.ScrollWidth = 15;
            this.ctlCboPatient.SelectIndex = 0;
            this.ctlCboPatient.Size = new System.Drawing.Size(200, 25);
            this.ctlCboPatient.TabIndex = 10;
            this.ctlCboPatient.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.ctlCboPatient.TriangleHeight = 4;
            this.ctlCboPatient.TriangleMouseClick = System.Drawing.Color.DimGray;
            this.ctlCboPatient.TriangleMouseMoveIn = System.Drawing.Color.Silver;
            this.ctlCboPatient.TriangleWidth = 6;
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 504);
            this.Controls.Add(this.ctlCboPatient);
            this.Controls.Add(this.ctlComboBox1);
            this.Controls.Add(this.ctlCustomButton2);
            this.Controls.Add(this.ctlTProgressBarForSaveGrid1);
            this.Controls.Add(this.ctlCustomButton1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.ctlCustomDateTimePick1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.Load += new System.EventHandler(this.Menu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
