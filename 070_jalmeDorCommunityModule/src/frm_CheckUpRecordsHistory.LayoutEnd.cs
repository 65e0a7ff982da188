/*
 * Finishes building the form: lays out the last controls, hooks the owner-drawn list views to
 * shared drawing handlers, then resumes the suspended layouts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    public partial class frm_CheckUpRecordsHistory : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private void InitializeComponentPart9()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_CheckUpRecordsHistory));

        #region 其它

            //********其它控件
            m_cboWXYSKZ_JYYMJZ.Location = new System.Drawing.Point(129, 34);
            this.m_cboWXYSKZ_JYYMJZ.m_BlnEnableItemEventMenu = true;
            this.m_cboWXYSKZ_JYYMJZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboWXYSKZ_JYYMJZ.MaxLength = 200;
            this.m_cboWXYSKZ_JYYMJZ.Name = "m_cboWXYSKZ_JYYMJZ";
            this.m_cboWXYSKZ_JYYMJZ.SelectedIndex = -1;
            this.m_cboWXYSKZ_JYYMJZ.SelectedItem = null;
            this.m_cboWXYSKZ_JYYMJZ.SelectionStart = 0;
            this.m_cboWXYSKZ_JYYMJZ.Size = new System.Drawing.Size(839, 26);
            this.m_cboWXYSKZ_JYYMJZ.TabIndex = 7;
            this.m_cboWXYSKZ_JYYMJZ.TextBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JYYMJZ.TextForeColor = System.Drawing.Color.Black;
        
            this.m_cboWXYSKZ_JTZMB.AccessibleDescription = "";
            this.m_cboWXYSKZ_JTZMB.BorderColor = System.Drawing.Color.Silver;
            this.m_cboWXYSKZ_JTZMB.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JTZMB.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboWXYSKZ_JTZMB.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_JTZMB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboWXYSKZ_JTZMB.Enabled = false;
            this.m_cboWXYSKZ_JTZMB.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_JTZMB.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboWXYSKZ_JTZMB.ListBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JTZMB.ListForeColor = System.Drawing.Color.Black;
            this.m_cboWXYSKZ_JTZMB.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboWXYSKZ_JTZMB.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JTZMB.Location = new System.Drawing.Point(499, 4);
            this.m_cboWXYSKZ_JTZMB.m_BlnEnableItemEventMenu = true;
            this.m_cboWXYSKZ_JTZMB.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboWXYSKZ_JTZMB.MaxLength = 200;
            this.m_cboWXYSKZ_JTZMB.Name = "m_cboWXYSKZ_JTZMB";
            this.m_cboWXYSKZ_JTZMB.SelectedIndex = -1;
            this.m_cboWXYSKZ_JTZMB.SelectedItem = null;
            this.m_cboWXYSKZ_JTZMB.SelectionStart = 0;
            this.m_cboWXYSKZ_JTZMB.Size = new System.Drawing.Size(114, 26);
            this.m_cboWXYSKZ_JTZMB.TabIndex = 5;
            this.m_cboWXYSKZ_JTZMB.TextBackColor = System.Drawing.Color.White;
            this.m_cboWXYSKZ_JTZMB.TextForeColor = System.Drawing.Color.Black;
            #endregion
            
            #region 其他
            label205.AutoSize = true;
            label205.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label205.Location = new System.Drawing.Point(32, 1411);
            label205.Name = "label205";
            label205.Size = new System.Drawing.Size(75, 14);
            label205.TabIndex = 62;
            label205.Text = "健康指导:";

            label206.AutoSize = true;
            label206.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label206.Location = new System.Drawing.Point(32, 1450);
            label206.Name = "label206";
            label206.Size = new System.Drawing.Size(105, 14);
            label206.TabIndex = 62;
            label206.Text = "危险因素控制:";

            this.panel68.Controls.Add(this.m_chkJKZD_JYFC);
            this.panel68.Controls.Add(this.m_chkJKZD_DQSF);
            this.panel68.Controls.Add(this.m_chkJKZD_NRM);
            this.panel68.Controls.Add(this.m_chkJKZD_JYZZ);
            this.panel68.Location = new System.Drawing.Point(113, 1401);
            this.panel68.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel68.Name = "panel68";
            this.panel68.Size = new System.Drawing.Size(745, 34);
            this.panel68.TabIndex = 6;

            this.m_chkJKZD_JYFC.AutoSize = true;
            this.m_chkJKZD_JYFC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJKZD_JYFC.Location = new System.Drawing.Point(383, 5);
            this.m_chkJKZD_JYFC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkJKZD_JYFC.Name = "m_chkJKZD_JYFC";
            this.m_chkJKZD_JYFC.Size = new System.Drawing.Size(69, 16);
            this.m_chkJKZD_JYFC.TabIndex = 2;
            this.m_chkJKZD_JYFC.Text = "建议复查";
            this.m_chkJKZD_JYFC.UseVisualStyleBackColor = true;
            // 
            // m_chkJKZD_DQSF
            // 
            this.m_chkJKZD_DQSF.AutoSize = true;
            this.m_chkJKZD_DQSF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJKZD_DQSF.Location = new System.Drawing.Point(11, 5);
            this.m_chkJKZD_DQSF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkJKZD_DQSF.Name = "m_chkJKZD_DQSF";
            this.m_chkJKZD_DQSF.Size = new System.Drawing.Size(69, 16);
            this.m_chkJKZD_DQSF.TabIndex = 0;
            this.m_chkJKZD_DQSF.Text = "定期随访";
            this.m_chkJKZD_DQSF.UseVisualStyleBackColor = true;
            // 
            // m_chkJKZD_NRM
            // 
            this.m_chkJKZD_NRM.AutoSize = true;
            this.m_chkJKZD_NRM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJKZD_NRM.Location = new System.Drawing.Point(131, 5);
            this.m_chkJKZD_NRM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkJKZD_NRM.Name = "m_chkJKZD_NRM";
            this.m_chkJKZD_NRM.Size = new System.Drawing.Size(153, 16);
            this.m_chkJKZD_NRM.TabIndex = 1;
            this.m_chkJKZD_NRM.Text = "纳入慢性病患者健康管理";
            this.m_chkJKZD_NRM.UseVisualStyleBackColor = true;
            // 
            // m_chkJKZD_JYZZ
            // 
            this.m_chkJKZD_JYZZ.AutoSize = true;
            this.m_chkJKZD_JYZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkJKZD_JYZZ.Location = new System.Drawing.Point(503, 5);
            this.m_chkJKZD_JYZZ.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_chkJKZD_JYZZ.Name = "m_chkJKZD_JYZZ";
            this.m_chkJKZD_JYZZ.Size = new System.Drawing.Size(69, 16);
            this.m_chkJKZD_JYZZ.TabIndex = 3;
            this.m_chkJKZD_JYZZ.Text = "建议转诊";
            this.m_chkJKZD_JYZZ.UseVisualStyleBackColor = true;

            label200.AutoSize = true;
            label200.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            label200.Location = new System.Drawing.Point(38, 1301);
            label200.Name = "label200";
            label200.Size = new System.Drawing.Size(69, 19);
            label200.TabIndex = 62;
            label200.Text = "健康评价:";

            label201.AutoSize = true;
            label201.Location = new System.Drawing.Point(120, 1334);
            label201.Name = "label201";
            label201.Size = new System.Drawing.Size(48, 20);
            label201.TabIndex = 65;
            label201.Text = "异常1:";

            this.groupBox4.Controls.Add(this.m_lsvYFJZS);
            this.groupBox4.Location = new System.Drawing.Point(71, 992);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox4.Size = new System.Drawing.Size(1098, 293);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "非免疫规划预防接种史";

            this.m_lsvYFJZS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader17,
            this.columnHeader18});
            this.m_lsvYFJZS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvYFJZS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvYFJZS.ForeColor = System.Drawing.Color.Red;
            this.m_lsvYFJZS.FullRowSelect = true;
            this.m_lsvYFJZS.GridLines = true;
            this.m_lsvYFJZS.HideSelection = false;
            this.m_lsvYFJZS.Location = new System.Drawing.Point(3, 24);
            this.m_lsvYFJZS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_lsvYFJZS.MultiSelect = false;
            this.m_lsvYFJZS.Name = "m_lsvYFJZS";
            this.m_lsvYFJZS.OwnerDraw = true;
            this.m_lsvYFJZS.Size = new System.Drawing.Size(1092, 264);
            this.m_lsvYFJZS.TabIndex = 0;
            this.m_lsvYFJZS.UseCompatibleStateImageBehavior = false;
            this.m_lsvYFJZS.View = System.Windows.Forms.View.Details;
            this.m_lsvYFJZS.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvYFJZS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvYFJZS.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvYFJZS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvYFJZS.SizeChanged += new System.EventHandler(this.listView_SizeChanged);

            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "名称";
            this.columnHeader15.Width = 300;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "接种日期";
            this.columnHeader17.Width = 100;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "接种机构";
            this.columnHeader18.Width = 200;

            this.panel65.Controls.Add(this.m_rdbJKPJ_YYC);
            this.panel65.Controls.Add(this.m_rdbJKPJ_TJWYC);
            this.panel65.Location = new System.Drawing.Point(114, 1294);
            this.panel65.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(262, 34);
            this.panel65.TabIndex = 1;
            // 
            // m_rdbJKPJ_YYC
            // 
            this.m_rdbJKPJ_YYC.AutoSize = true;
            this.m_rdbJKPJ_YYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJKPJ_YYC.Location = new System.Drawing.Point(147, 5);
            this.m_rdbJKPJ_YYC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbJKPJ_YYC.Name = "m_rdbJKPJ_YYC";
            this.m_rdbJKPJ_YYC.Size = new System.Drawing.Size(58, 16);
            this.m_rdbJKPJ_YYC.TabIndex = 1;
            this.m_rdbJKPJ_YYC.TabStop = true;
            this.m_rdbJKPJ_YYC.Text = "有异常";
            this.m_rdbJKPJ_YYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbJKPJ_TJWYC
            // 
            this.m_rdbJKPJ_TJWYC.AutoSize = true;
            this.m_rdbJKPJ_TJWYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJKPJ_TJWYC.Location = new System.Drawing.Point(11, 5);
            this.m_rdbJKPJ_TJWYC.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_rdbJKPJ_TJWYC.Name = "m_rdbJKPJ_TJWYC";
            this.m_rdbJKPJ_TJWYC.Size = new System.Drawing.Size(82, 16);
            this.m_rdbJKPJ_TJWYC.TabIndex = 0;
            this.m_rdbJKPJ_TJWYC.TabStop = true;
            this.m_rdbJKPJ_TJWYC.Text = "体检无异常";
            this.m_rdbJKPJ_TJWYC.UseVisualStyleBackColor = true;

            this.groupBox3.Controls.Add(this.m_lsvZYYYQK);
            this.groupBox3.Location = new System.Drawing.Point(71, 647);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox3.Size = new System.Drawing.Size(1098, 335);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "主要用药情况";

            this.m_lsvZYYYQK.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.m_lsvZYYYQK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvZYYYQK.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvZYYYQK.ForeColor = System.Drawing.Color.Black;
            this.m_lsvZYYYQK.FullRowSelect = true;
            this.m_lsvZYYYQK.GridLines = true;
            this.m_lsvZYYYQK.HideSelection = false;
            this.m_lsvZYYYQK.Location = new System.Drawing.Point(3, 24);
            this.m_lsvZYYYQK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_lsvZYYYQK.MultiSelect = false;
            this.m_lsvZYYYQK.Name = "m_lsvZYYYQK";
            this.m_lsvZYYYQK.OwnerDraw = true;
            this.m_lsvZYYYQK.Size = new System.Drawing.Size(1092, 306);
            this.m_lsvZYYYQK.TabIndex = 0;
            this.m_lsvZYYYQK.UseCompatibleStateImageBehavior = false;
            this.m_lsvZYYYQK.View = System.Windows.Forms.View.Details;
            this.m_lsvZYYYQK.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvZYYYQK.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvZYYYQK.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvZYYYQK.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvZYYYQK.SizeChanged += new System.EventHandler(this.listView_SizeChanged);

            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "药物名称";
            this.columnHeader9.Width = 240;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "用法";
            this.columnHeader11.Width = 120;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "用量";
            this.columnHeader12.Width = 120;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "用药时间";
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "药物依从性";
            this.columnHeader14.Width = 100;

            label204.AutoSize = true;
            label204.Location = new System.Drawing.Point(608, 1368);
            label204.Name = "label204";
            label204.Size = new System.Drawing.Size(48, 20);
            label204.TabIndex = 65;
            label204.Text = "异常4:";

            this.groupBox2.Controls.Add(this.m_lsvJTBCS);
            this.groupBox2.Location = new System.Drawing.Point(71, 456);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox2.Size = new System.Drawing.Size(1098, 181);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "家庭病床史";

            this.m_lsvJTBCS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8});
            this.m_lsvJTBCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvJTBCS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvJTBCS.ForeColor = System.Drawing.Color.Red;
            this.m_lsvJTBCS.FullRowSelect = true;
            this.m_lsvJTBCS.GridLines = true;
            this.m_lsvJTBCS.HideSelection = false;
            this.m_lsvJTBCS.Location = new System.Drawing.Point(3, 24);
            this.m_lsvJTBCS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_lsvJTBCS.MultiSelect = false;
            this.m_lsvJTBCS.Name = "m_lsvJTBCS";
            this.m_lsvJTBCS.OwnerDraw = true;
            this.m_lsvJTBCS.Size = new System.Drawing.Size(1092, 152);
            this.m_lsvJTBCS.TabIndex = 0;
            this.m_lsvJTBCS.UseCompatibleStateImageBehavior = false;
            this.m_lsvJTBCS.View = System.Windows.Forms.View.Details;
            this.m_lsvJTBCS.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvJTBCS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvJTBCS.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvJTBCS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvJTBCS.SizeChanged += new System.EventHandler(this.listView_SizeChanged);

            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "建床日期";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "撤床日期";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "原因";
            this.columnHeader4.Width = 290;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "医疗机构名称";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "病案号";
            this.columnHeader8.Width = 100;

            this.m_cboJKPJ_YC2.AccessibleDescription = "";
            this.m_cboJKPJ_YC2.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJKPJ_YC2.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC2.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJKPJ_YC2.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJKPJ_YC2.Enabled = false;
            this.m_cboJKPJ_YC2.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC2.ListBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC2.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC2.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJKPJ_YC2.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC2.Location = new System.Drawing.Point(662, 1332);
            this.m_cboJKPJ_YC2.m_BlnEnableItemEventMenu = true;
            this.m_cboJKPJ_YC2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJKPJ_YC2.MaxLength = 200;
            this.m_cboJKPJ_YC2.Name = "m_cboJKPJ_YC2";
            this.m_cboJKPJ_YC2.SelectedIndex = -1;
            this.m_cboJKPJ_YC2.SelectedItem = null;
            this.m_cboJKPJ_YC2.SelectionStart = 0;
            this.m_cboJKPJ_YC2.Size = new System.Drawing.Size(438, 26);
            this.m_cboJKPJ_YC2.TabIndex = 3;
            this.m_cboJKPJ_YC2.TextBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC2.TextForeColor = System.Drawing.Color.Black;
            
            label53.AutoSize = true;
            label53.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            label53.Location = new System.Drawing.Point(37, 20);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(97, 19);
            label53.TabIndex = 42;
            label53.Text = "住院治疗情况:";

            label202.AutoSize = true;
            label202.Location = new System.Drawing.Point(608, 1334);
            label202.Name = "label202";
            label202.Size = new System.Drawing.Size(48, 20);
            label202.TabIndex = 65;
            label202.Text = "异常2:";

            this.groupBox1.Controls.Add(this.m_lsvZYS);
            this.groupBox1.Location = new System.Drawing.Point(71, 47);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Size = new System.Drawing.Size(1098, 393);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "住院史";

            this.m_lsvZYS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader1});
            this.m_lsvZYS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvZYS.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvZYS.ForeColor = System.Drawing.Color.Red;
            this.m_lsvZYS.FullRowSelect = true;
            this.m_lsvZYS.GridLines = true;
            this.m_lsvZYS.HideSelection = false;
            this.m_lsvZYS.Location = new System.Drawing.Point(3, 24);
            this.m_lsvZYS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_lsvZYS.MultiSelect = false;
            this.m_lsvZYS.Name = "m_lsvZYS";
            this.m_lsvZYS.OwnerDraw = true;
            this.m_lsvZYS.Size = new System.Drawing.Size(1092, 364);
            this.m_lsvZYS.TabIndex = 0;
            this.m_lsvZYS.UseCompatibleStateImageBehavior = false;
            this.m_lsvZYS.View = System.Windows.Forms.View.Details;
            this.m_lsvZYS.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvZYS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvZYS.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvZYS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvZYS.SizeChanged += new System.EventHandler(this.listView_SizeChanged);

            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "入院日期";
            this.columnHeader16.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "出院日期";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "原因";
            this.columnHeader7.Width = 290;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "医疗机构名称";
            this.columnHeader10.Width = 200;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "病案号";
            this.columnHeader1.Width = 100;

            label203.AutoSize = true;
            label203.Location = new System.Drawing.Point(120, 1368);
            label203.Name = "label203";
            label203.Size = new System.Drawing.Size(48, 20);
            label203.TabIndex = 65;
            label203.Text = "异常3:";

            this.m_cboJKPJ_YC3.AccessibleDescription = "";
            this.m_cboJKPJ_YC3.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJKPJ_YC3.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC3.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJKPJ_YC3.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJKPJ_YC3.Enabled = false;
            this.m_cboJKPJ_YC3.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC3.ListBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC3.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC3.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJKPJ_YC3.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC3.Location = new System.Drawing.Point(174, 1365);
            this.m_cboJKPJ_YC3.m_BlnEnableItemEventMenu = true;
            this.m_cboJKPJ_YC3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJKPJ_YC3.MaxLength = 200;
            this.m_cboJKPJ_YC3.Name = "m_cboJKPJ_YC3";
            this.m_cboJKPJ_YC3.SelectedIndex = -1;
            this.m_cboJKPJ_YC3.SelectedItem = null;
            this.m_cboJKPJ_YC3.SelectionStart = 0;
            this.m_cboJKPJ_YC3.Size = new System.Drawing.Size(382, 26);
            this.m_cboJKPJ_YC3.TabIndex = 4;
            this.m_cboJKPJ_YC3.TextBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC3.TextForeColor = System.Drawing.Color.Black;

            this.m_cboJKPJ_YC1.AccessibleDescription = "";
            this.m_cboJKPJ_YC1.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJKPJ_YC1.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC1.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJKPJ_YC1.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJKPJ_YC1.Enabled = false;
            this.m_cboJKPJ_YC1.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC1.ListBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC1.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC1.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJKPJ_YC1.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC1.Location = new System.Drawing.Point(174, 1332);
            this.m_cboJKPJ_YC1.m_BlnEnableItemEventMenu = true;
            this.m_cboJKPJ_YC1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJKPJ_YC1.MaxLength = 200;
            this.m_cboJKPJ_YC1.Name = "m_cboJKPJ_YC1";
            this.m_cboJKPJ_YC1.SelectedIndex = -1;
            this.m_cboJKPJ_YC1.SelectedItem = null;
            this.m_cboJKPJ_YC1.SelectionStart = 0;
            this.m_cboJKPJ_YC1.Size = new System.Drawing.Size(382, 26);
            this.m_cboJKPJ_YC1.TabIndex = 2;
            this.m_cboJKPJ_YC1.TextBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC1.TextForeColor = System.Drawing.Color.Black;
            
            this.m_cboJKPJ_YC4.AccessibleDescription = "";
            this.m_cboJKPJ_YC4.BorderColor = System.Drawing.Color.Silver;
            this.m_cboJKPJ_YC4.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC4.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboJKPJ_YC4.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboJKPJ_YC4.Enabled = false;
            this.m_cboJKPJ_YC4.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC4.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboJKPJ_YC4.ListBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC4.ListForeColor = System.Drawing.Color.Black;
            this.m_cboJKPJ_YC4.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboJKPJ_YC4.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC4.Location = new System.Drawing.Point(662, 1365);
            this.m_cboJKPJ_YC4.m_BlnEnableItemEventMenu = true;
            this.m_cboJKPJ_YC4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.m_cboJKPJ_YC4.MaxLength = 200;
            this.m_cboJKPJ_YC4.Name = "m_cboJKPJ_YC4";
            this.m_cboJKPJ_YC4.SelectedIndex = -1;
            this.m_cboJKPJ_YC4.SelectedItem = null;
            this.m_cboJKPJ_YC4.SelectionStart = 0;
            this.m_cboJKPJ_YC4.Size = new System.Drawing.Size(438, 26);
            this.m_cboJKPJ_YC4.TabIndex = 5;
            this.m_cboJKPJ_YC4.TextBackColor = System.Drawing.Color.White;
            this.m_cboJKPJ_YC4.TextForeColor = System.Drawing.Color.Black;

            #endregion

            #region 窗体属性
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1264, 746);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frm_CheckUpRecordsHistory";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "健康体检历史记录";

            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel74.ResumeLayout(false);
            this.panel74.PerformLayout();
            this.panel72.ResumeLayout(false);
            this.panel72.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel73.ResumeLayout(false);
            this.panel73.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.m_pelZBDMBD_WCJ.ResumeLayout(false);
            this.m_pelZBDMBD_WCJ.PerformLayout();
            this.panel70.ResumeLayout(false);
            this.panel70.PerformLayout();
            this.panel71.ResumeLayout(false);
            this.panel71.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.m_pelXZSZ.ResumeLayout(false);
            this.m_pelXZSZ.PerformLayout();
            this.m_pelZBDMBD.ResumeLayout(false);
            this.m_pelZBDMBD.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.panel67.ResumeLayout(false);
            this.panel67.PerformLayout();
            this.panel63.ResumeLayout(false);
            this.panel63.PerformLayout();
            this.panel64.ResumeLayout(false);
            this.panel64.PerformLayout();
            this.panel62.ResumeLayout(false);
            this.panel62.PerformLayout();
            this.panel61.ResumeLayout(false);
            this.panel61.PerformLayout();
            this.panel66.ResumeLayout(false);
            this.panel66.PerformLayout();
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panel59.ResumeLayout(false);
            this.panel59.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.panel53.ResumeLayout(false);
            this.panel53.PerformLayout();
            this.panel58.ResumeLayout(false);
            this.panel58.PerformLayout();
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel52.PerformLayout();
            this.panel57.ResumeLayout(false);
            this.panel57.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.panel69.ResumeLayout(false);
            this.panel69.PerformLayout();
            this.panel68.ResumeLayout(false);
            this.panel68.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel65.ResumeLayout(false);
            this.panel65.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

            #endregion

        }


    }
}
