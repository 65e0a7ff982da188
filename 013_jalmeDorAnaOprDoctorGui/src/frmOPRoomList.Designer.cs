namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmOPRoomList
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器方法
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOPRoomList));
            this.m_lsvRoom = new System.Windows.Forms.ListView();
            this.m_imgListIcon = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_lblOpertionRoom = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lblPatientID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.m_lblInPatientID = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lblCreateTime = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_lblDoctor_No = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_lblInPatientDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lsvRoom
            // 
            this.m_lsvRoom.BackColor = System.Drawing.SystemColors.Control;
            this.m_lsvRoom.Location = new System.Drawing.Point(6, 2);
            this.m_lsvRoom.Name = "m_lsvRoom";
            this.m_lsvRoom.Size = new System.Drawing.Size(542, 218);
            this.m_lsvRoom.TabIndex = 0;
            this.m_lsvRoom.UseCompatibleStateImageBehavior = false;
            this.m_lsvRoom.DoubleClick += new System.EventHandler(this.m_lsvRoom_DoubleClick);
            this.m_lsvRoom.SelectedIndexChanged += new System.EventHandler(this.m_lsvRoom_SelectedIndexChanged);
            // 
            // m_imgListIcon
            // 
            this.m_imgListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgListIcon.ImageStream")));
            this.m_imgListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgListIcon.Images.SetKeyName(0, "");
            this.m_imgListIcon.Images.SetKeyName(1, "");
            this.m_imgListIcon.Images.SetKeyName(2, "");
            this.m_imgListIcon.Images.SetKeyName(3, "");
            this.m_imgListIcon.Images.SetKeyName(4, "");
            this.m_imgListIcon.Images.SetKeyName(5, "");
            this.m_imgListIcon.Images.SetKeyName(6, "");
            this.m_imgListIcon.Images.SetKeyName(7, "");
            this.m_imgListIcon.Images.SetKeyName(8, "");
            this.m_imgListIcon.Images.SetKeyName(9, "");
            this.m_imgListIcon.Images.SetKeyName(10, "");
            this.m_imgListIcon.Images.SetKeyName(11, "");
            this.m_imgListIcon.Images.SetKeyName(12, "");
            this.m_imgListIcon.Images.SetKeyName(13, "");
            this.m_imgListIcon.Images.SetKeyName(14, "");
            this.m_imgListIcon.Images.SetKeyName(15, "");
            this.m_imgListIcon.Images.SetKeyName(16, "");
            this.m_imgListIcon.Images.SetKeyName(17, "");
            this.m_imgListIcon.Images.SetKeyName(18, "");
            this.m_imgListIcon.Images.SetKeyName(19, "");
            this.m_imgListIcon.Images.SetKeyName(20, "");
            this.m_imgListIcon.Images.SetKeyName(21, "");
            this.m_imgListIcon.Images.SetKeyName(22, "");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_lblOpertionRoom);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.m_lblPatientID);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_cmdClose);
            this.groupBox1.Controls.Add(this.m_cmdQuery);
            this.groupBox1.Controls.Add(this.m_lblInPatientID);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.m_lblCreateTime);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.m_lblDoctor_No);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_lblInPatientDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 226);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 68);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "手术室资料：";
            // 
            // m_lblOpertionRoom
            // 
            this.m_lblOpertionRoom.AutoSize = true;
            this.m_lblOpertionRoom.Location = new System.Drawing.Point(401, 23);
            this.m_lblOpertionRoom.Name = "m_lblOpertionRoom";
            this.m_lblOpertionRoom.Size = new System.Drawing.Size(0, 12);
            this.m_lblOpertionRoom.TabIndex = 28;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(353, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 12);
            this.label8.TabIndex = 27;
            this.label8.Text = "病人ID:";
            // 
            // m_lblPatientID
            // 
            this.m_lblPatientID.AutoSize = true;
            this.m_lblPatientID.Location = new System.Drawing.Point(401, 42);
            this.m_lblPatientID.Name = "m_lblPatientID";
            this.m_lblPatientID.Size = new System.Drawing.Size(0, 12);
            this.m_lblPatientID.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(353, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "手术室:";
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.Location = new System.Drawing.Point(463, 38);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(55, 23);
            this.m_cmdClose.TabIndex = 24;
            this.m_cmdClose.Text = "关 闭";
            this.m_cmdClose.UseVisualStyleBackColor = true;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.Location = new System.Drawing.Point(463, 12);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(55, 23);
            this.m_cmdQuery.TabIndex = 23;
            this.m_cmdQuery.Text = "查 看";
            this.m_cmdQuery.UseVisualStyleBackColor = true;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            // 
            // m_lblInPatientID
            // 
            this.m_lblInPatientID.AutoSize = true;
            this.m_lblInPatientID.Location = new System.Drawing.Point(296, 42);
            this.m_lblInPatientID.Name = "m_lblInPatientID";
            this.m_lblInPatientID.Size = new System.Drawing.Size(0, 12);
            this.m_lblInPatientID.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "手术开始时间:";
            // 
            // m_lblCreateTime
            // 
            this.m_lblCreateTime.AutoSize = true;
            this.m_lblCreateTime.Location = new System.Drawing.Point(112, 42);
            this.m_lblCreateTime.Name = "m_lblCreateTime";
            this.m_lblCreateTime.Size = new System.Drawing.Size(0, 12);
            this.m_lblCreateTime.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 19;
            this.label5.Text = "医生工号:";
            // 
            // m_lblDoctor_No
            // 
            this.m_lblDoctor_No.AutoSize = true;
            this.m_lblDoctor_No.Location = new System.Drawing.Point(300, 23);
            this.m_lblDoctor_No.Name = "m_lblDoctor_No";
            this.m_lblDoctor_No.Size = new System.Drawing.Size(0, 12);
            this.m_lblDoctor_No.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "病人住院号:";
            // 
            // m_lblInPatientDate
            // 
            this.m_lblInPatientDate.AutoSize = true;
            this.m_lblInPatientDate.Location = new System.Drawing.Point(112, 23);
            this.m_lblInPatientDate.Name = "m_lblInPatientDate";
            this.m_lblInPatientDate.Size = new System.Drawing.Size(0, 12);
            this.m_lblInPatientDate.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "入院时间:";
            // 
            // frmOperationRoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 296);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_lsvRoom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(562, 323);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(562, 323);
            this.Name = "frmOperationRoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手术室列表";
            this.Load += new System.EventHandler(this.frmOperationRoom_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView m_lsvRoom;
        internal jalmeDor.Ana.Base.Gui.IMainForm m_frmParent;
        private System.Windows.Forms.ImageList m_imgListIcon;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_lblOpertionRoom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label m_lblPatientID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdQuery;
        private System.Windows.Forms.Label m_lblInPatientID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label m_lblCreateTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_lblDoctor_No;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label m_lblInPatientDate;
        private System.Windows.Forms.Label label1;

    }
}
