namespace jalmeDor.Opd.Register.Gui
{
    partial class frmVipCardRegister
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.panel2 = new System.Windows.Forms.Panel();
            this.gpbClass = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lsvClass_Assign = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtFilter_Assign = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lsvClass_NoAssign = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtFilter_NotAssign = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtVipCardNo = new System.Windows.Forms.TextBox();
            this.btnRecharge = new System.Windows.Forms.Button();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbisUnit = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.label4 = new System.Windows.Forms.Label();
            this.chkIsStop = new System.Windows.Forms.CheckBox();
            this.rdbAssign = new System.Windows.Forms.RadioButton();
            this.rdbAll = new System.Windows.Forms.RadioButton();
            this.chkIsRegFree = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRegister = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtPayType = new System.Windows.Forms.TextBox();
            this.txtPatientName = new System.Windows.Forms.TextBox();
            this.txtPatientCard = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.gpbClass.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gpbClass);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 509);
            this.panel2.TabIndex = 1;
            // 
            // gpbClass
            // 
            this.gpbClass.Controls.Add(this.groupBox3);
            this.gpbClass.Controls.Add(this.panel3);
            this.gpbClass.Controls.Add(this.groupBox2);
            this.gpbClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbClass.Enabled = false;
            this.gpbClass.Location = new System.Drawing.Point(0, 63);
            this.gpbClass.Name = "gpbClass";
            this.gpbClass.Size = new System.Drawing.Size(880, 442);
            this.gpbClass.TabIndex = 0;
            this.gpbClass.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lsvClass_Assign);
            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(481, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 420);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "已设定的缴费分类列表";
            // 
            // lsvClass_Assign
            // 
            this.lsvClass_Assign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lsvClass_Assign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvClass_Assign.FullRowSelect = true;
            this.lsvClass_Assign.GridLines = true;
            this.lsvClass_Assign.Location = new System.Drawing.Point(3, 19);
            this.lsvClass_Assign.Name = "lsvClass_Assign";
            this.lsvClass_Assign.Size = new System.Drawing.Size(390, 371);
            this.lsvClass_Assign.TabIndex = 0;
            this.lsvClass_Assign.UseCompatibleStateImageBehavior = false;
            this.lsvClass_Assign.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "分类ID";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "分类名称";
            this.columnHeader4.Width = 200;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.txtFilter_Assign);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 390);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(390, 27);
            this.panel5.TabIndex = 3;
            // 
            // txtFilter_Assign
            // 
            this.txtFilter_Assign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter_Assign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter_Assign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFilter_Assign.Location = new System.Drawing.Point(50, 0);
            this.txtFilter_Assign.Name = "txtFilter_Assign";
            this.txtFilter_Assign.Size = new System.Drawing.Size(335, 23);
            this.txtFilter_Assign.TabIndex = 2;
            this.txtFilter_Assign.TextChanged += new System.EventHandler(this.txtFilter_Assign_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "检索》";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnAdd);
            this.panel3.Controls.Add(this.btnRemove);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(362, 19);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(119, 420);
            this.panel3.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 187);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(102, 34);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "添加》";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(8, 242);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(102, 34);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "移除《";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lsvClass_NoAssign);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox2.Location = new System.Drawing.Point(3, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(359, 420);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "未设定的缴费分类列表";
            // 
            // lsvClass_NoAssign
            // 
            this.lsvClass_NoAssign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lsvClass_NoAssign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvClass_NoAssign.FullRowSelect = true;
            this.lsvClass_NoAssign.GridLines = true;
            this.lsvClass_NoAssign.Location = new System.Drawing.Point(3, 19);
            this.lsvClass_NoAssign.Name = "lsvClass_NoAssign";
            this.lsvClass_NoAssign.Size = new System.Drawing.Size(353, 371);
            this.lsvClass_NoAssign.TabIndex = 0;
            this.lsvClass_NoAssign.UseCompatibleStateImageBehavior = false;
            this.lsvClass_NoAssign.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "分类ID";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "分类名称";
            this.columnHeader2.Width = 200;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.txtFilter_NotAssign);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 27);
            this.panel1.TabIndex = 2;
            // 
            // txtFilter_NotAssign
            // 
            this.txtFilter_NotAssign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter_NotAssign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter_NotAssign.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFilter_NotAssign.Location = new System.Drawing.Point(50, 0);
            this.txtFilter_NotAssign.Name = "txtFilter_NotAssign";
            this.txtFilter_NotAssign.Size = new System.Drawing.Size(298, 23);
            this.txtFilter_NotAssign.TabIndex = 1;
            this.txtFilter_NotAssign.TextChanged += new System.EventHandler(this.txtFilter_NotAssign_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "检索》";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtVipCardNo);
            this.panel4.Controls.Add(this.btnRecharge);
            this.panel4.Controls.Add(this.txtBalance);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.tbisUnit);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.chkIsStop);
            this.panel4.Controls.Add(this.rdbAssign);
            this.panel4.Controls.Add(this.rdbAll);
            this.panel4.Controls.Add(this.chkIsRegFree);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(880, 63);
            this.panel4.TabIndex = 0;
            // 
            // txtVipCardNo
            // 
            this.txtVipCardNo.Location = new System.Drawing.Point(74, 9);
            this.txtVipCardNo.MaxLength = 20;
            this.txtVipCardNo.Name = "txtVipCardNo";
            this.txtVipCardNo.Size = new System.Drawing.Size(113, 23);
            this.txtVipCardNo.TabIndex = 1;
            this.txtVipCardNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRecharge
            // 
            this.btnRecharge.Enabled = false;
            this.btnRecharge.Location = new System.Drawing.Point(807, 6);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size(65, 27);
            this.btnRecharge.TabIndex = 2;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.UseVisualStyleBackColor = true;
            this.btnRecharge.Visible = false;
            this.btnRecharge.Click += new System.EventHandler(this.btnRecharge_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.Enabled = false;
            this.txtBalance.Location = new System.Drawing.Point(638, 9);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(166, 23);
            this.txtBalance.TabIndex = 87;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(570, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 86;
            this.label5.Text = "账户余额:";
            // 
            // tbisUnit
            // 
            this.tbisUnit.DisplayMember = "";
            this.tbisUnit.IsEnterShow = true;
            this.tbisUnit.Location = new System.Drawing.Point(261, 9);
            this.tbisUnit.m_objTag = listViewItem1;
            this.tbisUnit.MaxLength = 20;
            this.tbisUnit.Name = "tbisUnit";
            this.tbisUnit.SelectedValue = "";
            this.tbisUnit.Size = new System.Drawing.Size(303, 23);
            this.tbisUnit.TabIndex = 85;
            this.tbisUnit.Tag = listViewItem1;
            this.tbisUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(192, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "企业单位:";
            // 
            // chkIsStop
            // 
            this.chkIsStop.AutoSize = true;
            this.chkIsStop.Location = new System.Drawing.Point(480, 39);
            this.chkIsStop.Name = "chkIsStop";
            this.chkIsStop.Size = new System.Drawing.Size(82, 18);
            this.chkIsStop.TabIndex = 3;
            this.chkIsStop.Text = "暂停使用";
            this.chkIsStop.UseVisualStyleBackColor = true;
            // 
            // rdbAssign
            // 
            this.rdbAssign.AutoSize = true;
            this.rdbAssign.Location = new System.Drawing.Point(165, 39);
            this.rdbAssign.Name = "rdbAssign";
            this.rdbAssign.Size = new System.Drawing.Size(109, 18);
            this.rdbAssign.TabIndex = 5;
            this.rdbAssign.Text = "指定缴费分类";
            this.rdbAssign.UseVisualStyleBackColor = true;
            this.rdbAssign.CheckedChanged += new System.EventHandler(this.rdbAssign_CheckedChanged);
            // 
            // rdbAll
            // 
            this.rdbAll.AutoSize = true;
            this.rdbAll.Location = new System.Drawing.Point(8, 39);
            this.rdbAll.Name = "rdbAll";
            this.rdbAll.Size = new System.Drawing.Size(109, 18);
            this.rdbAll.TabIndex = 4;
            this.rdbAll.Text = "全部缴费分类";
            this.rdbAll.UseVisualStyleBackColor = true;
            this.rdbAll.CheckedChanged += new System.EventHandler(this.rdbAll_CheckedChanged);
            // 
            // chkIsRegFree
            // 
            this.chkIsRegFree.AutoSize = true;
            this.chkIsRegFree.Location = new System.Drawing.Point(322, 39);
            this.chkIsRegFree.Name = "chkIsRegFree";
            this.chkIsRegFree.Size = new System.Drawing.Size(110, 18);
            this.chkIsRegFree.TabIndex = 2;
            this.chkIsRegFree.Text = "是否免挂号费";
            this.chkIsRegFree.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "VIP卡号:";
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(677, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 43);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消VIP病人";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(782, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 43);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(572, 5);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(94, 43);
            this.btnRegister.TabIndex = 6;
            this.btnRegister.Text = "登记VIP病人";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtPayType);
            this.panel6.Controls.Add(this.txtPatientName);
            this.panel6.Controls.Add(this.txtPatientCard);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.btnClose);
            this.panel6.Controls.Add(this.btnRegister);
            this.panel6.Controls.Add(this.btnCancel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(884, 53);
            this.panel6.TabIndex = 2;
            // 
            // txtPayType
            // 
            this.txtPayType.Enabled = false;
            this.txtPayType.Location = new System.Drawing.Point(450, 16);
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.Size = new System.Drawing.Size(115, 23);
            this.txtPayType.TabIndex = 13;
            this.txtPayType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPatientName
            // 
            this.txtPatientName.Enabled = false;
            this.txtPatientName.Location = new System.Drawing.Point(263, 16);
            this.txtPatientName.Name = "txtPatientName";
            this.txtPatientName.Size = new System.Drawing.Size(115, 23);
            this.txtPatientName.TabIndex = 12;
            this.txtPatientName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtPatientCard
            // 
            this.txtPatientCard.Enabled = false;
            this.txtPatientCard.Location = new System.Drawing.Point(76, 16);
            this.txtPatientCard.Name = "txtPatientCard";
            this.txtPatientCard.Size = new System.Drawing.Size(115, 23);
            this.txtPatientCard.TabIndex = 10;
            this.txtPatientCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(380, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "病人类型:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(194, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "病人姓名:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 14);
            this.label6.TabIndex = 9;
            this.label6.Text = "诊疗卡号:";
            // 
            // frmVipCardRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel6);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmVipCardRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VIP登记";
            this.Load += new System.EventHandler(this.frmVipCardRegister_Load);
            this.panel2.ResumeLayout(false);
            this.gpbClass.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gpbClass;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVipCardNo;
        private System.Windows.Forms.CheckBox chkIsRegFree;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListView lsvClass_Assign;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView lsvClass_NoAssign;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.CheckBox chkIsStop;
        private System.Windows.Forms.RadioButton rdbAssign;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtFilter_Assign;
        private System.Windows.Forms.TextBox txtFilter_NotAssign;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected tbisUnit;
        private System.Windows.Forms.Button btnRecharge;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPayType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPatientName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPatientCard;
    }
}
