/*
 * Configures the delivery-record part of the pregnancy-management control: complication check
 * boxes, blood-pressure and bleeding inputs, labor-time masked fields, dictionary lookups and the
 * newborn grid, whose columns bind through DataPropertyName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using System.ServiceModel;
using jalmeDor.Ehr.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using ZedGraph;
using System.Drawing.Imaging;
using System.Drawing;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇管理
    /// </summary>
    public partial class ctlPregnantManageNew : ctlCSBaseControl, IWorkItem
    {
        #region 初始化界面
        /// <summary>
        /// Ends by attaching panel1 and toolStrip1, hooking the Load handler, then calling EndInit
        /// and ResumeLayout on every grid and container.
        /// </summary>
        private void InitializeComponentPart10()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_chkCHBOther.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBOther.TabIndex = 7;
            this.m_chkCHBOther.Text = "其他";
            this.m_chkCHBOther.UseVisualStyleBackColor = true;
            //
            // m_chkCHBScathe
            //
            this.m_chkCHBScathe.AutoSize = true;
            this.m_chkCHBScathe.Location = new System.Drawing.Point(96, 27);
            this.m_chkCHBScathe.Name = "m_chkCHBScathe";
            this.m_chkCHBScathe.Size = new System.Drawing.Size(96, 18);
            this.m_chkCHBScathe.TabIndex = 5;
            this.m_chkCHBScathe.Text = "软产道损伤";
            this.m_chkCHBScathe.UseVisualStyleBackColor = true;
            //
            // m_chkCHBEpilepsy
            //
            this.m_chkCHBEpilepsy.AutoSize = true;
            this.m_chkCHBEpilepsy.Location = new System.Drawing.Point(9, 27);
            this.m_chkCHBEpilepsy.Name = "m_chkCHBEpilepsy";
            this.m_chkCHBEpilepsy.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBEpilepsy.TabIndex = 4;
            this.m_chkCHBEpilepsy.Text = "子痫";
            this.m_chkCHBEpilepsy.UseVisualStyleBackColor = true;
            //
            // m_chkCHBStrait
            //
            this.m_chkCHBStrait.AutoSize = true;
            this.m_chkCHBStrait.Location = new System.Drawing.Point(196, 7);
            this.m_chkCHBStrait.Name = "m_chkCHBStrait";
            this.m_chkCHBStrait.Size = new System.Drawing.Size(110, 18);
            this.m_chkCHBStrait.TabIndex = 2;
            this.m_chkCHBStrait.Text = "胎儿宫内窘迫";
            this.m_chkCHBStrait.UseVisualStyleBackColor = true;
            //
            // m_chkCHBEarlyBreak
            //
            this.m_chkCHBEarlyBreak.AutoSize = true;
            this.m_chkCHBEarlyBreak.Location = new System.Drawing.Point(9, 7);
            this.m_chkCHBEarlyBreak.Name = "m_chkCHBEarlyBreak";
            this.m_chkCHBEarlyBreak.Size = new System.Drawing.Size(82, 18);
            this.m_chkCHBEarlyBreak.TabIndex = 0;
            this.m_chkCHBEarlyBreak.Text = "胎膜早破";
            this.m_chkCHBEarlyBreak.UseVisualStyleBackColor = true;
            //
            // m_chkCHBSluggish
            //
            this.m_chkCHBSluggish.AutoSize = true;
            this.m_chkCHBSluggish.Location = new System.Drawing.Point(96, 7);
            this.m_chkCHBSluggish.Name = "m_chkCHBSluggish";
            this.m_chkCHBSluggish.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBSluggish.TabIndex = 1;
            this.m_chkCHBSluggish.Text = "滞产";
            this.m_chkCHBSluggish.UseVisualStyleBackColor = true;
            //
            // label210
            //
            this.label210.AutoSize = true;
            this.label210.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label210.Location = new System.Drawing.Point(195, 44);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(154, 14);
            this.label210.TabIndex = 6;
            this.label210.Text = "mmHg 产后舒张压(mmHg)";
            //
            // textBox7
            //
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox7.Location = new System.Drawing.Point(125, 40);
            this.textBox7.MaxLength = 3;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(70, 23);
            this.textBox7.TabIndex = 2;
            //
            // label211
            //
            this.label211.AutoSize = true;
            this.label211.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label211.Location = new System.Drawing.Point(5, 45);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(119, 14);
            this.label211.TabIndex = 4;
            this.label211.Text = "产后收缩压(mmHg)";
            //
            // label212
            //
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(258, 73);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(63, 14);
            this.label212.TabIndex = 9;
            this.label212.Text = "新生胎别";
            //
            // groupBox28
            //
            groupBox28.Controls.Add(m_dgvCHBNewBabyRecord);
            groupBox28.Location = new System.Drawing.Point(7, 174);
            groupBox28.Name = "groupBox28";
            groupBox28.Size = new System.Drawing.Size(414, 157);
            groupBox28.TabIndex = 6;
            groupBox28.TabStop = false;
            groupBox28.Text = "新生儿情况";
            //
            // m_dgvCHBNewBabyRecord
            //
            this.m_dgvCHBNewBabyRecord.BackgroundColor = System.Drawing.SystemColors.Info;
            this.m_dgvCHBNewBabyRecord.ColumnHeadersHeight = 28;
            this.m_dgvCHBNewBabyRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvCHBNewBabyRecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {    this.m_colCHBSeq,    this.m_colCHBSex,    this.m_colCHBWeight,    this.m_colCHBHigh,    this.m_colCHBLive, colNewBabyID});
            this.m_dgvCHBNewBabyRecord.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_dgvCHBNewBabyRecord.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dgvCHBNewBabyRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCHBNewBabyRecord.Location = new System.Drawing.Point(3, 19);
            this.m_dgvCHBNewBabyRecord.Name = "m_dgvCHBNewBabyRecord";
            this.m_dgvCHBNewBabyRecord.RowHeadersWidth = 20;
            this.m_dgvCHBNewBabyRecord.RowTemplate.Height = 23;
            this.m_dgvCHBNewBabyRecord.Size = new System.Drawing.Size(408, 132);
            this.m_dgvCHBNewBabyRecord.TabIndex = 0;
            this.m_dgvCHBNewBabyRecord.TabStop = false;
            //
            // m_colCHBSeq
            //
            this.m_colCHBSeq.DataPropertyName = "neonatalnumb_int";
            this.m_colCHBSeq.HeaderText = "序号";
            this.m_colCHBSeq.Name = "m_colCHBSeq";
            this.m_colCHBSeq.Visible = false;
            this.m_colCHBSeq.Width = 50;
            //
            // m_colCHBSex
            //
            this.m_colCHBSex.DataPropertyName = "neonatalsex_int";
            this.m_colCHBSex.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_colCHBSex.HeaderText = "性别";
            this.m_colCHBSex.Name = "m_colCHBSex";
            this.m_colCHBSex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colCHBSex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colCHBSex.Width = 130;
            //
            // m_colCHBWeight
            //
            this.m_colCHBWeight.DataPropertyName = "bodyweight_int";
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.m_colCHBWeight.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_colCHBWeight.HeaderText = "体重(g)";
            this.m_colCHBWeight.Name = "m_colCHBWeight";
            this.m_colCHBWeight.Width = 80;
            //
            // m_colCHBHigh
            //
            this.m_colCHBHigh.DataPropertyName = "infantometer_int";
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.m_colCHBHigh.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_colCHBHigh.HeaderText = "身长(cm)";
            this.m_colCHBHigh.Name = "m_colCHBHigh";
            this.m_colCHBHigh.Width = 80;
            //
            // m_colCHBLive
            //
            this.m_colCHBLive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colCHBLive.DataPropertyName = "survivalstate_vchr";
            this.m_colCHBLive.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.m_colCHBLive.HeaderText = "存活情况";
            this.m_colCHBLive.Items.AddRange(new object[] {    "存活",    "死亡"});
            this.m_colCHBLive.Name = "m_colCHBLive";
            this.m_colCHBLive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colCHBLive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colNewBabyID
            // 
            this.colNewBabyID.DataPropertyName = "seqid_int";
            this.colNewBabyID.HeaderText = "";
            this.colNewBabyID.MinimumWidth = 2;
            this.colNewBabyID.Name = "colNewBabyID";
            this.colNewBabyID.Visible = false;
            this.colNewBabyID.Width = 2;
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(9, 375);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(35, 14);
            this.label213.TabIndex = 9;
            this.label213.Text = "原因";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(206, 343);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(63, 14);
            this.label214.TabIndex = 7;
            this.label214.Text = "转院时间";
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(6, 78);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(84, 14);
            this.label215.TabIndex = 11;
            this.label215.Text = "产时并发症:";
            // 
            // m_txtCHBPospartum2
            // 
            this.m_txtCHBPospartum2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHBPospartum2.Location = new System.Drawing.Point(347, 14);
            this.m_txtCHBPospartum2.MaxLength = 4;
            this.m_txtCHBPospartum2.Name = "m_txtCHBPospartum2";
            this.m_txtCHBPospartum2.Size = new System.Drawing.Size(70, 23);
            this.m_txtCHBPospartum2.TabIndex = 1;
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point(208, 19);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(140, 14);
            this.label216.TabIndex = 2;
            this.label216.Text = "产后2小时出血量(ml)";
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point(19, 19);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(105, 14);
            this.label217.TabIndex = 0;
            this.label217.Text = "产时出血量(ml)";
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox13.Controls.Add(this.m_cboCHBPreDrug);
            this.groupBox13.Controls.Add(this.objPanel);
            this.groupBox13.Controls.Add(this.m_cboCHBWoCase1);
            this.groupBox13.Controls.Add(this.comboBox61);
            this.groupBox13.Controls.Add(this.comboBox41);
            this.groupBox13.Controls.Add(this.comboBox51);
            this.groupBox13.Controls.Add(this.m_dtpCHBTotal);
            this.groupBox13.Controls.Add(this.m_dtpCHBPlacentaOut);
            this.groupBox13.Controls.Add(this.m_dtpCHBChildOut);
            this.groupBox13.Controls.Add(this.m_dtpCHBAllOpen);
            this.groupBox13.Controls.Add(this.m_dtpCHBBreach);
            this.groupBox13.Controls.Add(this.m_dtpCHBWithdraw);
            this.groupBox13.Controls.Add(this.label218);
            this.groupBox13.Controls.Add(this.label219);
            this.groupBox13.Controls.Add(this.m_chkCHBDystocia);
            this.groupBox13.Controls.Add(this.m_chkCHBSmooth);
            this.groupBox13.Controls.Add(this.label220);
            this.groupBox13.Controls.Add(this.label221);
            this.groupBox13.Controls.Add(this.label222);
            this.groupBox13.Controls.Add(this.label223);
            this.groupBox13.Controls.Add(this.label224);
            this.groupBox13.Controls.Add(this.label225);
            this.groupBox13.Controls.Add(this.label226);
            this.groupBox13.Controls.Add(this.m_chkCHBBreach);
            this.groupBox13.Controls.Add(this.m_chkCHBAutoBreach);
            this.groupBox13.Controls.Add(this.label227);
            this.groupBox13.Controls.Add(this.label228);
            this.groupBox13.Controls.Add(this.label229);
            this.groupBox13.Location = new System.Drawing.Point(2, 58);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(411, 406);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            // 
            // m_cboCHBPreDrug
            // 
            this.m_cboCHBPreDrug.AccessibleDescription = "";
            this.m_cboCHBPreDrug.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHBPreDrug.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHBPreDrug.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHBPreDrug.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHBPreDrug.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHBPreDrug.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBPreDrug.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBPreDrug.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHBPreDrug.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHBPreDrug.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHBPreDrug.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHBPreDrug.Location = new System.Drawing.Point(73, 371);
            this.m_cboCHBPreDrug.m_BlnEnableItemEventMenu = true;
            this.m_cboCHBPreDrug.MaxLength = 50;
            this.m_cboCHBPreDrug.Name = "m_cboCHBPreDrug";
            this.m_cboCHBPreDrug.SelectedIndex = -1;
            this.m_cboCHBPreDrug.SelectedItem = null;
            this.m_cboCHBPreDrug.SelectionStart = 0;
            this.m_cboCHBPreDrug.Size = new System.Drawing.Size(327, 23);
            this.m_cboCHBPreDrug.TabIndex = 17;
            this.m_cboCHBPreDrug.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHBPreDrug.TextForeColor = System.Drawing.Color.Black;
            // 
            // objPanel
            // 
            this.objPanel.Controls.Add(this.eheckBox1);
            this.objPanel.Controls.Add(this.dm_chkCHBCaul);
            this.objPanel.Controls.Add(this.bm_chkCHBShell);
            this.objPanel.Controls.Add(this.am_chkCHBAutoOut);
            this.objPanel.Controls.Add(this.cm_chkCHBFull);
            this.objPanel.Location = new System.Drawing.Point(6, 277);
            this.objPanel.Name = "objPanel";
            this.objPanel.Size = new System.Drawing.Size(394, 26);
            this.objPanel.TabIndex = 14;
            // 
            // eheckBox1
            // 
            this.eheckBox1.AutoSize = true;
            this.eheckBox1.Location = new System.Drawing.Point(332, 6);
            this.eheckBox1.Name = "eheckBox1";
            this.eheckBox1.Size = new System.Drawing.Size(54, 18);
            this.eheckBox1.TabIndex = 4;
            this.eheckBox1.Text = "滞留";
            this.eheckBox1.UseVisualStyleBackColor = true;
            // 
            // dm_chkCHBCaul
            // 
            this.dm_chkCHBCaul.AutoSize = true;
            this.dm_chkCHBCaul.Location = new System.Drawing.Point(257, 6);
            this.dm_chkCHBCaul.Name = "dm_chkCHBCaul";
            this.dm_chkCHBCaul.Size = new System.Drawing.Size(68, 18);
            this.dm_chkCHBCaul.TabIndex = 3;
            this.dm_chkCHBCaul.Text = "不完整";
            this.dm_chkCHBCaul.UseVisualStyleBackColor = true;
            // 
            // bm_chkCHBShell
            // 
            this.bm_chkCHBShell.AutoSize = true;
            this.bm_chkCHBShell.Location = new System.Drawing.Point(58, 6);
            this.bm_chkCHBShell.Name = "bm_chkCHBShell";
            this.bm_chkCHBShell.Size = new System.Drawing.Size(68, 18);
            this.bm_chkCHBShell.TabIndex = 1;
            this.bm_chkCHBShell.Text = "手术产";
            this.bm_chkCHBShell.UseVisualStyleBackColor = true;
            // 
            // am_chkCHBAutoOut
            // 
            this.am_chkCHBAutoOut.AutoSize = true;
            this.am_chkCHBAutoOut.Location = new System.Drawing.Point(7, 6);
            this.am_chkCHBAutoOut.Name = "am_chkCHBAutoOut";
            this.am_chkCHBAutoOut.Size = new System.Drawing.Size(54, 18);
            this.am_chkCHBAutoOut.TabIndex = 0;
            this.am_chkCHBAutoOut.Text = "自产";
            this.am_chkCHBAutoOut.UseVisualStyleBackColor = true;
            // 
            // cm_chkCHBFull
            // 
            this.cm_chkCHBFull.AutoSize = true;
            this.cm_chkCHBFull.Location = new System.Drawing.Point(170, 6);
            this.cm_chkCHBFull.Name = "cm_chkCHBFull";
            this.cm_chkCHBFull.Size = new System.Drawing.Size(82, 18);
            this.cm_chkCHBFull.TabIndex = 2;
            this.cm_chkCHBFull.Text = "胎盘完整";
            this.cm_chkCHBFull.UseVisualStyleBackColor = true;
            // 
            // m_cboCHBWoCase1
            // 
            this.m_cboCHBWoCase1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cboCHBWoCase1.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_cboCHBWoCase1.Location = new System.Drawing.Point(73, 341);
            this.m_cboCHBWoCase1.m_blnFocuseShow = true;
            this.m_cboCHBWoCase1.m_blnIsReGetData = false;
            this.m_cboCHBWoCase1.m_blnPagination = false;
            this.m_cboCHBWoCase1.m_BlnSendTabSelectOK = true;
            this.m_cboCHBWoCase1.m_dtbDataSourse = null;
            this.m_cboCHBWoCase1.m_intDelayTime = 100;
            this.m_cboCHBWoCase1.m_intPageRows = 10;
            this.m_cboCHBWoCase1.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_cboCHBWoCase1.m_listViewSize = new System.Drawing.Point(220, 100);
            this.m_cboCHBWoCase1.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_cboCHBWoCase1.m_strSaveField = "dictseqid_chr";
            this.m_cboCHBWoCase1.m_strShowField = "DICTNAME_VCHR";
            this.m_cboCHBWoCase1.m_strSQL = null;
            this.m_cboCHBWoCase1.Name = "m_cboCHBWoCase1";
            this.m_cboCHBWoCase1.Size = new System.Drawing.Size(185, 23);
            this.m_cboCHBWoCase1.TabIndex = 16;
            // 
            // comboBox61
            // 
            this.comboBox61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.comboBox61.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.comboBox61.Location = new System.Drawing.Point(73, 312);
            this.comboBox61.m_blnFocuseShow = true;
            this.comboBox61.m_blnIsReGetData = false;
            this.comboBox61.m_blnPagination = false;
            this.comboBox61.m_BlnSendTabSelectOK = true;
            this.comboBox61.m_dtbDataSourse = null;
            this.comboBox61.m_intDelayTime = 100;
            this.comboBox61.m_intPageRows = 10;
            this.comboBox61.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.comboBox61.m_listViewSize = new System.Drawing.Point(220, 100);
            this.comboBox61.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.comboBox61.m_strSaveField = "dictseqid_chr";
            this.comboBox61.m_strShowField = "DICTNAME_VCHR";
            this.comboBox61.m_strSQL = null;
            this.comboBox61.Name = "comboBox61";
            this.comboBox61.Size = new System.Drawing.Size(185, 23);
            this.comboBox61.TabIndex = 15;
            // 
            // comboBox41
            // 
            this.comboBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.comboBox41.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.comboBox41.Location = new System.Drawing.Point(176, 252);
            this.comboBox41.m_blnFocuseShow = true;
            this.comboBox41.m_blnIsReGetData = false;
            this.comboBox41.m_blnPagination = false;
            this.comboBox41.m_BlnSendTabSelectOK = true;
            this.comboBox41.m_dtbDataSourse = null;
            this.comboBox41.m_intDelayTime = 100;
            this.comboBox41.m_intPageRows = 10;
            this.comboBox41.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.comboBox41.m_listViewSize = new System.Drawing.Point(260, 100);
            this.comboBox41.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.comboBox41.m_strSaveField = "dictseqid_chr";
            this.comboBox41.m_strShowField = "DICTNAME_VCHR";
            this.comboBox41.m_strSQL = null;
            this.comboBox41.Name = "comboBox41";
            this.comboBox41.Size = new System.Drawing.Size(82, 23);
            this.comboBox41.TabIndex = 11;
            // 
            // comboBox51
            // 
            this.comboBox51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.comboBox51.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.comboBox51.Location = new System.Drawing.Point(318, 252);
            this.comboBox51.m_blnFocuseShow = true;
            this.comboBox51.m_blnIsReGetData = false;
            this.comboBox51.m_blnPagination = false;
            this.comboBox51.m_BlnSendTabSelectOK = true;
            this.comboBox51.m_dtbDataSourse = null;
            this.comboBox51.m_intDelayTime = 100;
            this.comboBox51.m_intPageRows = 10;
            this.comboBox51.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.comboBox51.m_listViewSize = new System.Drawing.Point(260, 100);
            this.comboBox51.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.comboBox51.m_strSaveField = "dictseqid_chr";
            this.comboBox51.m_strShowField = "DICTNAME_VCHR";
            this.comboBox51.m_strSQL = null;
            this.comboBox51.Name = "comboBox51";
            this.comboBox51.Size = new System.Drawing.Size(82, 23);
            this.comboBox51.TabIndex = 13;
            // 
            // m_dtpCHBTotal
            // 
            this.m_dtpCHBTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBTotal.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBTotal.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBTotal.Location = new System.Drawing.Point(73, 218);
            this.m_dtpCHBTotal.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.TotalpPregnancy;
            this.m_dtpCHBTotal.Mask = "90时90分";
            this.m_dtpCHBTotal.Name = "m_dtpCHBTotal";
            this.m_dtpCHBTotal.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBTotal.TabIndex = 7;
            this.m_dtpCHBTotal.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCHBPlacentaOut
            // 
            this.m_dtpCHBPlacentaOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBPlacentaOut.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBPlacentaOut.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBPlacentaOut.Location = new System.Drawing.Point(73, 181);
            this.m_dtpCHBPlacentaOut.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFull;
            this.m_dtpCHBPlacentaOut.Mask = "0000年90月90日 90时90分";
            this.m_dtpCHBPlacentaOut.Name = "m_dtpCHBPlacentaOut";
            this.m_dtpCHBPlacentaOut.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBPlacentaOut.TabIndex = 6;
            this.m_dtpCHBPlacentaOut.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCHBChildOut
            // 
            this.m_dtpCHBChildOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBChildOut.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBChildOut.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBChildOut.Location = new System.Drawing.Point(73, 144);
            this.m_dtpCHBChildOut.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFull;
            this.m_dtpCHBChildOut.Mask = "0000年90月90日 90时90分";
            this.m_dtpCHBChildOut.Name = "m_dtpCHBChildOut";
            this.m_dtpCHBChildOut.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBChildOut.TabIndex = 5;
            this.m_dtpCHBChildOut.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCHBAllOpen
            // 
            this.m_dtpCHBAllOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBAllOpen.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBAllOpen.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBAllOpen.Location = new System.Drawing.Point(73, 110);
            this.m_dtpCHBAllOpen.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFull;
            this.m_dtpCHBAllOpen.Mask = "0000年90月90日 90时90分";
            this.m_dtpCHBAllOpen.Name = "m_dtpCHBAllOpen";
            this.m_dtpCHBAllOpen.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBAllOpen.TabIndex = 4;
            this.m_dtpCHBAllOpen.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCHBBreach
            // 
            this.m_dtpCHBBreach.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBBreach.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBBreach.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBBreach.Location = new System.Drawing.Point(73, 63);
            this.m_dtpCHBBreach.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFull;
            this.m_dtpCHBBreach.Mask = "0000年90月90日 90时90分";
            this.m_dtpCHBBreach.Name = "m_dtpCHBBreach";
            this.m_dtpCHBBreach.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBBreach.TabIndex = 1;
            this.m_dtpCHBBreach.ValidatingType = typeof(System.DateTime);
            // 
            // m_dtpCHBWithdraw
            // 
            this.m_dtpCHBWithdraw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBWithdraw.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBWithdraw.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBWithdraw.Location = new System.Drawing.Point(73, 24);
            this.m_dtpCHBWithdraw.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateTimeFull;
            this.m_dtpCHBWithdraw.Mask = "0000年90月90日 90时90分";
            this.m_dtpCHBWithdraw.Name = "m_dtpCHBWithdraw";
            this.m_dtpCHBWithdraw.Size = new System.Drawing.Size(185, 23);
            this.m_dtpCHBWithdraw.TabIndex = 0;
            this.m_dtpCHBWithdraw.ValidatingType = typeof(System.DateTime);
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point(8, 316);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(63, 14);
            this.label218.TabIndex = 21;
            this.label218.Text = "会阴情况";
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point(267, 257);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(49, 14);
            this.label219.TabIndex = 12;
            this.label219.Text = "胎方位";
            // 
            // m_chkCHBDystocia
            // 
            this.m_chkCHBDystocia.AutoSize = true;
            this.m_chkCHBDystocia.Location = new System.Drawing.Point(125, 255);
            this.m_chkCHBDystocia.Name = "m_chkCHBDystocia";
            this.m_chkCHBDystocia.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBDystocia.TabIndex = 10;
            this.m_chkCHBDystocia.Text = "难产";
            this.m_chkCHBDystocia.UseVisualStyleBackColor = true;
            // 
            // m_chkCHBSmooth
            // 
            this.m_chkCHBSmooth.AutoSize = true;
            this.m_chkCHBSmooth.Location = new System.Drawing.Point(73, 255);
            this.m_chkCHBSmooth.Name = "m_chkCHBSmooth";
            this.m_chkCHBSmooth.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBSmooth.TabIndex = 9;
            this.m_chkCHBSmooth.Text = "顺产";
            this.m_chkCHBSmooth.UseVisualStyleBackColor = true;
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(8, 374);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(63, 14);
            this.label220.TabIndex = 25;
            this.label220.Text = "产时用药";
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Location = new System.Drawing.Point(8, 344);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(63, 14);
            this.label221.TabIndex = 23;
            this.label221.Text = "产妇情况";
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Location = new System.Drawing.Point(3, 256);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(70, 14);
            this.label222.TabIndex = 8;
            this.label222.Text = "分娩方式:";
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(24, 223);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(49, 14);
            this.label223.TabIndex = 12;
            this.label223.Text = "总产程";
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Location = new System.Drawing.Point(10, 185);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(63, 14);
            this.label224.TabIndex = 10;
            this.label224.Text = "胎盘出娩";
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Location = new System.Drawing.Point(10, 149);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(63, 14);
            this.label225.TabIndex = 8;
            this.label225.Text = "胎儿娩出";
            // 
            // label226
            // 
            this.label226.AutoSize = true;
            this.label226.Location = new System.Drawing.Point(10, 114);
            this.label226.Name = "label226";
            this.label226.Size = new System.Drawing.Size(63, 14);
            this.label226.TabIndex = 6;
            this.label226.Text = "宫口全开";
            // 
            // m_chkCHBBreach
            // 
            this.m_chkCHBBreach.AutoSize = true;
            this.m_chkCHBBreach.Location = new System.Drawing.Point(278, 74);
            this.m_chkCHBBreach.Name = "m_chkCHBBreach";
            this.m_chkCHBBreach.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBBreach.TabIndex = 3;
            this.m_chkCHBBreach.Text = "人工";
            this.m_chkCHBBreach.UseVisualStyleBackColor = true;
            // 
            // m_chkCHBAutoBreach
            // 
            this.m_chkCHBAutoBreach.AutoSize = true;
            this.m_chkCHBAutoBreach.Location = new System.Drawing.Point(278, 55);
            this.m_chkCHBAutoBreach.Name = "m_chkCHBAutoBreach";
            this.m_chkCHBAutoBreach.Size = new System.Drawing.Size(54, 18);
            this.m_chkCHBAutoBreach.TabIndex = 2;
            this.m_chkCHBAutoBreach.Text = "自破";
            this.m_chkCHBAutoBreach.UseVisualStyleBackColor = true;
            // 
            // label227
            // 
            this.label227.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label227.Location = new System.Drawing.Point(256, 50);
            this.label227.Name = "label227";
            this.label227.Size = new System.Drawing.Size(19, 48);
            this.label227.TabIndex = 138;
            this.label227.Text = "{";
            this.label227.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(10, 67);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(63, 14);
            this.label228.TabIndex = 2;
            this.label228.Text = "胎膜破裂";
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Location = new System.Drawing.Point(10, 29);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(63, 14);
            this.label229.TabIndex = 0;
            this.label229.Text = "阵缩开始";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.m_cboCHBAddress1);
            this.groupBox11.Controls.Add(this.label201);
            this.groupBox11.Controls.Add(this.m_txtListCHBReceiver);
            this.groupBox11.Controls.Add(this.m_dtpCHBDate);
            this.groupBox11.Controls.Add(this.label207);
            this.groupBox11.Controls.Add(this.m_txtCHBPCount);
            this.groupBox11.Controls.Add(this.label208);
            this.groupBox11.Controls.Add(this.label209);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(0, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(855, 43);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            // 
            // m_cboCHBAddress1
            // 
            this.m_cboCHBAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cboCHBAddress1.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_cboCHBAddress1.Location = new System.Drawing.Point(498, 14);
            this.m_cboCHBAddress1.m_blnFocuseShow = true;
            this.m_cboCHBAddress1.m_blnIsReGetData = false;
            this.m_cboCHBAddress1.m_blnPagination = false;
            this.m_cboCHBAddress1.m_BlnSendTabSelectOK = true;
            this.m_cboCHBAddress1.m_dtbDataSourse = null;
            this.m_cboCHBAddress1.m_intDelayTime = 100;
            this.m_cboCHBAddress1.m_intPageRows = 10;
            this.m_cboCHBAddress1.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_cboCHBAddress1.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_cboCHBAddress1.m_strFieldsArr = new string[] {
        "dictseqid_chr",
        "dictname_vchr"};
            this.m_cboCHBAddress1.m_strSaveField = "dictseqid_chr";
            this.m_cboCHBAddress1.m_strShowField = "DICTNAME_VCHR";
            this.m_cboCHBAddress1.m_strSQL = null;
            this.m_cboCHBAddress1.Name = "m_cboCHBAddress1";
            this.m_cboCHBAddress1.Size = new System.Drawing.Size(139, 23);
            this.m_cboCHBAddress1.TabIndex = 2;
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(651, 18);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(56, 14);
            this.label201.TabIndex = 6;
            this.label201.Text = "*接生者";
            // 
            // m_txtListCHBReceiver
            // 
            this.m_txtListCHBReceiver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtListCHBReceiver.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Filter;
            this.m_txtListCHBReceiver.Location = new System.Drawing.Point(707, 13);
            this.m_txtListCHBReceiver.m_blnFocuseShow = true;
            this.m_txtListCHBReceiver.m_blnIsReGetData = false;
            this.m_txtListCHBReceiver.m_blnPagination = true;
            this.m_txtListCHBReceiver.m_BlnSendTabSelectOK = true;
            this.m_txtListCHBReceiver.m_dtbDataSourse = null;
            this.m_txtListCHBReceiver.m_intDelayTime = 100;
            this.m_txtListCHBReceiver.m_intPageRows = 10;
            this.m_txtListCHBReceiver.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.BottomLeft;
            this.m_txtListCHBReceiver.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_txtListCHBReceiver.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_txtListCHBReceiver.m_strSaveField = "empid_chr";
            this.m_txtListCHBReceiver.m_strShowField = "lastname_vchr";
            this.m_txtListCHBReceiver.m_strSQL = null;
            this.m_txtListCHBReceiver.Name = "m_txtListCHBReceiver";
            this.m_txtListCHBReceiver.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtListCHBReceiver.Size = new System.Drawing.Size(129, 23);
            this.m_txtListCHBReceiver.TabIndex = 3;
            // 
            // m_dtpCHBDate
            // 
            this.m_dtpCHBDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBDate.Location = new System.Drawing.Point(75, 13);
            this.m_dtpCHBDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateLong;
            this.m_dtpCHBDate.Mask = "0000年90月90日";
            this.m_dtpCHBDate.Name = "m_dtpCHBDate";
            this.m_dtpCHBDate.Size = new System.Drawing.Size(120, 23);
            this.m_dtpCHBDate.TabIndex = 0;
            this.m_dtpCHBDate.ValidatingType = typeof(System.DateTime);
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Location = new System.Drawing.Point(428, 18);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(70, 14);
            this.label207.TabIndex = 4;
            this.label207.Text = "*接生单位";
            // 
            // m_txtCHBPCount
            // 
            this.m_txtCHBPCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHBPCount.Location = new System.Drawing.Point(306, 13);
            this.m_txtCHBPCount.MaxLength = 15;
            this.m_txtCHBPCount.Name = "m_txtCHBPCount";
            this.m_txtCHBPCount.Size = new System.Drawing.Size(80, 23);
            this.m_txtCHBPCount.TabIndex = 1;
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(236, 19);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(70, 14);
            this.label208.TabIndex = 2;
            this.label208.Text = "*分娩孕周";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(6, 18);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(70, 14);
            this.label209.TabIndex = 0;
            this.label209.Text = "*分娩日期";
            // 
            // ctlPregnantManageNew
            // 
            this.AccessibleDescription = "孕产妇管理";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctlPregnantManageNew";
            this.Size = new System.Drawing.Size(863, 620);
            this.Load += new System.EventHandler(this.ctlPregnantManageNew_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.m_tabRecord.ResumeLayout(false);
            this.tabPageXTBJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvYCFXT)).EndInit();
            this.m_gboBaseInfo.ResumeLayout(false);
            this.m_gboBaseInfo.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageCQJCJL.ResumeLayout(false);
            this.tabPageCQJCJL.PerformLayout();
            this.m_tabLayPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCQJCJLB_SYS)).EndInit();
            this.tabPageYQTGJCJL.ResumeLayout(false);
            this.tabLyPanelBodyCheck.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.m_pnlPypothyroid.ResumeLayout(false);
            this.m_pnlPypothyroid.PerformLayout();
            this.m_pnlWindpipe.ResumeLayout(false);
            this.m_pnlWindpipe.PerformLayout();
            this.m_pnlResistance.ResumeLayout(false);
            this.m_pnlResistance.PerformLayout();
            this.m_pnlFacialFeatures.ResumeLayout(false);
            this.m_pnlFacialFeatures.PerformLayout();
            this.m_pnlHead.ResumeLayout(false);
            this.m_pnlHead.PerformLayout();
            this.m_pnlSkin.ResumeLayout(false);
            this.m_pnlSkin.PerformLayout();
            this.m_pnlXanthochromia.ResumeLayout(false);
            this.m_pnlXanthochromia.PerformLayout();
            this.m_pnlLymphaden.ResumeLayout(false);
            this.m_pnlLymphaden.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.m_pnlSpleen.ResumeLayout(false);
            this.m_pnlSpleen.PerformLayout();
            this.m_pnlLiver.ResumeLayout(false);
            this.m_pnlLiver.PerformLayout();
            this.m_pnlTenderness.ResumeLayout(false);
            this.m_pnlTenderness.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.m_pnlRhythm.ResumeLayout(false);
            this.m_pnlRhythm.PerformLayout();
            this.m_pnlSouffle.ResumeLayout(false);
            this.m_pnlSouffle.PerformLayout();
            this.m_pnlBreathSound.ResumeLayout(false);
            this.m_pnlBreathSound.PerformLayout();
            this.m_pnlChest.ResumeLayout(false);
            this.m_pnlChest.PerformLayout();
            this.m_pnlNipple.ResumeLayout(false);
            this.m_pnlNipple.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.m_pnlFourLimbs.ResumeLayout(false);
            this.m_pnlFourLimbs.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.m_pnlCamber.ResumeLayout(false);
            this.m_pnlCamber.PerformLayout();
            this.m_pnlEdema.ResumeLayout(false);
            this.m_pnlEdema.PerformLayout();
            this.m_pnlScale.ResumeLayout(false);
            this.m_pnlScale.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPageCQJC.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCQJC)).EndInit();
            this.m_gboCQJC.ResumeLayout(false);
            this.m_gboCQJC.PerformLayout();
            this.tabPageFMQK.ResumeLayout(false);
            this.m_gboParturition.ResumeLayout(false);
            this.m_gboParturition.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.m_pnlFMQK_HY.ResumeLayout(false);
            this.m_pnlFMQK_HY.PerformLayout();
            this.tabPageCHFS.ResumeLayout(false);
            this.tableLayoutCHFS.ResumeLayout(false);
            this.m_gboCHFS_CFQK.ResumeLayout(false);
            this.m_gboCHFS_CFQK.PerformLayout();
            this.m_gboCFQK42.ResumeLayout(false);
            this.m_gboCFQK42.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHFS_CFQK)).EndInit();
            this.m_gboCHFS_Child.ResumeLayout(false);
            this.m_gboCHFS_Child.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHFS_Child)).EndInit();
            this.m_gboCHFS_Child42.ResumeLayout(false);
            this.m_gboCHFS_Child42.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCHBNewBabyRecord)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.objPanel.ResumeLayout(false);
            this.objPanel.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
