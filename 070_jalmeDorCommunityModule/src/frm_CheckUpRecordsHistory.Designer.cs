namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 健康体检记录
    /// </summary>
    public partial class frm_CheckUpRecordsHistory : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private void InitializeComponentPart2()
        {
            this.tabPage1.Controls.Add(this.label46);
            this.tabPage1.Controls.Add(this.label215);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.label42);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.label51);
            this.tabPage1.Controls.Add(this.label45);
            this.tabPage1.Controls.Add(this.label50);
            this.tabPage1.Controls.Add(this.label49);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.label44);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label207);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.tabPage1.Size = new System.Drawing.Size(1256, 608);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "体检内容(一)";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(203, 1128);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(68, 20);
            this.label79.TabIndex = 14;
            this.label79.Text = "视       力:";
            // 
            // m_cboSL_ZY
            // 
            this.m_cboSL_ZY.AccessibleDescription = "";
            this.m_cboSL_ZY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSL_ZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSL_ZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSL_ZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSL_ZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSL_ZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSL_ZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSL_ZY.ListBackColor = System.Drawing.Color.White;
            this.m_cboSL_ZY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSL_ZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSL_ZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSL_ZY.Location = new System.Drawing.Point(330, 1126);
            this.m_cboSL_ZY.m_BlnEnableItemEventMenu = true;
            this.m_cboSL_ZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboSL_ZY.MaxLength = 3;
            this.m_cboSL_ZY.Name = "m_cboSL_ZY";
            this.m_cboSL_ZY.SelectedIndex = -1;
            this.m_cboSL_ZY.SelectedItem = null;
            this.m_cboSL_ZY.SelectionStart = 0;
            this.m_cboSL_ZY.Size = new System.Drawing.Size(102, 26);
            this.m_cboSL_ZY.TabIndex = 0;
            this.m_cboSL_ZY.TextBackColor = System.Drawing.Color.White;
            this.m_cboSL_ZY.TextForeColor = System.Drawing.Color.Black;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(667, 1128);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(82, 20);
            this.label83.TabIndex = 14;
            this.label83.Text = "（矫正视力:";
            // 
            // m_cboDWZL_SX
            // 
            this.m_cboDWZL_SX.AccessibleDescription = "";
            this.m_cboDWZL_SX.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDWZL_SX.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_SX.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDWZL_SX.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_SX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDWZL_SX.Enabled = false;
            this.m_cboDWZL_SX.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_SX.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_SX.ListBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_SX.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_SX.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDWZL_SX.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDWZL_SX.Location = new System.Drawing.Point(331, 911);
            this.m_cboDWZL_SX.m_BlnEnableItemEventMenu = true;
            this.m_cboDWZL_SX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboDWZL_SX.MaxLength = 100;
            this.m_cboDWZL_SX.Name = "m_cboDWZL_SX";
            this.m_cboDWZL_SX.SelectedIndex = -1;
            this.m_cboDWZL_SX.SelectedItem = null;
            this.m_cboDWZL_SX.SelectionStart = 0;
            this.m_cboDWZL_SX.Size = new System.Drawing.Size(246, 26);
            this.m_cboDWZL_SX.TabIndex = 11;
            this.m_cboDWZL_SX.TextBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_SX.TextForeColor = System.Drawing.Color.Black;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(1092, 1127);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(23, 20);
            this.label86.TabIndex = 14;
            this.label86.Text = "）";
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.panel18);
            this.panel35.Controls.Add(this.panel74);
            this.panel35.Controls.Add(this.panel72);
            this.panel35.Controls.Add(this.m_rdbCL_ZC);
            this.panel35.Location = new System.Drawing.Point(331, 993);
            this.panel35.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(859, 74);
            this.panel35.TabIndex = 14;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_rdbCL_QC);
            this.panel18.Controls.Add(this.m_txtQC4);
            this.panel18.Controls.Add(this.m_txtQC3);
            this.panel18.Controls.Add(this.m_txtQC2);
            this.panel18.Controls.Add(this.m_txtQC1);
            this.panel18.Location = new System.Drawing.Point(74, 4);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(242, 66);
            this.panel18.TabIndex = 15;
            // 
            // m_rdbCL_QC
            // 
            this.m_rdbCL_QC.AutoSize = true;
            this.m_rdbCL_QC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCL_QC.Location = new System.Drawing.Point(14, 21);
            this.m_rdbCL_QC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCL_QC.Name = "m_rdbCL_QC";
            this.m_rdbCL_QC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCL_QC.TabIndex = 1;
            this.m_rdbCL_QC.TabStop = true;
            this.m_rdbCL_QC.Text = "缺齿";
            this.m_rdbCL_QC.UseVisualStyleBackColor = true;
            // 
            // m_txtQC4
            // 
            this.m_txtQC4.Enabled = false;
            this.m_txtQC4.Location = new System.Drawing.Point(153, 33);
            this.m_txtQC4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQC4.MaxLength = 25;
            this.m_txtQC4.Name = "m_txtQC4";
            this.m_txtQC4.Size = new System.Drawing.Size(80, 26);
            this.m_txtQC4.TabIndex = 5;
            // 
            // m_txtQC3
            // 
            this.m_txtQC3.Enabled = false;
            this.m_txtQC3.Location = new System.Drawing.Point(74, 33);
            this.m_txtQC3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQC3.MaxLength = 25;
            this.m_txtQC3.Name = "m_txtQC3";
            this.m_txtQC3.Size = new System.Drawing.Size(80, 26);
            this.m_txtQC3.TabIndex = 4;
            // 
            // m_txtQC2
            // 
            this.m_txtQC2.Enabled = false;
            this.m_txtQC2.Location = new System.Drawing.Point(153, 7);
            this.m_txtQC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQC2.MaxLength = 25;
            this.m_txtQC2.Name = "m_txtQC2";
            this.m_txtQC2.Size = new System.Drawing.Size(80, 26);
            this.m_txtQC2.TabIndex = 3;
            // 
            // m_txtQC1
            // 
            this.m_txtQC1.Enabled = false;
            this.m_txtQC1.Location = new System.Drawing.Point(74, 7);
            this.m_txtQC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQC1.MaxLength = 25;
            this.m_txtQC1.Name = "m_txtQC1";
            this.m_txtQC1.Size = new System.Drawing.Size(80, 26);
            this.m_txtQC1.TabIndex = 2;
            // 
            // panel74
            // 
            this.panel74.Controls.Add(this.m_rdbCL_QUC);
            this.panel74.Controls.Add(this.m_txtQUC4);
            this.panel74.Controls.Add(this.m_txtQUC1);
            this.panel74.Controls.Add(this.m_txtQUC2);
            this.panel74.Controls.Add(this.m_txtQUC3);
            this.panel74.Location = new System.Drawing.Point(324, 4);
            this.panel74.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(242, 66);
            this.panel74.TabIndex = 16;
            // 
            // m_rdbCL_QUC
            // 
            this.m_rdbCL_QUC.AutoSize = true;
            this.m_rdbCL_QUC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCL_QUC.Location = new System.Drawing.Point(16, 22);
            this.m_rdbCL_QUC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCL_QUC.Name = "m_rdbCL_QUC";
            this.m_rdbCL_QUC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCL_QUC.TabIndex = 1;
            this.m_rdbCL_QUC.TabStop = true;
            this.m_rdbCL_QUC.Text = "龋齿";
            this.m_rdbCL_QUC.UseVisualStyleBackColor = true;
            // 
            // m_txtQUC4
            // 
            this.m_txtQUC4.Enabled = false;
            this.m_txtQUC4.Location = new System.Drawing.Point(155, 33);
            this.m_txtQUC4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQUC4.MaxLength = 25;
            this.m_txtQUC4.Name = "m_txtQUC4";
            this.m_txtQUC4.Size = new System.Drawing.Size(80, 26);
            this.m_txtQUC4.TabIndex = 5;
            // 
            // m_txtQUC1
            // 
            this.m_txtQUC1.Enabled = false;
            this.m_txtQUC1.Location = new System.Drawing.Point(76, 7);
            this.m_txtQUC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQUC1.MaxLength = 25;
            this.m_txtQUC1.Name = "m_txtQUC1";
            this.m_txtQUC1.Size = new System.Drawing.Size(80, 26);
            this.m_txtQUC1.TabIndex = 2;
            // 
            // m_txtQUC2
            // 
            this.m_txtQUC2.Enabled = false;
            this.m_txtQUC2.Location = new System.Drawing.Point(155, 7);
            this.m_txtQUC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQUC2.MaxLength = 25;
            this.m_txtQUC2.Name = "m_txtQUC2";
            this.m_txtQUC2.Size = new System.Drawing.Size(80, 26);
            this.m_txtQUC2.TabIndex = 3;
            // 
            // m_txtQUC3
            // 
            this.m_txtQUC3.Enabled = false;
            this.m_txtQUC3.Location = new System.Drawing.Point(76, 33);
            this.m_txtQUC3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtQUC3.MaxLength = 25;
            this.m_txtQUC3.Name = "m_txtQUC3";
            this.m_txtQUC3.Size = new System.Drawing.Size(80, 26);
            this.m_txtQUC3.TabIndex = 4;
            // 
            // panel72
            // 
            this.panel72.Controls.Add(this.m_rdbCL_YC);
            this.panel72.Controls.Add(this.m_txtYC1);
            this.panel72.Controls.Add(this.m_txtYC2);
            this.panel72.Controls.Add(this.m_txtYC3);
            this.panel72.Controls.Add(this.m_txtYC4);
            this.panel72.Location = new System.Drawing.Point(573, 4);
            this.panel72.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(280, 66);
            this.panel72.TabIndex = 17;
            // 
            // m_rdbCL_YC
            // 
            this.m_rdbCL_YC.AutoSize = true;
            this.m_rdbCL_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCL_YC.Location = new System.Drawing.Point(14, 22);
            this.m_rdbCL_YC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCL_YC.Name = "m_rdbCL_YC";
            this.m_rdbCL_YC.Size = new System.Drawing.Size(92, 24);
            this.m_rdbCL_YC.TabIndex = 1;
            this.m_rdbCL_YC.TabStop = true;
            this.m_rdbCL_YC.Text = "义齿(假牙)";
            this.m_rdbCL_YC.UseVisualStyleBackColor = true;
            // 
            // m_txtYC1
            // 
            this.m_txtYC1.Enabled = false;
            this.m_txtYC1.Location = new System.Drawing.Point(112, 7);
            this.m_txtYC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYC1.MaxLength = 25;
            this.m_txtYC1.Name = "m_txtYC1";
            this.m_txtYC1.Size = new System.Drawing.Size(80, 26);
            this.m_txtYC1.TabIndex = 2;
            // 
            // m_txtYC2
            // 
            this.m_txtYC2.Enabled = false;
            this.m_txtYC2.Location = new System.Drawing.Point(191, 7);
            this.m_txtYC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYC2.MaxLength = 25;
            this.m_txtYC2.Name = "m_txtYC2";
            this.m_txtYC2.Size = new System.Drawing.Size(80, 26);
            this.m_txtYC2.TabIndex = 3;
            // 
            // m_txtYC3
            // 
            this.m_txtYC3.Enabled = false;
            this.m_txtYC3.Location = new System.Drawing.Point(112, 33);
            this.m_txtYC3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYC3.MaxLength = 25;
            this.m_txtYC3.Name = "m_txtYC3";
            this.m_txtYC3.Size = new System.Drawing.Size(80, 26);
            this.m_txtYC3.TabIndex = 4;
            // 
            // m_txtYC4
            // 
            this.m_txtYC4.Enabled = false;
            this.m_txtYC4.Location = new System.Drawing.Point(191, 33);
            this.m_txtYC4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYC4.MaxLength = 25;
            this.m_txtYC4.Name = "m_txtYC4";
            this.m_txtYC4.Size = new System.Drawing.Size(80, 26);
            this.m_txtYC4.TabIndex = 5;
            // 
            // m_rdbCL_ZC
            // 
            this.m_rdbCL_ZC.AutoSize = true;
            this.m_rdbCL_ZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCL_ZC.Location = new System.Drawing.Point(12, 25);
            this.m_rdbCL_ZC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbCL_ZC.Name = "m_rdbCL_ZC";
            this.m_rdbCL_ZC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCL_ZC.TabIndex = 0;
            this.m_rdbCL_ZC.TabStop = true;
            this.m_rdbCL_ZC.Text = "正常";
            this.m_rdbCL_ZC.UseVisualStyleBackColor = true;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(274, 1080);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(52, 20);
            this.label78.TabIndex = 12;
            this.label78.Text = "咽   部:";
            // 
            // m_txtZYBLQK_JTZY
            // 
            this.m_txtZYBLQK_JTZY.Enabled = false;
            this.m_txtZYBLQK_JTZY.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.关键字查询;
            this.m_txtZYBLQK_JTZY.Location = new System.Drawing.Point(438, 792);
            this.m_txtZYBLQK_JTZY.m_blnFocuseShow = true;
            this.m_txtZYBLQK_JTZY.m_blnIsReGetData = false;
            this.m_txtZYBLQK_JTZY.m_blnPagination = false;
            this.m_txtZYBLQK_JTZY.m_BlnSendTabSelectOK = true;
            this.m_txtZYBLQK_JTZY.m_dtbDataSourse = null;
            this.m_txtZYBLQK_JTZY.m_intDelayTime = 100;
            this.m_txtZYBLQK_JTZY.m_intPageRows = 10;
            this.m_txtZYBLQK_JTZY.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.向下;
            this.m_txtZYBLQK_JTZY.m_listViewSize = new System.Drawing.Point(306, 200);
            this.m_txtZYBLQK_JTZY.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtZYBLQK_JTZY.m_strSaveField = "dictseqid_chr";
            this.m_txtZYBLQK_JTZY.m_strShowField = "dictname_vchr";
            this.m_txtZYBLQK_JTZY.m_strSQL = null;
            this.m_txtZYBLQK_JTZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtZYBLQK_JTZY.MaxLength = 100;
            this.m_txtZYBLQK_JTZY.Name = "m_txtZYBLQK_JTZY";
            this.m_txtZYBLQK_JTZY.Size = new System.Drawing.Size(408, 26);
            this.m_txtZYBLQK_JTZY.TabIndex = 5;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(274, 1019);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(52, 20);
            this.label77.TabIndex = 12;
            this.label77.Text = "齿   列:";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(280, 1128);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(45, 20);
            this.label81.TabIndex = 20;
            this.label81.Text = "左  眼";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.m_rdbYB_LBLPZS);
            this.panel19.Controls.Add(this.m_rdbYB_CX);
            this.panel19.Controls.Add(this.m_rdbYB_WCX);
            this.panel19.Location = new System.Drawing.Point(331, 1073);
            this.panel19.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(470, 34);
            this.panel19.TabIndex = 18;
            // 
            // m_rdbYB_LBLPZS
            // 
            this.m_rdbYB_LBLPZS.AutoSize = true;
            this.m_rdbYB_LBLPZS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYB_LBLPZS.Location = new System.Drawing.Point(193, 5);
            this.m_rdbYB_LBLPZS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYB_LBLPZS.Name = "m_rdbYB_LBLPZS";
            this.m_rdbYB_LBLPZS.Size = new System.Drawing.Size(110, 24);
            this.m_rdbYB_LBLPZS.TabIndex = 2;
            this.m_rdbYB_LBLPZS.TabStop = true;
            this.m_rdbYB_LBLPZS.Text = "淋巴滤泡增生";
            this.m_rdbYB_LBLPZS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYB_CX
            // 
            this.m_rdbYB_CX.AutoSize = true;
            this.m_rdbYB_CX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYB_CX.Location = new System.Drawing.Point(111, 5);
            this.m_rdbYB_CX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYB_CX.Name = "m_rdbYB_CX";
            this.m_rdbYB_CX.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYB_CX.TabIndex = 1;
            this.m_rdbYB_CX.TabStop = true;
            this.m_rdbYB_CX.Text = "充血";
            this.m_rdbYB_CX.UseVisualStyleBackColor = true;
            // 
            // m_rdbYB_WCX
            // 
            this.m_rdbYB_WCX.AutoSize = true;
            this.m_rdbYB_WCX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYB_WCX.Location = new System.Drawing.Point(12, 5);
            this.m_rdbYB_WCX.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYB_WCX.Name = "m_rdbYB_WCX";
            this.m_rdbYB_WCX.Size = new System.Drawing.Size(68, 24);
            this.m_rdbYB_WCX.TabIndex = 0;
            this.m_rdbYB_WCX.TabStop = true;
            this.m_rdbYB_WCX.Text = "无充血";
            this.m_rdbYB_WCX.UseVisualStyleBackColor = true;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(755, 1128);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(45, 20);
            this.label84.TabIndex = 20;
            this.label84.Text = "左  眼";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(203, 845);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(68, 20);
            this.label65.TabIndex = 15;
            this.label65.Text = "毒物种类:";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(479, 1129);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(45, 20);
            this.label82.TabIndex = 20;
            this.label82.Text = "右  眼";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.m_cboSXFHCS);
            this.panel16.Controls.Add(this.m_rdbSXFHCS_Y);
            this.panel16.Controls.Add(this.m_rdbSXFHCS_W);
            this.panel16.Enabled = false;
            this.panel16.Location = new System.Drawing.Point(716, 908);
            this.panel16.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(379, 34);
            this.panel16.TabIndex = 12;
            // 
            // m_cboSXFHCS
            // 
            this.m_cboSXFHCS.AccessibleDescription = "";
            this.m_cboSXFHCS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSXFHCS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSXFHCS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSXFHCS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSXFHCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSXFHCS.Enabled = false;
            this.m_cboSXFHCS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSXFHCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSXFHCS.ListBackColor = System.Drawing.Color.White;
            this.m_cboSXFHCS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSXFHCS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSXFHCS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSXFHCS.Location = new System.Drawing.Point(121, 4);
            this.m_cboSXFHCS.m_BlnEnableItemEventMenu = true;
            this.m_cboSXFHCS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboSXFHCS.MaxLength = 100;
            this.m_cboSXFHCS.Name = "m_cboSXFHCS";
            this.m_cboSXFHCS.SelectedIndex = -1;
            this.m_cboSXFHCS.SelectedItem = null;
            this.m_cboSXFHCS.SelectionStart = 0;
            this.m_cboSXFHCS.Size = new System.Drawing.Size(238, 26);
            this.m_cboSXFHCS.TabIndex = 2;
            this.m_cboSXFHCS.TextBackColor = System.Drawing.Color.White;
            this.m_cboSXFHCS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbSXFHCS_Y
            // 
            this.m_rdbSXFHCS_Y.AutoSize = true;
            this.m_rdbSXFHCS_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSXFHCS_Y.Location = new System.Drawing.Point(74, 5);
            this.m_rdbSXFHCS_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSXFHCS_Y.Name = "m_rdbSXFHCS_Y";
            this.m_rdbSXFHCS_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbSXFHCS_Y.TabIndex = 1;
            this.m_rdbSXFHCS_Y.TabStop = true;
            this.m_rdbSXFHCS_Y.Text = "有";
            this.m_rdbSXFHCS_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbSXFHCS_W
            // 
            this.m_rdbSXFHCS_W.AutoSize = true;
            this.m_rdbSXFHCS_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbSXFHCS_W.Location = new System.Drawing.Point(14, 5);
            this.m_rdbSXFHCS_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbSXFHCS_W.Name = "m_rdbSXFHCS_W";
            this.m_rdbSXFHCS_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbSXFHCS_W.TabIndex = 0;
            this.m_rdbSXFHCS_W.TabStop = true;
            this.m_rdbSXFHCS_W.Text = "无";
            this.m_rdbSXFHCS_W.UseVisualStyleBackColor = true;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(935, 1129);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(45, 20);
            this.label85.TabIndex = 20;
            this.label85.Text = "右  眼";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_rdbTL_WFTJ);
            this.panel20.Controls.Add(this.m_rdbTL_TBQ);
            this.panel20.Controls.Add(this.m_rdbTL_TJ);
            this.panel20.Location = new System.Drawing.Point(274, 1158);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(458, 32);
            this.panel20.TabIndex = 4;
            // 
            // m_rdbTL_WFTJ
            // 
            this.m_rdbTL_WFTJ.AutoSize = true;
            this.m_rdbTL_WFTJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTL_WFTJ.Location = new System.Drawing.Point(189, 4);
            this.m_rdbTL_WFTJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTL_WFTJ.Name = "m_rdbTL_WFTJ";
            this.m_rdbTL_WFTJ.Size = new System.Drawing.Size(82, 24);
            this.m_rdbTL_WFTJ.TabIndex = 1;
            this.m_rdbTL_WFTJ.TabStop = true;
            this.m_rdbTL_WFTJ.Text = "无法听见";
            this.m_rdbTL_WFTJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTL_TBQ
            // 
            this.m_rdbTL_TBQ.AutoSize = true;
            this.m_rdbTL_TBQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTL_TBQ.Location = new System.Drawing.Point(93, 4);
            this.m_rdbTL_TBQ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTL_TBQ.Name = "m_rdbTL_TBQ";
            this.m_rdbTL_TBQ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbTL_TBQ.TabIndex = 1;
            this.m_rdbTL_TBQ.TabStop = true;
            this.m_rdbTL_TBQ.Text = "听不清";
            this.m_rdbTL_TBQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTL_TJ
            // 
            this.m_rdbTL_TJ.AutoSize = true;
            this.m_rdbTL_TJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbTL_TJ.Location = new System.Drawing.Point(10, 4);
            this.m_rdbTL_TJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbTL_TJ.Name = "m_rdbTL_TJ";
            this.m_rdbTL_TJ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbTL_TJ.TabIndex = 0;
            this.m_rdbTL_TJ.TabStop = true;
            this.m_rdbTL_TJ.Text = "听见";
            this.m_rdbTL_TJ.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(275, 846);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(51, 20);
            this.label68.TabIndex = 17;
            this.label68.Text = "化学品";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(203, 1164);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(68, 20);
            this.label87.TabIndex = 22;
            this.label87.Tag = "";
            this.label87.Text = "听       力:";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(194, 756);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(77, 20);
            this.label62.TabIndex = 15;
            this.label62.Text = "饮 酒 种 类";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_rdbYDGN_WFDLWC);
            this.panel21.Controls.Add(this.m_rdbYDGN_KSLWC);
            this.panel21.Location = new System.Drawing.Point(275, 1196);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(458, 34);
            this.panel21.TabIndex = 5;
            // 
            // m_rdbYDGN_WFDLWC
            // 
            this.m_rdbYDGN_WFDLWC.AutoSize = true;
            this.m_rdbYDGN_WFDLWC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYDGN_WFDLWC.Location = new System.Drawing.Point(142, 5);
            this.m_rdbYDGN_WFDLWC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYDGN_WFDLWC.Name = "m_rdbYDGN_WFDLWC";
            this.m_rdbYDGN_WFDLWC.Size = new System.Drawing.Size(222, 24);
            this.m_rdbYDGN_WFDLWC.TabIndex = 1;
            this.m_rdbYDGN_WFDLWC.TabStop = true;
            this.m_rdbYDGN_WFDLWC.Text = "无法独立完成其中任何一个动作";
            this.m_rdbYDGN_WFDLWC.UseVisualStyleBackColor = true;
            // 
            // m_rdbYDGN_KSLWC
            // 
            this.m_rdbYDGN_KSLWC.AutoSize = true;
            this.m_rdbYDGN_KSLWC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYDGN_KSLWC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbYDGN_KSLWC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbYDGN_KSLWC.Name = "m_rdbYDGN_KSLWC";
            this.m_rdbYDGN_KSLWC.Size = new System.Drawing.Size(96, 24);
            this.m_rdbYDGN_KSLWC.TabIndex = 0;
            this.m_rdbYDGN_KSLWC.TabStop = true;
            this.m_rdbYDGN_KSLWC.Text = "可顺利完成";
            this.m_rdbYDGN_KSLWC.UseVisualStyleBackColor = true;
            // 
            // m_cboDWZL_DW
            // 
            this.m_cboDWZL_DW.AccessibleDescription = "";
            this.m_cboDWZL_DW.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDWZL_DW.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_DW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDWZL_DW.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_DW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDWZL_DW.Enabled = false;
            this.m_cboDWZL_DW.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_DW.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_DW.ListBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_DW.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_DW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDWZL_DW.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDWZL_DW.Location = new System.Drawing.Point(331, 877);
            this.m_cboDWZL_DW.m_BlnEnableItemEventMenu = true;
            this.m_cboDWZL_DW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboDWZL_DW.MaxLength = 100;
            this.m_cboDWZL_DW.Name = "m_cboDWZL_DW";
            this.m_cboDWZL_DW.SelectedIndex = -1;
            this.m_cboDWZL_DW.SelectedItem = null;
            this.m_cboDWZL_DW.SelectionStart = 0;
            this.m_cboDWZL_DW.Size = new System.Drawing.Size(246, 26);
            this.m_cboDWZL_DW.TabIndex = 9;
            this.m_cboDWZL_DW.TextBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_DW.TextForeColor = System.Drawing.Color.Black;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(203, 1203);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(68, 20);
            this.label88.TabIndex = 22;
            this.label88.Tag = "";
            this.label88.Text = "运动功能:";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.m_rdbZYBLQK_Y);
            this.panel13.Controls.Add(this.m_rdbZYBLQK_W);
            this.panel13.Location = new System.Drawing.Point(188, 789);
            this.panel13.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(143, 32);
            this.panel13.TabIndex = 4;
            // 
            // m_rdbZYBLQK_Y
            // 
            this.m_rdbZYBLQK_Y.AutoSize = true;
            this.m_rdbZYBLQK_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZYBLQK_Y.Location = new System.Drawing.Point(75, 4);
            this.m_rdbZYBLQK_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZYBLQK_Y.Name = "m_rdbZYBLQK_Y";
            this.m_rdbZYBLQK_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZYBLQK_Y.TabIndex = 1;
            this.m_rdbZYBLQK_Y.TabStop = true;
            this.m_rdbZYBLQK_Y.Text = "有";
            this.m_rdbZYBLQK_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbZYBLQK_W
            // 
            this.m_rdbZYBLQK_W.AutoSize = true;
            this.m_rdbZYBLQK_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbZYBLQK_W.Location = new System.Drawing.Point(11, 4);
            this.m_rdbZYBLQK_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbZYBLQK_W.Name = "m_rdbZYBLQK_W";
            this.m_rdbZYBLQK_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbZYBLQK_W.TabIndex = 0;
            this.m_rdbZYBLQK_W.TabStop = true;
            this.m_rdbZYBLQK_W.Text = "无";
            this.m_rdbZYBLQK_W.UseVisualStyleBackColor = true;
            // 
            // m_cboJZSL_YY
            // 
            this.m_cboJZSL_YY.AccessibleDescription = "";
            this.m_cboJZSL_YY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJZSL_YY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_YY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJZSL_YY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJZSL_YY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJZSL_YY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSL_YY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSL_YY.ListBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_YY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJZSL_YY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJZSL_YY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJZSL_YY.Location = new System.Drawing.Point(985, 1126);
            this.m_cboJZSL_YY.m_BlnEnableItemEventMenu = true;
            this.m_cboJZSL_YY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJZSL_YY.MaxLength = 3;
            this.m_cboJZSL_YY.Name = "m_cboJZSL_YY";
            this.m_cboJZSL_YY.SelectedIndex = -1;
            this.m_cboJZSL_YY.SelectedItem = null;
            this.m_cboJZSL_YY.SelectionStart = 0;
            this.m_cboJZSL_YY.Size = new System.Drawing.Size(102, 26);
            this.m_cboJZSL_YY.TabIndex = 3;
            this.m_cboJZSL_YY.TextBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_YY.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_cboDWFHCS);
            this.panel15.Controls.Add(this.m_rdbDWFHCS_Y);
            this.panel15.Controls.Add(this.m_rdbDWFHCS_W);
            this.panel15.Enabled = false;
            this.panel15.Location = new System.Drawing.Point(716, 873);
            this.panel15.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(379, 34);
            this.panel15.TabIndex = 10;
            // 
            // m_cboDWFHCS
            // 
            this.m_cboDWFHCS.AccessibleDescription = "";
            this.m_cboDWFHCS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDWFHCS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDWFHCS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDWFHCS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDWFHCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDWFHCS.Enabled = false;
            this.m_cboDWFHCS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWFHCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWFHCS.ListBackColor = System.Drawing.Color.White;
            this.m_cboDWFHCS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDWFHCS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDWFHCS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDWFHCS.Location = new System.Drawing.Point(121, 4);
            this.m_cboDWFHCS.m_BlnEnableItemEventMenu = true;
            this.m_cboDWFHCS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboDWFHCS.MaxLength = 100;
            this.m_cboDWFHCS.Name = "m_cboDWFHCS";
            this.m_cboDWFHCS.SelectedIndex = -1;
            this.m_cboDWFHCS.SelectedItem = null;
            this.m_cboDWFHCS.SelectionStart = 0;
            this.m_cboDWFHCS.Size = new System.Drawing.Size(238, 26);
            this.m_cboDWFHCS.TabIndex = 2;
            this.m_cboDWFHCS.TextBackColor = System.Drawing.Color.White;
            this.m_cboDWFHCS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbDWFHCS_Y
            // 
            this.m_rdbDWFHCS_Y.AutoSize = true;
            this.m_rdbDWFHCS_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDWFHCS_Y.Location = new System.Drawing.Point(74, 5);
            this.m_rdbDWFHCS_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDWFHCS_Y.Name = "m_rdbDWFHCS_Y";
            this.m_rdbDWFHCS_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbDWFHCS_Y.TabIndex = 1;
            this.m_rdbDWFHCS_Y.TabStop = true;
            this.m_rdbDWFHCS_Y.Text = "有";
            this.m_rdbDWFHCS_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbDWFHCS_W
            // 
            this.m_rdbDWFHCS_W.AutoSize = true;
            this.m_rdbDWFHCS_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDWFHCS_W.Location = new System.Drawing.Point(14, 5);
            this.m_rdbDWFHCS_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbDWFHCS_W.Name = "m_rdbDWFHCS_W";
            this.m_rdbDWFHCS_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbDWFHCS_W.TabIndex = 0;
            this.m_rdbDWFHCS_W.TabStop = true;
            this.m_rdbDWFHCS_W.Text = "无";
            this.m_rdbDWFHCS_W.UseVisualStyleBackColor = true;
            // 
            // m_cboSL_YY
            // 
            this.m_cboSL_YY.AccessibleDescription = "";
            this.m_cboSL_YY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboSL_YY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboSL_YY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSL_YY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSL_YY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSL_YY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSL_YY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboSL_YY.ListBackColor = System.Drawing.Color.White;
            this.m_cboSL_YY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSL_YY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSL_YY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSL_YY.Location = new System.Drawing.Point(529, 1126);
            this.m_cboSL_YY.m_BlnEnableItemEventMenu = true;
            this.m_cboSL_YY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboSL_YY.MaxLength = 3;
            this.m_cboSL_YY.Name = "m_cboSL_YY";
            this.m_cboSL_YY.SelectedIndex = -1;
            this.m_cboSL_YY.SelectedItem = null;
            this.m_cboSL_YY.SelectionStart = 0;
            this.m_cboSL_YY.Size = new System.Drawing.Size(102, 26);
            this.m_cboSL_YY.TabIndex = 1;
            this.m_cboSL_YY.TextBackColor = System.Drawing.Color.White;
            this.m_cboSL_YY.TextForeColor = System.Drawing.Color.Black;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(178, 719);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(93, 20);
            this.label59.TabIndex = 17;
            this.label59.Text = "开始饮酒年龄";
            // 
            // m_cboJZSL_ZY
            // 
            this.m_cboJZSL_ZY.AccessibleDescription = "";
            this.m_cboJZSL_ZY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJZSL_ZY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_ZY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJZSL_ZY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJZSL_ZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJZSL_ZY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSL_ZY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJZSL_ZY.ListBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_ZY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJZSL_ZY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJZSL_ZY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJZSL_ZY.Location = new System.Drawing.Point(805, 1126);
            this.m_cboJZSL_ZY.m_BlnEnableItemEventMenu = true;
            this.m_cboJZSL_ZY.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJZSL_ZY.MaxLength = 3;
            this.m_cboJZSL_ZY.Name = "m_cboJZSL_ZY";
            this.m_cboJZSL_ZY.SelectedIndex = -1;
            this.m_cboJZSL_ZY.SelectedItem = null;
            this.m_cboJZSL_ZY.SelectionStart = 0;
            this.m_cboJZSL_ZY.Size = new System.Drawing.Size(102, 26);
            this.m_cboJZSL_ZY.TabIndex = 2;
            this.m_cboJZSL_ZY.TextBackColor = System.Drawing.Color.White;
            this.m_cboJZSL_ZY.TextForeColor = System.Drawing.Color.Black;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(277, 879);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(49, 20);
            this.label71.TabIndex = 17;
            this.label71.Text = "毒   物";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(372, 719);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(23, 20);
            this.label60.TabIndex = 18;
            this.label60.Text = "岁";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(645, 845);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(65, 20);
            this.label69.TabIndex = 15;
            this.label69.Text = "防护措施";
            // 
            // panel73
            // 
            this.panel73.Controls.Add(this.m_rdbMZBDXY_N);
            this.panel73.Controls.Add(this.m_rdbMZBDXY_Y);
            this.panel73.Location = new System.Drawing.Point(767, 600);
            this.panel73.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel73.Name = "panel73";
            this.panel73.Size = new System.Drawing.Size(169, 34);
            this.panel73.TabIndex = 29;
            // 
            // m_rdbMZBDXY_N
            // 
            this.m_rdbMZBDXY_N.AutoSize = true;
            this.m_rdbMZBDXY_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMZBDXY_N.Location = new System.Drawing.Point(8, 5);
            this.m_rdbMZBDXY_N.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbMZBDXY_N.Name = "m_rdbMZBDXY_N";
            this.m_rdbMZBDXY_N.Size = new System.Drawing.Size(82, 24);
            this.m_rdbMZBDXY_N.TabIndex = 0;
            this.m_rdbMZBDXY_N.TabStop = true;
            this.m_rdbMZBDXY_N.Text = "几乎没有";
            this.m_rdbMZBDXY_N.UseVisualStyleBackColor = true;
            // 
            // m_rdbMZBDXY_Y
            // 
            this.m_rdbMZBDXY_Y.AutoSize = true;
            this.m_rdbMZBDXY_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbMZBDXY_Y.Location = new System.Drawing.Point(115, 5);
            this.m_rdbMZBDXY_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbMZBDXY_Y.Name = "m_rdbMZBDXY_Y";
            this.m_rdbMZBDXY_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbMZBDXY_Y.TabIndex = 1;
            this.m_rdbMZBDXY_Y.TabStop = true;
            this.m_rdbMZBDXY_Y.Text = "有";
            this.m_rdbMZBDXY_Y.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.m_cboHXPFHCS);
            this.panel14.Controls.Add(this.m_rdbHXPFHCS_Y);
            this.panel14.Controls.Add(this.m_rdbHXPFHCS_W);
            this.panel14.Enabled = false;
            this.panel14.Location = new System.Drawing.Point(716, 838);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(379, 34);
            this.panel14.TabIndex = 8;
            // 
            // m_cboHXPFHCS
            // 
            this.m_cboHXPFHCS.AccessibleDescription = "";
            this.m_cboHXPFHCS.BorderColor = System.Drawing.Color.Silver;
            this.m_cboHXPFHCS.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboHXPFHCS.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHXPFHCS.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHXPFHCS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHXPFHCS.Enabled = false;
            this.m_cboHXPFHCS.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHXPFHCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboHXPFHCS.ListBackColor = System.Drawing.Color.White;
            this.m_cboHXPFHCS.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHXPFHCS.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHXPFHCS.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHXPFHCS.Location = new System.Drawing.Point(121, 4);
            this.m_cboHXPFHCS.m_BlnEnableItemEventMenu = true;
            this.m_cboHXPFHCS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboHXPFHCS.MaxLength = 100;
            this.m_cboHXPFHCS.Name = "m_cboHXPFHCS";
            this.m_cboHXPFHCS.SelectedIndex = -1;
            this.m_cboHXPFHCS.SelectedItem = null;
            this.m_cboHXPFHCS.SelectionStart = 0;
            this.m_cboHXPFHCS.Size = new System.Drawing.Size(238, 26);
            this.m_cboHXPFHCS.TabIndex = 2;
            this.m_cboHXPFHCS.TextBackColor = System.Drawing.Color.White;
            this.m_cboHXPFHCS.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_rdbHXPFHCS_Y
            // 
            this.m_rdbHXPFHCS_Y.AutoSize = true;
            this.m_rdbHXPFHCS_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHXPFHCS_Y.Location = new System.Drawing.Point(75, 5);
            this.m_rdbHXPFHCS_Y.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHXPFHCS_Y.Name = "m_rdbHXPFHCS_Y";
            this.m_rdbHXPFHCS_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbHXPFHCS_Y.TabIndex = 1;
            this.m_rdbHXPFHCS_Y.TabStop = true;
            this.m_rdbHXPFHCS_Y.Text = "有";
            this.m_rdbHXPFHCS_Y.UseVisualStyleBackColor = true;
            // 
            // m_rdbHXPFHCS_W
            // 
            this.m_rdbHXPFHCS_W.AutoSize = true;
            this.m_rdbHXPFHCS_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbHXPFHCS_W.Location = new System.Drawing.Point(14, 5);
            this.m_rdbHXPFHCS_W.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbHXPFHCS_W.Name = "m_rdbHXPFHCS_W";
            this.m_rdbHXPFHCS_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbHXPFHCS_W.TabIndex = 0;
            this.m_rdbHXPFHCS_W.TabStop = true;
            this.m_rdbHXPFHCS_W.Text = "无";
            this.m_rdbHXPFHCS_W.UseVisualStyleBackColor = true;
            // 
            // m_txtYJNL
            // 
            this.m_txtYJNL.Enabled = false;
            this.m_txtYJNL.Location = new System.Drawing.Point(276, 716);
            this.m_txtYJNL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_txtYJNL.MaxLength = 2;
            this.m_txtYJNL.Name = "m_txtYJNL";
            this.m_txtYJNL.Size = new System.Drawing.Size(91, 26);
            this.m_txtYJNL.TabIndex = 3;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(277, 913);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(49, 20);
            this.label73.TabIndex = 17;
            this.label73.Text = "射   线";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(896, 795);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(65, 20);
            this.label66.TabIndex = 17;
            this.label66.Text = "从业时间";
            // 
            // m_cboDWZL_HXP
            // 
            this.m_cboDWZL_HXP.AccessibleDescription = "";
            this.m_cboDWZL_HXP.BorderColor = System.Drawing.Color.Silver;
            this.m_cboDWZL_HXP.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_HXP.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboDWZL_HXP.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_HXP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboDWZL_HXP.Enabled = false;
            this.m_cboDWZL_HXP.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_HXP.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboDWZL_HXP.ListBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_HXP.ListForeColor = System.Drawing.Color.Black;
            this.m_cboDWZL_HXP.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboDWZL_HXP.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboDWZL_HXP.Location = new System.Drawing.Point(331, 844);
            this.m_cboDWZL_HXP.m_BlnEnableItemEventMenu = true;
            this.m_cboDWZL_HXP.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboDWZL_HXP.MaxLength = 100;
            this.m_cboDWZL_HXP.Name = "m_cboDWZL_HXP";
            this.m_cboDWZL_HXP.SelectedIndex = -1;
            this.m_cboDWZL_HXP.SelectedItem = null;
            this.m_cboDWZL_HXP.SelectionStart = 0;
            this.m_cboDWZL_HXP.Size = new System.Drawing.Size(246, 26);
            this.m_cboDWZL_HXP.TabIndex = 7;
            this.m_cboDWZL_HXP.TextBackColor = System.Drawing.Color.White;
            this.m_cboDWZL_HXP.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_dtpTJRQ
            // 
            this.m_dtpTJRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpTJRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpTJRQ.Location = new System.Drawing.Point(114, 27);
            this.m_dtpTJRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.长日期;
            this.m_dtpTJRQ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_dtpTJRQ.Mask = "0000年90月90日";
            this.m_dtpTJRQ.Name = "m_dtpTJRQ";
            this.m_dtpTJRQ.Size = new System.Drawing.Size(165, 26);
            this.m_dtpTJRQ.TabIndex = 0;
            this.m_dtpTJRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(645, 915);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(65, 20);
            this.label72.TabIndex = 15;
            this.label72.Text = "防护措施";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(368, 795);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(65, 20);
            this.label64.TabIndex = 17;
            this.label64.Text = "具体职业";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(645, 880);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(65, 20);
            this.label70.TabIndex = 15;
            this.label70.Text = "防护措施";
            // 
            // m_lbEntryPerson
            // 
            this.m_lbEntryPerson.AutoSize = true;
            this.m_lbEntryPerson.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_lbEntryPerson.ForeColor = System.Drawing.Color.Black;
            this.m_lbEntryPerson.Location = new System.Drawing.Point(658, 29);
            this.m_lbEntryPerson.Name = "m_lbEntryPerson";
            this.m_lbEntryPerson.Size = new System.Drawing.Size(63, 19);
            this.m_lbEntryPerson.TabIndex = 44;
            this.m_lbEntryPerson.Text = "录 入 人:";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.m_cboYJZL_QT);
            this.panel12.Controls.Add(this.m_chkYJZL_HJ);
            this.panel12.Controls.Add(this.m_chkYJZL_BJ);
            this.panel12.Controls.Add(this.m_chkYJZL_PJ);
            this.panel12.Controls.Add(this.m_chkYJZL_QT);
            this.panel12.Controls.Add(this.m_chkYJZL_HUANGJ);
            this.panel12.Location = new System.Drawing.Point(276, 750);
            this.panel12.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(821, 34);
            this.panel12.TabIndex = 3;
            // 
            // m_cboYJZL_QT
            // 
            this.m_cboYJZL_QT.AccessibleDescription = "";
            this.m_cboYJZL_QT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboYJZL_QT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboYJZL_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboYJZL_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboYJZL_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboYJZL_QT.Enabled = false;
            this.m_cboYJZL_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYJZL_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboYJZL_QT.ListBackColor = System.Drawing.Color.White;
            this.m_cboYJZL_QT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboYJZL_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboYJZL_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboYJZL_QT.Location = new System.Drawing.Point(423, 4);
            this.m_cboYJZL_QT.m_BlnEnableItemEventMenu = true;
            this.m_cboYJZL_QT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboYJZL_QT.MaxLength = 100;
            this.m_cboYJZL_QT.Name = "m_cboYJZL_QT";
            this.m_cboYJZL_QT.SelectedIndex = -1;
            this.m_cboYJZL_QT.SelectedItem = null;
            this.m_cboYJZL_QT.SelectionStart = 0;
            this.m_cboYJZL_QT.Size = new System.Drawing.Size(385, 26);
            this.m_cboYJZL_QT.TabIndex = 5;
            this.m_cboYJZL_QT.TextBackColor = System.Drawing.Color.White;
            this.m_cboYJZL_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkYJZL_HJ
            // 
            this.m_chkYJZL_HJ.AutoSize = true;
            this.m_chkYJZL_HJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYJZL_HJ.Location = new System.Drawing.Point(184, 5);
            this.m_chkYJZL_HJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYJZL_HJ.Name = "m_chkYJZL_HJ";
            this.m_chkYJZL_HJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYJZL_HJ.TabIndex = 2;
            this.m_chkYJZL_HJ.Text = "红酒";
            this.m_chkYJZL_HJ.UseVisualStyleBackColor = true;
            // 
            // m_chkYJZL_BJ
            // 
            this.m_chkYJZL_BJ.AutoSize = true;
            this.m_chkYJZL_BJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYJZL_BJ.Location = new System.Drawing.Point(12, 5);
            this.m_chkYJZL_BJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYJZL_BJ.Name = "m_chkYJZL_BJ";
            this.m_chkYJZL_BJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYJZL_BJ.TabIndex = 0;
            this.m_chkYJZL_BJ.Text = "白酒";
            this.m_chkYJZL_BJ.UseVisualStyleBackColor = true;
            // 
            // m_chkYJZL_PJ
            // 
            this.m_chkYJZL_PJ.AutoSize = true;
            this.m_chkYJZL_PJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkYJZL_PJ.Location = new System.Drawing.Point(96, 5);
            this.m_chkYJZL_PJ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkYJZL_PJ.Name = "m_chkYJZL_PJ";
            this.m_chkYJZL_PJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkYJZL_PJ.TabIndex = 1;
            this.m_chkYJZL_PJ.Text = "啤酒";
            this.m_chkYJZL_PJ.UseVisualStyleBackColor = true;
            // 
            // m_chkYJZL_QT
            // 
            this.m_chkYJZL_QT.AutoSize = true;
        }
    }
}
