namespace jalmeDor.CommunityModule
{
    partial class frmFamilyMoveOut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFamilyMoveOut));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtNewLevel3 = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtNewLevel2 = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtNewLevel1 = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_lblNew = new System.Windows.Forms.Label();
            this.m_txtCS = new System.Windows.Forms.TextBox();
            this.m_txtFamilyId = new System.Windows.Forms.TextBox();
            this.m_txtHouseHolder = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdbInNew = new System.Windows.Forms.RadioButton();
            this.m_rdbMoveOut = new System.Windows.Forms.RadioButton();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtNewLevel3);
            this.groupBox1.Controls.Add(this.m_txtNewLevel2);
            this.groupBox1.Controls.Add(this.m_txtNewLevel1);
            this.groupBox1.Controls.Add(this.m_lblNew);
            this.groupBox1.Controls.Add(this.m_txtCS);
            this.groupBox1.Controls.Add(this.m_txtFamilyId);
            this.groupBox1.Controls.Add(this.m_txtHouseHolder);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "家庭信息";
            // 
            // m_txtNewLevel3
            // 
            this.m_txtNewLevel3.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtNewLevel3.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtNewLevel3.Location = new System.Drawing.Point(107, 181);
            this.m_txtNewLevel3.m_blnFocuseShow = true;
            this.m_txtNewLevel3.m_blnIsReGetData = false;
            this.m_txtNewLevel3.m_blnPagination = false;
            this.m_txtNewLevel3.m_BlnSendTabSelectOK = true;
            this.m_txtNewLevel3.m_dtbDataSourse = null;
            this.m_txtNewLevel3.m_intDelayTime = 300;
            this.m_txtNewLevel3.m_intPageRows = 5;
            this.m_txtNewLevel3.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BottomLeft;
            this.m_txtNewLevel3.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtNewLevel3.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtNewLevel3.m_strSaveField = "communitycode_chr";
            this.m_txtNewLevel3.m_strShowField = "communityname_vchr";
            this.m_txtNewLevel3.m_strSQL = null;
            this.m_txtNewLevel3.Name = "m_txtNewLevel3";
            this.m_txtNewLevel3.ReadOnly = true;
            this.m_txtNewLevel3.Size = new System.Drawing.Size(133, 26);
            this.m_txtNewLevel3.TabIndex = 5;
            this.m_txtNewLevel3.Visible = false;
            this.m_txtNewLevel3.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtNewLevel3_ItemSelectedOK);
            this.m_txtNewLevel3.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNewLevel3_GetListDataSource);
            // 
            // m_txtNewLevel2
            // 
            this.m_txtNewLevel2.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtNewLevel2.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtNewLevel2.Location = new System.Drawing.Point(107, 150);
            this.m_txtNewLevel2.m_blnFocuseShow = true;
            this.m_txtNewLevel2.m_blnIsReGetData = false;
            this.m_txtNewLevel2.m_blnPagination = false;
            this.m_txtNewLevel2.m_BlnSendTabSelectOK = true;
            this.m_txtNewLevel2.m_dtbDataSourse = null;
            this.m_txtNewLevel2.m_intDelayTime = 300;
            this.m_txtNewLevel2.m_intPageRows = 5;
            this.m_txtNewLevel2.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BottomLeft;
            this.m_txtNewLevel2.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtNewLevel2.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtNewLevel2.m_strSaveField = "communitycode_chr";
            this.m_txtNewLevel2.m_strShowField = "communityname_vchr";
            this.m_txtNewLevel2.m_strSQL = null;
            this.m_txtNewLevel2.Name = "m_txtNewLevel2";
            this.m_txtNewLevel2.ReadOnly = true;
            this.m_txtNewLevel2.Size = new System.Drawing.Size(133, 26);
            this.m_txtNewLevel2.TabIndex = 4;
            this.m_txtNewLevel2.Visible = false;
            this.m_txtNewLevel2.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtNewLevel2_ItemSelectedOK);
            this.m_txtNewLevel2.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNewLevel2_GetListDataSource);
            // 
            // m_txtNewLevel1
            // 
            this.m_txtNewLevel1.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtNewLevel1.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSouse;
            this.m_txtNewLevel1.Location = new System.Drawing.Point(107, 119);
            this.m_txtNewLevel1.m_blnFocuseShow = true;
            this.m_txtNewLevel1.m_blnIsReGetData = false;
            this.m_txtNewLevel1.m_blnPagination = false;
            this.m_txtNewLevel1.m_BlnSendTabSelectOK = true;
            this.m_txtNewLevel1.m_dtbDataSourse = null;
            this.m_txtNewLevel1.m_intDelayTime = 100;
            this.m_txtNewLevel1.m_intPageRows = 10;
            this.m_txtNewLevel1.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BottomLeft;
            this.m_txtNewLevel1.m_listViewSize = new System.Drawing.Point(200, 100);
            this.m_txtNewLevel1.m_strFieldsArr = new string[] {
        "communityname_vchr"};
            this.m_txtNewLevel1.m_strSaveField = "communitycode_chr";
            this.m_txtNewLevel1.m_strShowField = "communityname_vchr";
            this.m_txtNewLevel1.m_strSQL = null;
            this.m_txtNewLevel1.Name = "m_txtNewLevel1";
            this.m_txtNewLevel1.ReadOnly = true;
            this.m_txtNewLevel1.Size = new System.Drawing.Size(133, 26);
            this.m_txtNewLevel1.TabIndex = 3;
            this.m_txtNewLevel1.Visible = false;
            this.m_txtNewLevel1.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtNewLevel1_ItemSelectedOK);
            this.m_txtNewLevel1.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNewLevel1_GetListDataSource);
            // 
            // m_lblNew
            // 
            this.m_lblNew.AutoSize = true;
            this.m_lblNew.Location = new System.Drawing.Point(49, 121);
            this.m_lblNew.Name = "m_lblNew";
            this.m_lblNew.Size = new System.Drawing.Size(54, 20);
            this.m_lblNew.TabIndex = 10;
            this.m_lblNew.Text = "新社区:";
            this.m_lblNew.Visible = false;
            // 
            // m_txtCS
            // 
            this.m_txtCS.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCS.Location = new System.Drawing.Point(107, 21);
            this.m_txtCS.Name = "m_txtCS";
            this.m_txtCS.ReadOnly = true;
            this.m_txtCS.Size = new System.Drawing.Size(133, 26);
            this.m_txtCS.TabIndex = 0;
            // 
            // m_txtFamilyId
            // 
            this.m_txtFamilyId.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtFamilyId.Location = new System.Drawing.Point(107, 84);
            this.m_txtFamilyId.Name = "m_txtFamilyId";
            this.m_txtFamilyId.ReadOnly = true;
            this.m_txtFamilyId.Size = new System.Drawing.Size(133, 26);
            this.m_txtFamilyId.TabIndex = 2;
            // 
            // m_txtHouseHolder
            // 
            this.m_txtHouseHolder.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtHouseHolder.Location = new System.Drawing.Point(107, 52);
            this.m_txtHouseHolder.Name = "m_txtHouseHolder";
            this.m_txtHouseHolder.ReadOnly = true;
            this.m_txtHouseHolder.Size = new System.Drawing.Size(133, 26);
            this.m_txtHouseHolder.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "户主姓名:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(35, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "家庭编号:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "所在社区:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdbInNew);
            this.groupBox2.Controls.Add(this.m_rdbMoveOut);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.groupBox2.Location = new System.Drawing.Point(315, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(116, 105);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "迁出类型";
            // 
            // m_rdbInNew
            // 
            this.m_rdbInNew.AutoSize = true;
            this.m_rdbInNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbInNew.Location = new System.Drawing.Point(15, 65);
            this.m_rdbInNew.Name = "m_rdbInNew";
            this.m_rdbInNew.Size = new System.Drawing.Size(96, 24);
            this.m_rdbInNew.TabIndex = 1;
            this.m_rdbInNew.Text = "迁入新社区";
            this.m_rdbInNew.UseVisualStyleBackColor = true;
            this.m_rdbInNew.CheckedChanged += new System.EventHandler(this.m_rdbInNew_CheckedChanged);
            // 
            // m_rdbMoveOut
            // 
            this.m_rdbMoveOut.AutoSize = true;
            this.m_rdbMoveOut.Checked = true;
            this.m_rdbMoveOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMoveOut.Location = new System.Drawing.Point(15, 28);
            this.m_rdbMoveOut.Name = "m_rdbMoveOut";
            this.m_rdbMoveOut.Size = new System.Drawing.Size(54, 24);
            this.m_rdbMoveOut.TabIndex = 0;
            this.m_rdbMoveOut.TabStop = true;
            this.m_rdbMoveOut.Text = "迁出";
            this.m_rdbMoveOut.UseVisualStyleBackColor = true;
            this.m_rdbMoveOut.CheckedChanged += new System.EventHandler(this.m_rdbMoveOut_CheckedChanged);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(315, 148);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(116, 34);
            this.m_cmdSave.TabIndex = 2;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(315, 192);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(116, 34);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmFamilyMoveOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(455, 244);
            this.ControlBox = false;
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmFamilyMoveOut";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "家庭迁出";
            this.Load += new System.EventHandler(this.frmFamilyMoveOut_Load);
            this.Shown += new System.EventHandler(this.frmFamilyMoveOut_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.TextBox m_txtCS;
        private System.Windows.Forms.TextBox m_txtFamilyId;
        private System.Windows.Forms.TextBox m_txtHouseHolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private jalmeDor.Ehr.Control.txtListView m_txtNewLevel1;
        private System.Windows.Forms.Label m_lblNew;
        private System.Windows.Forms.RadioButton m_rdbInNew;
        private System.Windows.Forms.RadioButton m_rdbMoveOut;
        private jalmeDor.Ehr.Control.txtListView m_txtNewLevel2;
        private jalmeDor.Ehr.Control.txtListView m_txtNewLevel3;
    }
}
