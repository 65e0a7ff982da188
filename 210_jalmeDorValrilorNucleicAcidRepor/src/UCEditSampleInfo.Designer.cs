namespace jalmeDor.Valrilor.NucleicAcidReport.Gui
{
    partial class UCEditSampleInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEditSampleInfo));
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucButtonEx1 = new jalmeDor.Base.Control.UCButtonEx();
            this.btnExport = new jalmeDor.Base.Control.UCButtonEx();
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSex = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAge = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCertNo = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSampleLocationUnit = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTel = new jalmeDor.Base.Control.UCTextBoxEx();
            this.dtpSamlpleDate = new System.Windows.Forms.DateTimePicker();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.panel2.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.ucButtonEx1);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 306);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(406, 51);
            this.panel2.TabIndex = 5;
            // 
            // ucButtonEx1
            // 
            this.ucButtonEx1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucButtonEx1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.ucButtonEx1.ConerRadius = 5;
            this.ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucButtonEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx1.ImageNameDefalut = "";
            this.ucButtonEx1.ImageNameMouseMove = "";
            this.ucButtonEx1.IsRadius = true;
            this.ucButtonEx1.IsShowRect = true;
            this.ucButtonEx1.Location = new System.Drawing.Point(22, 10);
            this.ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.Name = "ucButtonEx1";
            this.ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucButtonEx1.RectWidth = 1;
            this.ucButtonEx1.Size = new System.Drawing.Size(109, 32);
            this.ucButtonEx1.TabIndex = 14;
            this.ucButtonEx1.Text = "调用粤核酸平台";
            this.ucButtonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx1.UseVisualStyleBackColor = false;
            this.ucButtonEx1.Click += new System.EventHandler(this.ucButtonEx1_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnExport.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnExport.ConerRadius = 5;
            this.btnExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.ImageNameDefalut = "";
            this.btnExport.ImageNameMouseMove = "";
            this.btnExport.IsRadius = true;
            this.btnExport.IsShowRect = true;
            this.btnExport.Location = new System.Drawing.Point(308, 10);
            this.btnExport.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.Name = "btnExport";
            this.btnExport.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnExport.RectWidth = 1;
            this.btnExport.Size = new System.Drawing.Size(77, 32);
            this.btnExport.TabIndex = 13;
            this.btnExport.Text = "取消";
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.btnSave.ConerRadius = 5;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageNameDefalut = "提交_白色";
            this.btnSave.ImageNameMouseMove = "提交_白色";
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = true;
            this.btnSave.Location = new System.Drawing.Point(216, 10);
            this.btnSave.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(77, 32);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 12;
            this.label2.Text = "姓名：";
            // 
            // txtName
            // 
            this.txtName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.BorderWidth = 1;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtName.Location = new System.Drawing.Point(121, 60);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(264, 25);
            this.txtName.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 19);
            this.label1.TabIndex = 14;
            this.label1.Text = "性别：";
            // 
            // txtSex
            // 
            this.txtSex.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSex.BorderWidth = 1;
            this.txtSex.EmptyTextTip = null;
            this.txtSex.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtSex.Location = new System.Drawing.Point(121, 102);
            this.txtSex.Name = "txtSex";
            this.txtSex.Size = new System.Drawing.Size(65, 25);
            this.txtSex.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(268, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 19);
            this.label3.TabIndex = 16;
            this.label3.Text = "年龄：";
            // 
            // txtAge
            // 
            this.txtAge.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge.BorderWidth = 1;
            this.txtAge.EmptyTextTip = null;
            this.txtAge.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtAge.Location = new System.Drawing.Point(320, 102);
            this.txtAge.Name = "txtAge";
            this.txtAge.Size = new System.Drawing.Size(65, 25);
            this.txtAge.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 19);
            this.label4.TabIndex = 18;
            this.label4.Text = "证件号码：";
            // 
            // txtCertNo
            // 
            this.txtCertNo.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtCertNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCertNo.BorderWidth = 1;
            this.txtCertNo.EmptyTextTip = null;
            this.txtCertNo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtCertNo.Location = new System.Drawing.Point(121, 175);
            this.txtCertNo.Name = "txtCertNo";
            this.txtCertNo.Size = new System.Drawing.Size(264, 25);
            this.txtCertNo.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(41, 219);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 19);
            this.label5.TabIndex = 20;
            this.label5.Text = "采样时间：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(41, 255);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 40);
            this.label6.TabIndex = 22;
            this.label6.Text = "所在学校/单位名称：";
            // 
            // txtSampleLocationUnit
            // 
            this.txtSampleLocationUnit.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSampleLocationUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampleLocationUnit.BorderWidth = 1;
            this.txtSampleLocationUnit.EmptyTextTip = null;
            this.txtSampleLocationUnit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtSampleLocationUnit.Location = new System.Drawing.Point(121, 260);
            this.txtSampleLocationUnit.Name = "txtSampleLocationUnit";
            this.txtSampleLocationUnit.Size = new System.Drawing.Size(264, 25);
            this.txtSampleLocationUnit.TabIndex = 21;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(21, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 19);
            this.label7.TabIndex = 23;
            this.label7.Text = "修改采样人员信息";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Location = new System.Drawing.Point(154, 9);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(242, 19);
            this.lblBarCode.TabIndex = 24;
            this.lblBarCode.Text = "11111111111";
            this.lblBarCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Orange;
            this.label8.Location = new System.Drawing.Point(10, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(5, 11);
            this.label8.TabIndex = 25;
            this.label8.Text = "姓名：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 19);
            this.label9.TabIndex = 27;
            this.label9.Text = "电话号码：";
            // 
            // txtTel
            // 
            this.txtTel.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTel.BorderWidth = 1;
            this.txtTel.EmptyTextTip = null;
            this.txtTel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.txtTel.Location = new System.Drawing.Point(121, 136);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(264, 25);
            this.txtTel.TabIndex = 26;
            // 
            // dtpSamlpleDate
            // 
            this.dtpSamlpleDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpSamlpleDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSamlpleDate.Location = new System.Drawing.Point(121, 219);
            this.dtpSamlpleDate.Name = "dtpSamlpleDate";
            this.dtpSamlpleDate.Size = new System.Drawing.Size(172, 25);
            this.dtpSamlpleDate.TabIndex = 28;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.lblBarCode);
            this.ucPanelEx1.Controls.Add(this.label7);
            this.ucPanelEx1.Controls.Add(this.label8);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(406, 37);
            this.ucPanelEx1.TabIndex = 29;
            // 
            // UCEditSampleInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Controls.Add(this.ucPanelEx1);
            this.Controls.Add(this.dtpSamlpleDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSampleLocationUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCertNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAge);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.Name = "UCEditSampleInfo";
            this.Size = new System.Drawing.Size(406, 357);
            this.Load += new System.EventHandler(this.UCEditSampleInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCEditSampleInfo_Paint);
            this.panel2.ResumeLayout(false);
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private jalmeDor.Base.Control.UCPanelEx panel2;
        private jalmeDor.Base.Control.UCButtonEx btnSave;
        private jalmeDor.Base.Control.UCButtonEx btnExport;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Control.UCTextBoxEx txtName;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCTextBoxEx txtSex;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCTextBoxEx txtAge;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.UCTextBoxEx txtCertNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private jalmeDor.Base.Control.UCTextBoxEx txtSampleLocationUnit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBarCode;
        private jalmeDor.Base.Control.UCButtonEx ucButtonEx1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private jalmeDor.Base.Control.UCTextBoxEx txtTel;
        private System.Windows.Forms.DateTimePicker dtpSamlpleDate;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
    }
}
