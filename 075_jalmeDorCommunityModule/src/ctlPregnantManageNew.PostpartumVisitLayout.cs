/*
 * Lays out the postpartum visit inputs, the maternal and newborn visit grids bound to record
 * fields, and part of another tab page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using jalmeDor;

using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantManageNew : jalmeDor.CommunitySystem.ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Several checkbox columns share one field and each is checked when that field holds its
        /// own TrueValue, so breast_chr "2" checks the 肿痛 column.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // m_cboCHFS_CF42_XSSJC
            // 
            this.m_cboCHFS_CF42_XSSJC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_XSSJC.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCHFS_CF42_TZ
            // 
            this.m_cboCHFS_CF42_TZ.AccessibleDescription = "";
            this.m_cboCHFS_CF42_TZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_TZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHFS_CF42_TZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_CF42_TZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_TZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_CF42_TZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_CF42_TZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_CF42_TZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_TZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_TZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_CF42_TZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_TZ.Location = new System.Drawing.Point(245, 21);
            this.m_cboCHFS_CF42_TZ.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_CF42_TZ.MaxLength = 6;
            this.m_cboCHFS_CF42_TZ.Name = "m_cboCHFS_CF42_TZ";
            this.m_cboCHFS_CF42_TZ.SelectedIndex = -1;
            this.m_cboCHFS_CF42_TZ.SelectedItem = null;
            this.m_cboCHFS_CF42_TZ.SelectionStart = 0;
            this.m_cboCHFS_CF42_TZ.Size = new System.Drawing.Size(80, 23);
            this.m_cboCHFS_CF42_TZ.TabIndex = 2;
            this.m_cboCHFS_CF42_TZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_TZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCHFS_CF42_XY
            // 
            this.m_cboCHFS_CF42_XY.AccessibleDescription = "";
            this.m_cboCHFS_CF42_XY.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_XY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHFS_CF42_XY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_CF42_XY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_XY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_CF42_XY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_CF42_XY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_CF42_XY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_XY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_CF42_XY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_CF42_XY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_XY.Location = new System.Drawing.Point(67, 21);
            this.m_cboCHFS_CF42_XY.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_CF42_XY.MaxLength = 15;
            this.m_cboCHFS_CF42_XY.Name = "m_cboCHFS_CF42_XY";
            this.m_cboCHFS_CF42_XY.SelectedIndex = -1;
            this.m_cboCHFS_CF42_XY.SelectedItem = null;
            this.m_cboCHFS_CF42_XY.SelectionStart = 0;
            this.m_cboCHFS_CF42_XY.Size = new System.Drawing.Size(93, 23);
            this.m_cboCHFS_CF42_XY.TabIndex = 0;
            this.m_cboCHFS_CF42_XY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_CF42_XY.TextForeColor = System.Drawing.Color.Black;
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label193.Location = new System.Drawing.Point(26, 26);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(42, 14);
            this.label193.TabIndex = 26;
            this.label193.Text = "血压:";
            // 
            // label199
            // 
            this.label199.AutoSize = true;
            this.label199.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label199.Location = new System.Drawing.Point(800, 25);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size(14, 14);
            this.label199.TabIndex = 29;
            this.label199.Text = "g";
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label194.Location = new System.Drawing.Point(325, 27);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(21, 14);
            this.label194.TabIndex = 29;
            this.label194.Text = "Kg";
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label198.Location = new System.Drawing.Point(633, 26);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(84, 14);
            this.label198.TabIndex = 28;
            this.label198.Text = "血色素检查:";
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label197.Location = new System.Drawing.Point(353, 27);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(98, 14);
            this.label197.TabIndex = 28;
            this.label197.Text = "子宫收缩情况:";
            // 
            // label195
            // 
            this.label195.AutoSize = true;
            this.label195.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label195.Location = new System.Drawing.Point(206, 26);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(42, 14);
            this.label195.TabIndex = 28;
            this.label195.Text = "体重:";
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label196.Location = new System.Drawing.Point(159, 27);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(35, 14);
            this.label196.TabIndex = 27;
            this.label196.Text = "mmHg";
            // 
            // m_dgvCHFS_CFQK
            // 
            dataGridViewCellStyle46.BackColor = System.Drawing.Color.White;
            this.m_dgvCHFS_CFQK.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle46;
            this.m_dgvCHFS_CFQK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCHFS_CFQK.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvCHFS_CFQK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle47;
            this.m_dgvCHFS_CFQK.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCHFS_CFQK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10});
            this.m_dgvCHFS_CFQK.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCHFS_CFQK.Location = new System.Drawing.Point(3, 18);
            this.m_dgvCHFS_CFQK.Name = "m_dgvCHFS_CFQK";
            this.m_dgvCHFS_CFQK.RowHeadersWidth = 20;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.Color.Teal;
            this.m_dgvCHFS_CFQK.RowsDefaultCellStyle = dataGridViewCellStyle48;
            this.m_dgvCHFS_CFQK.RowTemplate.Height = 23;
            this.m_dgvCHFS_CFQK.Size = new System.Drawing.Size(842, 250);
            this.m_dgvCHFS_CFQK.TabIndex = 0;
            this.m_dgvCHFS_CFQK.Enter += new System.EventHandler(this.m_dgvCHFS_CFQK_Enter);
            this.m_dgvCHFS_CFQK.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvCHFS_CFQK_DataError);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "visitdate_dat";
            dataGridViewCellStyle49.Format = "d";
            dataGridViewCellStyle49.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewTextBoxColumn1.HeaderText = "日期";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "postday_int";
            dataGridViewCellStyle50.Format = "N0";
            dataGridViewCellStyle50.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewTextBoxColumn2.HeaderText = "产后天数";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 40;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "symptom_vchr";
            this.dataGridViewTextBoxColumn3.HeaderText = "主诉症状";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "bloodpressure_vchr";
            this.dataGridViewTextBoxColumn4.HeaderText = "血压 mmHg";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "animalheat_int";
            dataGridViewCellStyle51.Format = "N1";
            dataGridViewCellStyle51.NullValue = null;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle51;
            this.dataGridViewTextBoxColumn5.HeaderText = "体温 ℃";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 50;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "breast_chr";
            this.dataGridViewTextBoxColumn6.FalseValue = "0";
            this.dataGridViewTextBoxColumn6.HeaderText = "乳房--正常";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn6.TrueValue = "1";
            this.dataGridViewTextBoxColumn6.Width = 25;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "breast_chr";
            this.dataGridViewTextBoxColumn7.FalseValue = "0";
            this.dataGridViewTextBoxColumn7.HeaderText = "乳房--肿痛";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn7.TrueValue = "2";
            this.dataGridViewTextBoxColumn7.Width = 25;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "breast_chr";
            this.dataGridViewTextBoxColumn8.FalseValue = "0";
            this.dataGridViewTextBoxColumn8.HeaderText = "乳房--皲裂";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn8.TrueValue = "3";
            this.dataGridViewTextBoxColumn8.Width = 25;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "whey_chr";
            this.dataGridViewTextBoxColumn9.FalseValue = "0";
            this.dataGridViewTextBoxColumn9.HeaderText = "乳量-- 足";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn9.TrueValue = "1";
            this.dataGridViewTextBoxColumn9.Width = 25;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "whey_chr";
            this.dataGridViewTextBoxColumn10.FalseValue = "0";
            this.dataGridViewTextBoxColumn10.HeaderText = "乳量--不足";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn10.TrueValue = "2";
            this.dataGridViewTextBoxColumn10.Width = 25;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "venter_chr";
            this.dataGridViewTextBoxColumn11.FalseValue = "0";
            this.dataGridViewTextBoxColumn11.HeaderText = "子宫缩复-- 好";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn11.TrueValue = "1";
            this.dataGridViewTextBoxColumn11.Width = 25;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "venter_chr";
            this.Column1.FalseValue = "0";
            this.Column1.HeaderText = "子宫缩复-- 不良";
            this.Column1.Name = "Column1";
            this.Column1.TrueValue = "2";
            this.Column1.Width = 25;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "perineum_chr";
            this.Column2.FalseValue = "0";
            this.Column2.HeaderText = "会服--伤口愈合";
            this.Column2.Name = "Column2";
            this.Column2.TrueValue = "1";
            this.Column2.Width = 25;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "perineum_chr";
            this.Column3.FalseValue = "0";
            this.Column3.HeaderText = "会阴-- 不良";
            this.Column3.Name = "Column3";
            this.Column3.TrueValue = "2";
            this.Column3.Width = 25;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "abdomen_chr";
            this.Column4.FalseValue = "0";
            this.Column4.HeaderText = "腹部伤口--愈合";
            this.Column4.Name = "Column4";
            this.Column4.TrueValue = "1";
            this.Column4.Width = 25;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "abdomen_chr";
            this.Column5.FalseValue = "0";
            this.Column5.HeaderText = "腹部伤口--不良";
            this.Column5.Name = "Column5";
            this.Column5.TrueValue = "2";
            this.Column5.Width = 25;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "fetor_chr";
            this.Column6.FalseValue = "0";
            this.Column6.HeaderText = "恶露--正常";
            this.Column6.Name = "Column6";
            this.Column6.TrueValue = "1";
            this.Column6.Width = 25;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "fetor_chr";
            this.Column7.FalseValue = "0";
            this.Column7.HeaderText = "恶露--过多";
            this.Column7.Name = "Column7";
            this.Column7.TrueValue = "2";
            this.Column7.Width = 25;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "fetor_chr";
            this.Column8.FalseValue = "0";
            this.Column8.HeaderText = "恶露--臭味";
            this.Column8.Name = "Column8";
            this.Column8.TrueValue = "3";
            this.Column8.Width = 25;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "instruct_vchr";
            this.Column9.HeaderText = "处理及指导";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "lastname_vchr";
            this.Column10.HeaderText = "签名";
            this.Column10.Name = "Column10";
            // 
            // m_gboCHFS_Child
            // 
            this.m_gboCHFS_Child.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gboCHFS_Child.Controls.Add(this.m_lsvCFQK);
            this.m_gboCHFS_Child.Controls.Add(this.m_chkCHFS_Child42);
            this.m_gboCHFS_Child.Controls.Add(this.m_dgvCHFS_Child);
            this.m_gboCHFS_Child.Controls.Add(this.m_gboCHFS_Child42);
            this.m_gboCHFS_Child.Location = new System.Drawing.Point(5, 340);
            this.m_gboCHFS_Child.Name = "m_gboCHFS_Child";
            this.m_gboCHFS_Child.Size = new System.Drawing.Size(839, 327);
            this.m_gboCHFS_Child.TabIndex = 1;
            this.m_gboCHFS_Child.TabStop = false;
            this.m_gboCHFS_Child.Text = "新生儿情况";
            // 
            // m_lsvCFQK
            // 
            this.m_lsvCFQK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.m_lsvCFQK.FullRowSelect = true;
            this.m_lsvCFQK.GridLines = true;
            this.m_lsvCFQK.Location = new System.Drawing.Point(460, 22);
            this.m_lsvCFQK.MultiSelect = false;
            this.m_lsvCFQK.Name = "m_lsvCFQK";
            this.m_lsvCFQK.Size = new System.Drawing.Size(240, 256);
            this.m_lsvCFQK.TabIndex = 15;
            this.m_lsvCFQK.UseCompatibleStateImageBehavior = false;
            this.m_lsvCFQK.View = System.Windows.Forms.View.Details;
            this.m_lsvCFQK.Visible = false;
            this.m_lsvCFQK.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvCFQK_MouseDoubleClick);
            this.m_lsvCFQK.Leave += new System.EventHandler(this.m_lsvCFQK_Leave);
            this.m_lsvCFQK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvCFQK_KeyDown);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "工号";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "姓名";
            this.columnHeader4.Width = 150;
            // 
            // m_chkCHFS_Child42
            // 
            this.m_chkCHFS_Child42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkCHFS_Child42.AutoSize = true;
            this.m_chkCHFS_Child42.ForeColor = System.Drawing.Color.Blue;
            this.m_chkCHFS_Child42.Location = new System.Drawing.Point(15, 279);
            this.m_chkCHFS_Child42.Name = "m_chkCHFS_Child42";
            this.m_chkCHFS_Child42.Size = new System.Drawing.Size(82, 18);
            this.m_chkCHFS_Child42.TabIndex = 0;
            this.m_chkCHFS_Child42.Text = "42天检查";
            this.m_chkCHFS_Child42.UseVisualStyleBackColor = true;
            this.m_chkCHFS_Child42.CheckedChanged += new System.EventHandler(this.m_chkCHFS_Child42_CheckedChanged);
            // 
            // m_dgvCHFS_Child
            // 
            dataGridViewCellStyle52.BackColor = System.Drawing.Color.White;
            this.m_dgvCHFS_Child.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle52;
            this.m_dgvCHFS_Child.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvCHFS_Child.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvCHFS_Child.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle53;
            this.m_dgvCHFS_Child.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCHFS_Child.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewCheckBoxColumn3,
            this.dataGridViewCheckBoxColumn4,
            this.dataGridViewCheckBoxColumn5,
            this.dataGridViewCheckBoxColumn6,
            this.dataGridViewCheckBoxColumn7,
            this.dataGridViewCheckBoxColumn8,
            this.dataGridViewCheckBoxColumn9,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewCheckBoxColumn10,
            this.dataGridViewCheckBoxColumn11,
            this.dataGridViewCheckBoxColumn12,
            this.dataGridViewCheckBoxColumn13,
            this.dataGridViewCheckBoxColumn14,
            this.dataGridViewCheckBoxColumn15,
            this.dataGridViewTextBoxColumn23});
            this.m_dgvCHFS_Child.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCHFS_Child.Location = new System.Drawing.Point(3, 20);
            this.m_dgvCHFS_Child.Name = "m_dgvCHFS_Child";
            this.m_dgvCHFS_Child.RowHeadersWidth = 20;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.Color.Teal;
            this.m_dgvCHFS_Child.RowsDefaultCellStyle = dataGridViewCellStyle54;
            this.m_dgvCHFS_Child.RowTemplate.Height = 23;
            this.m_dgvCHFS_Child.Size = new System.Drawing.Size(842, 253);
            this.m_dgvCHFS_Child.TabIndex = 0;
            this.m_dgvCHFS_Child.Enter += new System.EventHandler(this.m_dgvCHFS_Child_Enter);
            this.m_dgvCHFS_Child.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvCHFS_Child_DataError);
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "visitdate_dat";
            dataGridViewCellStyle55.Format = "d";
            dataGridViewCellStyle55.NullValue = null;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle55;
            this.dataGridViewTextBoxColumn12.HeaderText = "日期";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "postday_int";
            dataGridViewCellStyle56.Format = "N0";
            dataGridViewCellStyle56.NullValue = null;
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle56;
            this.dataGridViewTextBoxColumn13.HeaderText = "产后天数";
            this.dataGridViewTextBoxColumn13.MaxInputLength = 8;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.Width = 40;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "bodyweight_int";
            dataGridViewCellStyle57.Format = "N2";
            dataGridViewCellStyle57.NullValue = null;
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle57;
            this.dataGridViewTextBoxColumn14.HeaderText = "体重(Kg)";
            this.dataGridViewTextBoxColumn14.MaxInputLength = 8;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.Width = 40;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "animalheat_int";
            dataGridViewCellStyle58.Format = "N1";
            dataGridViewCellStyle58.NullValue = null;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle58;
            this.dataGridViewTextBoxColumn16.HeaderText = "体温 ℃";
            this.dataGridViewTextBoxColumn16.MaxInputLength = 8;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.Width = 40;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "genericcase_vchr";
            this.dataGridViewTextBoxColumn15.HeaderText = "一般情况";
            this.dataGridViewTextBoxColumn15.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.Width = 50;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "weep_vchr";
            this.dataGridViewTextBoxColumn17.HeaderText = "哭声";
            this.dataGridViewTextBoxColumn17.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.Width = 50;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "sleep_vchr";
            this.dataGridViewTextBoxColumn18.HeaderText = "睡眠";
            this.dataGridViewTextBoxColumn18.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.Width = 50;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "suck_vchr";
            this.dataGridViewTextBoxColumn19.HeaderText = "吸吮能力";
            this.dataGridViewTextBoxColumn19.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.Width = 50;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "complexion_chr";
            this.dataGridViewCheckBoxColumn1.FalseValue = "0";
            this.dataGridViewCheckBoxColumn1.HeaderText = "面色--红润";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.TrueValue = "1";
            this.dataGridViewCheckBoxColumn1.Width = 25;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "complexion_chr";
            this.dataGridViewCheckBoxColumn2.FalseValue = "0";
            this.dataGridViewCheckBoxColumn2.HeaderText = "面色--黄染";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn2.TrueValue = "2";
            this.dataGridViewCheckBoxColumn2.Width = 25;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "skin_chr";
            this.dataGridViewCheckBoxColumn3.FalseValue = "0";
            this.dataGridViewCheckBoxColumn3.HeaderText = "皮肤--糜烂";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn3.TrueValue = "1";
            this.dataGridViewCheckBoxColumn3.Width = 25;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.DataPropertyName = "skin_chr";
            this.dataGridViewCheckBoxColumn4.FalseValue = "0";
            this.dataGridViewCheckBoxColumn4.HeaderText = "皮肤--脓疱疮";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn4.TrueValue = "2";
            this.dataGridViewCheckBoxColumn4.Width = 25;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.DataPropertyName = "skin_chr";
            this.dataGridViewCheckBoxColumn5.FalseValue = "0";
            this.dataGridViewCheckBoxColumn5.HeaderText = "皮肤--臀红";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.TrueValue = "3";
            this.dataGridViewCheckBoxColumn5.Width = 25;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.DataPropertyName = "umbilical_chr";
            this.dataGridViewCheckBoxColumn6.FalseValue = "0";
            this.dataGridViewCheckBoxColumn6.HeaderText = "脐部--已脱";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn6.TrueValue = "1";
            this.dataGridViewCheckBoxColumn6.Width = 25;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.DataPropertyName = "umbilical_chr";
            this.dataGridViewCheckBoxColumn7.FalseValue = "0";
            this.dataGridViewCheckBoxColumn7.HeaderText = "脐部--未脱";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.TrueValue = "2";
            this.dataGridViewCheckBoxColumn7.Width = 25;
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.DataPropertyName = "umbilical_chr";
            this.dataGridViewCheckBoxColumn8.FalseValue = "0";
            this.dataGridViewCheckBoxColumn8.HeaderText = "脐部--干枯";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.TrueValue = "3";
            this.dataGridViewCheckBoxColumn8.Width = 25;
            // 
            // dataGridViewCheckBoxColumn9
            // 
            this.dataGridViewCheckBoxColumn9.DataPropertyName = "umbilical_chr";
            this.dataGridViewCheckBoxColumn9.FalseValue = "0";
            this.dataGridViewCheckBoxColumn9.HeaderText = "脐部--潮湿";
            this.dataGridViewCheckBoxColumn9.Name = "dataGridViewCheckBoxColumn9";
            this.dataGridViewCheckBoxColumn9.TrueValue = "4";
            this.dataGridViewCheckBoxColumn9.Width = 25;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "relievenatures_vchr";
            dataGridViewCellStyle59.Format = "N0";
            dataGridViewCellStyle59.NullValue = null;
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle59;
            this.dataGridViewTextBoxColumn20.HeaderText = "大便--次数";
            this.dataGridViewTextBoxColumn20.MaxInputLength = 15;
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Width = 50;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "relievenaturestruct_vchr";
            this.dataGridViewTextBoxColumn21.HeaderText = "大便--性状";
            this.dataGridViewTextBoxColumn21.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.Width = 50;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "emiction_vchr";
            this.dataGridViewTextBoxColumn22.HeaderText = "小便";
            this.dataGridViewTextBoxColumn22.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.Width = 50;
            // 
            // dataGridViewCheckBoxColumn10
            // 
            this.dataGridViewCheckBoxColumn10.DataPropertyName = "feed_chr";
            this.dataGridViewCheckBoxColumn10.FalseValue = "0";
            this.dataGridViewCheckBoxColumn10.HeaderText = "喂养方式--母乳";
            this.dataGridViewCheckBoxColumn10.Name = "dataGridViewCheckBoxColumn10";
            this.dataGridViewCheckBoxColumn10.TrueValue = "1";
            this.dataGridViewCheckBoxColumn10.Width = 25;
            // 
            // dataGridViewCheckBoxColumn11
            // 
            this.dataGridViewCheckBoxColumn11.DataPropertyName = "feed_chr";
            this.dataGridViewCheckBoxColumn11.FalseValue = "0";
            this.dataGridViewCheckBoxColumn11.HeaderText = "喂养方式--混合";
            this.dataGridViewCheckBoxColumn11.Name = "dataGridViewCheckBoxColumn11";
            this.dataGridViewCheckBoxColumn11.TrueValue = "2";
            this.dataGridViewCheckBoxColumn11.Width = 25;
            // 
            // dataGridViewCheckBoxColumn12
            // 
            this.dataGridViewCheckBoxColumn12.DataPropertyName = "feed_chr";
            this.dataGridViewCheckBoxColumn12.FalseValue = "0";
            this.dataGridViewCheckBoxColumn12.HeaderText = "喂养方式--人工";
            this.dataGridViewCheckBoxColumn12.Name = "dataGridViewCheckBoxColumn12";
            this.dataGridViewCheckBoxColumn12.TrueValue = "3";
            this.dataGridViewCheckBoxColumn12.Width = 25;
            // 
            // dataGridViewCheckBoxColumn13
            // 
            this.dataGridViewCheckBoxColumn13.DataPropertyName = "feedcase_chr";
            this.dataGridViewCheckBoxColumn13.FalseValue = "0";
            this.dataGridViewCheckBoxColumn13.HeaderText = "喂养情况-- 好";
            this.dataGridViewCheckBoxColumn13.Name = "dataGridViewCheckBoxColumn13";
            this.dataGridViewCheckBoxColumn13.TrueValue = "1";
            this.dataGridViewCheckBoxColumn13.Width = 25;
            // 
            // dataGridViewCheckBoxColumn14
            // 
            this.dataGridViewCheckBoxColumn14.DataPropertyName = "feedcase_chr";
            this.dataGridViewCheckBoxColumn14.FalseValue = "0";
            this.dataGridViewCheckBoxColumn14.HeaderText = "喂养情况-- 中";
            this.dataGridViewCheckBoxColumn14.Name = "dataGridViewCheckBoxColumn14";
            this.dataGridViewCheckBoxColumn14.TrueValue = "2";
            this.dataGridViewCheckBoxColumn14.Width = 25;
            // 
            // dataGridViewCheckBoxColumn15
            // 
            this.dataGridViewCheckBoxColumn15.DataPropertyName = "feedcase_chr";
            this.dataGridViewCheckBoxColumn15.FalseValue = "0";
            this.dataGridViewCheckBoxColumn15.HeaderText = "喂养情况-- 差";
            this.dataGridViewCheckBoxColumn15.Name = "dataGridViewCheckBoxColumn15";
            this.dataGridViewCheckBoxColumn15.TrueValue = "3";
            this.dataGridViewCheckBoxColumn15.Width = 25;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "lastname_vchr";
            this.dataGridViewTextBoxColumn23.HeaderText = "签名";
            this.dataGridViewTextBoxColumn23.MaxInputLength = 25;
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            // 
            // m_gboCHFS_Child42
            // 
            this.m_gboCHFS_Child42.Controls.Add(this.m_rdbCHFS_Feed_RG);
            this.m_gboCHFS_Child42.Controls.Add(this.m_rdbCHFS_Feed_KH);
            this.m_gboCHFS_Child42.Controls.Add(this.m_rdbCHFS_Feed_MR);
            this.m_gboCHFS_Child42.Controls.Add(this.m_cboCHFS_ChildSG);
            this.m_gboCHFS_Child42.Controls.Add(this.m_cboCHFS_ChildTZ);
            this.m_gboCHFS_Child42.Controls.Add(this.m_cboCHFS_ChildName);
            this.m_gboCHFS_Child42.Controls.Add(this.label200);
            this.m_gboCHFS_Child42.Controls.Add(this.label202);
            this.m_gboCHFS_Child42.Controls.Add(this.label203);
            this.m_gboCHFS_Child42.Controls.Add(this.label206);
            this.m_gboCHFS_Child42.Controls.Add(this.label204);
            this.m_gboCHFS_Child42.Controls.Add(this.label205);
            this.m_gboCHFS_Child42.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_gboCHFS_Child42.Enabled = false;
            this.m_gboCHFS_Child42.Location = new System.Drawing.Point(3, 274);
            this.m_gboCHFS_Child42.Name = "m_gboCHFS_Child42";
            this.m_gboCHFS_Child42.Size = new System.Drawing.Size(833, 50);
            this.m_gboCHFS_Child42.TabIndex = 1;
            this.m_gboCHFS_Child42.TabStop = false;
            // 
            // m_rdbCHFS_Feed_RG
            // 
            this.m_rdbCHFS_Feed_RG.AutoSize = true;
            this.m_rdbCHFS_Feed_RG.Location = new System.Drawing.Point(765, 24);
            this.m_rdbCHFS_Feed_RG.Name = "m_rdbCHFS_Feed_RG";
            this.m_rdbCHFS_Feed_RG.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCHFS_Feed_RG.TabIndex = 6;
            this.m_rdbCHFS_Feed_RG.TabStop = true;
            this.m_rdbCHFS_Feed_RG.Text = "人工";
            this.m_rdbCHFS_Feed_RG.UseVisualStyleBackColor = true;
            // 
            // m_rdbCHFS_Feed_KH
            // 
            this.m_rdbCHFS_Feed_KH.AutoSize = true;
            this.m_rdbCHFS_Feed_KH.Location = new System.Drawing.Point(699, 24);
            this.m_rdbCHFS_Feed_KH.Name = "m_rdbCHFS_Feed_KH";
            this.m_rdbCHFS_Feed_KH.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCHFS_Feed_KH.TabIndex = 5;
            this.m_rdbCHFS_Feed_KH.TabStop = true;
            this.m_rdbCHFS_Feed_KH.Text = "混合";
            this.m_rdbCHFS_Feed_KH.UseVisualStyleBackColor = true;
            // 
            // m_rdbCHFS_Feed_MR
            // 
            this.m_rdbCHFS_Feed_MR.AutoSize = true;
            this.m_rdbCHFS_Feed_MR.Location = new System.Drawing.Point(633, 24);
            this.m_rdbCHFS_Feed_MR.Name = "m_rdbCHFS_Feed_MR";
            this.m_rdbCHFS_Feed_MR.Size = new System.Drawing.Size(53, 18);
            this.m_rdbCHFS_Feed_MR.TabIndex = 4;
            this.m_rdbCHFS_Feed_MR.TabStop = true;
            this.m_rdbCHFS_Feed_MR.Text = "母乳";
            this.m_rdbCHFS_Feed_MR.UseVisualStyleBackColor = true;
            // 
            // m_cboCHFS_ChildSG
            // 
            this.m_cboCHFS_ChildSG.AccessibleDescription = "";
            this.m_cboCHFS_ChildSG.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildSG.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHFS_ChildSG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ChildSG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildSG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ChildSG.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildSG.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildSG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildSG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildSG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ChildSG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildSG.Location = new System.Drawing.Point(421, 21);
            this.m_cboCHFS_ChildSG.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ChildSG.MaxLength = 50;
            this.m_cboCHFS_ChildSG.Name = "m_cboCHFS_ChildSG";
            this.m_cboCHFS_ChildSG.SelectedIndex = -1;
            this.m_cboCHFS_ChildSG.SelectedItem = null;
            this.m_cboCHFS_ChildSG.SelectionStart = 0;
            this.m_cboCHFS_ChildSG.Size = new System.Drawing.Size(85, 23);
            this.m_cboCHFS_ChildSG.TabIndex = 2;
            this.m_cboCHFS_ChildSG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildSG.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCHFS_ChildTZ
            // 
            this.m_cboCHFS_ChildTZ.AccessibleDescription = "";
            this.m_cboCHFS_ChildTZ.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildTZ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHFS_ChildTZ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ChildTZ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildTZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ChildTZ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildTZ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildTZ.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildTZ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildTZ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ChildTZ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildTZ.Location = new System.Drawing.Point(270, 21);
            this.m_cboCHFS_ChildTZ.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ChildTZ.MaxLength = 6;
            this.m_cboCHFS_ChildTZ.Name = "m_cboCHFS_ChildTZ";
            this.m_cboCHFS_ChildTZ.SelectedIndex = -1;
            this.m_cboCHFS_ChildTZ.SelectedItem = null;
            this.m_cboCHFS_ChildTZ.SelectionStart = 0;
            this.m_cboCHFS_ChildTZ.Size = new System.Drawing.Size(80, 23);
            this.m_cboCHFS_ChildTZ.TabIndex = 1;
            this.m_cboCHFS_ChildTZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildTZ.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCHFS_ChildName
            // 
            this.m_cboCHFS_ChildName.AccessibleDescription = "";
            this.m_cboCHFS_ChildName.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildName.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHFS_ChildName.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ChildName.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ChildName.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHFS_ChildName.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildName.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ChildName.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ChildName.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildName.Location = new System.Drawing.Point(94, 21);
            this.m_cboCHFS_ChildName.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ChildName.MaxLength = 15;
            this.m_cboCHFS_ChildName.Name = "m_cboCHFS_ChildName";
            this.m_cboCHFS_ChildName.SelectedIndex = -1;
            this.m_cboCHFS_ChildName.SelectedItem = null;
            this.m_cboCHFS_ChildName.SelectionStart = 0;
            this.m_cboCHFS_ChildName.Size = new System.Drawing.Size(127, 23);
            this.m_cboCHFS_ChildName.TabIndex = 0;
            this.m_cboCHFS_ChildName.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ChildName.TextForeColor = System.Drawing.Color.Black;
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label200.Location = new System.Drawing.Point(26, 26);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(70, 14);
            this.label200.TabIndex = 26;
            this.label200.Text = "婴儿姓名:";
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label202.Location = new System.Drawing.Point(350, 26);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(21, 14);
            this.label202.TabIndex = 29;
            this.label202.Text = "Kg";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label203.Location = new System.Drawing.Point(561, 26);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(70, 14);
            this.label203.TabIndex = 3;
            this.label203.Text = "喂养方式:";
            // 
            // label206
            // 
            this.label206.AutoSize = true;
            this.label206.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label206.Location = new System.Drawing.Point(508, 27);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(21, 14);
            this.label206.TabIndex = 28;
            this.label206.Text = "cm";
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label204.Location = new System.Drawing.Point(380, 26);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(42, 14);
            this.label204.TabIndex = 28;
            this.label204.Text = "身长:";
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label205.Location = new System.Drawing.Point(231, 26);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(42, 14);
            this.label205.TabIndex = 28;
            this.label205.Text = "体重:";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPage1.Controls.Add(this.groupBox14);
            this.tabPage1.Controls.Add(this.groupBox13);
            this.tabPage1.Controls.Add(this.groupBox11);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(855, 478);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "tabPage1";
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.m_cboCHBResour);
            this.groupBox14.Controls.Add(this.m_cboCHBFetusType);
            this.groupBox14.Controls.Add(this.textBox6);
            this.groupBox14.Controls.Add(this.m_dtpCHBTransDat);
            this.groupBox14.Controls.Add(this.m_txtCHBPospartum);
            this.groupBox14.Controls.Add(this.panel27);
            this.groupBox14.Controls.Add(this.label210);
            this.groupBox14.Controls.Add(this.textBox7);
            this.groupBox14.Controls.Add(this.label211);
            this.groupBox14.Controls.Add(this.label212);
            this.groupBox14.Controls.Add(this.groupBox28);
            this.groupBox14.Controls.Add(this.label213);
            this.groupBox14.Controls.Add(this.label214);
            this.groupBox14.Controls.Add(this.label215);
            this.groupBox14.Controls.Add(this.m_txtCHBPospartum2);
            this.groupBox14.Controls.Add(this.label216);
            this.groupBox14.Controls.Add(this.label217);
            this.groupBox14.Location = new System.Drawing.Point(419, 58);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(433, 406);
            this.groupBox14.TabIndex = 4;
            this.groupBox14.TabStop = false;
            // 
            // m_cboCHBResour
            // 
            this.m_cboCHBResour.AccessibleDescription = "";
            this.m_cboCHBResour.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHBResour.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHBResour.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHBResour.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHBResour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHBResour.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBResour.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBResour.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHBResour.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHBResour.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHBResour.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHBResour.Location = new System.Drawing.Point(46, 370);
            this.m_cboCHBResour.m_BlnEnableItemEventMenu = true;
            this.m_cboCHBResour.MaxLength = 200;
            this.m_cboCHBResour.Name = "m_cboCHBResour";
            this.m_cboCHBResour.SelectedIndex = -1;
            this.m_cboCHBResour.SelectedItem = null;
            this.m_cboCHBResour.SelectionStart = 0;
            this.m_cboCHBResour.Size = new System.Drawing.Size(375, 23);
            this.m_cboCHBResour.TabIndex = 10;
            this.m_cboCHBResour.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHBResour.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboCHBFetusType
            // 
            this.m_cboCHBFetusType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cboCHBFetusType.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.modeOnlyOne;
            this.m_cboCHBFetusType.Location = new System.Drawing.Point(323, 68);
            this.m_cboCHBFetusType.m_blnFocuseShow = true;
            this.m_cboCHBFetusType.m_blnIsReGetData = false;
            this.m_cboCHBFetusType.m_blnPagination = false;
            this.m_cboCHBFetusType.m_BlnSendTabSelectOK = true;
            this.m_cboCHBFetusType.m_dtbDataSourse = null;
            this.m_cboCHBFetusType.m_intDelayTime = 100;
            this.m_cboCHBFetusType.m_intPageRows = 10;
            this.m_cboCHBFetusType.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.botton;
            this.m_cboCHBFetusType.m_listViewSize = new System.Drawing.Point(260, 100);
            this.m_cboCHBFetusType.m_strFieldsArr = new string[] {    "dictseqid_chr",    "dictname_vchr"};
            this.m_cboCHBFetusType.m_strSaveField = "dictseqid_chr";
            this.m_cboCHBFetusType.m_strShowField = "DICTNAME_VCHR";
            this.m_cboCHBFetusType.m_strSQL = null;
            this.m_cboCHBFetusType.Name = "m_cboCHBFetusType";
            this.m_cboCHBFetusType.Size = new System.Drawing.Size(94, 23);
            this.m_cboCHBFetusType.TabIndex = 4;
            // 
            // textBox6
            // 
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox6.Location = new System.Drawing.Point(347, 41);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(70, 23);
            this.textBox6.TabIndex = 3;
            // 
            // m_dtpCHBTransDat
            // 
            this.m_dtpCHBTransDat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_dtpCHBTransDat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCHBTransDat.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCHBTransDat.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHBTransDat.Location = new System.Drawing.Point(275, 338);
            this.m_dtpCHBTransDat.m_EnmDateTimeFormat = Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpCHBTransDat.Mask = "0000年90月90日";
            this.m_dtpCHBTransDat.Name = "m_dtpCHBTransDat";
            this.m_dtpCHBTransDat.Size = new System.Drawing.Size(145, 23);
            this.m_dtpCHBTransDat.TabIndex = 8;
            this.m_dtpCHBTransDat.ValidatingType = typeof(System.DateTime);
            // 
            // m_txtCHBPospartum
            // 
            this.m_txtCHBPospartum.AllowDrop = true;
            this.m_txtCHBPospartum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCHBPospartum.Location = new System.Drawing.Point(125, 14);
            this.m_txtCHBPospartum.MaxLength = 4;
            this.m_txtCHBPospartum.Name = "m_txtCHBPospartum";
            this.m_txtCHBPospartum.Size = new System.Drawing.Size(70, 23);
            this.m_txtCHBPospartum.TabIndex = 0;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.m_cboCHBOther);
            this.panel27.Controls.Add(this.m_chkCHBFlooding);
            this.panel27.Controls.Add(this.m_chkCHBWombBreach);
            this.panel27.Controls.Add(this.m_chkCHBOther);
            this.panel27.Controls.Add(this.m_chkCHBScathe);
            this.panel27.Controls.Add(this.m_chkCHBEpilepsy);
            this.panel27.Controls.Add(this.m_chkCHBStrait);
            this.panel27.Controls.Add(this.m_chkCHBEarlyBreak);
            this.panel27.Controls.Add(this.m_chkCHBSluggish);
            this.panel27.Location = new System.Drawing.Point(19, 96);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(398, 72);
            this.panel27.TabIndex = 5;
            // 
            // m_cboCHBOther
            // 
            this.m_cboCHBOther.AccessibleDescription = "";
            this.m_cboCHBOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboCHBOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCHBOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHBOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHBOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHBOther.Enabled = false;
            this.m_cboCHBOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCHBOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHBOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHBOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHBOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHBOther.Location = new System.Drawing.Point(65, 46);
            this.m_cboCHBOther.m_BlnEnableItemEventMenu = true;
            this.m_cboCHBOther.MaxLength = 50;
            this.m_cboCHBOther.Name = "m_cboCHBOther";
            this.m_cboCHBOther.SelectedIndex = -1;
            this.m_cboCHBOther.SelectedItem = null;
            this.m_cboCHBOther.SelectionStart = 0;
            this.m_cboCHBOther.Size = new System.Drawing.Size(330, 23);
            this.m_cboCHBOther.TabIndex = 8;
            this.m_cboCHBOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHBOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_chkCHBFlooding
            // 
            this.m_chkCHBFlooding.AutoSize = true;
            this.m_chkCHBFlooding.Location = new System.Drawing.Point(196, 27);
            this.m_chkCHBFlooding.Name = "m_chkCHBFlooding";
            this.m_chkCHBFlooding.Size = new System.Drawing.Size(82, 18);
            this.m_chkCHBFlooding.TabIndex = 6;
            this.m_chkCHBFlooding.Text = "产后出血";
            this.m_chkCHBFlooding.UseVisualStyleBackColor = true;
            // 
            // m_chkCHBWombBreach
            // 
            this.m_chkCHBWombBreach.AutoSize = true;
            this.m_chkCHBWombBreach.Location = new System.Drawing.Point(312, 7);
            this.m_chkCHBWombBreach.Name = "m_chkCHBWombBreach";
            this.m_chkCHBWombBreach.Size = new System.Drawing.Size(82, 18);
            this.m_chkCHBWombBreach.TabIndex = 3;
            this.m_chkCHBWombBreach.Text = "子宫破裂";
            this.m_chkCHBWombBreach.UseVisualStyleBackColor = true;
            // 
            // m_chkCHBOther
            // 
            this.m_chkCHBOther.AutoSize = true;
            this.m_chkCHBOther.Location = new System.Drawing.Point(9, 49);
            this.m_chkCHBOther.Name = "m_chkCHBOther";
        }
    }
}
