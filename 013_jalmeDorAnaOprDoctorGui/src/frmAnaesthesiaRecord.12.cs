/*
 * Sets layout, text, fonts and event handlers for the anaesthesia record form's parameter editor,
 * item lists, toolbar, waveform tab and surgery query panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;


using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Ana.Control.Gui;
using jalmeDor.Ana.Base.Utility;
using System.Data.SqlClient;
using jalmeDor.Ana.Base.IsolatedStore;
using AxP2PWaveDrawerOcxLib;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录界面
    /// </summary>
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        /// <summary>
        /// Only assigns properties to existing fields, so those controls must already be created;
        /// the three zero-width list columns stay hidden from the user.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaesthesiaRecord));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            // 
            // m_cmdModifyParams
            // 
            this.m_cmdModifyParams.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdModifyParams.Hint = "";
            this.m_cmdModifyParams.Location = new System.Drawing.Point(79, 309);
            this.m_cmdModifyParams.Name = "m_cmdModifyParams";
            this.m_cmdModifyParams.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdModifyParams.Size = new System.Drawing.Size(59, 29);
            this.m_cmdModifyParams.TabIndex = 3;
            this.m_cmdModifyParams.Text = "修改";
            this.m_cmdModifyParams.Click += new System.EventHandler(this.m_cmdModifyParams_Click);
            // 
            // m_dtpParamsTime
            // 
            this.m_dtpParamsTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.m_dtpParamsTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_dtpParamsTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpParamsTime.Location = new System.Drawing.Point(239, 51);
            this.m_dtpParamsTime.Name = "m_dtpParamsTime";
            this.m_dtpParamsTime.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_dtpParamsTime.Size = new System.Drawing.Size(101, 20);
            this.m_dtpParamsTime.TabIndex = 2;
            this.m_dtpParamsTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dtpParamsTime_KeyDown);
            this.m_dtpParamsTime.Leave += new System.EventHandler(this.m_dtpParamsTime_Leave);
            // 
            // m_txtParamsValue
            // 
            this.m_txtParamsValue.BackColor = System.Drawing.Color.White;
            this.m_txtParamsValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtParamsValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtParamsValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_txtParamsValue.Location = new System.Drawing.Point(189, 51);
            this.m_txtParamsValue.MaxLength = 6;
            this.m_txtParamsValue.Name = "m_txtParamsValue";
            this.m_txtParamsValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_txtParamsValue.Size = new System.Drawing.Size(49, 20);
            this.m_txtParamsValue.TabIndex = 1;
            this.m_txtParamsValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtParamsValue_KeyDown);
            this.m_txtParamsValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtParamsValue_KeyPress);
            this.m_txtParamsValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtParamsValue_KeyUp);
            this.m_txtParamsValue.Leave += new System.EventHandler(this.m_txtParamsValue_Leave);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(222, 309);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(59, 29);
            this.m_cmdCancel.TabIndex = 5;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdDeleteParams
            // 
            this.m_cmdDeleteParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.m_cmdDeleteParams.DefaultScheme = true;
            this.m_cmdDeleteParams.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDeleteParams.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDeleteParams.Hint = "";
            this.m_cmdDeleteParams.Location = new System.Drawing.Point(152, 309);
            this.m_cmdDeleteParams.Name = "m_cmdDeleteParams";
            this.m_cmdDeleteParams.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDeleteParams.Size = new System.Drawing.Size(59, 29);
            this.m_cmdDeleteParams.TabIndex = 4;
            this.m_cmdDeleteParams.Text = "删除";
            this.m_cmdDeleteParams.Click += new System.EventHandler(this.m_cmdDeleteParams_Click);
            // 
            // m_lsvSelectedChangeParams
            // 
            this.m_lsvSelectedChangeParams.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSelectedChangeParams.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSelectedChangeParams.CheckBoxes = true;
            this.m_lsvSelectedChangeParams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader38,
            this.m_clmNewParamValue,
            this.m_clmNewParamTime});
            this.m_lsvSelectedChangeParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_lsvSelectedChangeParams.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSelectedChangeParams.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSelectedChangeParams.FullRowSelect = true;
            this.m_lsvSelectedChangeParams.GridLines = true;
            this.m_lsvSelectedChangeParams.HideSelection = false;
            this.m_lsvSelectedChangeParams.Location = new System.Drawing.Point(3, 22);
            this.m_lsvSelectedChangeParams.MultiSelect = false;
            this.m_lsvSelectedChangeParams.Name = "m_lsvSelectedChangeParams";
            this.m_lsvSelectedChangeParams.Scrollable = false;
            this.m_lsvSelectedChangeParams.Size = new System.Drawing.Size(354, 277);
            this.m_lsvSelectedChangeParams.TabIndex = 0;
            this.m_lsvSelectedChangeParams.UseCompatibleStateImageBehavior = false;
            this.m_lsvSelectedChangeParams.View = System.Windows.Forms.View.Details;
            this.m_lsvSelectedChangeParams.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lsvSelectedChangeParams_ColumnClick);
            this.m_lsvSelectedChangeParams.SelectedIndexChanged += new System.EventHandler(this.m_lsvSelectedChangeParams_SelectedIndexChanged);
            this.m_lsvSelectedChangeParams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvSelectedChangeParams_KeyDown);
            this.m_lsvSelectedChangeParams.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_lsvSelectedChangeParams_MouseUp);
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "#";
            this.columnHeader34.Width = 40;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "参数名称";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader35.Width = 130;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "数值";
            this.columnHeader36.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader36.Width = 50;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "时间";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader37.Width = 130;
            // 
            // columnHeader38
            // 
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader38.Width = 0;
            // 
            // m_clmNewParamValue
            // 
            this.m_clmNewParamValue.Text = "m_clmNewParamValue";
            this.m_clmNewParamValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmNewParamValue.Width = 0;
            // 
            // m_clmNewParamTime
            // 
            this.m_clmNewParamTime.Text = "m_clmNewParamTime";
            this.m_clmNewParamTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_clmNewParamTime.Width = 0;
            // 
            // m_tbcAnaItem
            // 
            this.m_tbcAnaItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbcAnaItem.Controls.Add(this.tabPage4);
            this.m_tbcAnaItem.Controls.Add(this.tabPage5);
            this.m_tbcAnaItem.Controls.Add(this.tabPage6);
            this.m_tbcAnaItem.Controls.Add(this.tabPage7);
            this.m_tbcAnaItem.Controls.Add(this.tabPage8);
            this.m_tbcAnaItem.Location = new System.Drawing.Point(531, 0);
            this.m_tbcAnaItem.Name = "m_tbcAnaItem";
            this.m_tbcAnaItem.SelectedIndex = 0;
            this.m_tbcAnaItem.Size = new System.Drawing.Size(374, 726);
            this.m_tbcAnaItem.TabIndex = 5;
            this.m_tbcAnaItem.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.m_lsvEvent);
            this.tabPage4.Location = new System.Drawing.Point(4, 29);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(366, 693);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "事件";
            // 
            // m_lsvEvent
            // 
            this.m_lsvEvent.AllowDrop = true;
            this.m_lsvEvent.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvEvent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23});
            this.m_lsvEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvEvent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvEvent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvEvent.FullRowSelect = true;
            this.m_lsvEvent.GridLines = true;
            this.m_lsvEvent.Location = new System.Drawing.Point(0, 0);
            this.m_lsvEvent.Name = "m_lsvEvent";
            this.m_lsvEvent.Size = new System.Drawing.Size(366, 693);
            this.m_lsvEvent.TabIndex = 0;
            this.m_lsvEvent.UseCompatibleStateImageBehavior = false;
            this.m_lsvEvent.View = System.Windows.Forms.View.Details;
            this.m_lsvEvent.DoubleClick += new System.EventHandler(this.m_lsvEvent_DoubleClick);
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "#";
            this.columnHeader21.Width = 25;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "时间";
            this.columnHeader22.Width = 80;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "项目名称";
            this.columnHeader23.Width = 190;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.tabPage5.Controls.Add(this.m_lsvSingleDrug);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(366, 700);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "单次";
            this.tabPage5.Visible = false;
            // 
            // m_lsvSingleDrug
            // 
            this.m_lsvSingleDrug.AllowDrop = true;
            this.m_lsvSingleDrug.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSingleDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSingleDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.m_lsvSingleDrug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvSingleDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSingleDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSingleDrug.FullRowSelect = true;
            this.m_lsvSingleDrug.GridLines = true;
            this.m_lsvSingleDrug.Location = new System.Drawing.Point(0, 0);
            this.m_lsvSingleDrug.Name = "m_lsvSingleDrug";
            this.m_lsvSingleDrug.Size = new System.Drawing.Size(366, 700);
            this.m_lsvSingleDrug.TabIndex = 29194;
            this.m_lsvSingleDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvSingleDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvSingleDrug.DoubleClick += new System.EventHandler(this.m_lsvSingleDrug_DoubleClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "#";
            this.columnHeader11.Width = 25;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "时间";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "项目名称";
            this.columnHeader13.Width = 120;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "用量";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "途径";
            this.columnHeader15.Width = 50;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.tabPage6.Controls.Add(this.m_lsvContinueDrug);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(366, 700);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "连续";
            this.tabPage6.Visible = false;
            // 
            // m_lsvContinueDrug
            // 
            this.m_lsvContinueDrug.AllowDrop = true;
            this.m_lsvContinueDrug.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvContinueDrug.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvContinueDrug.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clhLineSeq,
            this.clhLineShortName,
            this.clhLineEmpName,
            this.columnHeader9,
            this.columnHeader10});
            this.m_lsvContinueDrug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvContinueDrug.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvContinueDrug.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvContinueDrug.FullRowSelect = true;
            this.m_lsvContinueDrug.GridLines = true;
            this.m_lsvContinueDrug.Location = new System.Drawing.Point(0, 0);
            this.m_lsvContinueDrug.Name = "m_lsvContinueDrug";
            this.m_lsvContinueDrug.Size = new System.Drawing.Size(366, 700);
            this.m_lsvContinueDrug.TabIndex = 29193;
            this.m_lsvContinueDrug.UseCompatibleStateImageBehavior = false;
            this.m_lsvContinueDrug.View = System.Windows.Forms.View.Details;
            this.m_lsvContinueDrug.DoubleClick += new System.EventHandler(this.m_lsvContinueDrug_DoubleClick);
            // 
            // clhLineSeq
            // 
            this.clhLineSeq.Text = "#";
            this.clhLineSeq.Width = 25;
            // 
            // clhLineShortName
            // 
            this.clhLineShortName.Text = "时间";
            this.clhLineShortName.Width = 80;
            // 
            // clhLineEmpName
            // 
            this.clhLineEmpName.Text = "项目名称";
            this.clhLineEmpName.Width = 120;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "速率";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "单位";
            this.columnHeader10.Width = 50;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.tabPage7.Controls.Add(this.m_lsvSupplyLiquid);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(366, 700);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "补液";
            this.tabPage7.Visible = false;
            // 
            // m_lsvSupplyLiquid
            // 
            this.m_lsvSupplyLiquid.AllowDrop = true;
            this.m_lsvSupplyLiquid.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvSupplyLiquid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvSupplyLiquid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.m_lsvSupplyLiquid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvSupplyLiquid.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvSupplyLiquid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvSupplyLiquid.FullRowSelect = true;
            this.m_lsvSupplyLiquid.GridLines = true;
            this.m_lsvSupplyLiquid.Location = new System.Drawing.Point(0, 0);
            this.m_lsvSupplyLiquid.Name = "m_lsvSupplyLiquid";
            this.m_lsvSupplyLiquid.Size = new System.Drawing.Size(366, 700);
            this.m_lsvSupplyLiquid.TabIndex = 29194;
            this.m_lsvSupplyLiquid.UseCompatibleStateImageBehavior = false;
            this.m_lsvSupplyLiquid.View = System.Windows.Forms.View.Details;
            this.m_lsvSupplyLiquid.DoubleClick += new System.EventHandler(this.m_lsvSupplyLiquid_DoubleClick);
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "#";
            this.columnHeader16.Width = 25;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "时间";
            this.columnHeader17.Width = 80;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "项目名称";
            this.columnHeader18.Width = 120;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "用量";
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "";
            this.columnHeader20.Width = 50;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.m_lsvRecycle);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(366, 700);
            this.tabPage8.TabIndex = 4;
            this.tabPage8.Text = "体循";
            // 
            // m_lsvRecycle
            // 
            this.m_lsvRecycle.AllowDrop = true;
            this.m_lsvRecycle.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvRecycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvRecycle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26});
            this.m_lsvRecycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvRecycle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvRecycle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvRecycle.FullRowSelect = true;
            this.m_lsvRecycle.GridLines = true;
            this.m_lsvRecycle.Location = new System.Drawing.Point(0, 0);
            this.m_lsvRecycle.Name = "m_lsvRecycle";
            this.m_lsvRecycle.Size = new System.Drawing.Size(366, 700);
            this.m_lsvRecycle.TabIndex = 29195;
            this.m_lsvRecycle.UseCompatibleStateImageBehavior = false;
            this.m_lsvRecycle.View = System.Windows.Forms.View.Details;
            this.m_lsvRecycle.DoubleClick += new System.EventHandler(this.m_lsvRecycle_DoubleClick);
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "#";
            this.columnHeader24.Width = 25;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "时间";
            this.columnHeader25.Width = 80;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "项目名称";
            this.columnHeader26.Width = 120;
            // 
            // m_cboShowPeriod
            // 
            this.m_cboShowPeriod.BackColor = System.Drawing.SystemColors.Window;
            this.m_cboShowPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboShowPeriod.Enabled = false;
            this.m_cboShowPeriod.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboShowPeriod.ForeColor = System.Drawing.Color.Black;
            this.m_cboShowPeriod.Location = new System.Drawing.Point(60, 1);
            this.m_cboShowPeriod.MaxLength = 32767;
            this.m_cboShowPeriod.Name = "m_cboShowPeriod";
            this.m_cboShowPeriod.Size = new System.Drawing.Size(77, 25);
            this.m_cboShowPeriod.TabIndex = 2;
            this.m_tipMessage.SetToolTip(this.m_cboShowPeriod, "显示用的时间间隔");
            this.m_cboShowPeriod.SelectedIndexChanged += new System.EventHandler(this.m_cboShowPeriod_SelectedIndexChanged);
            this.m_cboShowPeriod.DropDownClosed += new System.EventHandler(this.m_cboShowPeriod_DropDownClosed);
            // 
            // m_cboCollectionPeriod
            // 
            this.m_cboCollectionPeriod.BackColor = System.Drawing.SystemColors.Window;
            this.m_cboCollectionPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCollectionPeriod.Enabled = false;
            this.m_cboCollectionPeriod.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCollectionPeriod.ForeColor = System.Drawing.Color.Black;
            this.m_cboCollectionPeriod.Location = new System.Drawing.Point(198, 1);
            this.m_cboCollectionPeriod.MaxLength = 32767;
            this.m_cboCollectionPeriod.Name = "m_cboCollectionPeriod";
            this.m_cboCollectionPeriod.Size = new System.Drawing.Size(77, 25);
            this.m_cboCollectionPeriod.TabIndex = 4;
            this.m_tipMessage.SetToolTip(this.m_cboCollectionPeriod, "采样间隔");
            this.m_cboCollectionPeriod.DropDownClosed += new System.EventHandler(this.m_cboCollectionPeriod_DropDownClosed);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.m_ArdAnaesthesiaRecord);
            this.panel2.Location = new System.Drawing.Point(0, 27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(909, 610);
            this.panel2.TabIndex = 10000015;
            // 
            // m_ArdAnaesthesiaRecord
            // 
            this.m_ArdAnaesthesiaRecord.AutoScroll = true;
            this.m_ArdAnaesthesiaRecord.AutoSize = true;
            this.m_ArdAnaesthesiaRecord.BackColor = System.Drawing.Color.White;
            this.m_ArdAnaesthesiaRecord.DisplayedParamID = ((System.Collections.Generic.List<string>)(resources.GetObject("m_ArdAnaesthesiaRecord.DisplayedParamID")));
            this.m_ArdAnaesthesiaRecord.ForeColor = System.Drawing.SystemColors.Desktop;
            this.m_ArdAnaesthesiaRecord.Location = new System.Drawing.Point(0, 0);
            this.m_ArdAnaesthesiaRecord.m_BlnCollectionIsEnd = false;
            this.m_ArdAnaesthesiaRecord.m_blnFilterSPO2Param = false;
            this.m_ArdAnaesthesiaRecord.m_BlnIsInit = true;
            this.m_ArdAnaesthesiaRecord.m_BlnIsStart = false;
            this.m_ArdAnaesthesiaRecord.m_ClrControlBorder = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.m_ArdAnaesthesiaRecord.m_ClrCoordinate = System.Drawing.Color.Blue;
            this.m_ArdAnaesthesiaRecord.m_ClrLine = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.m_ArdAnaesthesiaRecord.m_ClrMarkedText = System.Drawing.Color.Black;
            this.m_ArdAnaesthesiaRecord.m_ClrText = System.Drawing.Color.Black;
            this.m_ArdAnaesthesiaRecord.m_ClrUnMarkedText = System.Drawing.Color.Red;
            this.m_ArdAnaesthesiaRecord.m_dmlBloodOut = 0M;
            this.m_ArdAnaesthesiaRecord.M_dmlUrineOut = 0M;
            this.m_ArdAnaesthesiaRecord.M_dtMaxDateTime = new System.DateTime(2013, 1, 5, 10, 7, 50, 921);
            this.m_ArdAnaesthesiaRecord.m_DtmCollectionEndDate = new System.DateTime(((long)(0)));
            this.m_ArdAnaesthesiaRecord.m_DtmStart = new System.DateTime(((long)(0)));
            this.m_ArdAnaesthesiaRecord.m_EnmDisplayMode = jalmeDor.Ana.Control.Trend.enmDisplayMode.Whole;
            this.m_ArdAnaesthesiaRecord.m_EnmInterval = jalmeDor.Ana.Control.Trend.ctlAnaesthesiaRecord.enmRecordInterval.FifteenMinutes;
            this.m_ArdAnaesthesiaRecord.m_FltSelectedTime = ((float)(3f));
            this.m_ArdAnaesthesiaRecord.m_IntAnaEventHeight = 20;
            this.m_ArdAnaesthesiaRecord.m_IntGridRowsCount = 40;
            this.m_ArdAnaesthesiaRecord.m_IntGridSize = 10;
            this.m_ArdAnaesthesiaRecord.m_IntMaxTotalSupportHours = 48;
            this.m_ArdAnaesthesiaRecord.m_IntRecycleOutBodyHeight = 0;
            this.m_ArdAnaesthesiaRecord.m_IntSingleDrugHeight = 20;
            this.m_ArdAnaesthesiaRecord.m_IntSupplyLiquidHeight = 20;
            this.m_ArdAnaesthesiaRecord.m_IntTotalDrugsAreaHeight = 100;
            this.m_ArdAnaesthesiaRecord.m_IntTotalHours = 4;
            this.m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord = ((System.Collections.Generic.List<jalmeDor.Ana.ValueObject.clsEmergencyRecord>)(resources.GetObject("m_ArdAnaesthesiaRecord.m_ObjEmergencyRecord")));
            this.m_ArdAnaesthesiaRecord.M_objSelectParm = null;
            this.m_ArdAnaesthesiaRecord.Name = "m_ArdAnaesthesiaRecord";
            this.m_ArdAnaesthesiaRecord.Size = new System.Drawing.Size(638, 747);
            this.m_ArdAnaesthesiaRecord.TabIndex = 0;
            // 
            // m_timAutoSave
            // 
            this.m_timAutoSave.Interval = 60000;
            this.m_timAutoSave.Tick += new System.EventHandler(this.m_timAutoSave_Tick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblDeviceTitle
            // 
            this.m_lblDeviceTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_lblDeviceTitle.Name = "m_lblDeviceTitle";
            this.m_lblDeviceTitle.Size = new System.Drawing.Size(68, 23);
            this.m_lblDeviceTitle.Text = "设备状态：";
            // 
            // m_ctlMainStrip
            // 
            this.m_ctlMainStrip.AutoSize = false;
            this.m_ctlMainStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.m_ctlMainStrip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlMainStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.m_ctlMainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdNew,
            this.m_cmdSave,
            this.m_cmdDelete,
            this.toolStripSeparator3,
            this.m_cmdStart,
            this.m_cmdRenew,
            this.m_cmdComplete,
            this.toolStripSeparator2,
            this.m_cmdIsolatedRecover,
            this.m_cmdPrintPriview,
            this.m_cmdCommit,
            this.toolStripSeparator1,
            this.m_btnCorrPate,
            this.m_cmdCreateTemple,
            this.m_cmdCreatyiZhu,
            this.m_lblDeviceTitle,
            this.m_cmdDeviceStatus,
            this.toolStripSeparator4,
            this.m_lblDeviceStatus});
            this.m_ctlMainStrip.Location = new System.Drawing.Point(0, 0);
            this.m_ctlMainStrip.Name = "m_ctlMainStrip";
            this.m_ctlMainStrip.Size = new System.Drawing.Size(986, 26);
            this.m_ctlMainStrip.TabIndex = 0;
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(48, 23);
            this.m_cmdNew.Text = " 新 建 ";
            this.m_cmdNew.Visible = false;
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdSave.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(48, 23);
            this.m_cmdSave.Text = " 保 存 ";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(52, 23);
            this.m_cmdDelete.Text = " 删  除 ";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdStart
            // 
            this.m_cmdStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdStart.Name = "m_cmdStart";
            this.m_cmdStart.Size = new System.Drawing.Size(60, 23);
            this.m_cmdStart.Text = "开始手术";
            this.m_cmdStart.Click += new System.EventHandler(this.m_cmdStart_Click);
            // 
            // m_cmdRenew
            // 
            this.m_cmdRenew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdRenew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdRenew.Name = "m_cmdRenew";
            this.m_cmdRenew.Size = new System.Drawing.Size(60, 23);
            this.m_cmdRenew.Text = "恢复采集";
            this.m_cmdRenew.Click += new System.EventHandler(this.m_cmdRenew_Click);
            // 
            // m_cmdComplete
            // 
            this.m_cmdComplete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdComplete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdComplete.Name = "m_cmdComplete";
            this.m_cmdComplete.Size = new System.Drawing.Size(60, 23);
            this.m_cmdComplete.Text = "完成手术";
            this.m_cmdComplete.Click += new System.EventHandler(this.m_cmdComplete_Click);
            // 
            // m_cmdIsolatedRecover
            // 
            this.m_cmdIsolatedRecover.Enabled = false;
            this.m_cmdIsolatedRecover.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdIsolatedRecover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdIsolatedRecover.Name = "m_cmdIsolatedRecover";
            this.m_cmdIsolatedRecover.Size = new System.Drawing.Size(60, 23);
            this.m_cmdIsolatedRecover.Text = "离线恢复";
            this.m_cmdIsolatedRecover.Visible = false;
            this.m_cmdIsolatedRecover.Click += new System.EventHandler(this.m_cmdIsolatedRecover_Click);
            // 
            // m_cmdPrintPriview
            // 
            this.m_cmdPrintPriview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdPrintPriview.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdPrintPriview.Name = "m_cmdPrintPriview";
            this.m_cmdPrintPriview.Size = new System.Drawing.Size(60, 23);
            this.m_cmdPrintPriview.Text = "打印预览";
            this.m_cmdPrintPriview.ToolTipText = "打印预览";
            this.m_cmdPrintPriview.Click += new System.EventHandler(this.m_cmdPrintPriview_Click);
            // 
            // m_cmdCommit
            // 
            this.m_cmdCommit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdCommit.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdCommit.Name = "m_cmdCommit";
            this.m_cmdCommit.Size = new System.Drawing.Size(52, 23);
            this.m_cmdCommit.Text = " 提  交 ";
            this.m_cmdCommit.Click += new System.EventHandler(this.m_cmdCommit_Click);
            // 
            // m_btnCorrPate
            // 
            this.m_btnCorrPate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_btnCorrPate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_btnCorrPate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnCorrPate.Image")));
            this.m_btnCorrPate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btnCorrPate.Name = "m_btnCorrPate";
            this.m_btnCorrPate.Size = new System.Drawing.Size(60, 23);
            this.m_btnCorrPate.Text = "关联模板";
            this.m_btnCorrPate.Visible = false;
            this.m_btnCorrPate.Click += new System.EventHandler(this.m_btnCorrPate_Click);
            // 
            // m_cmdCreateTemple
            // 
            this.m_cmdCreateTemple.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdCreateTemple.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdCreateTemple.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdCreateTemple.Image")));
            this.m_cmdCreateTemple.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdCreateTemple.Name = "m_cmdCreateTemple";
            this.m_cmdCreateTemple.Size = new System.Drawing.Size(60, 23);
            this.m_cmdCreateTemple.Text = "生成模板";
            this.m_cmdCreateTemple.Visible = false;
            this.m_cmdCreateTemple.Click += new System.EventHandler(this.m_cmdCreateTemple_Click);
            // 
            // m_cmdCreatyiZhu
            // 
            this.m_cmdCreatyiZhu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_cmdCreatyiZhu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_cmdCreatyiZhu.ImageTransparentColor = System.Drawing.Color.Black;
            this.m_cmdCreatyiZhu.Name = "m_cmdCreatyiZhu";
            this.m_cmdCreatyiZhu.Size = new System.Drawing.Size(60, 23);
            this.m_cmdCreatyiZhu.Text = "打印医嘱";
            this.m_cmdCreatyiZhu.Visible = false;
            this.m_cmdCreatyiZhu.Click += new System.EventHandler(this.m_cmdCreatyiZhu_Click);
            // 
            // m_cmdDeviceStatus
            // 
            this.m_cmdDeviceStatus.AutoSize = false;
            this.m_cmdDeviceStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_cmdDeviceStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_cmdDeviceStatus.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdDeviceStatus.Image")));
            this.m_cmdDeviceStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdDeviceStatus.Name = "m_cmdDeviceStatus";
            this.m_cmdDeviceStatus.Size = new System.Drawing.Size(24, 24);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // m_lblDeviceStatus
            // 
            this.m_lblDeviceStatus.Name = "m_lblDeviceStatus";
            this.m_lblDeviceStatus.Size = new System.Drawing.Size(44, 23);
            this.m_lblDeviceStatus.Text = "未连接";
            // 
            // m_imgStatus
            // 
            this.m_imgStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgStatus.ImageStream")));
            this.m_imgStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgStatus.Images.SetKeyName(0, "109_AllAnnotations_Info_32x32_72.png");
            this.m_imgStatus.Images.SetKeyName(1, "109_AllAnnotations_Help_32x32_72.png");
            this.m_imgStatus.Images.SetKeyName(2, "109_AllAnnotations_Default_32x32_72.png");
            this.m_imgStatus.Images.SetKeyName(3, "109_AllAnnotations_RedWarning_256.png");
            this.m_imgStatus.Images.SetKeyName(4, "109_AllAnnotations_Error_32x32_72.png");
            this.m_imgStatus.Images.SetKeyName(5, "");
            this.m_imgStatus.Images.SetKeyName(6, "");
            // 
            // m_ctlWaveDrawer
            // 
            this.m_ctlWaveDrawer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlWaveDrawer.Enabled = true;
            this.m_ctlWaveDrawer.Location = new System.Drawing.Point(0, 34);
            this.m_ctlWaveDrawer.Name = "m_ctlWaveDrawer";
            this.m_ctlWaveDrawer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_ctlWaveDrawer.OcxState")));
            this.m_ctlWaveDrawer.Size = new System.Drawing.Size(978, 640);
            this.m_ctlWaveDrawer.TabIndex = 0;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.m_ctlWaveDrawer);
            this.tabPage9.Controls.Add(this.panel1);
            this.tabPage9.Location = new System.Drawing.Point(4, 29);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(978, 674);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = "监护波形";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdCloseMonitor);
            this.panel1.Controls.Add(this.m_cmdStartMonitor);
            this.panel1.Controls.Add(this.m_cmdMonitorSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 34);
            this.panel1.TabIndex = 2;
            // 
            // m_cmdCloseMonitor
            // 
            this.m_cmdCloseMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdCloseMonitor.DefaultScheme = true;
            this.m_cmdCloseMonitor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCloseMonitor.Hint = "";
            this.m_cmdCloseMonitor.Location = new System.Drawing.Point(224, 4);
            this.m_cmdCloseMonitor.Name = "m_cmdCloseMonitor";
            this.m_cmdCloseMonitor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCloseMonitor.Size = new System.Drawing.Size(88, 28);
            this.m_cmdCloseMonitor.TabIndex = 2;
            this.m_cmdCloseMonitor.Text = "停止监护";
            this.m_cmdCloseMonitor.Click += new System.EventHandler(this.m_cmdCloseMonitor_Click);
            // 
            // m_cmdStartMonitor
            // 
            this.m_cmdStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdStartMonitor.DefaultScheme = true;
            this.m_cmdStartMonitor.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdStartMonitor.Hint = "";
            this.m_cmdStartMonitor.Location = new System.Drawing.Point(133, 3);
            this.m_cmdStartMonitor.Name = "m_cmdStartMonitor";
            this.m_cmdStartMonitor.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdStartMonitor.Size = new System.Drawing.Size(87, 28);
            this.m_cmdStartMonitor.TabIndex = 1;
            this.m_cmdStartMonitor.Text = "启动监护";
            this.m_cmdStartMonitor.Click += new System.EventHandler(this.m_cmdStartMonitor_Click);
            // 
            // m_cmdMonitorSetting
            // 
            this.m_cmdMonitorSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_cmdMonitorSetting.DefaultScheme = true;
            this.m_cmdMonitorSetting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdMonitorSetting.Hint = "";
            this.m_cmdMonitorSetting.Location = new System.Drawing.Point(3, 3);
            this.m_cmdMonitorSetting.Name = "m_cmdMonitorSetting";
            this.m_cmdMonitorSetting.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdMonitorSetting.Size = new System.Drawing.Size(124, 28);
            this.m_cmdMonitorSetting.TabIndex = 0;
            this.m_cmdMonitorSetting.Text = "波形及参数设置";
            this.m_cmdMonitorSetting.Click += new System.EventHandler(this.m_cmdMonitorSetting_Click);
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panel7);
            this.tabPage0.Controls.Add(this.groupBox12);
            this.tabPage0.Controls.Add(this.panel5);
            this.tabPage0.Controls.Add(this.panel3);
            this.tabPage0.Location = new System.Drawing.Point(4, 29);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage0.Size = new System.Drawing.Size(978, 674);
            this.tabPage0.TabIndex = 5;
            this.tabPage0.Text = "设   置";
            this.tabPage0.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panel7.Controls.Add(this.m_dgAnaApplInfo);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(219, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(536, 668);
            this.panel7.TabIndex = 1;
            // 
            // m_dgAnaApplInfo
            // 
            this.m_dgAnaApplInfo.AllowUserToAddRows = false;
            this.m_dgAnaApplInfo.AllowUserToResizeRows = false;
            this.m_dgAnaApplInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAnaApplInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgAnaApplInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgAnaApplInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPatientName,
            this.colDateTime,
            this.colOperRoom,
            this.colTerrace,
            this.colAnaMode,
            this.colScheduledSurgery,
            this.colSex,
            this.colAge,
            this.colAnaID,
            this.colAppDept,
            this.colAppDoctor,
            this.colPatientID});
            this.m_dgAnaApplInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgAnaApplInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dgAnaApplInfo.MultiSelect = false;
            this.m_dgAnaApplInfo.Name = "m_dgAnaApplInfo";
            this.m_dgAnaApplInfo.ReadOnly = true;
            this.m_dgAnaApplInfo.RowHeadersVisible = false;
            this.m_dgAnaApplInfo.RowTemplate.Height = 23;
            this.m_dgAnaApplInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgAnaApplInfo.Size = new System.Drawing.Size(536, 561);
            this.m_dgAnaApplInfo.TabIndex = 0;
            this.m_dgAnaApplInfo.SelectionChanged += new System.EventHandler(this.m_dgAnaApplInfo_SelectionChanged);
            this.m_dgAnaApplInfo.DoubleClick += new System.EventHandler(this.m_dgAnaApplInfo_DoubleClick);
            // 
            // colPatientName
            // 
            this.colPatientName.DataPropertyName = "patientname_vchr";
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            this.colPatientName.DefaultCellStyle = dataGridViewCellStyle17;
            this.colPatientName.HeaderText = "姓名";
            this.colPatientName.Name = "colPatientName";
            this.colPatientName.ReadOnly = true;
            this.colPatientName.Width = 80;
            // 
            // colDateTime
            // 
            this.colDateTime.DataPropertyName = "operationdate_dat";
            this.colDateTime.HeaderText = "时间";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.ReadOnly = true;
            this.colDateTime.Width = 130;
            // 
            // colOperRoom
            // 
            this.colOperRoom.DataPropertyName = "operationroomname";
            this.colOperRoom.HeaderText = "手术间";
            this.colOperRoom.Name = "colOperRoom";
            this.colOperRoom.ReadOnly = true;
            this.colOperRoom.Width = 80;
            // 
            // colTerrace
            // 
            this.colTerrace.DataPropertyName = "SEQUENCE_CHR";
            this.colTerrace.HeaderText = "台次";
            this.colTerrace.Name = "colTerrace";
            this.colTerrace.ReadOnly = true;
            this.colTerrace.Width = 66;
            // 
            // colAnaMode
            // 
            this.colAnaMode.DataPropertyName = "anamode_chr";
            this.colAnaMode.HeaderText = "麻醉方法";
            this.colAnaMode.Name = "colAnaMode";
            this.colAnaMode.ReadOnly = true;
            // 
            // colScheduledSurgery
            // 
            this.colScheduledSurgery.DataPropertyName = "OPERATIONNAME_CHR";
            this.colScheduledSurgery.HeaderText = "拟行手术";
            this.colScheduledSurgery.Name = "colScheduledSurgery";
            this.colScheduledSurgery.ReadOnly = true;
            // 
            // colSex
            // 
            this.colSex.DataPropertyName = "sex_vchr";
            this.colSex.HeaderText = "性别";
            this.colSex.Name = "colSex";
            this.colSex.ReadOnly = true;
            this.colSex.Width = 66;
            // 
            // colAge
            // 
            this.colAge.DataPropertyName = "age_vchr";
            this.colAge.HeaderText = "年龄";
            this.colAge.Name = "colAge";
            this.colAge.ReadOnly = true;
            this.colAge.Width = 66;
            // 
            // colAnaID
            // 
            this.colAnaID.DataPropertyName = "anaid_int";
            this.colAnaID.HeaderText = "麻醉流水号";
            this.colAnaID.Name = "colAnaID";
            this.colAnaID.ReadOnly = true;
            this.colAnaID.Visible = false;
            // 
            // colAppDept
            // 
            this.colAppDept.DataPropertyName = "DEPTID_CHR";
            this.colAppDept.HeaderText = "申请科室";
            this.colAppDept.Name = "colAppDept";
            this.colAppDept.ReadOnly = true;
            this.colAppDept.Visible = false;
            // 
            // colAppDoctor
            // 
            this.colAppDoctor.DataPropertyName = "CREATEUSERID_CHR";
            this.colAppDoctor.HeaderText = "申请医生";
            this.colAppDoctor.Name = "colAppDoctor";
            this.colAppDoctor.ReadOnly = true;
            this.colAppDoctor.Visible = false;
            // 
            // colPatientID
            // 
            this.colPatientID.DataPropertyName = "PATIENTID_CHR";
            this.colPatientID.HeaderText = "病人ID";
            this.colPatientID.Name = "colPatientID";
            this.colPatientID.ReadOnly = true;
            this.colPatientID.Visible = false;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.label40);
            this.panel9.Controls.Add(this.m_txtInAnaMode);
            this.panel9.Controls.Add(this.ctlImageButton14);
            this.panel9.Controls.Add(this.m_txtInOperationName);
            this.panel9.Controls.Add(this.label39);
            this.panel9.Controls.Add(this.m_txtInDiagnose);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 561);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(536, 107);
            this.panel9.TabIndex = 1;
            this.panel9.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(10, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(68, 17);
            this.label40.TabIndex = 0;
            this.label40.Text = "术前诊断：";
            // 
            // m_txtInAnaMode
            // 
            this.m_txtInAnaMode.AccessibleDescription = "麻醉方法";
            this.m_txtInAnaMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtInAnaMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInAnaMode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInAnaMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtInAnaMode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtInAnaMode.Location = new System.Drawing.Point(80, 72);
            this.m_txtInAnaMode.m_BlnIgnoreUserInfo = true;
            this.m_txtInAnaMode.m_BlnPartControl = false;
            this.m_txtInAnaMode.m_BlnReadOnly = false;
            this.m_txtInAnaMode.m_BlnUnderLineDST = false;
            this.m_txtInAnaMode.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtInAnaMode.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtInAnaMode.m_IntCanModifyTime = 6;
            this.m_txtInAnaMode.m_IntPartControlLength = 0;
            this.m_txtInAnaMode.m_IntPartControlStartIndex = 0;
            this.m_txtInAnaMode.m_StrUserID = "";
            this.m_txtInAnaMode.m_StrUserName = "";
            this.m_txtInAnaMode.Name = "m_txtInAnaMode";
            this.m_txtInAnaMode.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txtInAnaMode.Size = new System.Drawing.Size(446, 28);
            this.m_txtInAnaMode.TabIndex = 4;
            this.m_txtInAnaMode.Text = "";
            // 
            // ctlImageButton14
            // 
            this.ctlImageButton14.BackColor = System.Drawing.Color.Transparent;
            this.ctlImageButton14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ctlImageButton14.DownImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton14.DownImage")));
            this.ctlImageButton14.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctlImageButton14.HoverImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton14.HoverImage")));
            this.ctlImageButton14.Location = new System.Drawing.Point(6, 71);
            this.ctlImageButton14.Name = "ctlImageButton14";
            this.ctlImageButton14.NormalImage = ((System.Drawing.Image)(resources.GetObject("ctlImageButton14.NormalImage")));
            this.ctlImageButton14.Size = new System.Drawing.Size(72, 28);
            this.ctlImageButton14.TabIndex = 29345;
            this.ctlImageButton14.TabStop = false;
            this.ctlImageButton14.Text = "麻醉方法";
            this.ctlImageButton14.ToolTipText = null;
            this.ctlImageButton14.Click += new System.EventHandler(this.ctlImageButton14_Click);
            this.ctlImageButton14.MouseEnter += new System.EventHandler(this.m_cmdAddParam_MouseEnter);
            this.ctlImageButton14.MouseLeave += new System.EventHandler(this.m_cmdAddParam_MouseLeave);
            // 
            // m_txtInOperationName
            // 
            this.m_txtInOperationName.AccessibleName = "0";
            this.m_txtInOperationName.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Auto;
            this.m_txtInOperationName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtInOperationName.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInOperationName.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.DataGridView;
            this.m_txtInOperationName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInOperationName.Location = new System.Drawing.Point(80, 39);
            this.m_txtInOperationName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInOperationName.MaxDataGridWidth = 0;
            this.m_txtInOperationName.Name = "m_txtInOperationName";
            this.m_txtInOperationName.Seperator = "+";
            this.m_txtInOperationName.Size = new System.Drawing.Size(446, 23);
            this.m_txtInOperationName.TabIndex = 3;
            this.m_txtInOperationName.TextColumnIndex = 0;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(10, 42);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(68, 17);
            this.label39.TabIndex = 2;
            this.label39.Text = "拟行手术：";
            // 
            // m_txtInDiagnose
            // 
            this.m_txtInDiagnose.AccessibleDescription = "术前诊断";
            this.m_txtInDiagnose.AccessibleName = "0";
            this.m_txtInDiagnose.Alignment = jalmeDor.Ana.Control.MultiInputBox.ListAlignment.Auto;
            this.m_txtInDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtInDiagnose.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtInDiagnose.DisplayMode = jalmeDor.Ana.Control.MultiInputBox.ListDisplayMode.DataGridView;
            this.m_txtInDiagnose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInDiagnose.Location = new System.Drawing.Point(80, 6);
            this.m_txtInDiagnose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtInDiagnose.MaxDataGridWidth = 0;
            this.m_txtInDiagnose.Name = "m_txtInDiagnose";
            this.m_txtInDiagnose.Seperator = "+";
            this.m_txtInDiagnose.Size = new System.Drawing.Size(446, 23);
            this.m_txtInDiagnose.TabIndex = 1;
            this.m_txtInDiagnose.TextColumnIndex = 0;
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.groupBox12.Controls.Add(this.label43);
            this.groupBox12.Controls.Add(this.m_cboOperRoom_Query);
            this.groupBox12.Controls.Add(this.m_btnQuery);
            this.groupBox12.Controls.Add(this.m_txtPatientID);
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Controls.Add(this.m_dtFromDate);
            this.groupBox12.Controls.Add(this.m_ctlQueryAppDept);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Controls.Add(this.label30);
            this.groupBox12.Controls.Add(this.m_ctlAnaDoctor);
            this.groupBox12.Controls.Add(this.m_dtToDate);
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.m_txtPateintQueryCard);
            this.groupBox12.Controls.Add(this.m_txtQueryPatientName);
            this.groupBox12.Controls.Add(this.label31);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.m_txtInHjalririaNO);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.groupBox12.Location = new System.Drawing.Point(755, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(220, 668);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "查询条件";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label43.Location = new System.Drawing.Point(15, 32);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(59, 20);
            this.label43.TabIndex = 10000023;
            this.label43.Text = "手 术 室";
            // 
            // m_cboOperRoom_Query
            // 
            this.m_cboOperRoom_Query.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOperRoom_Query.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboOperRoom_Query.Items.AddRange(new object[] {
            " "});
            this.m_cboOperRoom_Query.Location = new System.Drawing.Point(76, 28);
            this.m_cboOperRoom_Query.Name = "m_cboOperRoom_Query";
            this.m_cboOperRoom_Query.Size = new System.Drawing.Size(141, 28);
            this.m_cboOperRoom_Query.TabIndex = 10000022;
            // 
            // m_btnQuery
            // 
            this.m_btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.m_btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnQuery.DownImage = ((System.Drawing.Image)(resources.GetObject("m_btnQuery.DownImage")));
            this.m_btnQuery.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnQuery.ForeColor = System.Drawing.Color.White;
            this.m_btnQuery.HoverImage = ((System.Drawing.Image)(resources.GetObject("m_btnQuery.HoverImage")));
            this.m_btnQuery.Location = new System.Drawing.Point(13, 316);
            this.m_btnQuery.Name = "m_btnQuery";
            this.m_btnQuery.NormalImage = ((System.Drawing.Image)(resources.GetObject("m_btnQuery.NormalImage")));
            this.m_btnQuery.Size = new System.Drawing.Size(209, 37);
            this.m_btnQuery.TabIndex = 10000021;
            this.m_btnQuery.TabStop = false;
            this.m_btnQuery.Text = "查询";
            this.m_btnQuery.ToolTipText = null;
            this.m_btnQuery.Click += new System.EventHandler(this.m_btnQuery_Click);
            // 
            // m_txtPatientID
            // 
            this.m_txtPatientID.Location = new System.Drawing.Point(14, 357);
            this.m_txtPatientID.Name = "m_txtPatientID";
            this.m_txtPatientID.Size = new System.Drawing.Size(100, 26);
            this.m_txtPatientID.TabIndex = 14;
            this.m_txtPatientID.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 67);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 20);
            this.label22.TabIndex = 0;
            this.label22.Text = "手术日期";
            // 
            // m_dtFromDate
            // 
            this.m_dtFromDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtFromDate.Location = new System.Drawing.Point(77, 64);
            this.m_dtFromDate.Name = "m_dtFromDate";
            this.m_dtFromDate.Size = new System.Drawing.Size(141, 26);
            this.m_dtFromDate.TabIndex = 1;
            // 
            // m_ctlQueryAppDept
            // 
            this.m_ctlQueryAppDept.DisplayMember = "";
            this.m_ctlQueryAppDept.IsEnterShow = true;
            this.m_ctlQueryAppDept.Location = new System.Drawing.Point(77, 268);
            this.m_ctlQueryAppDept.m_objTag = listViewItem1;
            this.m_ctlQueryAppDept.Name = "m_ctlQueryAppDept";
            this.m_ctlQueryAppDept.SelectedValue = "";
            this.m_ctlQueryAppDept.Size = new System.Drawing.Size(141, 26);
            this.m_ctlQueryAppDept.TabIndex = 13;
            this.m_ctlQueryAppDept.Tag = listViewItem1;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(52, 101);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(23, 20);
            this.label24.TabIndex = 2;
            this.label24.Text = "至";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 271);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 20);
            this.label34.TabIndex = 12;
            this.label34.Text = "申请科室";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 133);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 20);
            this.label30.TabIndex = 4;
            this.label30.Text = "诊疗卡号";
            // 
            // m_ctlAnaDoctor
            // 
            this.m_ctlAnaDoctor.DisplayMember = "";
            this.m_ctlAnaDoctor.IsEnterShow = true;
            this.m_ctlAnaDoctor.Location = new System.Drawing.Point(77, 234);
            this.m_ctlAnaDoctor.m_objTag = listViewItem2;
            this.m_ctlAnaDoctor.Name = "m_ctlAnaDoctor";
            this.m_ctlAnaDoctor.SelectedValue = "";
            this.m_ctlAnaDoctor.Size = new System.Drawing.Size(141, 26);
            this.m_ctlAnaDoctor.TabIndex = 11;
            this.m_ctlAnaDoctor.Tag = listViewItem2;
            // 
            // m_dtToDate
            // 
            this.m_dtToDate.CustomFormat = "yyyy-MM-dd";
            this.m_dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtToDate.Location = new System.Drawing.Point(77, 98);
            this.m_dtToDate.Name = "m_dtToDate";
            this.m_dtToDate.Size = new System.Drawing.Size(141, 26);
            this.m_dtToDate.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 237);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 20);
            this.label33.TabIndex = 10;
            this.label33.Text = "麻醉医生";
            // 
            // m_txtPateintQueryCard
            // 
            this.m_txtPateintQueryCard.Location = new System.Drawing.Point(77, 132);
            this.m_txtPateintQueryCard.Name = "m_txtPateintQueryCard";
        }
    }
}
