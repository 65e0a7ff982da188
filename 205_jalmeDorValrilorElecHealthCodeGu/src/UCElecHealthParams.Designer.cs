namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    partial class UCElecHealthParams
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
            this.btnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtURL = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtOrgCode = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAppRecordNo = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAppId = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAppKey = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRefresh = new jalmeDor.Base.Control.UCButtonEx();
            this.txtVer = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEncrypt = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDncrypt = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSign = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.btnSave.ConerRadius = 5;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.ImageNameDefalut = "";
            this.btnSave.ImageNameMouseMove = "";
            this.btnSave.IsRadius = true;
            this.btnSave.IsShowRect = true;
            this.btnSave.Location = new System.Drawing.Point(536, 22);
            this.btnSave.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSave.Name = "btnSave";
            this.btnSave.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnSave.RectWidth = 1;
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "接口地址：";
            // 
            // txtURL
            // 
            this.txtURL.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtURL.BorderWidth = 1;
            this.txtURL.EmptyTextTip = null;
            this.txtURL.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtURL.Location = new System.Drawing.Point(119, 22);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(375, 25);
            this.txtURL.TabIndex = 2;
            // 
            // txtOrgCode
            // 
            this.txtOrgCode.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtOrgCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrgCode.BorderWidth = 1;
            this.txtOrgCode.EmptyTextTip = null;
            this.txtOrgCode.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtOrgCode.Location = new System.Drawing.Point(119, 64);
            this.txtOrgCode.Name = "txtOrgCode";
            this.txtOrgCode.Size = new System.Drawing.Size(375, 25);
            this.txtOrgCode.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "机构编码：";
            // 
            // txtAppRecordNo
            // 
            this.txtAppRecordNo.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtAppRecordNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAppRecordNo.BorderWidth = 1;
            this.txtAppRecordNo.EmptyTextTip = null;
            this.txtAppRecordNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAppRecordNo.Location = new System.Drawing.Point(119, 106);
            this.txtAppRecordNo.Name = "txtAppRecordNo";
            this.txtAppRecordNo.Size = new System.Drawing.Size(375, 25);
            this.txtAppRecordNo.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "应用备案号：";
            // 
            // txtAppId
            // 
            this.txtAppId.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtAppId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAppId.BorderWidth = 1;
            this.txtAppId.EmptyTextTip = null;
            this.txtAppId.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAppId.Location = new System.Drawing.Point(119, 148);
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.Size = new System.Drawing.Size(375, 25);
            this.txtAppId.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 19);
            this.label4.TabIndex = 7;
            this.label4.Text = "appid：";
            // 
            // txtAppKey
            // 
            this.txtAppKey.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtAppKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAppKey.BorderWidth = 1;
            this.txtAppKey.EmptyTextTip = null;
            this.txtAppKey.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtAppKey.Location = new System.Drawing.Point(119, 190);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(375, 25);
            this.txtAppKey.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 19);
            this.label5.TabIndex = 9;
            this.label5.Text = "key：";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnRefresh.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnRefresh.ConerRadius = 5;
            this.btnRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnRefresh.ImageNameDefalut = "";
            this.btnRefresh.ImageNameMouseMove = "";
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = true;
            this.btnRefresh.Location = new System.Drawing.Point(536, 68);
            this.btnRefresh.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(75, 30);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtVer
            // 
            this.txtVer.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVer.BorderWidth = 1;
            this.txtVer.EmptyTextTip = null;
            this.txtVer.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtVer.Location = new System.Drawing.Point(119, 232);
            this.txtVer.Name = "txtVer";
            this.txtVer.Size = new System.Drawing.Size(375, 25);
            this.txtVer.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(29, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 19);
            this.label6.TabIndex = 12;
            this.label6.Text = "ver(版本号)：";
            // 
            // txtEncrypt
            // 
            this.txtEncrypt.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtEncrypt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEncrypt.BorderWidth = 1;
            this.txtEncrypt.EmptyTextTip = null;
            this.txtEncrypt.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtEncrypt.Location = new System.Drawing.Point(119, 274);
            this.txtEncrypt.Name = "txtEncrypt";
            this.txtEncrypt.Size = new System.Drawing.Size(375, 25);
            this.txtEncrypt.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 277);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 19);
            this.label7.TabIndex = 14;
            this.label7.Text = "加密地址：";
            // 
            // txtDncrypt
            // 
            this.txtDncrypt.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDncrypt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDncrypt.BorderWidth = 1;
            this.txtDncrypt.EmptyTextTip = null;
            this.txtDncrypt.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDncrypt.Location = new System.Drawing.Point(119, 316);
            this.txtDncrypt.Name = "txtDncrypt";
            this.txtDncrypt.Size = new System.Drawing.Size(375, 25);
            this.txtDncrypt.TabIndex = 17;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(29, 319);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 19);
            this.label8.TabIndex = 16;
            this.label8.Text = "解密地址：";
            // 
            // txtSign
            // 
            this.txtSign.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSign.BorderWidth = 1;
            this.txtSign.EmptyTextTip = null;
            this.txtSign.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtSign.Location = new System.Drawing.Point(118, 360);
            this.txtSign.Name = "txtSign";
            this.txtSign.Size = new System.Drawing.Size(375, 25);
            this.txtSign.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 363);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 19);
            this.label9.TabIndex = 18;
            this.label9.Text = "签名地址：";
            // 
            // UCElecHealthParams
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.txtSign);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDncrypt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtEncrypt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtVer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtAppKey);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAppId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAppRecordNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOrgCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.Name = "UCElecHealthParams";
            this.Size = new System.Drawing.Size(659, 429);
            this.Load += new System.EventHandler(this.UCElecHealthParams_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private jalmeDor.Base.Control.UCButtonEx btnSave;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCTextBoxEx txtURL;
        private jalmeDor.Base.Control.UCTextBoxEx txtOrgCode;
        private System.Windows.Forms.Label label2;
        private jalmeDor.Base.Control.UCTextBoxEx txtAppRecordNo;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCTextBoxEx txtAppId;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.UCTextBoxEx txtAppKey;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Base.Control.UCButtonEx btnRefresh;
        private jalmeDor.Base.Control.UCTextBoxEx txtVer;
        private System.Windows.Forms.Label label6;
        private jalmeDor.Base.Control.UCTextBoxEx txtEncrypt;
        private System.Windows.Forms.Label label7;
        private jalmeDor.Base.Control.UCTextBoxEx txtDncrypt;
        private System.Windows.Forms.Label label8;
        private jalmeDor.Base.Control.UCTextBoxEx txtSign;
        private System.Windows.Forms.Label label9;
    }
}
