/*
 * Lays out the tumour follow-up tabs' fields and drug list, and wires their change and draw
 * events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        #region 肿瘤随访页面
        /// <summary>
        /// Sets properties on controls that already exist, so each must be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart9()
        {
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.SelectItemBackColor = Color.White;
            this.tabControl4.SelectItemFontColor = Color.FromArgb(246, 142, 53);
            this.tabControl4.Size = new System.Drawing.Size(986, 562);
            this.tabControl4.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl4.TabIndex = 2;
            this.tabControl4.UnSelectItemBackColor = Color.FromArgb(187, 187, 187);
            this.tabControl4.UnSelectItemFontColor = Color.White;
            this.tabControl4.SelectedIndexChanged += new EventHandler(tabControl4_SelectedIndexChanged);
            // 
            // m_tbpZL
            // 
            this.m_tbpZL.BackColor = Color.White;
            this.m_tbpZL.Controls.Add(this.m_lsvZLEidtDrug);
            this.m_tbpZL.Controls.Add(this.panel99);
            this.m_tbpZL.Controls.Add(this.panel98);
            this.m_tbpZL.Controls.Add(this.panel41);
            this.m_tbpZL.Controls.Add(this.label129);
            this.m_tbpZL.Controls.Add(this.label272);
            this.m_tbpZL.Controls.Add(this.label106);
            this.m_tbpZL.Controls.Add(this.m_dtpZLRecordDate);
            this.m_tbpZL.Controls.Add(this.label105);
            this.m_tbpZL.Controls.Add(this.label127);
            this.m_tbpZL.Controls.Add(this.m_cboZLVisitRecord);
            this.m_tbpZL.Controls.Add(this.label128);
            this.m_tbpZL.ForeColor = Color.Black;
            this.m_tbpZL.Location = new System.Drawing.Point(4, 29);
            this.m_tbpZL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpZL.Name = "m_tbpZL";
            this.m_tbpZL.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_tbpZL.Size = new System.Drawing.Size(978, 529);
            this.m_tbpZL.TabIndex = 0;
            this.m_tbpZL.Text = "第一页";
            // 
            // m_lsvZLEidtDrug
            // 
            this.m_lsvZLEidtDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader60,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32});
            this.m_lsvZLEidtDrug.ContextMenuStrip = contextMenuStrip1;
            this.m_lsvZLEidtDrug.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvZLEidtDrug.ForeColor = Color.Black;
            this.m_lsvZLEidtDrug.FullRowSelect = true;
            this.m_lsvZLEidtDrug.GridLines = true;
            this.m_lsvZLEidtDrug.HideSelection = false;
            this.m_lsvZLEidtDrug.Location = new System.Drawing.Point(96, 360);
            this.m_lsvZLEidtDrug.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvZLEidtDrug.MultiSelect = false;
            this.m_lsvZLEidtDrug.Name = "m_lsvZLEidtDrug";
            this.m_lsvZLEidtDrug.OwnerDraw = true;
            this.m_lsvZLEidtDrug.Size = new System.Drawing.Size(867, 110);
            this.m_lsvZLEidtDrug.TabIndex = 50;
            this.m_lsvZLEidtDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvZLEidtDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvZLEidtDrug.ColumnWidthChanged += new ColumnWidthChangedEventHandler(listView_ColumnWidthChanged);
            this.m_lsvZLEidtDrug.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(listView_DrawColumnHeader);
            this.m_lsvZLEidtDrug.DrawItem += new DrawListViewItemEventHandler(listView_DrawItem);
            this.m_lsvZLEidtDrug.DrawSubItem += new DrawListViewSubItemEventHandler(listView_DrawSubItem);
            this.m_lsvZLEidtDrug.SizeChanged += new EventHandler(listView_SizeChanged);
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "序号";
            this.columnHeader25.Width = 45;
            this.columnHeader60.Text = "用药时间";
            this.columnHeader60.Width = 120;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "药物名称";
            this.columnHeader26.Width = 170;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "用法";
            this.columnHeader27.Width = 70;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "次剂量";
            this.columnHeader29.Text = "单位";
            this.columnHeader29.Width = 50;
            this.columnHeader30.Text = "总剂量";
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "频率";
            this.columnHeader31.Width = 50;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "副作用";
            this.columnHeader32.Width = 108;
            // 
            // panel99
            // 
            this.panel99.Controls.Add(this.label182);
            this.panel99.Controls.Add(this.ctlComboBox14);
            this.panel99.Controls.Add(this.label136);
            this.panel99.Controls.Add(this.label183);
            this.panel99.Controls.Add(this.ctlComboBox8);
            this.panel99.Controls.Add(this.ctlComboBox13);
            this.panel99.Controls.Add(this.ctlComboBox7);
            this.panel99.Controls.Add(this.label181);
            this.panel99.Controls.Add(this.label135);
            this.panel99.Controls.Add(this.label130);
            this.panel99.Controls.Add(this.label134);
            this.panel99.Controls.Add(this.ctlComboBox1);
            this.panel99.Controls.Add(this.label133);
            this.panel99.Controls.Add(this.label131);
            this.panel99.Controls.Add(this.ctlComboBox6);
            this.panel99.Controls.Add(this.label132);
            this.panel99.Location = new System.Drawing.Point(96, 272);
            this.panel99.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel99.Name = "panel99";
            this.panel99.Size = new System.Drawing.Size(867, 81);
            this.panel99.TabIndex = 40;
            this.panel99.Paint += new PaintEventHandler(this.m_PaintPanel);
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Location = new System.Drawing.Point(138, 10);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(23, 20);
            this.label182.TabIndex = 117;
            this.label182.Text = "℃";
            // 
            // ctlComboBox14
            // 
            this.ctlComboBox14.AccessibleDescription = "";
            this.ctlComboBox14.BorderColor = Color.Silver;
            this.ctlComboBox14.DropButtonBackColor = Color.White;
            this.ctlComboBox14.DropButtonCursor = Cursors.Default;
            this.ctlComboBox14.DropButtonForeColor = Color.Black;
            this.ctlComboBox14.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox14.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox14.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox14.ListBackColor = Color.White;
            this.ctlComboBox14.ListForeColor = Color.Black;
            this.ctlComboBox14.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox14.ListSelectedForeColor = Color.White;
            this.ctlComboBox14.Location = new System.Drawing.Point(48, 8);
            this.ctlComboBox14.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox14.MaxLength = 32767;
            this.ctlComboBox14.Name = "ctlComboBox14";
            this.ctlComboBox14.SelectedIndex = -1;
            this.ctlComboBox14.SelectedItem = null;
            this.ctlComboBox14.SelectionStart = 0;
            this.ctlComboBox14.Size = new System.Drawing.Size(86, 26);
            this.ctlComboBox14.TabIndex = 5;
            this.ctlComboBox14.TextBackColor = Color.White;
            this.ctlComboBox14.TextForeColor = Color.Black;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(224, 11);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(40, 20);
            this.label136.TabIndex = 100;
            this.label136.Text = "血压:";
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Location = new System.Drawing.Point(6, 10);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(40, 20);
            this.label183.TabIndex = 115;
            this.label183.Text = "体温:";
            // 
            // ctlComboBox8
            // 
            this.ctlComboBox8.AccessibleDescription = "";
            this.ctlComboBox8.BorderColor = Color.Silver;
            this.ctlComboBox8.DropButtonBackColor = Color.White;
            this.ctlComboBox8.DropButtonCursor = Cursors.Default;
            this.ctlComboBox8.DropButtonForeColor = Color.Black;
            this.ctlComboBox8.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox8.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox8.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox8.ListBackColor = Color.White;
            this.ctlComboBox8.ListForeColor = Color.Black;
            this.ctlComboBox8.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox8.ListSelectedForeColor = Color.White;
            this.ctlComboBox8.Location = new System.Drawing.Point(268, 9);
            this.ctlComboBox8.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox8.MaxLength = 32767;
            this.ctlComboBox8.Name = "ctlComboBox8";
            this.ctlComboBox8.SelectedIndex = -1;
            this.ctlComboBox8.SelectedItem = null;
            this.ctlComboBox8.SelectionStart = 0;
            this.ctlComboBox8.Size = new System.Drawing.Size(86, 26);
            this.ctlComboBox8.TabIndex = 10;
            this.ctlComboBox8.TextBackColor = Color.White;
            this.ctlComboBox8.TextForeColor = Color.Black;
            // 
            // ctlComboBox13
            // 
            this.ctlComboBox13.AccessibleDescription = "";
            this.ctlComboBox13.BorderColor = Color.Silver;
            this.ctlComboBox13.DropButtonBackColor = Color.White;
            this.ctlComboBox13.DropButtonCursor = Cursors.Default;
            this.ctlComboBox13.DropButtonForeColor = Color.Black;
            this.ctlComboBox13.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox13.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox13.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox13.ListBackColor = Color.White;
            this.ctlComboBox13.ListForeColor = Color.Black;
            this.ctlComboBox13.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox13.ListSelectedForeColor = Color.White;
            this.ctlComboBox13.Location = new System.Drawing.Point(268, 44);
            this.ctlComboBox13.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox13.MaxLength = 32767;
            this.ctlComboBox13.Name = "ctlComboBox13";
            this.ctlComboBox13.SelectedIndex = -1;
            this.ctlComboBox13.SelectedItem = null;
            this.ctlComboBox13.SelectionStart = 0;
            this.ctlComboBox13.Size = new System.Drawing.Size(579, 26);
            this.ctlComboBox13.TabIndex = 30;
            this.ctlComboBox13.TextBackColor = Color.White;
            this.ctlComboBox13.TextForeColor = Color.Black;
            // 
            // ctlComboBox7
            // 
            this.ctlComboBox7.AccessibleDescription = "";
            this.ctlComboBox7.BorderColor = Color.Silver;
            this.ctlComboBox7.DropButtonBackColor = Color.White;
            this.ctlComboBox7.DropButtonCursor = Cursors.Default;
            this.ctlComboBox7.DropButtonForeColor = Color.Black;
            this.ctlComboBox7.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox7.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox7.ListBackColor = Color.White;
            this.ctlComboBox7.ListForeColor = Color.Black;
            this.ctlComboBox7.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox7.ListSelectedForeColor = Color.White;
            this.ctlComboBox7.Location = new System.Drawing.Point(411, 9);
            this.ctlComboBox7.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox7.MaxLength = 32767;
            this.ctlComboBox7.Name = "ctlComboBox7";
            this.ctlComboBox7.SelectedIndex = -1;
            this.ctlComboBox7.SelectedItem = null;
            this.ctlComboBox7.SelectionStart = 0;
            this.ctlComboBox7.Size = new System.Drawing.Size(86, 26);
            this.ctlComboBox7.TabIndex = 11;
            this.ctlComboBox7.TextBackColor = Color.White;
            this.ctlComboBox7.TextForeColor = Color.Black;
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Location = new System.Drawing.Point(224, 46);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(40, 20);
            this.label181.TabIndex = 113;
            this.label181.Text = "其他:";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(352, 12);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(61, 20);
            this.label135.TabIndex = 103;
            this.label135.Text = "mmHg/";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(138, 46);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(57, 20);
            this.label130.TabIndex = 110;
            this.label130.Text = "次/分钟";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(499, 12);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(55, 20);
            this.label134.TabIndex = 104;
            this.label134.Text = "mmHg";
            // 
            // ctlComboBox1
            // 
            this.ctlComboBox1.AccessibleDescription = "";
            this.ctlComboBox1.BorderColor = Color.Silver;
            this.ctlComboBox1.DropButtonBackColor = Color.White;
            this.ctlComboBox1.DropButtonCursor = Cursors.Default;
            this.ctlComboBox1.DropButtonForeColor = Color.Black;
            this.ctlComboBox1.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox1.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox1.ListBackColor = Color.White;
            this.ctlComboBox1.ListForeColor = Color.Black;
            this.ctlComboBox1.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox1.ListSelectedForeColor = Color.White;
            this.ctlComboBox1.Location = new System.Drawing.Point(48, 44);
            this.ctlComboBox1.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox1.MaxLength = 32767;
            this.ctlComboBox1.Name = "ctlComboBox1";
            this.ctlComboBox1.SelectedIndex = -1;
            this.ctlComboBox1.SelectedItem = null;
            this.ctlComboBox1.SelectionStart = 0;
            this.ctlComboBox1.Size = new System.Drawing.Size(86, 26);
            this.ctlComboBox1.TabIndex = 25;
            this.ctlComboBox1.TextBackColor = Color.White;
            this.ctlComboBox1.TextForeColor = Color.Black;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(610, 11);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(40, 20);
            this.label133.TabIndex = 105;
            this.label133.Text = "脉搏:";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(6, 46);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(40, 20);
            this.label131.TabIndex = 108;
            this.label131.Text = "呼吸:";
            // 
            // ctlComboBox6
            // 
            this.ctlComboBox6.AccessibleDescription = "";
            this.ctlComboBox6.BorderColor = Color.Silver;
            this.ctlComboBox6.DropButtonBackColor = Color.White;
            this.ctlComboBox6.DropButtonCursor = Cursors.Default;
            this.ctlComboBox6.DropButtonForeColor = Color.Black;
            this.ctlComboBox6.DropDownStyle = ComboBoxStyle.DropDown;
            this.ctlComboBox6.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ctlComboBox6.ListBackColor = Color.White;
            this.ctlComboBox6.ListForeColor = Color.Black;
            this.ctlComboBox6.ListSelectedBackColor = Color.Blue;
            this.ctlComboBox6.ListSelectedForeColor = Color.White;
            this.ctlComboBox6.Location = new System.Drawing.Point(653, 9);
            this.ctlComboBox6.m_BlnEnableItemEventMenu = true;
            this.ctlComboBox6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlComboBox6.MaxLength = 32767;
            this.ctlComboBox6.Name = "ctlComboBox6";
            this.ctlComboBox6.SelectedIndex = -1;
            this.ctlComboBox6.SelectedItem = null;
            this.ctlComboBox6.SelectionStart = 0;
            this.ctlComboBox6.Size = new System.Drawing.Size(86, 26);
            this.ctlComboBox6.TabIndex = 20;
            this.ctlComboBox6.TextBackColor = Color.White;
            this.ctlComboBox6.TextForeColor = Color.Black;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(742, 10);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(57, 20);
            this.label132.TabIndex = 107;
            this.label132.Text = "次/分钟";
            // 
            // panel98
            // 
            this.panel98.Controls.Add(this.m_txtZLDiagnosis);
            this.panel98.Controls.Add(this.label138);
            this.panel98.Controls.Add(this.panel43);
            this.panel98.Controls.Add(this.textBox11);
            this.panel98.Controls.Add(this.textBox12);
            this.panel98.Controls.Add(this.m_dtpZLQZDate);
            this.panel98.Controls.Add(this.label137);
            this.panel98.Controls.Add(this.label178);
            this.panel98.Controls.Add(this.label180);
            this.panel98.Controls.Add(this.label179);
            this.panel98.Location = new System.Drawing.Point(96, 44);
            this.panel98.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel98.Name = "panel98";
            this.panel98.Size = new System.Drawing.Size(867, 176);
            this.panel98.TabIndex = 20;
            this.panel98.Paint += new PaintEventHandler(this.m_PaintPanel);
            // 
            // m_txtZLDiagnosis
            // 
            this.m_txtZLDiagnosis.AccessibleDescription = "肿瘤患者随访记录(第一页)>>患病情况>>诊断";
            this.m_txtZLDiagnosis.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.likeFirstName;
            this.m_txtZLDiagnosis.Location = new System.Drawing.Point(69, 99);
            this.m_txtZLDiagnosis.m_blnFocuseShow = true;
            this.m_txtZLDiagnosis.m_blnIsReGetData = false;
            this.m_txtZLDiagnosis.m_blnPagination = true;
            this.m_txtZLDiagnosis.m_BlnSendTabSelectOK = true;
            this.m_txtZLDiagnosis.m_dtbDataSourse = null;
            this.m_txtZLDiagnosis.m_intDelayTime = 100;
            this.m_txtZLDiagnosis.m_intPageRows = 8;
            this.m_txtZLDiagnosis.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.bottom_center;
            this.m_txtZLDiagnosis.m_listViewSize = new System.Drawing.Point(200, 160);
            this.m_txtZLDiagnosis.m_strFieldsArr = new string[] {
        "usageid_chr",
        "usagename_vchr",
        "pycode_vchr",
        "wbcode_vchr"};
            this.m_txtZLDiagnosis.m_strSaveField = "usageid_chr";
            this.m_txtZLDiagnosis.m_strShowField = "usagename_vchr";
            this.m_txtZLDiagnosis.m_strSQL = null;
            this.m_txtZLDiagnosis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLDiagnosis.Name = "m_txtZLDiagnosis";
            this.m_txtZLDiagnosis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtZLDiagnosis.Size = new System.Drawing.Size(273, 26);
            this.m_txtZLDiagnosis.TabIndex = 10;
            this.m_txtZLDiagnosis.KeyDown += new KeyEventHandler(m_txtZLDiagnosis_KeyDown);
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(6, 8);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(56, 20);
            this.label138.TabIndex = 96;
            this.label138.Text = "症    状:";
            // 
            // panel43
            // 
            this.panel43.Controls.Add(this.m_txtZLZZ_QT);
            this.panel43.Controls.Add(this.m_chkZLZZ_YDZA);
            this.panel43.Controls.Add(this.m_chkZLZZ_PT);
            this.panel43.Controls.Add(this.m_chkZLZZ_JBZK);
            this.panel43.Controls.Add(this.m_chkZLZZ_ZTTT);
            this.panel43.Controls.Add(this.m_chkZLZZ_XN);
            this.panel43.Controls.Add(this.m_chkZLZZ_BX);
            this.panel43.Controls.Add(this.m_chkZLZZ_YSXJ);
            this.panel43.Controls.Add(this.m_chkZLZZ_FZ);
            this.panel43.Controls.Add(this.m_chkZLZZ_QT);
            this.panel43.Controls.Add(this.m_chkZLZZ_XT);
            this.panel43.Controls.Add(this.m_chkZLZZ_XM);
            this.panel43.Controls.Add(this.m_chkZLZZ_XJ);
            this.panel43.Controls.Add(this.m_chkZLZZ_KX);
            this.panel43.Controls.Add(this.m_chkZLZZ_QC);
            this.panel43.Controls.Add(this.m_chkZLZZ_KS);
            this.panel43.Controls.Add(this.m_chkZLZZ_XS);
            this.panel43.Controls.Add(this.m_chkZLZZ_EXOT);
            this.panel43.Controls.Add(this.m_chkZLZZ_TY);
            this.panel43.Controls.Add(this.m_chkZLZZ_TT);
            this.panel43.Location = new System.Drawing.Point(65, 1);
            this.panel43.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(794, 91);
            this.panel43.TabIndex = 5;
            // 
            // m_txtZLZZ_QT
            // 
            this.m_txtZLZZ_QT.AccessibleDescription = "";
            this.m_txtZLZZ_QT.BorderColor = Color.Silver;
            this.m_txtZLZZ_QT.DropButtonBackColor = Color.White;
            this.m_txtZLZZ_QT.DropButtonCursor = Cursors.Default;
            this.m_txtZLZZ_QT.DropButtonForeColor = Color.Black;
            this.m_txtZLZZ_QT.DropDownStyle = ComboBoxStyle.DropDown;
            this.m_txtZLZZ_QT.Enabled = false;
            this.m_txtZLZZ_QT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZLZZ_QT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtZLZZ_QT.ListBackColor = Color.White;
            this.m_txtZLZZ_QT.ListForeColor = Color.Black;
            this.m_txtZLZZ_QT.ListSelectedBackColor = Color.Blue;
            this.m_txtZLZZ_QT.ListSelectedForeColor = Color.White;
            this.m_txtZLZZ_QT.Location = new System.Drawing.Point(98, 59);
            this.m_txtZLZZ_QT.m_BlnEnableItemEventMenu = true;
            this.m_txtZLZZ_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtZLZZ_QT.MaxLength = 32767;
            this.m_txtZLZZ_QT.Name = "m_txtZLZZ_QT";
            this.m_txtZLZZ_QT.SelectedIndex = -1;
            this.m_txtZLZZ_QT.SelectedItem = null;
            this.m_txtZLZZ_QT.SelectionStart = 0;
            this.m_txtZLZZ_QT.Size = new System.Drawing.Size(690, 26);
            this.m_txtZLZZ_QT.TabIndex = 51;
            this.m_txtZLZZ_QT.TextBackColor = Color.White;
            this.m_txtZLZZ_QT.TextForeColor = Color.Black;
            // 
            // m_chkZLZZ_YDZA
            // 
            this.m_chkZLZZ_YDZA.AutoSize = true;
            this.m_chkZLZZ_YDZA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_YDZA.Location = new System.Drawing.Point(674, 32);
            this.m_chkZLZZ_YDZA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_YDZA.Name = "m_chkZLZZ_YDZA";
            this.m_chkZLZZ_YDZA.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_YDZA.TabIndex = 49;
            this.m_chkZLZZ_YDZA.Text = "运动障碍";
            this.m_chkZLZZ_YDZA.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_PT
            // 
            this.m_chkZLZZ_PT.AutoSize = true;
            this.m_chkZLZZ_PT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_PT.Location = new System.Drawing.Point(603, 32);
            this.m_chkZLZZ_PT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_PT.Name = "m_chkZLZZ_PT";
            this.m_chkZLZZ_PT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_PT.TabIndex = 48;
            this.m_chkZLZZ_PT.Text = "偏瘫";
            this.m_chkZLZZ_PT.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_JBZK
            // 
            this.m_chkZLZZ_JBZK.AutoSize = true;
            this.m_chkZLZZ_JBZK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_JBZK.Location = new System.Drawing.Point(500, 32);
            this.m_chkZLZZ_JBZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_JBZK.Name = "m_chkZLZZ_JBZK";
            this.m_chkZLZZ_JBZK.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_JBZK.TabIndex = 47;
            this.m_chkZLZZ_JBZK.Text = "局部肿块";
            this.m_chkZLZZ_JBZK.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_ZTTT
            // 
            this.m_chkZLZZ_ZTTT.AutoSize = true;
            this.m_chkZLZZ_ZTTT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_ZTTT.Location = new System.Drawing.Point(397, 32);
            this.m_chkZLZZ_ZTTT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_ZTTT.Name = "m_chkZLZZ_ZTTT";
            this.m_chkZLZZ_ZTTT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_ZTTT.TabIndex = 46;
            this.m_chkZLZZ_ZTTT.Text = "肢体疼痛";
            this.m_chkZLZZ_ZTTT.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_XN
            // 
            this.m_chkZLZZ_XN.AutoSize = true;
            this.m_chkZLZZ_XN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_XN.Location = new System.Drawing.Point(326, 32);
            this.m_chkZLZZ_XN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_XN.Name = "m_chkZLZZ_XN";
            this.m_chkZLZZ_XN.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_XN.TabIndex = 45;
            this.m_chkZLZZ_XN.Text = "血尿";
            this.m_chkZLZZ_XN.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_BX
            // 
            this.m_chkZLZZ_BX.AutoSize = true;
            this.m_chkZLZZ_BX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_BX.Location = new System.Drawing.Point(256, 32);
            this.m_chkZLZZ_BX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_BX.Name = "m_chkZLZZ_BX";
            this.m_chkZLZZ_BX.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_BX.TabIndex = 44;
            this.m_chkZLZZ_BX.Text = "便血";
            this.m_chkZLZZ_BX.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_YSXJ
            // 
            this.m_chkZLZZ_YSXJ.AutoSize = true;
            this.m_chkZLZZ_YSXJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_YSXJ.Location = new System.Drawing.Point(153, 32);
            this.m_chkZLZZ_YSXJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_YSXJ.Name = "m_chkZLZZ_YSXJ";
            this.m_chkZLZZ_YSXJ.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_YSXJ.TabIndex = 43;
            this.m_chkZLZZ_YSXJ.Text = "饮食下降";
            this.m_chkZLZZ_YSXJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_FZ
            // 
            this.m_chkZLZZ_FZ.AutoSize = true;
            this.m_chkZLZZ_FZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_FZ.Location = new System.Drawing.Point(82, 32);
            this.m_chkZLZZ_FZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_FZ.Name = "m_chkZLZZ_FZ";
            this.m_chkZLZZ_FZ.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_FZ.TabIndex = 10;
            this.m_chkZLZZ_FZ.Text = "腹胀";
            this.m_chkZLZZ_FZ.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_QT
            // 
            this.m_chkZLZZ_QT.AutoSize = true;
            this.m_chkZLZZ_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_QT.Location = new System.Drawing.Point(11, 60);
            this.m_chkZLZZ_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_QT.Name = "m_chkZLZZ_QT";
            this.m_chkZLZZ_QT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_QT.TabIndex = 50;
            this.m_chkZLZZ_QT.Text = "其他症状";
            this.m_chkZLZZ_QT.UseVisualStyleBackColor = true;
            this.m_chkZLZZ_QT.CheckedChanged += new EventHandler(m_chkZLZZ_QT_CheckedChanged);
            // 
            // m_chkZLZZ_XT
            // 
            this.m_chkZLZZ_XT.AutoSize = true;
            this.m_chkZLZZ_XT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_XT.Location = new System.Drawing.Point(11, 32);
            this.m_chkZLZZ_XT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_XT.Name = "m_chkZLZZ_XT";
            this.m_chkZLZZ_XT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_XT.TabIndex = 9;
            this.m_chkZLZZ_XT.Text = "胸痛";
            this.m_chkZLZZ_XT.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_XM
            // 
            this.m_chkZLZZ_XM.AutoSize = true;
            this.m_chkZLZZ_XM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_XM.Location = new System.Drawing.Point(701, 5);
            this.m_chkZLZZ_XM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_XM.Name = "m_chkZLZZ_XM";
            this.m_chkZLZZ_XM.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_XM.TabIndex = 8;
            this.m_chkZLZZ_XM.Text = "胸闷";
            this.m_chkZLZZ_XM.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_XJ
            // 
            this.m_chkZLZZ_XJ.AutoSize = true;
            this.m_chkZLZZ_XJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_XJ.Location = new System.Drawing.Point(619, 5);
            this.m_chkZLZZ_XJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_XJ.Name = "m_chkZLZZ_XJ";
            this.m_chkZLZZ_XJ.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_XJ.TabIndex = 7;
            this.m_chkZLZZ_XJ.Text = "心悸";
            this.m_chkZLZZ_XJ.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_KX
            // 
            this.m_chkZLZZ_KX.AutoSize = true;
            this.m_chkZLZZ_KX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_KX.Location = new System.Drawing.Point(537, 5);
            this.m_chkZLZZ_KX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_KX.Name = "m_chkZLZZ_KX";
            this.m_chkZLZZ_KX.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_KX.TabIndex = 6;
            this.m_chkZLZZ_KX.Text = "咯血";
            this.m_chkZLZZ_KX.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_QC
            // 
            this.m_chkZLZZ_QC.AutoSize = true;
            this.m_chkZLZZ_QC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_QC.Location = new System.Drawing.Point(454, 5);
            this.m_chkZLZZ_QC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_QC.Name = "m_chkZLZZ_QC";
            this.m_chkZLZZ_QC.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_QC.TabIndex = 5;
            this.m_chkZLZZ_QC.Text = "气喘";
            this.m_chkZLZZ_QC.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_KS
            // 
            this.m_chkZLZZ_KS.AutoSize = true;
            this.m_chkZLZZ_KS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_KS.Location = new System.Drawing.Point(372, 5);
            this.m_chkZLZZ_KS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_KS.Name = "m_chkZLZZ_KS";
            this.m_chkZLZZ_KS.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_KS.TabIndex = 4;
            this.m_chkZLZZ_KS.Text = "咳嗽";
            this.m_chkZLZZ_KS.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_XS
            // 
            this.m_chkZLZZ_XS.AutoSize = true;
            this.m_chkZLZZ_XS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_XS.Location = new System.Drawing.Point(290, 5);
            this.m_chkZLZZ_XS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_XS.Name = "m_chkZLZZ_XS";
            this.m_chkZLZZ_XS.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_XS.TabIndex = 3;
            this.m_chkZLZZ_XS.Text = "消瘦";
            this.m_chkZLZZ_XS.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_EXOT
            // 
            this.m_chkZLZZ_EXOT.AutoSize = true;
            this.m_chkZLZZ_EXOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_EXOT.Location = new System.Drawing.Point(176, 5);
            this.m_chkZLZZ_EXOT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_EXOT.Name = "m_chkZLZZ_EXOT";
            this.m_chkZLZZ_EXOT.Size = new System.Drawing.Size(81, 24);
            this.m_chkZLZZ_EXOT.TabIndex = 2;
            this.m_chkZLZZ_EXOT.Text = "恶心呕吐";
            this.m_chkZLZZ_EXOT.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_TY
            // 
            this.m_chkZLZZ_TY.AutoSize = true;
            this.m_chkZLZZ_TY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_TY.Location = new System.Drawing.Point(93, 5);
            this.m_chkZLZZ_TY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_TY.Name = "m_chkZLZZ_TY";
            this.m_chkZLZZ_TY.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_TY.TabIndex = 1;
            this.m_chkZLZZ_TY.Text = "头晕";
            this.m_chkZLZZ_TY.UseVisualStyleBackColor = true;
            // 
            // m_chkZLZZ_TT
            // 
            this.m_chkZLZZ_TT.AutoSize = true;
            this.m_chkZLZZ_TT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkZLZZ_TT.Location = new System.Drawing.Point(11, 5);
            this.m_chkZLZZ_TT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkZLZZ_TT.Name = "m_chkZLZZ_TT";
            this.m_chkZLZZ_TT.Size = new System.Drawing.Size(53, 24);
            this.m_chkZLZZ_TT.TabIndex = 0;
            this.m_chkZLZZ_TT.Text = "头疼";
            this.m_chkZLZZ_TT.UseVisualStyleBackColor = true;
            // 
            // textBox11
            // 
            this.textBox11.AccessibleDescription = "肿瘤患者随访记录(第一页)>>患病情况>>并发症";
            this.textBox11.BorderColor = Color.Silver;
            this.textBox11.DropButtonBackColor = Color.White;
            this.textBox11.DropButtonCursor = Cursors.Default;
            this.textBox11.DropButtonForeColor = Color.Black;
            this.textBox11.DropDownStyle = ComboBoxStyle.DropDown;
            this.textBox11.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox11.ListBackColor = Color.White;
            this.textBox11.ListForeColor = Color.Black;
            this.textBox11.ListSelectedBackColor = Color.Blue;
            this.textBox11.ListSelectedForeColor = Color.White;
            this.textBox11.Location = new System.Drawing.Point(70, 137);
            this.textBox11.m_BlnEnableItemEventMenu = true;
            this.textBox11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox11.MaxLength = 32767;
            this.textBox11.Name = "textBox11";
            this.textBox11.SelectedIndex = -1;
            this.textBox11.SelectedItem = null;
            this.textBox11.SelectionStart = 0;
            this.textBox11.Size = new System.Drawing.Size(781, 26);
            this.textBox11.TabIndex = 25;
            this.textBox11.TextBackColor = Color.White;
            this.textBox11.TextForeColor = Color.Black;
            // 
            // textBox12
            // 
            this.textBox12.AccessibleDescription = "";
            this.textBox12.BorderColor = Color.Silver;
            this.textBox12.DropButtonBackColor = Color.White;
            this.textBox12.DropButtonCursor = Cursors.Default;
            this.textBox12.DropButtonForeColor = Color.Black;
            this.textBox12.DropDownStyle = ComboBoxStyle.DropDown;
            this.textBox12.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox12.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox12.ListBackColor = Color.White;
            this.textBox12.ListForeColor = Color.Black;
            this.textBox12.ListSelectedBackColor = Color.Blue;
            this.textBox12.ListSelectedForeColor = Color.White;
            this.textBox12.Location = new System.Drawing.Point(678, 99);
            this.textBox12.m_BlnEnableItemEventMenu = true;
            this.textBox12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox12.MaxLength = 32767;
            this.textBox12.Name = "textBox12";
            this.textBox12.SelectedIndex = -1;
            this.textBox12.SelectedItem = null;
            this.textBox12.SelectionStart = 0;
            this.textBox12.Size = new System.Drawing.Size(175, 26);
            this.textBox12.TabIndex = 20;
            this.textBox12.TextBackColor = Color.White;
            this.textBox12.TextForeColor = Color.Black;
            // 
            // m_dtpZLQZDate
            // 
            this.m_dtpZLQZDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpZLQZDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpZLQZDate.Location = new System.Drawing.Point(434, 99);
            this.m_dtpZLQZDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.Format3;
            this.m_dtpZLQZDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpZLQZDate.Mask = "0000年90月90日";
            this.m_dtpZLQZDate.Name = "m_dtpZLQZDate";
            this.m_dtpZLQZDate.Size = new System.Drawing.Size(148, 26);
            this.m_dtpZLQZDate.TabIndex = 15;
            this.m_dtpZLQZDate.ValidatingType = typeof(System.DateTime);
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(7, 139);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(54, 20);
            this.label137.TabIndex = 98;
            this.label137.Text = "并发症:";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Location = new System.Drawing.Point(5, 101);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(56, 20);
            this.label178.TabIndex = 99;
            this.label178.Text = "诊    断:";
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Location = new System.Drawing.Point(606, 101);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(68, 20);
            this.label180.TabIndex = 101;
            this.label180.Text = "确诊单位:";
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Location = new System.Drawing.Point(360, 102);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(68, 20);
            this.label179.TabIndex = 100;
            this.label179.Text = "确诊时间:";
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.radioButton12);
            this.panel41.Controls.Add(this.radioButton13);
            this.panel41.Controls.Add(this.radioButton14);
            this.panel41.Location = new System.Drawing.Point(96, 227);
            this.panel41.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(259, 38);
            this.panel41.TabIndex = 30;
            this.panel41.Paint += new PaintEventHandler(this.m_PaintPanel);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton12.Location = new System.Drawing.Point(163, 6);
            this.radioButton12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(54, 24);
            this.radioButton12.TabIndex = 2;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "电话";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new EventHandler(this.radioButton12_CheckedChanged);
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton13.Location = new System.Drawing.Point(86, 6);
            this.radioButton13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(54, 24);
            this.radioButton13.TabIndex = 1;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "家庭";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton14.Location = new System.Drawing.Point(8, 6);
            this.radioButton14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(54, 24);
            this.radioButton14.TabIndex = 0;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "门诊";
            this.radioButton14.UseVisualStyleBackColor = true;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(20, 364);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(68, 20);
            this.label129.TabIndex = 442;
            this.label129.Text = "用药情况:";
            // 
            // label272
            // 
            this.label272.AutoSize = true;
            this.label272.Location = new System.Drawing.Point(22, 276);
            this.label272.Name = "label272";
            this.label272.Size = new System.Drawing.Size(68, 20);
            this.label272.TabIndex = 442;
            this.label272.Text = "检查情况:";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(22, 235);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(68, 20);
            this.label106.TabIndex = 442;
            this.label106.Text = "随访分类:";
            // 
            // m_dtpZLRecordDate
            // 
            this.m_dtpZLRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpZLRecordDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpZLRecordDate.Location = new System.Drawing.Point(96, 10);
            this.m_dtpZLRecordDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.FormatWithTime1;
            this.m_dtpZLRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpZLRecordDate.Mask = "0000年90月90日 90时90分";
            this.m_dtpZLRecordDate.Name = "m_dtpZLRecordDate";
            this.m_dtpZLRecordDate.Size = new System.Drawing.Size(219, 26);
            this.m_dtpZLRecordDate.TabIndex = 10;
            this.m_dtpZLRecordDate.ValidatingType = typeof(System.DateTime);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(22, 48);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(68, 20);
            this.label105.TabIndex = 440;
            this.label105.Text = "患病情况:";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(16, 12);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(74, 20);
            this.label127.TabIndex = 440;
            this.label127.Text = "*随访日期:";
            // 
            // m_cboZLVisitRecord
            // 
            this.m_cboZLVisitRecord.BackColor = Color.White;
            this.m_cboZLVisitRecord.FormattingEnabled = true;
            this.m_cboZLVisitRecord.Location = new System.Drawing.Point(751, 8);
            this.m_cboZLVisitRecord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboZLVisitRecord.Name = "m_cboZLVisitRecord";
            this.m_cboZLVisitRecord.Size = new System.Drawing.Size(211, 28);
            this.m_cboZLVisitRecord.TabIndex = 439;
            this.m_cboZLVisitRecord.SelectedIndexChanged += new EventHandler(this.m_cboZLVisitRecord_SelectedIndexChanged);
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(648, 11);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(96, 20);
            this.label128.TabIndex = 438;
            this.label128.Text = "历次随访记录:";
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = Color.White;
            this.tabPage8.Controls.Add(this.panel101);
            this.tabPage8.Controls.Add(this.panel46);
            this.tabPage8.Controls.Add(this.label273);
            this.tabPage8.Controls.Add(this.label143);
            this.tabPage8.Controls.Add(this.label141);
            this.tabPage8.Controls.Add(this.panel100);
            this.tabPage8.Controls.Add(this.m_txtListEntryPersonZLSF);
            this.tabPage8.Controls.Add(this.m_lbEntryPersonZLSF);
            this.tabPage8.Controls.Add(this.m_txtZLRecord);
            this.tabPage8.Controls.Add(this.label139);
            this.tabPage8.Controls.Add(this.m_dtpZLNextDate);
            this.tabPage8.Controls.Add(this.label140);
            this.tabPage8.Location = new System.Drawing.Point(4, 29);
            this.tabPage8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage8.Size = new System.Drawing.Size(978, 529);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "第二页";
            // 
            // panel101
            // 
            this.panel101.Controls.Add(this.panel51);
            this.panel101.Controls.Add(this.panel50);
            this.panel101.Controls.Add(this.panel47);
            this.panel101.Controls.Add(this.label145);
            this.panel101.Controls.Add(this.panel49);
            this.panel101.Controls.Add(this.label144);
            this.panel101.Controls.Add(this.label146);
            this.panel101.Controls.Add(this.label152);
            this.panel101.Controls.Add(this.panel52);
            this.panel101.Controls.Add(this.panel48);
            this.panel101.Controls.Add(this.label147);
            this.panel101.Controls.Add(this.label148);
            this.panel101.Location = new System.Drawing.Point(89, 152);
            this.panel101.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel101.Name = "panel101";
            this.panel101.Size = new System.Drawing.Size(876, 183);
            this.panel101.TabIndex = 300;
            this.panel101.Paint += new PaintEventHandler(this.m_PaintPanel);
            // 
            // panel51
            // 
            this.panel51.Controls.Add(this.checkBox74);
            this.panel51.Controls.Add(this.checkBox75);
            this.panel51.Enabled = false;
            this.panel51.Location = new System.Drawing.Point(387, 73);
            this.panel51.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(251, 36);
            this.panel51.TabIndex = 5;
            // 
            // checkBox74
            // 
            this.checkBox74.AutoSize = true;
            this.checkBox74.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox74.Location = new System.Drawing.Point(141, 6);
            this.checkBox74.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox74.Name = "checkBox74";
            this.checkBox74.Size = new System.Drawing.Size(81, 24);
            this.checkBox74.TabIndex = 1;
            this.checkBox74.Text = "患者要求";
            this.checkBox74.UseVisualStyleBackColor = true;
            // 
            // checkBox75
            // 
            this.checkBox75.AutoSize = true;
            this.checkBox75.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox75.Location = new System.Drawing.Point(6, 6);
            this.checkBox75.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox75.Name = "checkBox75";
            this.checkBox75.Size = new System.Drawing.Size(109, 24);
            this.checkBox75.TabIndex = 0;
            this.checkBox75.Text = "符合转诊条件";
            this.checkBox75.UseVisualStyleBackColor = true;
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.textBox7);
            this.panel50.Controls.Add(this.checkBox68);
            this.panel50.Controls.Add(this.checkBox69);
            this.panel50.Controls.Add(this.checkBox70);
            this.panel50.Controls.Add(this.checkBox71);
            this.panel50.Controls.Add(this.checkBox72);
            this.panel50.Controls.Add(this.checkBox73);
            this.panel50.Enabled = false;
            this.panel50.Location = new System.Drawing.Point(133, 108);
            this.panel50.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(722, 36);
            this.panel50.TabIndex = 6;
            // 
            // textBox7
            // 
            this.textBox7.AccessibleDescription = "";
            this.textBox7.BorderColor = Color.Silver;
            this.textBox7.DropButtonBackColor = Color.White;
            this.textBox7.DropButtonCursor = Cursors.Default;
            this.textBox7.DropButtonForeColor = Color.Black;
            this.textBox7.DropDownStyle = ComboBoxStyle.DropDown;
            this.textBox7.Enabled = false;
            this.textBox7.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox7.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.textBox7.ListBackColor = Color.White;
            this.textBox7.ListForeColor = Color.Black;
            this.textBox7.ListSelectedBackColor = Color.Blue;
            this.textBox7.ListSelectedForeColor = Color.White;
            this.textBox7.Location = new System.Drawing.Point(563, 5);
            this.textBox7.m_BlnEnableItemEventMenu = true;
            this.textBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox7.MaxLength = 32767;
            this.textBox7.Name = "textBox7";
            this.textBox7.SelectedIndex = -1;
            this.textBox7.SelectedItem = null;
            this.textBox7.SelectionStart = 0;
            this.textBox7.Size = new System.Drawing.Size(152, 26);
            this.textBox7.TabIndex = 115;
            this.textBox7.TextBackColor = Color.White;
            this.textBox7.TextForeColor = Color.Black;
            // 
            // checkBox68
            // 
            this.checkBox68.AutoSize = true;
            this.checkBox68.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox68.Location = new System.Drawing.Point(506, 6);
            this.checkBox68.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox68.Name = "checkBox68";
            this.checkBox68.Size = new System.Drawing.Size(53, 24);
            this.checkBox68.TabIndex = 5;
            this.checkBox68.Text = "其他";
            this.checkBox68.UseVisualStyleBackColor = true;
            this.checkBox68.CheckedChanged += new EventHandler(this.checkBox68_CheckedChanged);
            // 
            // checkBox69
            // 
            this.checkBox69.AutoSize = true;
            this.checkBox69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox69.Location = new System.Drawing.Point(413, 6);
            this.checkBox69.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox69.Name = "checkBox69";
            this.checkBox69.Size = new System.Drawing.Size(81, 24);
            this.checkBox69.TabIndex = 4;
            this.checkBox69.Text = "专科随访";
            this.checkBox69.UseVisualStyleBackColor = true;
            // 
            // checkBox70
            // 
            this.checkBox70.AutoSize = true;
            this.checkBox70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox70.Location = new System.Drawing.Point(319, 6);
            this.checkBox70.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox70.Name = "checkBox70";
            this.checkBox70.Size = new System.Drawing.Size(81, 24);
            this.checkBox70.TabIndex = 3;
            this.checkBox70.Text = "化验检查";
            this.checkBox70.UseVisualStyleBackColor = true;
            // 
            // checkBox71
            // 
            this.checkBox71.AutoSize = true;
            this.checkBox71.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox71.Location = new System.Drawing.Point(193, 6);
            this.checkBox71.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox71.Name = "checkBox71";
            this.checkBox71.Size = new System.Drawing.Size(109, 24);
            this.checkBox71.TabIndex = 2;
            this.checkBox71.Text = "调整治疗方案";
            this.checkBox71.UseVisualStyleBackColor = true;
            // 
            // checkBox72
            // 
            this.checkBox72.AutoSize = true;
            this.checkBox72.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox72.Location = new System.Drawing.Point(99, 6);
            this.checkBox72.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox72.Name = "checkBox72";
            this.checkBox72.Size = new System.Drawing.Size(81, 24);
            this.checkBox72.TabIndex = 1;
            this.checkBox72.Text = "疑难重症";
            this.checkBox72.UseVisualStyleBackColor = true;
            // 
            // checkBox73
            // 
            this.checkBox73.AutoSize = true;
            this.checkBox73.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox73.Location = new System.Drawing.Point(6, 6);
            this.checkBox73.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBox73.Name = "checkBox73";
            this.checkBox73.Size = new System.Drawing.Size(81, 24);
            this.checkBox73.TabIndex = 0;
            this.checkBox73.Text = "明确诊断";
            this.checkBox73.UseVisualStyleBackColor = true;
            // 
            // panel47
            // 
            this.panel47.Controls.Add(this.radioButton18);
            this.panel47.Controls.Add(this.radioButton19);
            this.panel47.Controls.Add(this.radioButton20);
            this.panel47.Location = new System.Drawing.Point(110, 143);
            this.panel47.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(351, 36);
            this.panel47.TabIndex = 7;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton18.Location = new System.Drawing.Point(194, 6);
        }
        #endregion
    }
}
