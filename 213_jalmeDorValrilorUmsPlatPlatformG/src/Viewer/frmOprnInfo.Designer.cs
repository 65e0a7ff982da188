namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer
{
    partial class frmOprnInfo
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSelectSSJB = new System.Windows.Forms.ComboBox();
            this.ucSelectSSCZLB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOprnName = new System.Windows.Forms.TextBox();
            this.txtOprnCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.dtOprnBeginTime = new System.Windows.Forms.DateTimePicker();
            this.dtpOprnEndTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ucSelectQKDJ = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ucSelectYHQK = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ucSelectZQSS = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.ucSelectErZhu = new jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected();
            this.ucSelectMZFS = new jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected();
            this.ucSelectMZYS = new jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected();
            this.ucSelectYiZhu = new jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected();
            this.ucSelectShuZhe = new jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucSelectSSJB
            // 
            this.ucSelectSSJB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucSelectSSJB.FormattingEnabled = true;
            this.ucSelectSSJB.Location = new System.Drawing.Point(111, 183);
            this.ucSelectSSJB.Name = "ucSelectSSJB";
            this.ucSelectSSJB.Size = new System.Drawing.Size(134, 25);
            this.ucSelectSSJB.TabIndex = 258;
            // 
            // ucSelectSSCZLB
            // 
            this.ucSelectSSCZLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucSelectSSCZLB.FormattingEnabled = true;
            this.ucSelectSSCZLB.Location = new System.Drawing.Point(112, 13);
            this.ucSelectSSCZLB.Name = "ucSelectSSCZLB";
            this.ucSelectSSCZLB.Size = new System.Drawing.Size(250, 25);
            this.ucSelectSSCZLB.TabIndex = 260;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 255;
            this.label4.Text = "手术级别：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 256;
            this.label3.Text = "手术操作类别：";
            // 
            // txtOprnName
            // 
            this.txtOprnName.BackColor = System.Drawing.Color.White;
            this.txtOprnName.Location = new System.Drawing.Point(112, 99);
            this.txtOprnName.Name = "txtOprnName";
            this.txtOprnName.ReadOnly = true;
            this.txtOprnName.Size = new System.Drawing.Size(250, 23);
            this.txtOprnName.TabIndex = 253;
            // 
            // txtOprnCode
            // 
            this.txtOprnCode.BackColor = System.Drawing.Color.White;
            this.txtOprnCode.Location = new System.Drawing.Point(112, 57);
            this.txtOprnCode.Name = "txtOprnCode";
            this.txtOprnCode.ReadOnly = true;
            this.txtOprnCode.Size = new System.Drawing.Size(250, 23);
            this.txtOprnCode.TabIndex = 252;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 254;
            this.label1.Text = "手术操作名称：";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(17, 59);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(92, 17);
            this.linkLabel1.TabIndex = 251;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "手术操作代码：";
            // 
            // dtOprnBeginTime
            // 
            this.dtOprnBeginTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtOprnBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOprnBeginTime.Location = new System.Drawing.Point(542, 57);
            this.dtOprnBeginTime.Name = "dtOprnBeginTime";
            this.dtOprnBeginTime.Size = new System.Drawing.Size(140, 23);
            this.dtOprnBeginTime.TabIndex = 261;
            // 
            // dtpOprnEndTime
            // 
            this.dtpOprnEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpOprnEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOprnEndTime.Location = new System.Drawing.Point(542, 99);
            this.dtpOprnEndTime.Name = "dtpOprnEndTime";
            this.dtpOprnEndTime.Size = new System.Drawing.Size(140, 23);
            this.dtpOprnEndTime.TabIndex = 262;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(449, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 17);
            this.label5.TabIndex = 263;
            this.label5.Text = "手术开始时间：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(449, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 17);
            this.label6.TabIndex = 264;
            this.label6.Text = "手术结束时间：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(257, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 255;
            this.label7.Text = "切口等级：";
            // 
            // ucSelectQKDJ
            // 
            this.ucSelectQKDJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucSelectQKDJ.FormattingEnabled = true;
            this.ucSelectQKDJ.Location = new System.Drawing.Point(326, 183);
            this.ucSelectQKDJ.Name = "ucSelectQKDJ";
            this.ucSelectQKDJ.Size = new System.Drawing.Size(134, 25);
            this.ucSelectQKDJ.TabIndex = 258;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(65, 145);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(44, 17);
            this.label87.TabIndex = 265;
            this.label87.Text = "术者：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(281, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 265;
            this.label8.Text = "一助：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(497, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 265;
            this.label9.Text = "二助：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(41, 231);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 257;
            this.label10.Text = "愈合情况：";
            // 
            // ucSelectYHQK
            // 
            this.ucSelectYHQK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucSelectYHQK.FormattingEnabled = true;
            this.ucSelectYHQK.Location = new System.Drawing.Point(112, 227);
            this.ucSelectYHQK.Name = "ucSelectYHQK";
            this.ucSelectYHQK.Size = new System.Drawing.Size(134, 25);
            this.ucSelectYHQK.TabIndex = 259;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(41, 274);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 257;
            this.label11.Text = "麻醉方式：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(257, 274);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 17);
            this.label12.TabIndex = 265;
            this.label12.Text = "麻醉医师：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(257, 232);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 17);
            this.label13.TabIndex = 257;
            this.label13.Text = "择期手术：";
            // 
            // ucSelectZQSS
            // 
            this.ucSelectZQSS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucSelectZQSS.FormattingEnabled = true;
            this.ucSelectZQSS.Location = new System.Drawing.Point(326, 227);
            this.ucSelectZQSS.Name = "ucSelectZQSS";
            this.ucSelectZQSS.Size = new System.Drawing.Size(134, 25);
            this.ucSelectZQSS.TabIndex = 259;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 325);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(705, 56);
            this.panel1.TabIndex = 267;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(607, 14);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 3;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(506, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // ucSelectErZhu
            // 
            this.ucSelectErZhu.blEmptyDefaultString = true;
            this.ucSelectErZhu.DisplayMember = "";
            this.ucSelectErZhu.IsEnterShow = true;
            this.ucSelectErZhu.IsNullReturn = false;
            this.ucSelectErZhu.Location = new System.Drawing.Point(542, 141);
            this.ucSelectErZhu.m_objTag = null;
            this.ucSelectErZhu.Name = "ucSelectErZhu";
            this.ucSelectErZhu.SelectedValue = "";
            this.ucSelectErZhu.Size = new System.Drawing.Size(140, 23);
            this.ucSelectErZhu.TabIndex = 266;
            this.ucSelectErZhu.Tag2 = null;
            // 
            // ucSelectMZFS
            // 
            this.ucSelectMZFS.blEmptyDefaultString = true;
            this.ucSelectMZFS.DisplayMember = "";
            this.ucSelectMZFS.IsEnterShow = true;
            this.ucSelectMZFS.IsNullReturn = false;
            this.ucSelectMZFS.Location = new System.Drawing.Point(112, 271);
            this.ucSelectMZFS.m_objTag = null;
            this.ucSelectMZFS.Name = "ucSelectMZFS";
            this.ucSelectMZFS.SelectedValue = "";
            this.ucSelectMZFS.Size = new System.Drawing.Size(134, 23);
            this.ucSelectMZFS.TabIndex = 266;
            this.ucSelectMZFS.Tag2 = null;
            // 
            // ucSelectMZYS
            // 
            this.ucSelectMZYS.blEmptyDefaultString = true;
            this.ucSelectMZYS.DisplayMember = "";
            this.ucSelectMZYS.IsEnterShow = true;
            this.ucSelectMZYS.IsNullReturn = false;
            this.ucSelectMZYS.Location = new System.Drawing.Point(326, 271);
            this.ucSelectMZYS.m_objTag = null;
            this.ucSelectMZYS.Name = "ucSelectMZYS";
            this.ucSelectMZYS.SelectedValue = "";
            this.ucSelectMZYS.Size = new System.Drawing.Size(134, 23);
            this.ucSelectMZYS.TabIndex = 266;
            this.ucSelectMZYS.Tag2 = null;
            // 
            // ucSelectYiZhu
            // 
            this.ucSelectYiZhu.blEmptyDefaultString = true;
            this.ucSelectYiZhu.DisplayMember = "";
            this.ucSelectYiZhu.IsEnterShow = true;
            this.ucSelectYiZhu.IsNullReturn = false;
            this.ucSelectYiZhu.Location = new System.Drawing.Point(326, 141);
            this.ucSelectYiZhu.m_objTag = null;
            this.ucSelectYiZhu.Name = "ucSelectYiZhu";
            this.ucSelectYiZhu.SelectedValue = "";
            this.ucSelectYiZhu.Size = new System.Drawing.Size(134, 23);
            this.ucSelectYiZhu.TabIndex = 266;
            this.ucSelectYiZhu.Tag2 = null;
            // 
            // ucSelectShuZhe
            // 
            this.ucSelectShuZhe.blEmptyDefaultString = true;
            this.ucSelectShuZhe.DisplayMember = "";
            this.ucSelectShuZhe.IsEnterShow = true;
            this.ucSelectShuZhe.IsNullReturn = false;
            this.ucSelectShuZhe.Location = new System.Drawing.Point(112, 141);
            this.ucSelectShuZhe.m_objTag = null;
            this.ucSelectShuZhe.Name = "ucSelectShuZhe";
            this.ucSelectShuZhe.SelectedValue = "";
            this.ucSelectShuZhe.Size = new System.Drawing.Size(134, 23);
            this.ucSelectShuZhe.TabIndex = 266;
            this.ucSelectShuZhe.Tag2 = null;
            // 
            // frmOprnInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(705, 381);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucSelectErZhu);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ucSelectMZFS);
            this.Controls.Add(this.ucSelectMZYS);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.ucSelectYiZhu);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ucSelectShuZhe);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtpOprnEndTime);
            this.Controls.Add(this.dtOprnBeginTime);
            this.Controls.Add(this.ucSelectQKDJ);
            this.Controls.Add(this.ucSelectSSJB);
            this.Controls.Add(this.ucSelectZQSS);
            this.Controls.Add(this.ucSelectYHQK);
            this.Controls.Add(this.ucSelectSSCZLB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtOprnName);
            this.Controls.Add(this.txtOprnCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOprnInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手术信息";
            this.Load += new System.EventHandler(this.frmOprnInfo_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox ucSelectSSJB;
        private System.Windows.Forms.ComboBox ucSelectSSCZLB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox txtOprnName;
        internal System.Windows.Forms.TextBox txtOprnCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.DateTimePicker dtOprnBeginTime;
        private System.Windows.Forms.DateTimePicker dtpOprnEndTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ucSelectQKDJ;
        internal jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected ucSelectShuZhe;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.Label label8;
        internal jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected ucSelectYiZhu;
        internal System.Windows.Forms.Label label9;
        internal jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected ucSelectErZhu;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox ucSelectYHQK;
        private System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label12;
        internal jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected ucSelectMZYS;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox ucSelectZQSS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        internal jalmeDor.Valrilor.UmsPlatPlatform.Gui.Controller.ctlTextBoxItemSelected ucSelectMZFS;
    }
}
