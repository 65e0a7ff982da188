using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantManageNew
    {
        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle62 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle63 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            //
            // label117
            //
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(787, 8);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(28, 14);
            this.label117.TabIndex = 30;
            this.label117.Text = ")，";
            //
            // label118
            //
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(295, 9);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(56, 14);
            this.label118.TabIndex = 3;
            this.label118.Text = "(描述：";
            //
            // label119
            //
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(3, 9);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(105, 14);
            this.label119.TabIndex = 0;
            this.label119.Text = "脊柱：弯曲度：";
            //
            // m_pnlEdema
            //
            this.m_pnlEdema.Controls.Add(this.m_pnlScale);
            this.m_pnlEdema.Controls.Add(this.m_rdbScale);
            this.m_pnlEdema.Controls.Add(this.m_rdbEdema1);
            this.m_pnlEdema.Controls.Add(this.label116);
            this.m_pnlEdema.Location = new System.Drawing.Point(6, 5);
            this.m_pnlEdema.Name = "m_pnlEdema";
            this.m_pnlEdema.Size = new System.Drawing.Size(437, 32);
            this.m_pnlEdema.TabIndex = 0;
            //
            // m_pnlScale
            //
            this.m_pnlScale.Controls.Add(this.label114);
            this.m_pnlScale.Controls.Add(this.m_rdbScale4);
            this.m_pnlScale.Controls.Add(this.m_rdbScale3);
            this.m_pnlScale.Controls.Add(this.m_rdbScale2);
            this.m_pnlScale.Controls.Add(this.label115);
            this.m_pnlScale.Enabled = false;
            this.m_pnlScale.Location = new System.Drawing.Point(170, 1);
            this.m_pnlScale.Name = "m_pnlScale";
            this.m_pnlScale.Size = new System.Drawing.Size(249, 29);
            this.m_pnlScale.TabIndex = 3;
            //
            // label114
            //
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(214, 8);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(14, 14);
            this.label114.TabIndex = 4;
            this.label114.Text = ")";
            //
            // m_rdbScale4
            //
            this.m_rdbScale4.AutoSize = true;
            this.m_rdbScale4.Location = new System.Drawing.Point(147, 6);
            this.m_rdbScale4.Name = "m_rdbScale4";
            this.m_rdbScale4.Size = new System.Drawing.Size(67, 18);
            this.m_rdbScale4.TabIndex = 3;
            this.m_rdbScale4.TabStop = true;
            this.m_rdbScale4.Text = "＋＋＋";
            this.m_rdbScale4.UseVisualStyleBackColor = true;
            //
            // m_rdbScale3
            //
            this.m_rdbScale3.AutoSize = true;
            this.m_rdbScale3.Location = new System.Drawing.Point(86, 6);
            this.m_rdbScale3.Name = "m_rdbScale3";
            this.m_rdbScale3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbScale3.TabIndex = 2;
            this.m_rdbScale3.TabStop = true;
            this.m_rdbScale3.Text = "＋＋";
            this.m_rdbScale3.UseVisualStyleBackColor = true;
            //
            // m_rdbScale2
            //
            this.m_rdbScale2.AutoSize = true;
            this.m_rdbScale2.Location = new System.Drawing.Point(43, 6);
            this.m_rdbScale2.Name = "m_rdbScale2";
            this.m_rdbScale2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbScale2.TabIndex = 1;
            this.m_rdbScale2.TabStop = true;
            this.m_rdbScale2.Text = "＋";
            this.m_rdbScale2.UseVisualStyleBackColor = true;
            //
            // label115
            //
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(-4, 7);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(49, 14);
            this.label115.TabIndex = 0;
            this.label115.Text = "(分度:";
            //
            // m_rdbScale
            //
            this.m_rdbScale.AutoSize = true;
            this.m_rdbScale.Location = new System.Drawing.Point(123, 6);
            this.m_rdbScale.Name = "m_rdbScale";
            this.m_rdbScale.Size = new System.Drawing.Size(39, 18);
            this.m_rdbScale.TabIndex = 2;
            this.m_rdbScale.TabStop = true;
            this.m_rdbScale.Text = "有";
            this.m_rdbScale.UseVisualStyleBackColor = true;
            this.m_rdbScale.CheckedChanged += new System.EventHandler(this.m_rdbScale_CheckedChanged);
            //
            // m_rdbEdema1
            //
            this.m_rdbEdema1.AutoSize = true;
            this.m_rdbEdema1.Location = new System.Drawing.Point(83, 6);
            this.m_rdbEdema1.Name = "m_rdbEdema1";
            this.m_rdbEdema1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbEdema1.TabIndex = 1;
            this.m_rdbEdema1.TabStop = true;
            this.m_rdbEdema1.Text = "无";
            this.m_rdbEdema1.UseVisualStyleBackColor = true;
            //
            // label116
            //
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(3, 8);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(91, 14);
            this.label116.TabIndex = 0;
            this.label116.Text = "双下肢浮肿：";
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.m_cboTGJC_FK_GJ);
            this.groupBox9.Controls.Add(this.m_cboTGJC_FK_FJ);
            this.groupBox9.Controls.Add(this.m_cboTGJC_FK_YD);
            this.groupBox9.Controls.Add(this.m_cboTGJC_FK_GT);
            this.groupBox9.Controls.Add(this.m_cboTGJC_FK_WY);
            this.groupBox9.Controls.Add(this.label126);
            this.groupBox9.Controls.Add(this.label128);
            this.groupBox9.Controls.Add(this.label125);
            this.groupBox9.Controls.Add(this.label127);
            this.groupBox9.Controls.Add(this.label124);
            this.groupBox9.ForeColor = System.Drawing.Color.Blue;
            this.groupBox9.Location = new System.Drawing.Point(6, 731);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(818, 64);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "妇科检查";
            //
            // m_cboTGJC_FK_GJ
            //
            this.m_cboTGJC_FK_GJ.AccessibleDescription = "";
            this.m_cboTGJC_FK_GJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_GJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_GJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_GJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_GJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_GJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_GJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_GJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GJ.Location = new System.Drawing.Point(592, 16);
            this.m_cboTGJC_FK_GJ.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_GJ.MaxLength = 300;
            this.m_cboTGJC_FK_GJ.Name = "m_cboTGJC_FK_GJ";
            this.m_cboTGJC_FK_GJ.SelectedIndex = -1;
            this.m_cboTGJC_FK_GJ.SelectedItem = null;
            this.m_cboTGJC_FK_GJ.SelectionStart = 0;
            this.m_cboTGJC_FK_GJ.Size = new System.Drawing.Size(201, 23);
            this.m_cboTGJC_FK_GJ.TabIndex = 2;
            this.m_cboTGJC_FK_GJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GJ.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_FJ
            //
            this.m_cboTGJC_FK_FJ.AccessibleDescription = "";
            this.m_cboTGJC_FK_FJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_FJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_FJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_FJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_FJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_FJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_FJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_FJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_FJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_FJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_FJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_FJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_FJ.Location = new System.Drawing.Point(326, 41);
            this.m_cboTGJC_FK_FJ.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_FJ.MaxLength = 300;
            this.m_cboTGJC_FK_FJ.Name = "m_cboTGJC_FK_FJ";
            this.m_cboTGJC_FK_FJ.SelectedIndex = -1;
            this.m_cboTGJC_FK_FJ.SelectedItem = null;
            this.m_cboTGJC_FK_FJ.SelectionStart = 0;
            this.m_cboTGJC_FK_FJ.Size = new System.Drawing.Size(201, 23);
            this.m_cboTGJC_FK_FJ.TabIndex = 4;
            this.m_cboTGJC_FK_FJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_FJ.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_YD
            //
            this.m_cboTGJC_FK_YD.AccessibleDescription = "";
            this.m_cboTGJC_FK_YD.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_YD.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_YD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_YD.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_YD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_YD.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_YD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_YD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_YD.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_YD.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_YD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_YD.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_YD.Location = new System.Drawing.Point(326, 16);
            this.m_cboTGJC_FK_YD.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_YD.MaxLength = 300;
            this.m_cboTGJC_FK_YD.Name = "m_cboTGJC_FK_YD";
            this.m_cboTGJC_FK_YD.SelectedIndex = -1;
            this.m_cboTGJC_FK_YD.SelectedItem = null;
            this.m_cboTGJC_FK_YD.SelectionStart = 0;
            this.m_cboTGJC_FK_YD.Size = new System.Drawing.Size(201, 23);
            this.m_cboTGJC_FK_YD.TabIndex = 1;
            this.m_cboTGJC_FK_YD.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_YD.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_GT
            //
            this.m_cboTGJC_FK_GT.AccessibleDescription = "";
            this.m_cboTGJC_FK_GT.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_GT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_GT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_GT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_GT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_GT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_GT.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_GT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_GT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GT.Location = new System.Drawing.Point(60, 41);
            this.m_cboTGJC_FK_GT.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_GT.MaxLength = 300;
            this.m_cboTGJC_FK_GT.Name = "m_cboTGJC_FK_GT";
            this.m_cboTGJC_FK_GT.SelectedIndex = -1;
            this.m_cboTGJC_FK_GT.SelectedItem = null;
            this.m_cboTGJC_FK_GT.SelectionStart = 0;
            this.m_cboTGJC_FK_GT.Size = new System.Drawing.Size(201, 23);
            this.m_cboTGJC_FK_GT.TabIndex = 3;
            this.m_cboTGJC_FK_GT.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_GT.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_WY
            //
            this.m_cboTGJC_FK_WY.AccessibleDescription = "";
            this.m_cboTGJC_FK_WY.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_WY.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_WY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_WY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_WY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_WY.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_WY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_WY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_WY.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_WY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_WY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_WY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_WY.Location = new System.Drawing.Point(60, 16);
            this.m_cboTGJC_FK_WY.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_WY.MaxLength = 300;
            this.m_cboTGJC_FK_WY.Name = "m_cboTGJC_FK_WY";
            this.m_cboTGJC_FK_WY.SelectedIndex = -1;
            this.m_cboTGJC_FK_WY.SelectedItem = null;
            this.m_cboTGJC_FK_WY.SelectionStart = 0;
            this.m_cboTGJC_FK_WY.Size = new System.Drawing.Size(201, 23);
            this.m_cboTGJC_FK_WY.TabIndex = 0;
            this.m_cboTGJC_FK_WY.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_WY.TextForeColor = System.Drawing.Color.Black;
            //
            // label126
            //
            this.label126.AutoSize = true;
            this.label126.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label126.Location = new System.Drawing.Point(551, 21);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(42, 14);
            this.label126.TabIndex = 0;
            this.label126.Text = "宫颈:";
            //
            // label128
            //
            this.label128.AutoSize = true;
            this.label128.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label128.Location = new System.Drawing.Point(285, 45);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(42, 14);
            this.label128.TabIndex = 0;
            this.label128.Text = "附件:";
            //
            // label125
            //
            this.label125.AutoSize = true;
            this.label125.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label125.Location = new System.Drawing.Point(285, 21);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(42, 14);
            this.label125.TabIndex = 0;
            this.label125.Text = "阴道:";
            //
            // label127
            //
            this.label127.AutoSize = true;
            this.label127.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label127.Location = new System.Drawing.Point(18, 45);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(42, 14);
            this.label127.TabIndex = 0;
            this.label127.Text = "宫体:";
            //
            // label124
            //
            this.label124.AutoSize = true;
            this.label124.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label124.Location = new System.Drawing.Point(19, 21);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(42, 14);
            this.label124.TabIndex = 0;
            this.label124.Text = "外阴:";
            //
            // groupBox10
            //
            this.groupBox10.Controls.Add(this.m_cboTGJC_FK_ZGJJJJ);
            this.groupBox10.Controls.Add(this.m_cboTGJC_FK_DCWJ);
            this.groupBox10.Controls.Add(this.m_cboTGJC_FK_QJJF);
            this.groupBox10.Controls.Add(this.label136);
            this.groupBox10.Controls.Add(this.label134);
            this.groupBox10.Controls.Add(this.label132);
            this.groupBox10.Controls.Add(this.label130);
            this.groupBox10.Controls.Add(this.label135);
            this.groupBox10.Controls.Add(this.label133);
            this.groupBox10.Controls.Add(this.label131);
            this.groupBox10.Controls.Add(this.label129);
            this.groupBox10.Controls.Add(this.m_cboTGJC_FK_QJJJ);
            this.groupBox10.ForeColor = System.Drawing.Color.Blue;
            this.groupBox10.Location = new System.Drawing.Point(6, 804);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(818, 40);
            this.groupBox10.TabIndex = 6;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "骨盆测量";
            //
            // m_cboTGJC_FK_ZGJJJJ
            //
            this.m_cboTGJC_FK_ZGJJJJ.AccessibleDescription = "";
            this.m_cboTGJC_FK_ZGJJJJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_ZGJJJJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_ZGJJJJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_ZGJJJJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_ZGJJJJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_ZGJJJJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_ZGJJJJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_ZGJJJJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_ZGJJJJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_ZGJJJJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_ZGJJJJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_ZGJJJJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_ZGJJJJ.Location = new System.Drawing.Point(711, 14);
            this.m_cboTGJC_FK_ZGJJJJ.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_ZGJJJJ.MaxLength = 300;
            this.m_cboTGJC_FK_ZGJJJJ.Name = "m_cboTGJC_FK_ZGJJJJ";
            this.m_cboTGJC_FK_ZGJJJJ.SelectedIndex = -1;
            this.m_cboTGJC_FK_ZGJJJJ.SelectedItem = null;
            this.m_cboTGJC_FK_ZGJJJJ.SelectionStart = 0;
            this.m_cboTGJC_FK_ZGJJJJ.Size = new System.Drawing.Size(79, 23);
            this.m_cboTGJC_FK_ZGJJJJ.TabIndex = 3;
            this.m_cboTGJC_FK_ZGJJJJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_ZGJJJJ.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_DCWJ
            //
            this.m_cboTGJC_FK_DCWJ.AccessibleDescription = "";
            this.m_cboTGJC_FK_DCWJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_DCWJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_DCWJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_DCWJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_DCWJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_DCWJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_DCWJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_DCWJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_DCWJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_DCWJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_DCWJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_DCWJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_DCWJ.Location = new System.Drawing.Point(480, 14);
            this.m_cboTGJC_FK_DCWJ.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_DCWJ.MaxLength = 300;
            this.m_cboTGJC_FK_DCWJ.Name = "m_cboTGJC_FK_DCWJ";
            this.m_cboTGJC_FK_DCWJ.SelectedIndex = -1;
            this.m_cboTGJC_FK_DCWJ.SelectedItem = null;
            this.m_cboTGJC_FK_DCWJ.SelectionStart = 0;
            this.m_cboTGJC_FK_DCWJ.Size = new System.Drawing.Size(79, 23);
            this.m_cboTGJC_FK_DCWJ.TabIndex = 2;
            this.m_cboTGJC_FK_DCWJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_DCWJ.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboTGJC_FK_QJJF
            //
            this.m_cboTGJC_FK_QJJF.AccessibleDescription = "";
            this.m_cboTGJC_FK_QJJF.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJF.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_QJJF.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_QJJF.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_QJJF.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_QJJF.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_QJJF.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_QJJF.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJF.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJF.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_QJJF.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJF.Location = new System.Drawing.Point(278, 14);
            this.m_cboTGJC_FK_QJJF.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_QJJF.MaxLength = 300;
            this.m_cboTGJC_FK_QJJF.Name = "m_cboTGJC_FK_QJJF";
            this.m_cboTGJC_FK_QJJF.SelectedIndex = -1;
            this.m_cboTGJC_FK_QJJF.SelectedItem = null;
            this.m_cboTGJC_FK_QJJF.SelectionStart = 0;
            this.m_cboTGJC_FK_QJJF.Size = new System.Drawing.Size(79, 23);
            this.m_cboTGJC_FK_QJJF.TabIndex = 1;
            this.m_cboTGJC_FK_QJJF.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJF.TextForeColor = System.Drawing.Color.Black;
            //
            // label136
            //
            this.label136.AutoSize = true;
            this.label136.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label136.Location = new System.Drawing.Point(790, 19);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(21, 14);
            this.label136.TabIndex = 0;
            this.label136.Text = "cm";
            //
            // label134
            //
            this.label134.AutoSize = true;
            this.label134.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label134.Location = new System.Drawing.Point(561, 19);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(21, 14);
            this.label134.TabIndex = 0;
            this.label134.Text = "cm";
            //
            // label132
            //
            this.label132.AutoSize = true;
            this.label132.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label132.Location = new System.Drawing.Point(358, 19);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(21, 14);
            this.label132.TabIndex = 0;
            this.label132.Text = "cm";
            //
            // label130
            //
            this.label130.AutoSize = true;
            this.label130.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label130.Location = new System.Drawing.Point(165, 19);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(21, 14);
            this.label130.TabIndex = 0;
            this.label130.Text = "cm";
            //
            // label135
            //
            this.label135.AutoSize = true;
            this.label135.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label135.Location = new System.Drawing.Point(613, 19);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(98, 14);
            this.label135.TabIndex = 0;
            this.label135.Text = "坐骨结节间径:";
            //
            // label133
            //
            this.label133.AutoSize = true;
            this.label133.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label133.Location = new System.Drawing.Point(411, 19);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(70, 14);
            this.label133.TabIndex = 0;
            this.label133.Text = "骶耻外径:";
            //
            // label131
            //
            this.label131.AutoSize = true;
            this.label131.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label131.Location = new System.Drawing.Point(210, 19);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(70, 14);
            this.label131.TabIndex = 0;
            this.label131.Text = "髂嵴间径:";
            //
            // label129
            //
            this.label129.AutoSize = true;
            this.label129.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label129.Location = new System.Drawing.Point(16, 19);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(70, 14);
            this.label129.TabIndex = 0;
            this.label129.Text = "髂棘间径:";
            //
            // m_cboTGJC_FK_QJJJ
            //
            this.m_cboTGJC_FK_QJJJ.AccessibleDescription = "";
            this.m_cboTGJC_FK_QJJJ.BorderColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJJ.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboTGJC_FK_QJJJ.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboTGJC_FK_QJJJ.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJJ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboTGJC_FK_QJJJ.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_QJJJ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboTGJC_FK_QJJJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboTGJC_FK_QJJJ.ListBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJJ.ListForeColor = System.Drawing.Color.Black;
            this.m_cboTGJC_FK_QJJJ.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboTGJC_FK_QJJJ.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJJ.Location = new System.Drawing.Point(86, 14);
            this.m_cboTGJC_FK_QJJJ.m_BlnEnableItemEventMenu = true;
            this.m_cboTGJC_FK_QJJJ.MaxLength = 300;
            this.m_cboTGJC_FK_QJJJ.Name = "m_cboTGJC_FK_QJJJ";
            this.m_cboTGJC_FK_QJJJ.SelectedIndex = -1;
            this.m_cboTGJC_FK_QJJJ.SelectedItem = null;
            this.m_cboTGJC_FK_QJJJ.SelectionStart = 0;
            this.m_cboTGJC_FK_QJJJ.Size = new System.Drawing.Size(79, 23);
            this.m_cboTGJC_FK_QJJJ.TabIndex = 0;
            this.m_cboTGJC_FK_QJJJ.TextBackColor = System.Drawing.Color.White;
            this.m_cboTGJC_FK_QJJJ.TextForeColor = System.Drawing.Color.Black;
            //
            // panel12
            //
            this.panel12.Controls.Add(this.m_txtDocSign);
            this.panel12.Controls.Add(this.label138);
            this.panel12.Controls.Add(this.m_cboBacWeight);
            this.panel12.Controls.Add(this.m_cboBacHigh);
            this.panel12.Controls.Add(this.m_cboBacBloodA);
            this.panel12.Controls.Add(this.label63);
            this.panel12.Controls.Add(this.label64);
            this.panel12.Controls.Add(this.label65);
            this.panel12.Controls.Add(this.label66);
            this.panel12.Controls.Add(this.label68);
            this.panel12.Controls.Add(this.m_dtpCheckDate);
            this.panel12.Controls.Add(this.label137);
            this.panel12.Location = new System.Drawing.Point(6, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(821, 34);
            this.panel12.TabIndex = 0;
            //
            // m_txtDocSign
            //
            this.m_txtDocSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDocSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BEGIN;
            this.m_txtDocSign.Location = new System.Drawing.Point(680, 7);
            this.m_txtDocSign.m_blnFocuseShow = true;
            this.m_txtDocSign.m_blnIsReGetData = false;
            this.m_txtDocSign.m_blnPagination = true;
            this.m_txtDocSign.m_BlnSendTabSelectOK = true;
            this.m_txtDocSign.m_dtbDataSourse = null;
            this.m_txtDocSign.m_intDelayTime = 100;
            this.m_txtDocSign.m_intPageRows = 10;
            this.m_txtDocSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CENTER;
            this.m_txtDocSign.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtDocSign.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtDocSign.m_strSaveField = "empid_chr";
            this.m_txtDocSign.m_strShowField = "lastname_vchr";
            this.m_txtDocSign.m_strSQL = null;
            this.m_txtDocSign.Name = "m_txtDocSign";
            this.m_txtDocSign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtDocSign.Size = new System.Drawing.Size(123, 23);
            this.m_txtDocSign.TabIndex = 4;
            this.m_txtDocSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDocSign_GetListDataSource);
            //
            // label138
            //
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(626, 12);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(56, 14);
            this.label138.TabIndex = 35;
            this.label138.Text = "检查者:";
            //
            // m_cboBacWeight
            //
            this.m_cboBacWeight.AccessibleDescription = "";
            this.m_cboBacWeight.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacWeight.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacWeight.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacWeight.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacWeight.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacWeight.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacWeight.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacWeight.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacWeight.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacWeight.Location = new System.Drawing.Point(531, 8);
            this.m_cboBacWeight.m_BlnEnableItemEventMenu = true;
            this.m_cboBacWeight.MaxLength = 6;
            this.m_cboBacWeight.Name = "m_cboBacWeight";
            this.m_cboBacWeight.SelectedIndex = -1;
            this.m_cboBacWeight.SelectedItem = null;
            this.m_cboBacWeight.SelectionStart = 0;
            this.m_cboBacWeight.Size = new System.Drawing.Size(68, 23);
            this.m_cboBacWeight.TabIndex = 3;
            this.m_cboBacWeight.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacWeight.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboBacHigh
            //
            this.m_cboBacHigh.AccessibleDescription = "";
            this.m_cboBacHigh.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacHigh.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacHigh.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacHigh.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacHigh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacHigh.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacHigh.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacHigh.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacHigh.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacHigh.Location = new System.Drawing.Point(395, 8);
            this.m_cboBacHigh.m_BlnEnableItemEventMenu = true;
            this.m_cboBacHigh.MaxLength = 6;
            this.m_cboBacHigh.Name = "m_cboBacHigh";
            this.m_cboBacHigh.SelectedIndex = -1;
            this.m_cboBacHigh.SelectedItem = null;
            this.m_cboBacHigh.SelectionStart = 0;
            this.m_cboBacHigh.Size = new System.Drawing.Size(68, 23);
            this.m_cboBacHigh.TabIndex = 2;
            this.m_cboBacHigh.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacHigh.TextForeColor = System.Drawing.Color.Black;
            //
            // m_cboBacBloodA
            //
            this.m_cboBacBloodA.AccessibleDescription = "";
            this.m_cboBacBloodA.BorderColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboBacBloodA.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboBacBloodA.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboBacBloodA.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodA.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboBacBloodA.ListBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.ListForeColor = System.Drawing.Color.Black;
            this.m_cboBacBloodA.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboBacBloodA.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.Location = new System.Drawing.Point(242, 8);
            this.m_cboBacBloodA.m_BlnEnableItemEventMenu = true;
            this.m_cboBacBloodA.MaxLength = 15;
            this.m_cboBacBloodA.Name = "m_cboBacBloodA";
            this.m_cboBacBloodA.SelectedIndex = -1;
            this.m_cboBacBloodA.SelectedItem = null;
            this.m_cboBacBloodA.SelectionStart = 0;
            this.m_cboBacBloodA.Size = new System.Drawing.Size(68, 23);
            this.m_cboBacBloodA.TabIndex = 1;
            this.m_cboBacBloodA.TextBackColor = System.Drawing.Color.White;
            this.m_cboBacBloodA.TextForeColor = System.Drawing.Color.Black;
            //
            // label63
            //
            this.label63.AutoSize = true;
            this.label63.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label63.Location = new System.Drawing.Point(353, 12);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(42, 14);
            this.label63.TabIndex = 19;
            this.label63.Text = "身高:";
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label64.Location = new System.Drawing.Point(201, 12);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(42, 14);
            this.label64.TabIndex = 15;
            this.label64.Text = "血压:";
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label65.Location = new System.Drawing.Point(599, 12);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(21, 14);
            this.label65.TabIndex = 23;
            this.label65.Text = "Kg";
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label66.Location = new System.Drawing.Point(463, 12);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(70, 14);
            this.label66.TabIndex = 21;
            this.label66.Text = "cm  体重:";
            //
            // label68
            //
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label68.Location = new System.Drawing.Point(311, 12);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(35, 14);
            this.label68.TabIndex = 17;
            this.label68.Text = "mmHg";
            //
            // m_dtpCheckDate
            //
            this.m_dtpCheckDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_dtpCheckDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_dtpCheckDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dtpCheckDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCheckDate.Location = new System.Drawing.Point(70, 8);
            this.m_dtpCheckDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DATE;
            this.m_dtpCheckDate.Mask = "0000年90月90日";
            this.m_dtpCheckDate.Name = "m_dtpCheckDate";
            this.m_dtpCheckDate.Size = new System.Drawing.Size(120, 23);
            this.m_dtpCheckDate.TabIndex = 0;
            this.m_dtpCheckDate.ValidatingType = typeof(System.DateTime);
            //
            // label137
            //
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(4, 12);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(70, 14);
            this.label137.TabIndex = 13;
            this.label137.Text = "检查日期:";
            //
            // tabPageCQJC
            //
            this.tabPageCQJC.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.tabPageCQJC.Controls.Add(this.groupBox12);
            this.tabPageCQJC.Controls.Add(this.m_gboCQJC);
            this.tabPageCQJC.Location = new System.Drawing.Point(4, 23);
            this.tabPageCQJC.Name = "tabPageCQJC";
            this.tabPageCQJC.Size = new System.Drawing.Size(855, 478);
            this.tabPageCQJC.TabIndex = 3;
            this.tabPageCQJC.Text = "产前检查";
            //
            // groupBox12
            //
            this.groupBox12.Controls.Add(this.m_dgvCQJC);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Location = new System.Drawing.Point(0, 233);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(855, 245);
            this.groupBox12.TabIndex = 1;
            this.groupBox12.TabStop = false;
            //
            // m_dgvCQJC
            //
            this.m_dgvCQJC.AllowUserToAddRows = false;
            this.m_dgvCQJC.AllowUserToDeleteRows = false;
            dataGridViewCellStyle61.BackColor = System.Drawing.Color.White;
            this.m_dgvCQJC.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle61;
            this.m_dgvCQJC.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle62.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle62.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle62.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle62.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle62.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle62.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle62.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvCQJC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle62;
            this.m_dgvCQJC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCQJC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCQJC_checkDat,
            this.m_colCQJC_PregWeek,
            this.m_colCQJC_BloodPre,
            this.m_colCQJC_Weight,
            this.m_colCQJC_GG,
            this.m_colCQJC_FW,
            this.m_colCQJC_TFW,
            this.m_colCQJC_TXLXJ,
            this.m_colCQJC_TXL,
            this.m_colCQJC_FZ,
            this.m_colCQJC_TD,
            this.m_colCQJC_HYJC,
            this.m_colCQJC_BYZ,
            this.m_colCQJC_BPS,
            this.m_colCQJC_BTJ,
            this.m_colCQJC_GWYS,
            this.m_colCQJC_ZZZD,
            this.m_colCQJC_Sign});
            this.m_dgvCQJC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCQJC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.m_dgvCQJC.Location = new System.Drawing.Point(3, 19);
            this.m_dgvCQJC.Name = "m_dgvCQJC";
            this.m_dgvCQJC.ReadOnly = true;
            this.m_dgvCQJC.RowHeadersWidth = 30;
            dataGridViewCellStyle63.SelectionBackColor = System.Drawing.Color.Teal;
            this.m_dgvCQJC.RowsDefaultCellStyle = dataGridViewCellStyle63;
            this.m_dgvCQJC.RowTemplate.Height = 23;
            this.m_dgvCQJC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvCQJC.Size = new System.Drawing.Size(849, 223);
            this.m_dgvCQJC.TabIndex = 0;
            this.m_dgvCQJC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvCQJC_MouseClick);
            this.m_dgvCQJC.SelectionChanged += new System.EventHandler(this.m_dgvCQJC_SelectionChanged);
            //
            // m_colCQJC_checkDat
            //
            this.m_colCQJC_checkDat.DataPropertyName = "checkdate_dat";
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_colCQJC_checkDat.DefaultCellStyle = dataGridViewCellStyle64;
            this.m_colCQJC_checkDat.HeaderText = "检查日期";
            this.m_colCQJC_checkDat.Name = "m_colCQJC_checkDat";
            this.m_colCQJC_checkDat.ReadOnly = true;
            //
            // m_colCQJC_PregWeek
            //
            this.m_colCQJC_PregWeek.DataPropertyName = "checkweek_vchr";
            this.m_colCQJC_PregWeek.HeaderText = "孕周";
            this.m_colCQJC_PregWeek.Name = "m_colCQJC_PregWeek";
            this.m_colCQJC_PregWeek.ReadOnly = true;
            this.m_colCQJC_PregWeek.Width = 45;
            //
            // m_colCQJC_BloodPre
            //
            this.m_colCQJC_BloodPre.DataPropertyName = "bloodpressure_vchr";
            this.m_colCQJC_BloodPre.HeaderText = "血压(mmHg)";
            this.m_colCQJC_BloodPre.Name = "m_colCQJC_BloodPre";
            this.m_colCQJC_BloodPre.ReadOnly = true;
            this.m_colCQJC_BloodPre.Width = 60;
            //
            // m_colCQJC_Weight
            //
            this.m_colCQJC_Weight.DataPropertyName = "bodyweight_int";
            this.m_colCQJC_Weight.HeaderText = "体重(Kg)";
            this.m_colCQJC_Weight.Name = "m_colCQJC_Weight";
            this.m_colCQJC_Weight.ReadOnly = true;
            this.m_colCQJC_Weight.Width = 45;
            //
            // m_colCQJC_GG
            //
            this.m_colCQJC_GG.DataPropertyName = "venterhight_int";
            this.m_colCQJC_GG.HeaderText = "宫高(cm)";
            this.m_colCQJC_GG.Name = "m_colCQJC_GG";
            this.m_colCQJC_GG.ReadOnly = true;
            this.m_colCQJC_GG.Width = 60;
            //
            // m_colCQJC_FW
            //
            this.m_colCQJC_FW.DataPropertyName = "abdomensize_int";
            this.m_colCQJC_FW.HeaderText = "腹围(cm)";
            this.m_colCQJC_FW.Name = "m_colCQJC_FW";
            this.m_colCQJC_FW.ReadOnly = true;
            this.m_colCQJC_FW.Width = 45;
            //
            // m_colCQJC_TFW
            //
            this.m_colCQJC_TFW.DataPropertyName = "embryo_vchr";
            this.m_colCQJC_TFW.HeaderText = "胎方位";
            this.m_colCQJC_TFW.Name = "m_colCQJC_TFW";
            this.m_colCQJC_TFW.ReadOnly = true;
            //
            // m_colCQJC_TXLXJ
            //
            this.m_colCQJC_TXLXJ.DataPropertyName = "engagement_vchr";
            this.m_colCQJC_TXLXJ.HeaderText = "胎先露衔接";
            this.m_colCQJC_TXLXJ.Name = "m_colCQJC_TXLXJ";
            this.m_colCQJC_TXLXJ.ReadOnly = true;
            this.m_colCQJC_TXLXJ.Width = 80;
            //
            // m_colCQJC_TXL
            //
            this.m_colCQJC_TXL.DataPropertyName = "fetalheart_int";
            this.m_colCQJC_TXL.HeaderText = "胎心率(次/分)";
            this.m_colCQJC_TXL.Name = "m_colCQJC_TXL";
            this.m_colCQJC_TXL.ReadOnly = true;
            this.m_colCQJC_TXL.Width = 120;
            //
            // m_colCQJC_FZ
            //
            this.m_colCQJC_FZ.DataPropertyName = "dropsy_vchr";
            this.m_colCQJC_FZ.HeaderText = "浮肿";
            this.m_colCQJC_FZ.Name = "m_colCQJC_FZ";
            this.m_colCQJC_FZ.ReadOnly = true;
            //
            // m_colCQJC_TD
            //
            this.m_colCQJC_TD.DataPropertyName = "embryomove_vchr";
            this.m_colCQJC_TD.HeaderText = "胎动";
            this.m_colCQJC_TD.Name = "m_colCQJC_TD";
            this.m_colCQJC_TD.ReadOnly = true;
            //
            // m_colCQJC_HYJC
            //
            this.m_colCQJC_HYJC.DataPropertyName = "chymistcheck_vchr";
            this.m_colCQJC_HYJC.HeaderText = "化验检查";
            this.m_colCQJC_HYJC.Name = "m_colCQJC_HYJC";
            this.m_colCQJC_HYJC.ReadOnly = true;
            //
            // m_colCQJC_BYZ
            //
            this.m_colCQJC_BYZ.DataPropertyName = "bcheckweek_vchr";
            this.m_colCQJC_BYZ.HeaderText = "B超及胎监检查-孕周";
            this.m_colCQJC_BYZ.Name = "m_colCQJC_BYZ";
            this.m_colCQJC_BYZ.ReadOnly = true;
            //
            // m_colCQJC_BPS
            //
            this.m_colCQJC_BPS.DataPropertyName = "bpssd_vchr";
            this.m_colCQJC_BPS.HeaderText = "B超及胎监检查-BPS_S/D";
            this.m_colCQJC_BPS.Name = "m_colCQJC_BPS";
            this.m_colCQJC_BPS.ReadOnly = true;
            //
            // m_colCQJC_BTJ
            //
            this.m_colCQJC_BTJ.DataPropertyName = "embryowatch_vchr";
            this.m_colCQJC_BTJ.HeaderText = "B超及胎监检查-胎监";
            this.m_colCQJC_BTJ.Name = "m_colCQJC_BTJ";
            this.m_colCQJC_BTJ.ReadOnly = true;
            //
            // m_colCQJC_GWYS
            //
            this.m_colCQJC_GWYS.DataPropertyName = "highdangers_vchr";
            this.m_colCQJC_GWYS.HeaderText = "高危因素";
            this.m_colCQJC_GWYS.Name = "m_colCQJC_GWYS";
            this.m_colCQJC_GWYS.ReadOnly = true;
            //
            // m_colCQJC_ZZZD
            //
            this.m_colCQJC_ZZZD.DataPropertyName = "diagnose_vchr";
            this.m_colCQJC_ZZZD.HeaderText = "症状、体征、诊断及处理";
            this.m_colCQJC_ZZZD.Name = "m_colCQJC_ZZZD";
            this.m_colCQJC_ZZZD.ReadOnly = true;
            //
            // m_colCQJC_Sign
            //
            this.m_colCQJC_Sign.DataPropertyName = "lastname_vchr";
            this.m_colCQJC_Sign.HeaderText = "签名";
            this.m_colCQJC_Sign.Name = "m_colCQJC_Sign";
            this.m_colCQJC_Sign.ReadOnly = true;
            //
            // m_gboCQJC
            //
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_GG);
            this.m_gboCQJC.Controls.Add(this.m_txtLstSign);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TXL);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_FW);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TJ);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_ZZZD);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_GWYS);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_HYJC);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TXLXJ);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TD);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TJJ);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_BPS);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_FZ);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_TFW);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_XY);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_BYZ);
            this.m_gboCQJC.Controls.Add(this.m_cboCQJC_YZ);
            this.m_gboCQJC.Controls.Add(this.m_dtpCQJC_CheckDat);
            this.m_gboCQJC.Controls.Add(this.label157);
            this.m_gboCQJC.Controls.Add(this.label149);
            this.m_gboCQJC.Controls.Add(this.label154);
            this.m_gboCQJC.Controls.Add(this.label153);
            this.m_gboCQJC.Controls.Add(this.label148);
            this.m_gboCQJC.Controls.Add(this.label145);
            this.m_gboCQJC.Controls.Add(this.label147);
            this.m_gboCQJC.Controls.Add(this.label144);
            this.m_gboCQJC.Controls.Add(this.label152);
            this.m_gboCQJC.Controls.Add(this.label156);
            this.m_gboCQJC.Controls.Add(this.label155);
            this.m_gboCQJC.Controls.Add(this.label151);
            this.m_gboCQJC.Controls.Add(this.label150);
            this.m_gboCQJC.Controls.Add(this.label146);
            this.m_gboCQJC.Controls.Add(this.label143);
            this.m_gboCQJC.Controls.Add(this.label142);
            this.m_gboCQJC.Controls.Add(this.label141);
            this.m_gboCQJC.Controls.Add(this.label140);
            this.m_gboCQJC.Controls.Add(this.label139);
            this.m_gboCQJC.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gboCQJC.Location = new System.Drawing.Point(0, 0);
            this.m_gboCQJC.Name = "m_gboCQJC";
            this.m_gboCQJC.Size = new System.Drawing.Size(855, 233);
            this.m_gboCQJC.TabIndex = 0;
            this.m_gboCQJC.TabStop = false;
            this.m_gboCQJC.Text = "产前检查";
            //
            // m_cboCQJC_GG
            //
            this.m_cboCQJC_GG.AccessibleDescription = "";
            this.m_cboCQJC_GG.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GG.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_GG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_GG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_GG.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_GG.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_GG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_GG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_GG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCQJC_GG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCQJC_GG.Location = new System.Drawing.Point(764, 22);
            this.m_cboCQJC_GG.m_BlnEnableItemEventMenu = true;
            this.m_cboCQJC_GG.MaxLength = 8;
            this.m_cboCQJC_GG.Name = "m_cboCQJC_GG";
            this.m_cboCQJC_GG.SelectedIndex = -1;
            this.m_cboCQJC_GG.SelectedItem = null;
            this.m_cboCQJC_GG.SelectionStart = 0;
            this.m_cboCQJC_GG.Size = new System.Drawing.Size(77, 23);
            this.m_cboCQJC_GG.TabIndex = 4;
            this.m_cboCQJC_GG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_GG.TextForeColor = System.Drawing.Color.Black;
            //
            // m_txtLstSign
            //
            this.m_txtLstSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtLstSign.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BEGIN;
            this.m_txtLstSign.Location = new System.Drawing.Point(668, 195);
            this.m_txtLstSign.m_blnFocuseShow = true;
            this.m_txtLstSign.m_blnIsReGetData = false;
            this.m_txtLstSign.m_blnPagination = true;
            this.m_txtLstSign.m_BlnSendTabSelectOK = true;
            this.m_txtLstSign.m_dtbDataSourse = null;
            this.m_txtLstSign.m_intDelayTime = 100;
            this.m_txtLstSign.m_intPageRows = 10;
            this.m_txtLstSign.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.CENTER;
            this.m_txtLstSign.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtLstSign.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr"};
            this.m_txtLstSign.m_strSaveField = "empid_chr";
            this.m_txtLstSign.m_strShowField = "lastname_vchr";
            this.m_txtLstSign.m_strSQL = null;
            this.m_txtLstSign.Name = "m_txtLstSign";
            this.m_txtLstSign.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtLstSign.Size = new System.Drawing.Size(173, 23);
            this.m_txtLstSign.TabIndex = 17;
            this.m_txtLstSign.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtDocSign_GetListDataSource);
            //
            // m_cboCQJC_TXL
            //
            this.m_cboCQJC_TXL.AccessibleDescription = "";
            this.m_cboCQJC_TXL.BorderColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TXL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboCQJC_TXL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCQJC_TXL.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCQJC_TXL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCQJC_TXL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TXL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCQJC_TXL.ListBackColor = System.Drawing.Color.White;
            this.m_cboCQJC_TXL.ListForeColor = System.Drawing.Color.Black;
        }
    }
}
