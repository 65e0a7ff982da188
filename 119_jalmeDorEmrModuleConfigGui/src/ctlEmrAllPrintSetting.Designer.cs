namespace jalmeDor.Emr.ModuleConfig.Gui
{
    partial class ctlEmrAllPrintSetting
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label10 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.m_cmdRun = new System.Windows.Forms.Button();
            this.pnlFormInfo = new System.Windows.Forms.Panel();
            this.txtAllPrintSort = new System.Windows.Forms.TextBox();
            this.txtPrintToolDesc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.txtPrintToolName = new System.Windows.Forms.TextBox();
            this.labPrintToolName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbIsHorizontal_no = new System.Windows.Forms.RadioButton();
            this.rdbIsHorizontal_yes = new System.Windows.Forms.RadioButton();
            this.labIsHorizontal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labAllPrintSort = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbAllPrintIn_no = new System.Windows.Forms.RadioButton();
            this.rdbAllPrintIn_yes = new System.Windows.Forms.RadioButton();
            this.labAllPrintIn = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_lblParentName = new System.Windows.Forms.Label();
            this.m_txtNameSpace = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtModuleName = new System.Windows.Forms.TextBox();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.lblFormName = new System.Windows.Forms.Label();
            this.lblClassName = new System.Windows.Forms.Label();
            this.m_txtClassName = new System.Windows.Forms.TextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel7 = new System.Windows.Forms.Panel();
            this.m_lsvForm = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_txtFindForm = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDllName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.pnlFormInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("楷体_GB2312", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(750, 56);
            this.label10.TabIndex = 26;
            this.label10.Text = "电子病历表单打印管理";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.m_cmdRun);
            this.panel5.Controls.Add(this.pnlFormInfo);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 56);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(5);
            this.panel5.Size = new System.Drawing.Size(750, 478);
            this.panel5.TabIndex = 41;
            // 
            // m_cmdRun
            // 
            this.m_cmdRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdRun.BackColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdRun.ForeColor = System.Drawing.SystemColors.Control;
            this.m_cmdRun.Location = new System.Drawing.Point(657, 460);
            this.m_cmdRun.Name = "m_cmdRun";
            this.m_cmdRun.Size = new System.Drawing.Size(75, 23);
            this.m_cmdRun.TabIndex = 59;
            this.m_cmdRun.Text = "Run";
            this.m_cmdRun.UseVisualStyleBackColor = false;
            // 
            // pnlFormInfo
            // 
            this.pnlFormInfo.Controls.Add(this.txtDllName);
            this.pnlFormInfo.Controls.Add(this.label3);
            this.pnlFormInfo.Controls.Add(this.txtAllPrintSort);
            this.pnlFormInfo.Controls.Add(this.txtPrintToolDesc);
            this.pnlFormInfo.Controls.Add(this.label2);
            this.pnlFormInfo.Controls.Add(this.m_cmdSave);
            this.pnlFormInfo.Controls.Add(this.txtPrintToolName);
            this.pnlFormInfo.Controls.Add(this.labPrintToolName);
            this.pnlFormInfo.Controls.Add(this.panel2);
            this.pnlFormInfo.Controls.Add(this.labIsHorizontal);
            this.pnlFormInfo.Controls.Add(this.label1);
            this.pnlFormInfo.Controls.Add(this.labAllPrintSort);
            this.pnlFormInfo.Controls.Add(this.panel1);
            this.pnlFormInfo.Controls.Add(this.labAllPrintIn);
            this.pnlFormInfo.Controls.Add(this.label8);
            this.pnlFormInfo.Controls.Add(this.m_lblParentName);
            this.pnlFormInfo.Controls.Add(this.m_txtNameSpace);
            this.pnlFormInfo.Controls.Add(this.label9);
            this.pnlFormInfo.Controls.Add(this.m_txtModuleName);
            this.pnlFormInfo.Controls.Add(this.lblNameSpace);
            this.pnlFormInfo.Controls.Add(this.lblFormName);
            this.pnlFormInfo.Controls.Add(this.lblClassName);
            this.pnlFormInfo.Controls.Add(this.m_txtClassName);
            this.pnlFormInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormInfo.Location = new System.Drawing.Point(312, 5);
            this.pnlFormInfo.Name = "pnlFormInfo";
            this.pnlFormInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlFormInfo.Size = new System.Drawing.Size(433, 468);
            this.pnlFormInfo.TabIndex = 34;
            // 
            // txtAllPrintSort
            // 
            this.txtAllPrintSort.Location = new System.Drawing.Point(128, 301);
            this.txtAllPrintSort.Name = "txtAllPrintSort";
            this.txtAllPrintSort.Size = new System.Drawing.Size(62, 21);
            this.txtAllPrintSort.TabIndex = 71;
            // 
            // txtPrintToolDesc
            // 
            this.txtPrintToolDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintToolDesc.Location = new System.Drawing.Point(87, 195);
            this.txtPrintToolDesc.Name = "txtPrintToolDesc";
            this.txtPrintToolDesc.Size = new System.Drawing.Size(340, 21);
            this.txtPrintToolDesc.TabIndex = 70;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = "打印类描述:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.Location = new System.Drawing.Point(285, 418);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(117, 31);
            this.m_cmdSave.TabIndex = 68;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // txtPrintToolName
            // 
            this.txtPrintToolName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintToolName.Location = new System.Drawing.Point(87, 163);
            this.txtPrintToolName.Name = "txtPrintToolName";
            this.txtPrintToolName.Size = new System.Drawing.Size(340, 21);
            this.txtPrintToolName.TabIndex = 67;
            // 
            // labPrintToolName
            // 
            this.labPrintToolName.AutoSize = true;
            this.labPrintToolName.Location = new System.Drawing.Point(10, 167);
            this.labPrintToolName.Name = "labPrintToolName";
            this.labPrintToolName.Size = new System.Drawing.Size(71, 12);
            this.labPrintToolName.TabIndex = 66;
            this.labPrintToolName.Text = "打印类名称:";
            this.labPrintToolName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbIsHorizontal_no);
            this.panel2.Controls.Add(this.rdbIsHorizontal_yes);
            this.panel2.Location = new System.Drawing.Point(122, 262);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 25);
            this.panel2.TabIndex = 65;
            // 
            // rdbIsHorizontal_no
            // 
            this.rdbIsHorizontal_no.AutoSize = true;
            this.rdbIsHorizontal_no.Checked = true;
            this.rdbIsHorizontal_no.Location = new System.Drawing.Point(65, 5);
            this.rdbIsHorizontal_no.Name = "rdbIsHorizontal_no";
            this.rdbIsHorizontal_no.Size = new System.Drawing.Size(35, 16);
            this.rdbIsHorizontal_no.TabIndex = 1;
            this.rdbIsHorizontal_no.TabStop = true;
            this.rdbIsHorizontal_no.Text = "否";
            this.rdbIsHorizontal_no.UseVisualStyleBackColor = true;
            // 
            // rdbIsHorizontal_yes
            // 
            this.rdbIsHorizontal_yes.AutoSize = true;
            this.rdbIsHorizontal_yes.Location = new System.Drawing.Point(10, 5);
            this.rdbIsHorizontal_yes.Name = "rdbIsHorizontal_yes";
            this.rdbIsHorizontal_yes.Size = new System.Drawing.Size(35, 16);
            this.rdbIsHorizontal_yes.TabIndex = 0;
            this.rdbIsHorizontal_yes.TabStop = true;
            this.rdbIsHorizontal_yes.Text = "是";
            this.rdbIsHorizontal_yes.UseVisualStyleBackColor = true;
            // 
            // labIsHorizontal
            // 
            this.labIsHorizontal.AutoSize = true;
            this.labIsHorizontal.Location = new System.Drawing.Point(9, 269);
            this.labIsHorizontal.Name = "labIsHorizontal";
            this.labIsHorizontal.Size = new System.Drawing.Size(95, 12);
            this.labIsHorizontal.TabIndex = 64;
            this.labIsHorizontal.Text = "是否把纸张横打:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(27, 335);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 36);
            this.label1.TabIndex = 63;
            this.label1.Text = "（按升序排序 例:1、2、3、4......N；\r\n若然此号相同，则按表单唯一标识排序）";
            // 
            // labAllPrintSort
            // 
            this.labAllPrintSort.AutoSize = true;
            this.labAllPrintSort.Location = new System.Drawing.Point(9, 304);
            this.labAllPrintSort.Name = "labAllPrintSort";
            this.labAllPrintSort.Size = new System.Drawing.Size(119, 12);
            this.labAllPrintSort.TabIndex = 61;
            this.labAllPrintSort.Text = "在全套打印中的序号:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbAllPrintIn_no);
            this.panel1.Controls.Add(this.rdbAllPrintIn_yes);
            this.panel1.Location = new System.Drawing.Point(122, 226);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(113, 25);
            this.panel1.TabIndex = 60;
            // 
            // rdbAllPrintIn_no
            // 
            this.rdbAllPrintIn_no.AutoSize = true;
            this.rdbAllPrintIn_no.Checked = true;
            this.rdbAllPrintIn_no.Location = new System.Drawing.Point(65, 5);
            this.rdbAllPrintIn_no.Name = "rdbAllPrintIn_no";
            this.rdbAllPrintIn_no.Size = new System.Drawing.Size(35, 16);
            this.rdbAllPrintIn_no.TabIndex = 1;
            this.rdbAllPrintIn_no.TabStop = true;
            this.rdbAllPrintIn_no.Text = "否";
            this.rdbAllPrintIn_no.UseVisualStyleBackColor = true;
            // 
            // rdbAllPrintIn_yes
            // 
            this.rdbAllPrintIn_yes.AutoSize = true;
            this.rdbAllPrintIn_yes.Location = new System.Drawing.Point(10, 5);
            this.rdbAllPrintIn_yes.Name = "rdbAllPrintIn_yes";
            this.rdbAllPrintIn_yes.Size = new System.Drawing.Size(35, 16);
            this.rdbAllPrintIn_yes.TabIndex = 0;
            this.rdbAllPrintIn_yes.TabStop = true;
            this.rdbAllPrintIn_yes.Text = "是";
            this.rdbAllPrintIn_yes.UseVisualStyleBackColor = true;
            // 
            // labAllPrintIn
            // 
            this.labAllPrintIn.AutoSize = true;
            this.labAllPrintIn.Location = new System.Drawing.Point(9, 233);
            this.labAllPrintIn.Name = "labAllPrintIn";
            this.labAllPrintIn.Size = new System.Drawing.Size(107, 12);
            this.labAllPrintIn.TabIndex = 59;
            this.labAllPrintIn.Text = "是否放入全套打印:";
            this.labAllPrintIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(18, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 23);
            this.label8.TabIndex = 47;
            this.label8.Text = "关 联 模 块:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblParentName
            // 
            this.m_lblParentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblParentName.Location = new System.Drawing.Point(126, 9);
            this.m_lblParentName.Name = "m_lblParentName";
            this.m_lblParentName.Size = new System.Drawing.Size(276, 23);
            this.m_lblParentName.TabIndex = 48;
            this.m_lblParentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtNameSpace
            // 
            this.m_txtNameSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtNameSpace.Location = new System.Drawing.Point(87, 74);
            this.m_txtNameSpace.Name = "m_txtNameSpace";
            this.m_txtNameSpace.ReadOnly = true;
            this.m_txtNameSpace.Size = new System.Drawing.Size(340, 21);
            this.m_txtNameSpace.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(2, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(428, 2);
            this.label9.TabIndex = 58;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_txtModuleName
            // 
            this.m_txtModuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtModuleName.Location = new System.Drawing.Point(87, 45);
            this.m_txtModuleName.Name = "m_txtModuleName";
            this.m_txtModuleName.ReadOnly = true;
            this.m_txtModuleName.Size = new System.Drawing.Size(340, 21);
            this.m_txtModuleName.TabIndex = 0;
            // 
            // lblNameSpace
            // 
            this.lblNameSpace.Location = new System.Drawing.Point(10, 73);
            this.lblNameSpace.Name = "lblNameSpace";
            this.lblNameSpace.Size = new System.Drawing.Size(76, 24);
            this.lblNameSpace.TabIndex = 39;
            this.lblNameSpace.Text = "命名空间:";
            this.lblNameSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFormName
            // 
            this.lblFormName.Location = new System.Drawing.Point(10, 45);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(76, 23);
            this.lblFormName.TabIndex = 37;
            this.lblFormName.Text = "表单名称:";
            this.lblFormName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClassName
            // 
            this.lblClassName.Location = new System.Drawing.Point(10, 103);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(76, 23);
            this.lblClassName.TabIndex = 40;
            this.lblClassName.Text = "类 名 称:";
            this.lblClassName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtClassName
            // 
            this.m_txtClassName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtClassName.Location = new System.Drawing.Point(87, 103);
            this.m_txtClassName.Name = "m_txtClassName";
            this.m_txtClassName.ReadOnly = true;
            this.m_txtClassName.Size = new System.Drawing.Size(340, 21);
            this.m_txtClassName.TabIndex = 2;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(305, 5);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(7, 468);
            this.splitter1.TabIndex = 35;
            this.splitter1.TabStop = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.m_lsvForm);
            this.panel7.Controls.Add(this.m_txtFindForm);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(5, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(300, 468);
            this.panel7.TabIndex = 33;
            // 
            // m_lsvForm
            // 
            this.m_lsvForm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader3});
            this.m_lsvForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvForm.FullRowSelect = true;
            this.m_lsvForm.GridLines = true;
            this.m_lsvForm.Location = new System.Drawing.Point(0, 21);
            this.m_lsvForm.MultiSelect = false;
            this.m_lsvForm.Name = "m_lsvForm";
            this.m_lsvForm.Size = new System.Drawing.Size(300, 447);
            this.m_lsvForm.TabIndex = 0;
            this.m_lsvForm.UseCompatibleStateImageBehavior = false;
            this.m_lsvForm.View = System.Windows.Forms.View.Details;
            this.m_lsvForm.SelectedIndexChanged += new System.EventHandler(this.m_lsvForm_SelectedIndexChanged);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "全套打印";
            this.columnHeader4.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "全套打印序列";
            this.columnHeader3.Width = 100;
            // 
            // m_txtFindForm
            // 
            this.m_txtFindForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_txtFindForm.Location = new System.Drawing.Point(0, 0);
            this.m_txtFindForm.Name = "m_txtFindForm";
            this.m_txtFindForm.Size = new System.Drawing.Size(300, 21);
            this.m_txtFindForm.TabIndex = 1;
            this.m_txtFindForm.TextChanged += new System.EventHandler(this.m_txtFindForm_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 35);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 23);
            this.label11.TabIndex = 42;
            this.label11.Text = "电子病历表单:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDllName
            // 
            this.txtDllName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDllName.Location = new System.Drawing.Point(87, 132);
            this.txtDllName.Name = "txtDllName";
            this.txtDllName.Size = new System.Drawing.Size(340, 21);
            this.txtDllName.TabIndex = 73;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 72;
            this.label3.Text = "DLL名称:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlEmrAllPrintSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label11);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label10);
            this.Name = "ctlEmrAllPrintSetting";
            this.Size = new System.Drawing.Size(750, 534);
            this.panel5.ResumeLayout(false);
            this.pnlFormInfo.ResumeLayout(false);
            this.pnlFormInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button m_cmdRun;
        private System.Windows.Forms.Panel pnlFormInfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label m_lblParentName;
        private System.Windows.Forms.TextBox m_txtNameSpace;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox m_txtModuleName;
        private System.Windows.Forms.Label lblNameSpace;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.TextBox m_txtClassName;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ListView m_lsvForm;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox m_txtFindForm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbAllPrintIn_no;
        private System.Windows.Forms.RadioButton rdbAllPrintIn_yes;
        private System.Windows.Forms.Label labAllPrintIn;
        private System.Windows.Forms.TextBox txtPrintToolName;
        private System.Windows.Forms.Label labPrintToolName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbIsHorizontal_no;
        private System.Windows.Forms.RadioButton rdbIsHorizontal_yes;
        private System.Windows.Forms.Label labIsHorizontal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labAllPrintSort;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPrintToolDesc;
        private System.Windows.Forms.TextBox txtAllPrintSort;
        private System.Windows.Forms.TextBox txtDllName;
        private System.Windows.Forms.Label label3;
    }
}
