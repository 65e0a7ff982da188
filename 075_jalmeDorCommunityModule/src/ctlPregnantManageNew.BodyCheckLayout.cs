/*
 * Sets layout, captions and data bindings for the menstrual-history and birth-history controls and
 * the body-check tab's first panels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystem;
using Sybase.DataWindow;
namespace jalmeDor.CommunityModule
{   
    public partial class ctlPregnantManageNew : ctlCSBaseControl,IWorkItem
    {
        /// <summary>
        /// Several grid checkbox columns bind one field with different TrueValues, so misbirth_chr
        /// stores 0, 1 or 2 depending on which is checked.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_chkCQJCJLB_JSB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQJCJLB_JSB.Location = new System.Drawing.Point(237, 19);
            this.m_chkCQJCJLB_JSB.Name = "m_chkCQJCJLB_JSB";
            this.m_chkCQJCJLB_JSB.Size = new System.Drawing.Size(68, 18);
            this.m_chkCQJCJLB_JSB.TabIndex = 1;
            this.m_chkCQJCJLB_JSB.Text = "精神病";
            this.m_chkCQJCJLB_JSB.UseVisualStyleBackColor = true;
            // 
            // m_chkCQJCJLB_ST
            // 
            this.m_chkCQJCJLB_ST.AutoSize = true;
            this.m_chkCQJCJLB_ST.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQJCJLB_ST.Location = new System.Drawing.Point(179, 19);
            this.m_chkCQJCJLB_ST.Name = "m_chkCQJCJLB_ST";
            this.m_chkCQJCJLB_ST.Size = new System.Drawing.Size(54, 18);
            this.m_chkCQJCJLB_ST.TabIndex = 1;
            this.m_chkCQJCJLB_ST.Text = "双胎";
            this.m_chkCQJCJLB_ST.UseVisualStyleBackColor = true;
            // 
            // m_chkCQJCJLB_YCB
            // 
            this.m_chkCQJCJLB_YCB.AutoSize = true;
            this.m_chkCQJCJLB_YCB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQJCJLB_YCB.Location = new System.Drawing.Point(107, 19);
            this.m_chkCQJCJLB_YCB.Name = "m_chkCQJCJLB_YCB";
            this.m_chkCQJCJLB_YCB.Size = new System.Drawing.Size(68, 18);
            this.m_chkCQJCJLB_YCB.TabIndex = 1;
            this.m_chkCQJCJLB_YCB.Text = "遗传病";
            this.m_chkCQJCJLB_YCB.UseVisualStyleBackColor = true;
            // 
            // m_chkCQJCJLB_JQJH
            // 
            this.m_chkCQJCJLB_JQJH.AutoSize = true;
            this.m_chkCQJCJLB_JQJH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_chkCQJCJLB_JQJH.Location = new System.Drawing.Point(21, 19);
            this.m_chkCQJCJLB_JQJH.Name = "m_chkCQJCJLB_JQJH";
            this.m_chkCQJCJLB_JQJH.Size = new System.Drawing.Size(82, 18);
            this.m_chkCQJCJLB_JQJH.TabIndex = 1;
            this.m_chkCQJCJLB_JQJH.Text = "近亲结婚";
            this.m_chkCQJCJLB_JQJH.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.m_txtCQJCJLB_YJS_JXSJ);
            this.groupBox6.Controls.Add(this.m_txtCQJCJLB_YJS_CXSJ);
            this.groupBox6.Controls.Add(this.panel11);
            this.groupBox6.Controls.Add(this.panel10);
            this.groupBox6.Controls.Add(this.m_txtCQJCJLB_YJS_CHNL);
            this.groupBox6.Controls.Add(this.label60);
            this.groupBox6.Controls.Add(this.label59);
            this.groupBox6.Controls.Add(this.label57);
            this.groupBox6.Controls.Add(this.label58);
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(6, 401);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(820, 45);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "月经史";
            // 
            // m_txtCQJCJLB_YJS_JXSJ
            // 
            this.m_txtCQJCJLB_YJS_JXSJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCQJCJLB_YJS_JXSJ.Location = new System.Drawing.Point(374, 14);
            this.m_txtCQJCJLB_YJS_JXSJ.MaxLength = 8;
            this.m_txtCQJCJLB_YJS_JXSJ.Name = "m_txtCQJCJLB_YJS_JXSJ";
            this.m_txtCQJCJLB_YJS_JXSJ.Size = new System.Drawing.Size(49, 23);
            this.m_txtCQJCJLB_YJS_JXSJ.TabIndex = 1;
            // 
            // m_txtCQJCJLB_YJS_CXSJ
            // 
            this.m_txtCQJCJLB_YJS_CXSJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCQJCJLB_YJS_CXSJ.Location = new System.Drawing.Point(311, 14);
            this.m_txtCQJCJLB_YJS_CXSJ.MaxLength = 8;
            this.m_txtCQJCJLB_YJS_CXSJ.Name = "m_txtCQJCJLB_YJS_CXSJ";
            this.m_txtCQJCJLB_YJS_CXSJ.Size = new System.Drawing.Size(49, 23);
            this.m_txtCQJCJLB_YJS_CXSJ.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.m_rdbCQJCJLB_YJS_TJNo);
            this.panel11.Controls.Add(this.m_rdbCQJCJLB_YJS_TJ);
            this.panel11.Controls.Add(this.label62);
            this.panel11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel11.Location = new System.Drawing.Point(670, 11);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(141, 30);
            this.panel11.TabIndex = 3;
            // 
            // m_rdbCQJCJLB_YJS_TJNo
            // 
            this.m_rdbCQJCJLB_YJS_TJNo.AutoSize = true;
            this.m_rdbCQJCJLB_YJS_TJNo.Checked = true;
            this.m_rdbCQJCJLB_YJS_TJNo.Location = new System.Drawing.Point(97, 6);
            this.m_rdbCQJCJLB_YJS_TJNo.Name = "m_rdbCQJCJLB_YJS_TJNo";
            this.m_rdbCQJCJLB_YJS_TJNo.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCQJCJLB_YJS_TJNo.TabIndex = 1;
            this.m_rdbCQJCJLB_YJS_TJNo.TabStop = true;
            this.m_rdbCQJCJLB_YJS_TJNo.Text = "无";
            this.m_rdbCQJCJLB_YJS_TJNo.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQJCJLB_YJS_TJ
            // 
            this.m_rdbCQJCJLB_YJS_TJ.AutoSize = true;
            this.m_rdbCQJCJLB_YJS_TJ.Location = new System.Drawing.Point(54, 6);
            this.m_rdbCQJCJLB_YJS_TJ.Name = "m_rdbCQJCJLB_YJS_TJ";
            this.m_rdbCQJCJLB_YJS_TJ.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCQJCJLB_YJS_TJ.TabIndex = 1;
            this.m_rdbCQJCJLB_YJS_TJ.Text = "有";
            this.m_rdbCQJCJLB_YJS_TJ.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 8);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(42, 14);
            this.label62.TabIndex = 0;
            this.label62.Text = "痛经:";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.m_rdbCQJCJLB_YJS_S);
            this.panel10.Controls.Add(this.m_rdbCQJCJLB_YJS_Z);
            this.panel10.Controls.Add(this.m_rdbCQJCJLB_YJS_D);
            this.panel10.Controls.Add(this.label61);
            this.panel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel10.Location = new System.Drawing.Point(460, 11);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(192, 30);
            this.panel10.TabIndex = 3;
            // 
            // m_rdbCQJCJLB_YJS_S
            // 
            this.m_rdbCQJCJLB_YJS_S.AutoSize = true;
            this.m_rdbCQJCJLB_YJS_S.Location = new System.Drawing.Point(142, 6);
            this.m_rdbCQJCJLB_YJS_S.Name = "m_rdbCQJCJLB_YJS_S";
            this.m_rdbCQJCJLB_YJS_S.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCQJCJLB_YJS_S.TabIndex = 1;
            this.m_rdbCQJCJLB_YJS_S.TabStop = true;
            this.m_rdbCQJCJLB_YJS_S.Text = "少";
            this.m_rdbCQJCJLB_YJS_S.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQJCJLB_YJS_Z
            // 
            this.m_rdbCQJCJLB_YJS_Z.AutoSize = true;
            this.m_rdbCQJCJLB_YJS_Z.Location = new System.Drawing.Point(97, 6);
            this.m_rdbCQJCJLB_YJS_Z.Name = "m_rdbCQJCJLB_YJS_Z";
            this.m_rdbCQJCJLB_YJS_Z.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCQJCJLB_YJS_Z.TabIndex = 1;
            this.m_rdbCQJCJLB_YJS_Z.TabStop = true;
            this.m_rdbCQJCJLB_YJS_Z.Text = "中";
            this.m_rdbCQJCJLB_YJS_Z.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQJCJLB_YJS_D
            // 
            this.m_rdbCQJCJLB_YJS_D.AutoSize = true;
            this.m_rdbCQJCJLB_YJS_D.Location = new System.Drawing.Point(54, 6);
            this.m_rdbCQJCJLB_YJS_D.Name = "m_rdbCQJCJLB_YJS_D";
            this.m_rdbCQJCJLB_YJS_D.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCQJCJLB_YJS_D.TabIndex = 1;
            this.m_rdbCQJCJLB_YJS_D.TabStop = true;
            this.m_rdbCQJCJLB_YJS_D.Text = "多";
            this.m_rdbCQJCJLB_YJS_D.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 8);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(42, 14);
            this.label61.TabIndex = 0;
            this.label61.Text = "经量:";
            // 
            // m_txtCQJCJLB_YJS_CHNL
            // 
            this.m_txtCQJCJLB_YJS_CHNL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCQJCJLB_YJS_CHNL.Location = new System.Drawing.Point(90, 14);
            this.m_txtCQJCJLB_YJS_CHNL.MaxLength = 2;
            this.m_txtCQJCJLB_YJS_CHNL.Name = "m_txtCQJCJLB_YJS_CHNL";
            this.m_txtCQJCJLB_YJS_CHNL.Size = new System.Drawing.Size(49, 23);
            this.m_txtCQJCJLB_YJS_CHNL.TabIndex = 1;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label60.Location = new System.Drawing.Point(425, 19);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(21, 14);
            this.label60.TabIndex = 0;
            this.label60.Text = "天";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label59.Location = new System.Drawing.Point(360, 19);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(14, 14);
            this.label59.TabIndex = 0;
            this.label59.Text = "/";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label57.Location = new System.Drawing.Point(140, 19);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(21, 14);
            this.label57.TabIndex = 0;
            this.label57.Text = "岁";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label58.Location = new System.Drawing.Point(180, 19);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(133, 14);
            this.label58.TabIndex = 0;
            this.label58.Text = "持续时间/间歇时间:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label56.Location = new System.Drawing.Point(18, 19);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(70, 14);
            this.label56.TabIndex = 0;
            this.label56.Text = "月经初潮:";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox7.Controls.Add(this.m_dgvCQJCJLB_SYS);
            this.groupBox7.ForeColor = System.Drawing.Color.Blue;
            this.groupBox7.Location = new System.Drawing.Point(6, 455);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(820, 270);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "生育史";
            // 
            // m_dgvCQJCJLB_SYS
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.m_dgvCQJCJLB_SYS.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvCQJCJLB_SYS.BackgroundColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvCQJCJLB_SYS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvCQJCJLB_SYS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvCQJCJLB_SYS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colSYS_YC,
            this.m_colSYS_N,
            this.m_colSYS_Y,
            this.m_colSYS_ZR,
            this.m_colSYS_RG,
            this.m_colSYS_LCYC,
            this.m_colSYS_PTT,
            this.m_colSYS_GWY,
            this.m_colSYS_ST,
            this.m_colSYS_SC,
            this.m_colSYS_ZC,
            this.m_colSYS_ZYC,
            this.m_colSYS_FMSC,
            this.m_colSYS_FMSSFS,
            this.m_colSYS_XH_XB,
            this.m_colSYS_XH_CSTZ,
            this.m_colSYS_XH_SC,
            this.m_colSYS_XH_SWSJ,
            this.m_colSYS_XH_SWYY,
            this.m_colSYS_XH_JX,
            this.m_colSYS_MYBFZ});
            this.m_dgvCQJCJLB_SYS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvCQJCJLB_SYS.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvCQJCJLB_SYS.Location = new System.Drawing.Point(3, 19);
            this.m_dgvCQJCJLB_SYS.MultiSelect = false;
            this.m_dgvCQJCJLB_SYS.Name = "m_dgvCQJCJLB_SYS";
            this.m_dgvCQJCJLB_SYS.RowHeadersWidth = 20;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Teal;
            this.m_dgvCQJCJLB_SYS.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvCQJCJLB_SYS.RowTemplate.Height = 23;
            this.m_dgvCQJCJLB_SYS.Size = new System.Drawing.Size(814, 248);
            this.m_dgvCQJCJLB_SYS.TabIndex = 15;
            this.m_dgvCQJCJLB_SYS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvCQJCJLB_SYS_CellClick);
            this.m_dgvCQJCJLB_SYS.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvCQJCJLB_SYS_DataError);
            // 
            // m_colSYS_YC
            // 
            this.m_colSYS_YC.DataPropertyName = "pregnantcount_int";
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.m_colSYS_YC.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_colSYS_YC.HeaderText = "孕次";
            this.m_colSYS_YC.MaxInputLength = 4;
            this.m_colSYS_YC.Name = "m_colSYS_YC";
            this.m_colSYS_YC.Width = 25;
            // 
            // m_colSYS_N
            // 
            this.m_colSYS_N.DataPropertyName = "year_int";
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.m_colSYS_N.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_colSYS_N.HeaderText = "年";
            this.m_colSYS_N.MaxInputLength = 4;
            this.m_colSYS_N.Name = "m_colSYS_N";
            this.m_colSYS_N.Width = 40;
            // 
            // m_colSYS_Y
            // 
            this.m_colSYS_Y.DataPropertyName = "month_int";
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.m_colSYS_Y.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_colSYS_Y.HeaderText = "月";
            this.m_colSYS_Y.MaxInputLength = 2;
            this.m_colSYS_Y.Name = "m_colSYS_Y";
            this.m_colSYS_Y.Width = 40;
            // 
            // m_colSYS_ZR
            // 
            this.m_colSYS_ZR.DataPropertyName = "misbirth_chr";
            this.m_colSYS_ZR.FalseValue = "-1";
            this.m_colSYS_ZR.HeaderText = "流产-自然";
            this.m_colSYS_ZR.Name = "m_colSYS_ZR";
            this.m_colSYS_ZR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_ZR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_ZR.TrueValue = "0";
            this.m_colSYS_ZR.Width = 25;
            // 
            // m_colSYS_RG
            // 
            this.m_colSYS_RG.DataPropertyName = "misbirth_chr";
            this.m_colSYS_RG.FalseValue = "-1";
            this.m_colSYS_RG.HeaderText = "流产-人工";
            this.m_colSYS_RG.Name = "m_colSYS_RG";
            this.m_colSYS_RG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_RG.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_RG.TrueValue = "1";
            this.m_colSYS_RG.Width = 25;
            // 
            // m_colSYS_LCYC
            // 
            this.m_colSYS_LCYC.DataPropertyName = "misbirth_chr";
            this.m_colSYS_LCYC.FalseValue = "-1";
            this.m_colSYS_LCYC.HeaderText = "流产-引产";
            this.m_colSYS_LCYC.IndeterminateValue = "";
            this.m_colSYS_LCYC.Name = "m_colSYS_LCYC";
            this.m_colSYS_LCYC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_LCYC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_LCYC.TrueValue = "2";
            this.m_colSYS_LCYC.Width = 25;
            // 
            // m_colSYS_PTT
            // 
            this.m_colSYS_PTT.DataPropertyName = "grapefetal_chr";
            this.m_colSYS_PTT.FalseValue = "0";
            this.m_colSYS_PTT.HeaderText = "葡萄胎";
            this.m_colSYS_PTT.Name = "m_colSYS_PTT";
            this.m_colSYS_PTT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_PTT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_PTT.TrueValue = "1";
            this.m_colSYS_PTT.Width = 25;
            // 
            // m_colSYS_GWY
            // 
            this.m_colSYS_GWY.DataPropertyName = "oututerus_chr";
            this.m_colSYS_GWY.FalseValue = "0";
            this.m_colSYS_GWY.HeaderText = "宫外孕";
            this.m_colSYS_GWY.Name = "m_colSYS_GWY";
            this.m_colSYS_GWY.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_GWY.TrueValue = "1";
            this.m_colSYS_GWY.Width = 25;
            // 
            // m_colSYS_ST
            // 
            this.m_colSYS_ST.DataPropertyName = "abortive_chr";
            this.m_colSYS_ST.FalseValue = "-1";
            this.m_colSYS_ST.HeaderText = "死胎";
            this.m_colSYS_ST.Name = "m_colSYS_ST";
            this.m_colSYS_ST.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_ST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_ST.TrueValue = "3";
            this.m_colSYS_ST.Width = 25;
            // 
            // m_colSYS_SC
            // 
            this.m_colSYS_SC.DataPropertyName = "abortive_chr";
            this.m_colSYS_SC.FalseValue = "-1";
            this.m_colSYS_SC.HeaderText = "死产";
            this.m_colSYS_SC.Name = "m_colSYS_SC";
            this.m_colSYS_SC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_SC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_SC.TrueValue = "2";
            this.m_colSYS_SC.Width = 25;
            // 
            // m_colSYS_ZC
            // 
            this.m_colSYS_ZC.DataPropertyName = "abortive_chr";
            this.m_colSYS_ZC.FalseValue = "-1";
            this.m_colSYS_ZC.HeaderText = "早产";
            this.m_colSYS_ZC.Name = "m_colSYS_ZC";
            this.m_colSYS_ZC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_ZC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_ZC.TrueValue = "1";
            this.m_colSYS_ZC.Width = 25;
            // 
            // m_colSYS_ZYC
            // 
            this.m_colSYS_ZYC.DataPropertyName = "abortive_chr";
            this.m_colSYS_ZYC.FalseValue = "-1";
            this.m_colSYS_ZYC.HeaderText = "足月产";
            this.m_colSYS_ZYC.Name = "m_colSYS_ZYC";
            this.m_colSYS_ZYC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_ZYC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_ZYC.TrueValue = "0";
            this.m_colSYS_ZYC.Width = 25;
            // 
            // m_colSYS_FMSC
            // 
            this.m_colSYS_FMSC.DataPropertyName = "pregcase_chr";
            this.m_colSYS_FMSC.FalseValue = "1";
            this.m_colSYS_FMSC.HeaderText = "分娩-顺产";
            this.m_colSYS_FMSC.Name = "m_colSYS_FMSC";
            this.m_colSYS_FMSC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_FMSC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_FMSC.TrueValue = "0";
            this.m_colSYS_FMSC.Width = 25;
            // 
            // m_colSYS_FMSSFS
            // 
            this.m_colSYS_FMSSFS.DataPropertyName = "pregcase_chr";
            this.m_colSYS_FMSSFS.FalseValue = "0";
            this.m_colSYS_FMSSFS.HeaderText = "分娩-手术";
            this.m_colSYS_FMSSFS.Name = "m_colSYS_FMSSFS";
            this.m_colSYS_FMSSFS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_FMSSFS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_FMSSFS.TrueValue = "1";
            this.m_colSYS_FMSSFS.Width = 25;
            // 
            // m_colSYS_XH_XB
            // 
            this.m_colSYS_XH_XB.DataPropertyName = "childsex_vchr";
            this.m_colSYS_XH_XB.HeaderText = "性别";
            this.m_colSYS_XH_XB.Items.AddRange(new object[] {
            "",
            "男",
            "女"});
            this.m_colSYS_XH_XB.Name = "m_colSYS_XH_XB";
            this.m_colSYS_XH_XB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_XH_XB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_XH_XB.Width = 50;
            // 
            // m_colSYS_XH_CSTZ
            // 
            this.m_colSYS_XH_CSTZ.DataPropertyName = "avoirdupois_int";
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.m_colSYS_XH_CSTZ.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_colSYS_XH_CSTZ.HeaderText = "出生体重";
            this.m_colSYS_XH_CSTZ.MaxInputLength = 8;
            this.m_colSYS_XH_CSTZ.Name = "m_colSYS_XH_CSTZ";
            this.m_colSYS_XH_CSTZ.Width = 70;
            // 
            // m_colSYS_XH_SC
            // 
            this.m_colSYS_XH_SC.DataPropertyName = "survival_chr";
            this.m_colSYS_XH_SC.FalseValue = "1";
            this.m_colSYS_XH_SC.HeaderText = "生存";
            this.m_colSYS_XH_SC.Name = "m_colSYS_XH_SC";
            this.m_colSYS_XH_SC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_XH_SC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_XH_SC.TrueValue = "0";
            this.m_colSYS_XH_SC.Width = 25;
            // 
            // m_colSYS_XH_SWSJ
            // 
            this.m_colSYS_XH_SWSJ.DataPropertyName = "deathdate_dat";
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.m_colSYS_XH_SWSJ.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_colSYS_XH_SWSJ.HeaderText = "死亡时间";
            this.m_colSYS_XH_SWSJ.Name = "m_colSYS_XH_SWSJ";
            // 
            // m_colSYS_XH_SWYY
            // 
            this.m_colSYS_XH_SWYY.DataPropertyName = "deathreason_vchr";
            this.m_colSYS_XH_SWYY.HeaderText = "死亡原因";
            this.m_colSYS_XH_SWYY.MaxInputLength = 50;
            this.m_colSYS_XH_SWYY.Name = "m_colSYS_XH_SWYY";
            // 
            // m_colSYS_XH_JX
            // 
            this.m_colSYS_XH_JX.DataPropertyName = "monstrosity_chr";
            this.m_colSYS_XH_JX.FalseValue = "0";
            this.m_colSYS_XH_JX.HeaderText = "畸形";
            this.m_colSYS_XH_JX.Name = "m_colSYS_XH_JX";
            this.m_colSYS_XH_JX.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colSYS_XH_JX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_colSYS_XH_JX.TrueValue = "1";
            this.m_colSYS_XH_JX.Width = 25;
            // 
            // m_colSYS_MYBFZ
            // 
            this.m_colSYS_MYBFZ.DataPropertyName = "syndrome_vchr";
            this.m_colSYS_MYBFZ.HeaderText = "母婴并发症";
            this.m_colSYS_MYBFZ.MaxInputLength = 100;
            this.m_colSYS_MYBFZ.Name = "m_colSYS_MYBFZ";
            // 
            // tabPageYQTGJCJL
            // 
            this.tabPageYQTGJCJL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabPageYQTGJCJL.Controls.Add(this.tabLyPanelBodyCheck);
            this.tabPageYQTGJCJL.Location = new System.Drawing.Point(4, 23);
            this.tabPageYQTGJCJL.Name = "tabPageYQTGJCJL";
            this.tabPageYQTGJCJL.Size = new System.Drawing.Size(855, 478);
            this.tabPageYQTGJCJL.TabIndex = 2;
            this.tabPageYQTGJCJL.Text = "孕期体格检查记录";
            // 
            // tabLyPanelBodyCheck
            // 
            this.tabLyPanelBodyCheck.AutoScroll = true;
            this.tabLyPanelBodyCheck.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.tabLyPanelBodyCheck.ColumnCount = 1;
            this.tabLyPanelBodyCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabLyPanelBodyCheck.Controls.Add(this.panel13, 0, 1);
            this.tabLyPanelBodyCheck.Controls.Add(this.panel14, 0, 2);
            this.tabLyPanelBodyCheck.Controls.Add(this.panel16, 0, 3);
            this.tabLyPanelBodyCheck.Controls.Add(this.panel18, 0, 4);
            this.tabLyPanelBodyCheck.Controls.Add(this.groupBox9, 0, 5);
            this.tabLyPanelBodyCheck.Controls.Add(this.groupBox10, 0, 6);
            this.tabLyPanelBodyCheck.Controls.Add(this.panel12, 0, 0);
            this.tabLyPanelBodyCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLyPanelBodyCheck.Location = new System.Drawing.Point(0, 0);
            this.tabLyPanelBodyCheck.Name = "tabLyPanelBodyCheck";
            this.tabLyPanelBodyCheck.RowCount = 7;
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabLyPanelBodyCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tabLyPanelBodyCheck.Size = new System.Drawing.Size(855, 478);
            this.tabLyPanelBodyCheck.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.groupBox8);
            this.panel13.Location = new System.Drawing.Point(6, 49);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(818, 94);
            this.panel13.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.m_cboGrowth);
            this.groupBox8.Controls.Add(this.m_cboConsciousness);
            this.groupBox8.Controls.Add(this.m_cboNucrition);
            this.groupBox8.Controls.Add(this.label67);
            this.groupBox8.Controls.Add(this.label69);
            this.groupBox8.Controls.Add(this.label70);
            this.groupBox8.ForeColor = System.Drawing.Color.Blue;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(818, 98);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "一般情况";
            // 
            // m_cboGrowth
            // 
            this.m_cboGrowth.AccessibleDescription = "";
            this.m_cboGrowth.BorderColor = System.Drawing.Color.Black;
            this.m_cboGrowth.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboGrowth.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboGrowth.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboGrowth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGrowth.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGrowth.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGrowth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboGrowth.ListBackColor = System.Drawing.Color.White;
            this.m_cboGrowth.ListForeColor = System.Drawing.Color.Black;
            this.m_cboGrowth.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboGrowth.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboGrowth.Location = new System.Drawing.Point(50, 19);
            this.m_cboGrowth.m_BlnEnableItemEventMenu = true;
            this.m_cboGrowth.MaxLength = 150;
            this.m_cboGrowth.Name = "m_cboGrowth";
            this.m_cboGrowth.SelectedIndex = -1;
            this.m_cboGrowth.SelectedItem = null;
            this.m_cboGrowth.SelectionStart = 0;
            this.m_cboGrowth.Size = new System.Drawing.Size(753, 23);
            this.m_cboGrowth.TabIndex = 0;
            this.m_cboGrowth.TextBackColor = System.Drawing.Color.White;
            this.m_cboGrowth.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboConsciousness
            // 
            this.m_cboConsciousness.AccessibleDescription = "";
            this.m_cboConsciousness.BorderColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboConsciousness.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboConsciousness.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboConsciousness.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboConsciousness.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboConsciousness.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboConsciousness.ListBackColor = System.Drawing.Color.White;
            this.m_cboConsciousness.ListForeColor = System.Drawing.Color.Black;
            this.m_cboConsciousness.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboConsciousness.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboConsciousness.Location = new System.Drawing.Point(50, 69);
            this.m_cboConsciousness.m_BlnEnableItemEventMenu = true;
            this.m_cboConsciousness.MaxLength = 150;
            this.m_cboConsciousness.Name = "m_cboConsciousness";
            this.m_cboConsciousness.SelectedIndex = -1;
            this.m_cboConsciousness.SelectedItem = null;
            this.m_cboConsciousness.SelectionStart = 0;
            this.m_cboConsciousness.Size = new System.Drawing.Size(753, 23);
            this.m_cboConsciousness.TabIndex = 2;
            this.m_cboConsciousness.TextBackColor = System.Drawing.Color.White;
            this.m_cboConsciousness.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboNucrition
            // 
            this.m_cboNucrition.AccessibleDescription = "";
            this.m_cboNucrition.BorderColor = System.Drawing.Color.Black;
            this.m_cboNucrition.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboNucrition.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNucrition.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNucrition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNucrition.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNucrition.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNucrition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cboNucrition.ListBackColor = System.Drawing.Color.White;
            this.m_cboNucrition.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNucrition.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNucrition.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNucrition.Location = new System.Drawing.Point(50, 44);
            this.m_cboNucrition.m_BlnEnableItemEventMenu = true;
            this.m_cboNucrition.MaxLength = 150;
            this.m_cboNucrition.Name = "m_cboNucrition";
            this.m_cboNucrition.SelectedIndex = -1;
            this.m_cboNucrition.SelectedItem = null;
            this.m_cboNucrition.SelectionStart = 0;
            this.m_cboNucrition.Size = new System.Drawing.Size(753, 23);
            this.m_cboNucrition.TabIndex = 1;
            this.m_cboNucrition.TextBackColor = System.Drawing.Color.White;
            this.m_cboNucrition.TextForeColor = System.Drawing.Color.Black;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label67.Location = new System.Drawing.Point(9, 73);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(42, 14);
            this.label67.TabIndex = 4;
            this.label67.Text = "神志:";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label69.Location = new System.Drawing.Point(9, 48);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(42, 14);
            this.label69.TabIndex = 2;
            this.label69.Text = "营养:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label70.Location = new System.Drawing.Point(9, 23);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(42, 14);
            this.label70.TabIndex = 0;
            this.label70.Text = "发育:";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel15);
            this.panel14.Controls.Add(this.m_pnlPypothyroid);
            this.panel14.Controls.Add(this.m_pnlWindpipe);
            this.panel14.Controls.Add(this.m_pnlResistance);
            this.panel14.Controls.Add(this.m_pnlFacialFeatures);
            this.panel14.Controls.Add(this.m_pnlHead);
            this.panel14.Controls.Add(this.m_pnlSkin);
            this.panel14.Controls.Add(this.m_pnlLymphaden);
            this.panel14.Location = new System.Drawing.Point(6, 152);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(818, 199);
            this.panel14.TabIndex = 2;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.m_cboPypothyroidDes);
            this.panel15.Controls.Add(this.m_cboNeckOther);
            this.panel15.Controls.Add(this.label87);
            this.panel15.Location = new System.Drawing.Point(41, 166);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(775, 29);
            this.panel15.TabIndex = 7;
            // 
            // m_cboPypothyroidDes
            // 
            this.m_cboPypothyroidDes.AccessibleDescription = "";
            this.m_cboPypothyroidDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboPypothyroidDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboPypothyroidDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboPypothyroidDes.Enabled = false;
            this.m_cboPypothyroidDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPypothyroidDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboPypothyroidDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboPypothyroidDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboPypothyroidDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.Location = new System.Drawing.Point(2, 3);
            this.m_cboPypothyroidDes.m_BlnEnableItemEventMenu = true;
            this.m_cboPypothyroidDes.MaxLength = 150;
            this.m_cboPypothyroidDes.Name = "m_cboPypothyroidDes";
            this.m_cboPypothyroidDes.SelectedIndex = -1;
            this.m_cboPypothyroidDes.SelectedItem = null;
            this.m_cboPypothyroidDes.SelectionStart = 0;
            this.m_cboPypothyroidDes.Size = new System.Drawing.Size(359, 23);
            this.m_cboPypothyroidDes.TabIndex = 0;
            this.m_cboPypothyroidDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboPypothyroidDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // m_cboNeckOther
            // 
            this.m_cboNeckOther.AccessibleDescription = "";
            this.m_cboNeckOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboNeckOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboNeckOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboNeckOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNeckOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboNeckOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboNeckOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboNeckOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboNeckOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboNeckOther.Location = new System.Drawing.Point(433, 3);
            this.m_cboNeckOther.m_BlnEnableItemEventMenu = true;
            this.m_cboNeckOther.MaxLength = 150;
            this.m_cboNeckOther.Name = "m_cboNeckOther";
            this.m_cboNeckOther.SelectedIndex = -1;
            this.m_cboNeckOther.SelectedItem = null;
            this.m_cboNeckOther.SelectionStart = 0;
            this.m_cboNeckOther.Size = new System.Drawing.Size(318, 23);
            this.m_cboNeckOther.TabIndex = 1;
            this.m_cboNeckOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboNeckOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(376, 7);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(70, 14);
            this.label87.TabIndex = 1;
            this.label87.Text = ")。其它：";
            // 
            // m_pnlPypothyroid
            // 
            this.m_pnlPypothyroid.Controls.Add(this.label88);
            this.m_pnlPypothyroid.Controls.Add(this.m_rdbPypothyroid2);
            this.m_pnlPypothyroid.Controls.Add(this.m_rdbPypothyroid1);
            this.m_pnlPypothyroid.Location = new System.Drawing.Point(644, 135);
            this.m_pnlPypothyroid.Name = "m_pnlPypothyroid";
            this.m_pnlPypothyroid.Size = new System.Drawing.Size(159, 29);
            this.m_pnlPypothyroid.TabIndex = 6;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(92, 8);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(49, 14);
            this.label88.TabIndex = 2;
            this.label88.Text = "(描述:";
            // 
            // m_rdbPypothyroid2
            // 
            this.m_rdbPypothyroid2.AutoSize = true;
            this.m_rdbPypothyroid2.Location = new System.Drawing.Point(48, 6);
            this.m_rdbPypothyroid2.Name = "m_rdbPypothyroid2";
            this.m_rdbPypothyroid2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPypothyroid2.TabIndex = 1;
            this.m_rdbPypothyroid2.TabStop = true;
            this.m_rdbPypothyroid2.Text = "有";
            this.m_rdbPypothyroid2.UseVisualStyleBackColor = true;
            this.m_rdbPypothyroid2.CheckedChanged += new System.EventHandler(this.m_rdbPypothyroid2_CheckedChanged);
            // 
            // m_rdbPypothyroid1
            // 
            this.m_rdbPypothyroid1.AutoSize = true;
            this.m_rdbPypothyroid1.Location = new System.Drawing.Point(3, 6);
            this.m_rdbPypothyroid1.Name = "m_rdbPypothyroid1";
            this.m_rdbPypothyroid1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPypothyroid1.TabIndex = 0;
            this.m_rdbPypothyroid1.TabStop = true;
            this.m_rdbPypothyroid1.Text = "无";
            this.m_rdbPypothyroid1.UseVisualStyleBackColor = true;
            // 
            // m_pnlWindpipe
            // 
            this.m_pnlWindpipe.Controls.Add(this.label90);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe3);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe2);
            this.m_pnlWindpipe.Controls.Add(this.m_rdbWindpipe1);
            this.m_pnlWindpipe.Location = new System.Drawing.Point(353, 135);
            this.m_pnlWindpipe.Name = "m_pnlWindpipe";
            this.m_pnlWindpipe.Size = new System.Drawing.Size(290, 29);
            this.m_pnlWindpipe.TabIndex = 5;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(175, 8);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(112, 14);
            this.label90.TabIndex = 3;
            this.label90.Text = "),  甲状腺肿大:";
            // 
            // m_rdbWindpipe3
            // 
            this.m_rdbWindpipe3.AutoSize = true;
            this.m_rdbWindpipe3.Location = new System.Drawing.Point(121, 6);
            this.m_rdbWindpipe3.Name = "m_rdbWindpipe3";
            this.m_rdbWindpipe3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe3.TabIndex = 2;
            this.m_rdbWindpipe3.TabStop = true;
            this.m_rdbWindpipe3.Text = "右偏";
            this.m_rdbWindpipe3.UseVisualStyleBackColor = true;
            // 
            // m_rdbWindpipe2
            // 
            this.m_rdbWindpipe2.AutoSize = true;
            this.m_rdbWindpipe2.Location = new System.Drawing.Point(63, 6);
            this.m_rdbWindpipe2.Name = "m_rdbWindpipe2";
            this.m_rdbWindpipe2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe2.TabIndex = 1;
            this.m_rdbWindpipe2.TabStop = true;
            this.m_rdbWindpipe2.Text = "左偏";
            this.m_rdbWindpipe2.UseVisualStyleBackColor = true;
            // 
            // m_rdbWindpipe1
            // 
            this.m_rdbWindpipe1.AutoSize = true;
            this.m_rdbWindpipe1.Location = new System.Drawing.Point(6, 6);
            this.m_rdbWindpipe1.Name = "m_rdbWindpipe1";
            this.m_rdbWindpipe1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbWindpipe1.TabIndex = 0;
            this.m_rdbWindpipe1.TabStop = true;
            this.m_rdbWindpipe1.Text = "居中";
            this.m_rdbWindpipe1.UseVisualStyleBackColor = true;
            // 
            // m_pnlResistance
            // 
            this.m_pnlResistance.Controls.Add(this.label91);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance3);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance2);
            this.m_pnlResistance.Controls.Add(this.m_rdbResistance1);
            this.m_pnlResistance.Controls.Add(this.label92);
            this.m_pnlResistance.Location = new System.Drawing.Point(6, 135);
            this.m_pnlResistance.Name = "m_pnlResistance";
            this.m_pnlResistance.Size = new System.Drawing.Size(347, 29);
            this.m_pnlResistance.TabIndex = 4;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(283, 8);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(63, 14);
            this.label91.TabIndex = 4;
            this.label91.Text = "),气管:(";
            // 
            // m_rdbResistance3
            // 
            this.m_rdbResistance3.AutoSize = true;
            this.m_rdbResistance3.Location = new System.Drawing.Point(236, 6);
            this.m_rdbResistance3.Name = "m_rdbResistance3";
            this.m_rdbResistance3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbResistance3.TabIndex = 3;
            this.m_rdbResistance3.TabStop = true;
            this.m_rdbResistance3.Text = "强直";
            this.m_rdbResistance3.UseVisualStyleBackColor = true;
            // 
            // m_rdbResistance2
            // 
            this.m_rdbResistance2.AutoSize = true;
            this.m_rdbResistance2.Location = new System.Drawing.Point(188, 6);
            this.m_rdbResistance2.Name = "m_rdbResistance2";
            this.m_rdbResistance2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbResistance2.TabIndex = 2;
            this.m_rdbResistance2.TabStop = true;
            this.m_rdbResistance2.Text = "硬";
            this.m_rdbResistance2.UseVisualStyleBackColor = true;
            // 
            // m_rdbResistance1
            // 
            this.m_rdbResistance1.AutoSize = true;
            this.m_rdbResistance1.Location = new System.Drawing.Point(141, 6);
            this.m_rdbResistance1.Name = "m_rdbResistance1";
            this.m_rdbResistance1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbResistance1.TabIndex = 1;
            this.m_rdbResistance1.TabStop = true;
            this.m_rdbResistance1.Text = "软";
            this.m_rdbResistance1.UseVisualStyleBackColor = true;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(30, 8);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(112, 14);
            this.label92.TabIndex = 0;
            this.label92.Text = "颈部：抵抗感：(";
            // 
            // m_pnlFacialFeatures
            // 
            this.m_pnlFacialFeatures.Controls.Add(this.m_cboFacialFeaturesDes);
            this.m_pnlFacialFeatures.Controls.Add(this.label84);
            this.m_pnlFacialFeatures.Controls.Add(this.label85);
            this.m_pnlFacialFeatures.Controls.Add(this.label86);
            this.m_pnlFacialFeatures.Controls.Add(this.m_rdbFacialFeatures2);
            this.m_pnlFacialFeatures.Controls.Add(this.m_rdbFacialFeatures1);
            this.m_pnlFacialFeatures.Location = new System.Drawing.Point(6, 101);
            this.m_pnlFacialFeatures.Name = "m_pnlFacialFeatures";
            this.m_pnlFacialFeatures.Size = new System.Drawing.Size(811, 32);
            this.m_pnlFacialFeatures.TabIndex = 3;
            // 
            // m_cboFacialFeaturesDes
            // 
            this.m_cboFacialFeaturesDes.AccessibleDescription = "";
            this.m_cboFacialFeaturesDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboFacialFeaturesDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboFacialFeaturesDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboFacialFeaturesDes.Enabled = false;
            this.m_cboFacialFeaturesDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFacialFeaturesDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboFacialFeaturesDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboFacialFeaturesDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboFacialFeaturesDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboFacialFeaturesDes.m_BlnEnableItemEventMenu = true;
            this.m_cboFacialFeaturesDes.MaxLength = 150;
            this.m_cboFacialFeaturesDes.Name = "m_cboFacialFeaturesDes";
            this.m_cboFacialFeaturesDes.SelectedIndex = -1;
            this.m_cboFacialFeaturesDes.SelectedItem = null;
            this.m_cboFacialFeaturesDes.SelectionStart = 0;
            this.m_cboFacialFeaturesDes.Size = new System.Drawing.Size(500, 23);
            this.m_cboFacialFeaturesDes.TabIndex = 4;
            this.m_cboFacialFeaturesDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboFacialFeaturesDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(232, 9);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(63, 14);
            this.label84.TabIndex = 3;
            this.label84.Text = "(请描述:";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(794, 9);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(14, 14);
            this.label85.TabIndex = 27;
            this.label85.Text = ")";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(31, 9);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(49, 14);
            this.label86.TabIndex = 0;
            this.label86.Text = "五官：";
            // 
            // m_rdbFacialFeatures2
            // 
            this.m_rdbFacialFeatures2.AutoSize = true;
            this.m_rdbFacialFeatures2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbFacialFeatures2.Name = "m_rdbFacialFeatures2";
            this.m_rdbFacialFeatures2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFacialFeatures2.TabIndex = 2;
            this.m_rdbFacialFeatures2.TabStop = true;
            this.m_rdbFacialFeatures2.Text = "异常";
            this.m_rdbFacialFeatures2.UseVisualStyleBackColor = true;
            this.m_rdbFacialFeatures2.CheckedChanged += new System.EventHandler(this.m_rdbFacialFeatures2_CheckedChanged);
            // 
            // m_rdbFacialFeatures1
            // 
            this.m_rdbFacialFeatures1.AutoSize = true;
            this.m_rdbFacialFeatures1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbFacialFeatures1.Name = "m_rdbFacialFeatures1";
            this.m_rdbFacialFeatures1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbFacialFeatures1.TabIndex = 1;
            this.m_rdbFacialFeatures1.TabStop = true;
            this.m_rdbFacialFeatures1.Text = "正常";
            this.m_rdbFacialFeatures1.UseVisualStyleBackColor = true;
            // 
            // m_pnlHead
            // 
            this.m_pnlHead.Controls.Add(this.m_rdbHead1);
            this.m_pnlHead.Controls.Add(this.m_cboHeadDes);
            this.m_pnlHead.Controls.Add(this.label81);
            this.m_pnlHead.Controls.Add(this.label82);
            this.m_pnlHead.Controls.Add(this.label83);
            this.m_pnlHead.Controls.Add(this.m_rdbHead2);
            this.m_pnlHead.Location = new System.Drawing.Point(6, 68);
            this.m_pnlHead.Name = "m_pnlHead";
            this.m_pnlHead.Size = new System.Drawing.Size(811, 32);
            this.m_pnlHead.TabIndex = 2;
            // 
            // m_rdbHead1
            // 
            this.m_rdbHead1.AutoSize = true;
            this.m_rdbHead1.Location = new System.Drawing.Point(82, 7);
            this.m_rdbHead1.Name = "m_rdbHead1";
            this.m_rdbHead1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbHead1.TabIndex = 0;
            this.m_rdbHead1.TabStop = true;
            this.m_rdbHead1.Text = "正常";
            this.m_rdbHead1.UseVisualStyleBackColor = true;
            // 
            // m_cboHeadDes
            // 
            this.m_cboHeadDes.AccessibleDescription = "";
            this.m_cboHeadDes.BorderColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboHeadDes.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboHeadDes.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboHeadDes.Enabled = false;
            this.m_cboHeadDes.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeadDes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboHeadDes.ListBackColor = System.Drawing.Color.White;
            this.m_cboHeadDes.ListForeColor = System.Drawing.Color.Black;
            this.m_cboHeadDes.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboHeadDes.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboHeadDes.Location = new System.Drawing.Point(296, 4);
            this.m_cboHeadDes.m_BlnEnableItemEventMenu = true;
            this.m_cboHeadDes.MaxLength = 150;
            this.m_cboHeadDes.Name = "m_cboHeadDes";
            this.m_cboHeadDes.SelectedIndex = -1;
            this.m_cboHeadDes.SelectedItem = null;
            this.m_cboHeadDes.SelectionStart = 0;
            this.m_cboHeadDes.Size = new System.Drawing.Size(500, 23);
            this.m_cboHeadDes.TabIndex = 3;
            this.m_cboHeadDes.TextBackColor = System.Drawing.Color.White;
            this.m_cboHeadDes.TextForeColor = System.Drawing.Color.Black;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(232, 9);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(63, 14);
            this.label81.TabIndex = 2;
            this.label81.Text = "(请描述:";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(794, 9);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(14, 14);
            this.label82.TabIndex = 27;
            this.label82.Text = ")";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(31, 9);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(49, 14);
            this.label83.TabIndex = 0;
            this.label83.Text = "头部：";
            // 
            // m_rdbHead2
            // 
            this.m_rdbHead2.AutoSize = true;
            this.m_rdbHead2.Location = new System.Drawing.Point(155, 7);
            this.m_rdbHead2.Name = "m_rdbHead2";
            this.m_rdbHead2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbHead2.TabIndex = 1;
            this.m_rdbHead2.TabStop = true;
            this.m_rdbHead2.Text = "异常";
            this.m_rdbHead2.UseVisualStyleBackColor = true;
            this.m_rdbHead2.CheckedChanged += new System.EventHandler(this.m_rdbHead2_CheckedChanged);
            // 
            // m_pnlSkin
            // 
            this.m_pnlSkin.Controls.Add(this.m_rdbSkin1);
            this.m_pnlSkin.Controls.Add(this.m_cboSkinOther);
            this.m_pnlSkin.Controls.Add(this.label71);
            this.m_pnlSkin.Controls.Add(this.label72);
            this.m_pnlSkin.Controls.Add(this.m_pnlXanthochromia);
            this.m_pnlSkin.Controls.Add(this.m_rdbXanthochromia);
            this.m_pnlSkin.Controls.Add(this.label77);
            this.m_pnlSkin.Location = new System.Drawing.Point(6, 2);
            this.m_pnlSkin.Name = "m_pnlSkin";
            this.m_pnlSkin.Size = new System.Drawing.Size(811, 32);
            this.m_pnlSkin.TabIndex = 0;
            // 
            // m_rdbSkin1
            // 
            this.m_rdbSkin1.AutoSize = true;
            this.m_rdbSkin1.Location = new System.Drawing.Point(50, 6);
            this.m_rdbSkin1.Name = "m_rdbSkin1";
            this.m_rdbSkin1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSkin1.TabIndex = 0;
            this.m_rdbSkin1.TabStop = true;
            this.m_rdbSkin1.Text = "无黄染";
            this.m_rdbSkin1.UseVisualStyleBackColor = true;
            // 
            // m_cboSkinOther
            // 
            this.m_cboSkinOther.AccessibleDescription = "";
            this.m_cboSkinOther.BorderColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboSkinOther.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboSkinOther.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboSkinOther.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSkinOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSkinOther.ListBackColor = System.Drawing.Color.White;
            this.m_cboSkinOther.ListForeColor = System.Drawing.Color.Black;
            this.m_cboSkinOther.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboSkinOther.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboSkinOther.Location = new System.Drawing.Point(435, 5);
            this.m_cboSkinOther.m_BlnEnableItemEventMenu = true;
            this.m_cboSkinOther.MaxLength = 150;
            this.m_cboSkinOther.Name = "m_cboSkinOther";
            this.m_cboSkinOther.SelectedIndex = -1;
            this.m_cboSkinOther.SelectedItem = null;
            this.m_cboSkinOther.SelectionStart = 0;
            this.m_cboSkinOther.Size = new System.Drawing.Size(361, 23);
            this.m_cboSkinOther.TabIndex = 3;
            this.m_cboSkinOther.TextBackColor = System.Drawing.Color.White;
            this.m_cboSkinOther.TextForeColor = System.Drawing.Color.Black;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(793, 9);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(14, 14);
            this.label71.TabIndex = 27;
            this.label71.Text = ")";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(363, 9);
        }
    }
}
