using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunityModule
{
    partial class ctlMentalIllnessInfoComplement_lj
    {
        #region 活动检查评估

        #region - InitializeComponent -

        private void InitializeComponentPart8()
        {
            this.txtLV_SFSHGN_NDKFPGR.Size = new System.Drawing.Size(136, 23);
            this.txtLV_SFSHGN_NDKFPGR.TabIndex = 4;
            this.txtLV_SFSHGN_NDKFPGR.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(txtLV_SFSHGN_NDKFPGR_GetListDataSource);
            // 
            // txt_SFSHGN_NDKFPGYJ
            // 
            this.txt_SFSHGN_NDKFPGYJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_SFSHGN_NDKFPGYJ.Location = new System.Drawing.Point(126, 54);
            this.txt_SFSHGN_NDKFPGYJ.MaxLength = 100;
            this.txt_SFSHGN_NDKFPGYJ.Multiline = true;
            this.txt_SFSHGN_NDKFPGYJ.Name = "txt_SFSHGN_NDKFPGYJ";
            this.txt_SFSHGN_NDKFPGYJ.Size = new System.Drawing.Size(611, 139);
            this.txt_SFSHGN_NDKFPGYJ.TabIndex = 2;
            // 
            // tim_SFSHGN_NDKFPGDate
            // 
            this.tim_SFSHGN_NDKFPGDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_SFSHGN_NDKFPGDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_SFSHGN_NDKFPGDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_SFSHGN_NDKFPGDate.Location = new System.Drawing.Point(616, 201);
            this.tim_SFSHGN_NDKFPGDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EngDateSplitCn;
            this.tim_SFSHGN_NDKFPGDate.Mask = "0000年90月90日";
            this.tim_SFSHGN_NDKFPGDate.Name = "tim_SFSHGN_NDKFPGDate";
            this.tim_SFSHGN_NDKFPGDate.Size = new System.Drawing.Size(123, 23);
            this.tim_SFSHGN_NDKFPGDate.TabIndex = 5;
            this.tim_SFSHGN_NDKFPGDate.ValidatingType = typeof(System.DateTime);
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label175.Location = new System.Drawing.Point(7, 25);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(119, 14);
            this.label175.TabIndex = 1;
            this.label175.Text = "全年病情总体变化";
            // 
            // cbo_SFSHGN_NDKFPGDW
            // 
            this.cbo_SFSHGN_NDKFPGDW.AccessibleDescription = "";
            this.cbo_SFSHGN_NDKFPGDW.BorderColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_NDKFPGDW.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SFSHGN_NDKFPGDW.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SFSHGN_NDKFPGDW.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_NDKFPGDW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SFSHGN_NDKFPGDW.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_NDKFPGDW.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_NDKFPGDW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbo_SFSHGN_NDKFPGDW.ListBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_NDKFPGDW.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_NDKFPGDW.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SFSHGN_NDKFPGDW.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_NDKFPGDW.Location = new System.Drawing.Point(126, 201);
            this.cbo_SFSHGN_NDKFPGDW.m_BlnEnableItemEventMenu = true;
            this.cbo_SFSHGN_NDKFPGDW.MaxLength = 25;
            this.cbo_SFSHGN_NDKFPGDW.Name = "cbo_SFSHGN_NDKFPGDW";
            this.cbo_SFSHGN_NDKFPGDW.SelectedIndex = -1;
            this.cbo_SFSHGN_NDKFPGDW.SelectedItem = null;
            this.cbo_SFSHGN_NDKFPGDW.SelectionStart = 0;
            this.cbo_SFSHGN_NDKFPGDW.Size = new System.Drawing.Size(226, 23);
            this.cbo_SFSHGN_NDKFPGDW.TabIndex = 3;
            this.cbo_SFSHGN_NDKFPGDW.TextBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_NDKFPGDW.TextForeColor = System.Drawing.Color.Black;
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label180.Location = new System.Drawing.Point(551, 205);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(63, 14);
            this.label180.TabIndex = 1;
            this.label180.Text = "评估时间";
            // 
            // panel91
            // 
            this.panel91.Controls.Add(this.rdb_SFSHGN_NDKFPGYB);
            this.panel91.Controls.Add(this.rdb_SFSHGN_NDKFPGLH);
            this.panel91.Controls.Add(this.rdb_SFSHGN_NDKFPGJC);
            this.panel91.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel91.Location = new System.Drawing.Point(545, 16);
            this.panel91.Name = "panel91";
            this.panel91.Size = new System.Drawing.Size(192, 32);
            this.panel91.TabIndex = 1;
            // 
            // rdb_SFSHGN_NDKFPGYB
            // 
            this.rdb_SFSHGN_NDKFPGYB.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGYB.Location = new System.Drawing.Point(70, 7);
            this.rdb_SFSHGN_NDKFPGYB.Name = "rdb_SFSHGN_NDKFPGYB";
            this.rdb_SFSHGN_NDKFPGYB.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_NDKFPGYB.TabIndex = 1;
            this.rdb_SFSHGN_NDKFPGYB.TabStop = true;
            this.rdb_SFSHGN_NDKFPGYB.Text = "一般";
            this.rdb_SFSHGN_NDKFPGYB.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_NDKFPGLH
            // 
            this.rdb_SFSHGN_NDKFPGLH.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGLH.Location = new System.Drawing.Point(4, 7);
            this.rdb_SFSHGN_NDKFPGLH.Name = "rdb_SFSHGN_NDKFPGLH";
            this.rdb_SFSHGN_NDKFPGLH.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_NDKFPGLH.TabIndex = 0;
            this.rdb_SFSHGN_NDKFPGLH.TabStop = true;
            this.rdb_SFSHGN_NDKFPGLH.Text = "良好";
            this.rdb_SFSHGN_NDKFPGLH.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_NDKFPGJC
            // 
            this.rdb_SFSHGN_NDKFPGJC.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGJC.Location = new System.Drawing.Point(136, 7);
            this.rdb_SFSHGN_NDKFPGJC.Name = "rdb_SFSHGN_NDKFPGJC";
            this.rdb_SFSHGN_NDKFPGJC.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_NDKFPGJC.TabIndex = 2;
            this.rdb_SFSHGN_NDKFPGJC.TabStop = true;
            this.rdb_SFSHGN_NDKFPGJC.Text = "较差";
            this.rdb_SFSHGN_NDKFPGJC.UseVisualStyleBackColor = true;
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label176.Location = new System.Drawing.Point(63, 205);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(63, 14);
            this.label176.TabIndex = 1;
            this.label176.Text = "评估单位";
            // 
            // panel92
            // 
            this.panel92.Controls.Add(this.rdb_SFSHGN_NDKFPGYZWBH);
            this.panel92.Controls.Add(this.rdb_SFSHGN_NDKFPGEH);
            this.panel92.Controls.Add(this.rdb_SFSHGN_NDKFPGHZ);
            this.panel92.Controls.Add(this.rdb_SFSHGN_NDKFPGWDWBH);
            this.panel92.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel92.Location = new System.Drawing.Point(126, 16);
            this.panel92.Name = "panel92";
            this.panel92.Size = new System.Drawing.Size(311, 32);
            this.panel92.TabIndex = 0;
            // 
            // rdb_SFSHGN_NDKFPGYZWBH
            // 
            this.rdb_SFSHGN_NDKFPGYZWBH.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGYZWBH.Location = new System.Drawing.Point(61, 8);
            this.rdb_SFSHGN_NDKFPGYZWBH.Name = "rdb_SFSHGN_NDKFPGYZWBH";
            this.rdb_SFSHGN_NDKFPGYZWBH.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_NDKFPGYZWBH.TabIndex = 1;
            this.rdb_SFSHGN_NDKFPGYZWBH.TabStop = true;
            this.rdb_SFSHGN_NDKFPGYZWBH.Text = "严重无变化";
            this.rdb_SFSHGN_NDKFPGYZWBH.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_NDKFPGEH
            // 
            this.rdb_SFSHGN_NDKFPGEH.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGEH.Location = new System.Drawing.Point(5, 8);
            this.rdb_SFSHGN_NDKFPGEH.Name = "rdb_SFSHGN_NDKFPGEH";
            this.rdb_SFSHGN_NDKFPGEH.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_NDKFPGEH.TabIndex = 0;
            this.rdb_SFSHGN_NDKFPGEH.TabStop = true;
            this.rdb_SFSHGN_NDKFPGEH.Text = "恶化";
            this.rdb_SFSHGN_NDKFPGEH.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_NDKFPGHZ
            // 
            this.rdb_SFSHGN_NDKFPGHZ.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGHZ.Location = new System.Drawing.Point(257, 8);
            this.rdb_SFSHGN_NDKFPGHZ.Name = "rdb_SFSHGN_NDKFPGHZ";
            this.rdb_SFSHGN_NDKFPGHZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_NDKFPGHZ.TabIndex = 3;
            this.rdb_SFSHGN_NDKFPGHZ.TabStop = true;
            this.rdb_SFSHGN_NDKFPGHZ.Text = "好转";
            this.rdb_SFSHGN_NDKFPGHZ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_NDKFPGWDWBH
            // 
            this.rdb_SFSHGN_NDKFPGWDWBH.AutoSize = true;
            this.rdb_SFSHGN_NDKFPGWDWBH.Location = new System.Drawing.Point(159, 8);
            this.rdb_SFSHGN_NDKFPGWDWBH.Name = "rdb_SFSHGN_NDKFPGWDWBH";
            this.rdb_SFSHGN_NDKFPGWDWBH.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_NDKFPGWDWBH.TabIndex = 2;
            this.rdb_SFSHGN_NDKFPGWDWBH.TabStop = true;
            this.rdb_SFSHGN_NDKFPGWDWBH.Text = "稳定无变化";
            this.rdb_SFSHGN_NDKFPGWDWBH.UseVisualStyleBackColor = true;
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label177.Location = new System.Drawing.Point(358, 205);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(49, 14);
            this.label177.TabIndex = 1;
            this.label177.Text = "评估人";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label181.Location = new System.Drawing.Point(480, 25);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(63, 14);
            this.label181.TabIndex = 1;
            this.label181.Text = "总体评估";
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label182.Location = new System.Drawing.Point(7, 62);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(119, 14);
            this.label182.TabIndex = 1;
            this.label182.Text = "今后治疗康复意见";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbo_SFSHGN_SYSJCYCXM);
            this.groupBox6.Controls.Add(this.cbo_SFSHGN_SYSJCLCCL);
            this.groupBox6.Controls.Add(this.tim_SFSHGN_SYSJCDate);
            this.groupBox6.Controls.Add(this.rdb_SFSHGN_SYSJCYC);
            this.groupBox6.Controls.Add(this.cbo_SFSHGN_SYSJCXM);
            this.groupBox6.Controls.Add(this.rdb_SFSHGN_SYSJCZC);
            this.groupBox6.Controls.Add(this.label169);
            this.groupBox6.Controls.Add(this.label173);
            this.groupBox6.Controls.Add(this.label171);
            this.groupBox6.Controls.Add(this.label172);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox6.Location = new System.Drawing.Point(80, 82);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(754, 91);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "实验室检查情况";
            // 
            // cbo_SFSHGN_SYSJCYCXM
            // 
            this.cbo_SFSHGN_SYSJCYCXM.AccessibleDescription = "";
            this.cbo_SFSHGN_SYSJCYCXM.BorderColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCYCXM.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SFSHGN_SYSJCYCXM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SFSHGN_SYSJCYCXM.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCYCXM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SFSHGN_SYSJCYCXM.Enabled = false;
            this.cbo_SFSHGN_SYSJCYCXM.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCYCXM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCYCXM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbo_SFSHGN_SYSJCYCXM.ListBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCYCXM.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCYCXM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SFSHGN_SYSJCYCXM.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCYCXM.Location = new System.Drawing.Point(187, 54);
            this.cbo_SFSHGN_SYSJCYCXM.m_BlnEnableItemEventMenu = true;
            this.cbo_SFSHGN_SYSJCYCXM.MaxLength = 25;
            this.cbo_SFSHGN_SYSJCYCXM.Name = "cbo_SFSHGN_SYSJCYCXM";
            this.cbo_SFSHGN_SYSJCYCXM.SelectedIndex = -1;
            this.cbo_SFSHGN_SYSJCYCXM.SelectedItem = null;
            this.cbo_SFSHGN_SYSJCYCXM.SelectionStart = 0;
            this.cbo_SFSHGN_SYSJCYCXM.Size = new System.Drawing.Size(263, 23);
            this.cbo_SFSHGN_SYSJCYCXM.TabIndex = 4;
            this.cbo_SFSHGN_SYSJCYCXM.TextBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCYCXM.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_SFSHGN_SYSJCLCCL
            // 
            this.cbo_SFSHGN_SYSJCLCCL.AccessibleDescription = "";
            this.cbo_SFSHGN_SYSJCLCCL.BorderColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCLCCL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SFSHGN_SYSJCLCCL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SFSHGN_SYSJCLCCL.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCLCCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SFSHGN_SYSJCLCCL.Enabled = false;
            this.cbo_SFSHGN_SYSJCLCCL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCLCCL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCLCCL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbo_SFSHGN_SYSJCLCCL.ListBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCLCCL.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCLCCL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SFSHGN_SYSJCLCCL.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCLCCL.Location = new System.Drawing.Point(522, 54);
            this.cbo_SFSHGN_SYSJCLCCL.m_BlnEnableItemEventMenu = true;
            this.cbo_SFSHGN_SYSJCLCCL.MaxLength = 50;
            this.cbo_SFSHGN_SYSJCLCCL.Name = "cbo_SFSHGN_SYSJCLCCL";
            this.cbo_SFSHGN_SYSJCLCCL.SelectedIndex = -1;
            this.cbo_SFSHGN_SYSJCLCCL.SelectedItem = null;
            this.cbo_SFSHGN_SYSJCLCCL.SelectionStart = 0;
            this.cbo_SFSHGN_SYSJCLCCL.Size = new System.Drawing.Size(226, 23);
            this.cbo_SFSHGN_SYSJCLCCL.TabIndex = 5;
            this.cbo_SFSHGN_SYSJCLCCL.TextBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCLCCL.TextForeColor = System.Drawing.Color.Black;
            // 
            // tim_SFSHGN_SYSJCDate
            // 
            this.tim_SFSHGN_SYSJCDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_SFSHGN_SYSJCDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_SFSHGN_SYSJCDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_SFSHGN_SYSJCDate.Location = new System.Drawing.Point(522, 22);
            this.tim_SFSHGN_SYSJCDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.EngDateSplitCn;
            this.tim_SFSHGN_SYSJCDate.Mask = "0000年90月90日";
            this.tim_SFSHGN_SYSJCDate.Name = "tim_SFSHGN_SYSJCDate";
            this.tim_SFSHGN_SYSJCDate.Size = new System.Drawing.Size(123, 23);
            this.tim_SFSHGN_SYSJCDate.TabIndex = 1;
            this.tim_SFSHGN_SYSJCDate.ValidatingType = typeof(System.DateTime);
            // 
            // rdb_SFSHGN_SYSJCYC
            // 
            this.rdb_SFSHGN_SYSJCYC.AutoSize = true;
            this.rdb_SFSHGN_SYSJCYC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdb_SFSHGN_SYSJCYC.Location = new System.Drawing.Point(74, 56);
            this.rdb_SFSHGN_SYSJCYC.Name = "rdb_SFSHGN_SYSJCYC";
            this.rdb_SFSHGN_SYSJCYC.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_SYSJCYC.TabIndex = 3;
            this.rdb_SFSHGN_SYSJCYC.TabStop = true;
            this.rdb_SFSHGN_SYSJCYC.Text = "异常";
            this.rdb_SFSHGN_SYSJCYC.UseVisualStyleBackColor = true;
            this.rdb_SFSHGN_SYSJCYC.CheckedChanged += new System.EventHandler(this.rdb_SFSHGN_SYSJCYC_CheckedChanged);
            // 
            // cbo_SFSHGN_SYSJCXM
            // 
            this.cbo_SFSHGN_SYSJCXM.AccessibleDescription = "";
            this.cbo_SFSHGN_SYSJCXM.BorderColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCXM.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_SFSHGN_SYSJCXM.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_SFSHGN_SYSJCXM.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCXM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_SFSHGN_SYSJCXM.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCXM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_SFSHGN_SYSJCXM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbo_SFSHGN_SYSJCXM.ListBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCXM.ListForeColor = System.Drawing.Color.Black;
            this.cbo_SFSHGN_SYSJCXM.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_SFSHGN_SYSJCXM.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCXM.Location = new System.Drawing.Point(52, 24);
            this.cbo_SFSHGN_SYSJCXM.m_BlnEnableItemEventMenu = true;
            this.cbo_SFSHGN_SYSJCXM.MaxLength = 25;
            this.cbo_SFSHGN_SYSJCXM.Name = "cbo_SFSHGN_SYSJCXM";
            this.cbo_SFSHGN_SYSJCXM.SelectedIndex = -1;
            this.cbo_SFSHGN_SYSJCXM.SelectedItem = null;
            this.cbo_SFSHGN_SYSJCXM.SelectionStart = 0;
            this.cbo_SFSHGN_SYSJCXM.Size = new System.Drawing.Size(398, 23);
            this.cbo_SFSHGN_SYSJCXM.TabIndex = 0;
            this.cbo_SFSHGN_SYSJCXM.TextBackColor = System.Drawing.Color.White;
            this.cbo_SFSHGN_SYSJCXM.TextForeColor = System.Drawing.Color.Black;
            // 
            // rdb_SFSHGN_SYSJCZC
            // 
            this.rdb_SFSHGN_SYSJCZC.AutoSize = true;
            this.rdb_SFSHGN_SYSJCZC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdb_SFSHGN_SYSJCZC.Location = new System.Drawing.Point(16, 56);
            this.rdb_SFSHGN_SYSJCZC.Name = "rdb_SFSHGN_SYSJCZC";
            this.rdb_SFSHGN_SYSJCZC.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_SYSJCZC.TabIndex = 2;
            this.rdb_SFSHGN_SYSJCZC.TabStop = true;
            this.rdb_SFSHGN_SYSJCZC.Text = "正常";
            this.rdb_SFSHGN_SYSJCZC.UseVisualStyleBackColor = true;
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label169.Location = new System.Drawing.Point(16, 28);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(35, 14);
            this.label169.TabIndex = 1;
            this.label169.Text = "项目";
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label173.Location = new System.Drawing.Point(459, 58);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(63, 14);
            this.label173.TabIndex = 1;
            this.label173.Text = "临床处理";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label171.Location = new System.Drawing.Point(456, 26);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(63, 14);
            this.label171.TabIndex = 1;
            this.label171.Text = "检查日期";
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label172.Location = new System.Drawing.Point(127, 58);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(63, 14);
            this.label172.TabIndex = 1;
            this.label172.Text = "异常项目";
            // 
            // txtLV_SFSHGN_Doctor
            // 
            this.txtLV_SFSHGN_Doctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLV_SFSHGN_Doctor.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.txtLV_SFSHGN_Doctor.Location = new System.Drawing.Point(470, 51);
            this.txtLV_SFSHGN_Doctor.m_blnFocuseShow = true;
            this.txtLV_SFSHGN_Doctor.m_blnIsReGetData = false;
            this.txtLV_SFSHGN_Doctor.m_blnPagination = true;
            this.txtLV_SFSHGN_Doctor.m_BlnSendTabSelectOK = true;
            this.txtLV_SFSHGN_Doctor.m_dtbDataSourse = null;
            this.txtLV_SFSHGN_Doctor.m_intDelayTime = 100;
            this.txtLV_SFSHGN_Doctor.m_intPageRows = 10;
            this.txtLV_SFSHGN_Doctor.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.left;
            this.txtLV_SFSHGN_Doctor.m_listViewSize = new System.Drawing.Point(220, 110);
            this.txtLV_SFSHGN_Doctor.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.txtLV_SFSHGN_Doctor.m_strSaveField = "empid_chr";
            this.txtLV_SFSHGN_Doctor.m_strShowField = "lastname_vchr";
            this.txtLV_SFSHGN_Doctor.m_strSQL = null;
            this.txtLV_SFSHGN_Doctor.Name = "txtLV_SFSHGN_Doctor";
            this.txtLV_SFSHGN_Doctor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLV_SFSHGN_Doctor.Size = new System.Drawing.Size(163, 23);
            this.txtLV_SFSHGN_Doctor.TabIndex = 3;
            this.txtLV_SFSHGN_Doctor.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.txtLV_SFSHGN_Doctor_GetListDataSource);
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(379, 55);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(91, 14);
            this.label174.TabIndex = 1;
            this.label174.Text = "随访医生签名";
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(17, 53);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(63, 14);
            this.label168.TabIndex = 1;
            this.label168.Text = "关锁记录";
            // 
            // label167
            // 
            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point(407, 18);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(63, 14);
            this.label167.TabIndex = 1;
            this.label167.Text = "康复措施";
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(17, 18);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(63, 14);
            this.label163.TabIndex = 1;
            this.label163.Text = "学习情况";
            // 
            // panel88
            // 
            this.panel88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel88.Controls.Add(this.rdb_SFSHGN_GSJLYJC);
            this.panel88.Controls.Add(this.rdb_SFSHGN_GSJLGS);
            this.panel88.Controls.Add(this.rdb_SFSHGN_GSJLWGS);
            this.panel88.Location = new System.Drawing.Point(80, 45);
            this.panel88.Name = "panel88";
            this.panel88.Size = new System.Drawing.Size(264, 31);
            this.panel88.TabIndex = 2;
            // 
            // rdb_SFSHGN_GSJLYJC
            // 
            this.rdb_SFSHGN_GSJLYJC.AutoSize = true;
            this.rdb_SFSHGN_GSJLYJC.Location = new System.Drawing.Point(162, 5);
            this.rdb_SFSHGN_GSJLYJC.Name = "rdb_SFSHGN_GSJLYJC";
            this.rdb_SFSHGN_GSJLYJC.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_GSJLYJC.TabIndex = 2;
            this.rdb_SFSHGN_GSJLYJC.TabStop = true;
            this.rdb_SFSHGN_GSJLYJC.Text = "关锁已解除";
            this.rdb_SFSHGN_GSJLYJC.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_GSJLGS
            // 
            this.rdb_SFSHGN_GSJLGS.AutoSize = true;
            this.rdb_SFSHGN_GSJLGS.Location = new System.Drawing.Point(92, 5);
            this.rdb_SFSHGN_GSJLGS.Name = "rdb_SFSHGN_GSJLGS";
            this.rdb_SFSHGN_GSJLGS.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_GSJLGS.TabIndex = 1;
            this.rdb_SFSHGN_GSJLGS.TabStop = true;
            this.rdb_SFSHGN_GSJLGS.Text = "关锁";
            this.rdb_SFSHGN_GSJLGS.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_GSJLWGS
            // 
            this.rdb_SFSHGN_GSJLWGS.AutoSize = true;
            this.rdb_SFSHGN_GSJLWGS.Location = new System.Drawing.Point(8, 5);
            this.rdb_SFSHGN_GSJLWGS.Name = "rdb_SFSHGN_GSJLWGS";
            this.rdb_SFSHGN_GSJLWGS.Size = new System.Drawing.Size(67, 18);
            this.rdb_SFSHGN_GSJLWGS.TabIndex = 0;
            this.rdb_SFSHGN_GSJLWGS.TabStop = true;
            this.rdb_SFSHGN_GSJLWGS.Text = "无关锁";
            this.rdb_SFSHGN_GSJLWGS.UseVisualStyleBackColor = true;
            // 
            // panel87
            // 
            this.panel87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel87.Controls.Add(this.rdb_SFSHGN_KFWLS);
            this.panel87.Controls.Add(this.rdb_SFSHGN_KFGLZ);
            this.panel87.Controls.Add(this.rdb_SFSHGN_KFKHW);
            this.panel87.Controls.Add(this.rdb_SFSHGN_KFSQ);
            this.panel87.Controls.Add(this.rdb_SFSHGN_KFZJ);
            this.panel87.Location = new System.Drawing.Point(470, 10);
            this.panel87.Name = "panel87";
            this.panel87.Size = new System.Drawing.Size(364, 31);
            this.panel87.TabIndex = 1;
            // 
            // rdb_SFSHGN_KFWLS
            // 
            this.rdb_SFSHGN_KFWLS.AutoSize = true;
            this.rdb_SFSHGN_KFWLS.Location = new System.Drawing.Point(294, 5);
            this.rdb_SFSHGN_KFWLS.Name = "rdb_SFSHGN_KFWLS";
            this.rdb_SFSHGN_KFWLS.Size = new System.Drawing.Size(67, 18);
            this.rdb_SFSHGN_KFWLS.TabIndex = 4;
            this.rdb_SFSHGN_KFWLS.TabStop = true;
            this.rdb_SFSHGN_KFWLS.Text = "未落实";
            this.rdb_SFSHGN_KFWLS.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_KFGLZ
            // 
            this.rdb_SFSHGN_KFGLZ.AutoSize = true;
            this.rdb_SFSHGN_KFGLZ.Location = new System.Drawing.Point(136, 5);
            this.rdb_SFSHGN_KFGLZ.Name = "rdb_SFSHGN_KFGLZ";
            this.rdb_SFSHGN_KFGLZ.Size = new System.Drawing.Size(67, 18);
            this.rdb_SFSHGN_KFGLZ.TabIndex = 2;
            this.rdb_SFSHGN_KFGLZ.TabStop = true;
            this.rdb_SFSHGN_KFGLZ.Text = "工疗站";
            this.rdb_SFSHGN_KFGLZ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_KFKHW
            // 
            this.rdb_SFSHGN_KFKHW.AutoSize = true;
            this.rdb_SFSHGN_KFKHW.Location = new System.Drawing.Point(215, 5);
            this.rdb_SFSHGN_KFKHW.Name = "rdb_SFSHGN_KFKHW";
            this.rdb_SFSHGN_KFKHW.Size = new System.Drawing.Size(67, 18);
            this.rdb_SFSHGN_KFKHW.TabIndex = 3;
            this.rdb_SFSHGN_KFKHW.TabStop = true;
            this.rdb_SFSHGN_KFKHW.Text = "看护网";
            this.rdb_SFSHGN_KFKHW.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_KFSQ
            // 
            this.rdb_SFSHGN_KFSQ.AutoSize = true;
            this.rdb_SFSHGN_KFSQ.Location = new System.Drawing.Point(71, 5);
            this.rdb_SFSHGN_KFSQ.Name = "rdb_SFSHGN_KFSQ";
            this.rdb_SFSHGN_KFSQ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_KFSQ.TabIndex = 1;
            this.rdb_SFSHGN_KFSQ.TabStop = true;
            this.rdb_SFSHGN_KFSQ.Text = "社区";
            this.rdb_SFSHGN_KFSQ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_KFZJ
            // 
            this.rdb_SFSHGN_KFZJ.AutoSize = true;
            this.rdb_SFSHGN_KFZJ.Location = new System.Drawing.Point(6, 5);
            this.rdb_SFSHGN_KFZJ.Name = "rdb_SFSHGN_KFZJ";
            this.rdb_SFSHGN_KFZJ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_KFZJ.TabIndex = 0;
            this.rdb_SFSHGN_KFZJ.TabStop = true;
            this.rdb_SFSHGN_KFZJ.Text = "在家";
            this.rdb_SFSHGN_KFZJ.UseVisualStyleBackColor = true;
            // 
            // panel86
            // 
            this.panel86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel86.Controls.Add(this.rdb_SFSHGN_XXQKLH);
            this.panel86.Controls.Add(this.rdb_SFSHGN_XXQKBSY);
            this.panel86.Controls.Add(this.rdb_SFSHGN_XXQKJiC);
            this.panel86.Controls.Add(this.rdb_SFSHGN_XXQKJC);
            this.panel86.Location = new System.Drawing.Point(80, 10);
            this.panel86.Name = "panel86";
            this.panel86.Size = new System.Drawing.Size(298, 31);
            this.panel86.TabIndex = 0;
            // 
            // rdb_SFSHGN_XXQKLH
            // 
            this.rdb_SFSHGN_XXQKLH.AutoSize = true;
            this.rdb_SFSHGN_XXQKLH.Location = new System.Drawing.Point(9, 5);
            this.rdb_SFSHGN_XXQKLH.Name = "rdb_SFSHGN_XXQKLH";
            this.rdb_SFSHGN_XXQKLH.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_XXQKLH.TabIndex = 0;
            this.rdb_SFSHGN_XXQKLH.TabStop = true;
            this.rdb_SFSHGN_XXQKLH.Text = "良好";
            this.rdb_SFSHGN_XXQKLH.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_XXQKBSY
            // 
            this.rdb_SFSHGN_XXQKBSY.AutoSize = true;
            this.rdb_SFSHGN_XXQKBSY.Location = new System.Drawing.Point(198, 5);
            this.rdb_SFSHGN_XXQKBSY.Name = "rdb_SFSHGN_XXQKBSY";
            this.rdb_SFSHGN_XXQKBSY.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_XXQKBSY.TabIndex = 3;
            this.rdb_SFSHGN_XXQKBSY.TabStop = true;
            this.rdb_SFSHGN_XXQKBSY.Text = "此项不适用";
            this.rdb_SFSHGN_XXQKBSY.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_XXQKJiC
            // 
            this.rdb_SFSHGN_XXQKJiC.AutoSize = true;
            this.rdb_SFSHGN_XXQKJiC.Location = new System.Drawing.Point(135, 5);
            this.rdb_SFSHGN_XXQKJiC.Name = "rdb_SFSHGN_XXQKJiC";
            this.rdb_SFSHGN_XXQKJiC.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_XXQKJiC.TabIndex = 2;
            this.rdb_SFSHGN_XXQKJiC.TabStop = true;
            this.rdb_SFSHGN_XXQKJiC.Text = "极差";
            this.rdb_SFSHGN_XXQKJiC.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_XXQKJC
            // 
            this.rdb_SFSHGN_XXQKJC.AutoSize = true;
            this.rdb_SFSHGN_XXQKJC.Location = new System.Drawing.Point(72, 5);
            this.rdb_SFSHGN_XXQKJC.Name = "rdb_SFSHGN_XXQKJC";
            this.rdb_SFSHGN_XXQKJC.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFSHGN_XXQKJC.TabIndex = 1;
            this.rdb_SFSHGN_XXQKJC.TabStop = true;
            this.rdb_SFSHGN_XXQKJC.Text = "较差";
            this.rdb_SFSHGN_XXQKJC.UseVisualStyleBackColor = true;
            // 
            // ctlMentalIllnessInfoComplement_lj
            // 
            this.AccessibleDescription = "精神疾病患者信息补充（beltanex）";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(187, 207, 240);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctlMentalIllnessInfoComplement_lj";
            this.Size = new System.Drawing.Size(883, 627);
            this.Load += new System.EventHandler(this.ctlMentalIllnessInfoComplement_lj_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabAddInfo.ResumeLayout(false);
            this.tabPerInfo.ResumeLayout(false);
            this.AddInfoOne.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.AddInfoTwo.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel90.ResumeLayout(false);
            this.panel90.PerformLayout();
            this.panel89.ResumeLayout(false);
            this.panel89.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.AddInfoThree.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.AddInfoFour.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.illnessVisit.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel52.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.emetrerecord.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.emetrerecordOne.ResumeLayout(false);
            this.panel53.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel62.ResumeLayout(false);
            this.panel62.PerformLayout();
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            this.panel61.ResumeLayout(false);
            this.panel61.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel59.ResumeLayout(false);
            this.panel59.PerformLayout();
            this.panel60.ResumeLayout(false);
            this.panel60.PerformLayout();
            this.panel57.ResumeLayout(false);
            this.panel57.PerformLayout();
            this.panel58.ResumeLayout(false);
            this.panel58.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.emetrerecordTwo.ResumeLayout(false);
            this.panel69.ResumeLayout(false);
            this.panel69.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel64.ResumeLayout(false);
            this.panel64.PerformLayout();
            this.panel68.ResumeLayout(false);
            this.panel68.PerformLayout();
            this.panel67.ResumeLayout(false);
            this.panel67.PerformLayout();
            this.panel66.ResumeLayout(false);
            this.panel66.PerformLayout();
            this.panel65.ResumeLayout(false);
            this.panel65.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel71.ResumeLayout(false);
            this.panel71.PerformLayout();
            this.panel70.ResumeLayout(false);
            this.panel70.PerformLayout();
            this.tabVisSocFun.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.VisSocFunOne.ResumeLayout(false);
            this.panel72.ResumeLayout(false);
            this.panel72.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel84.ResumeLayout(false);
            this.panel84.PerformLayout();
            this.panel83.ResumeLayout(false);
            this.panel83.PerformLayout();
            this.panel82.ResumeLayout(false);
            this.panel82.PerformLayout();
            this.panel81.ResumeLayout(false);
            this.panel81.PerformLayout();
            this.panel80.ResumeLayout(false);
            this.panel80.PerformLayout();
            this.panel79.ResumeLayout(false);
            this.panel79.PerformLayout();
            this.panel78.ResumeLayout(false);
            this.panel78.PerformLayout();
            this.panel77.ResumeLayout(false);
            this.panel77.PerformLayout();
            this.panel76.ResumeLayout(false);
            this.panel76.PerformLayout();
            this.panel75.ResumeLayout(false);
            this.panel75.PerformLayout();
            this.panel74.ResumeLayout(false);
            this.panel74.PerformLayout();
            this.panel73.ResumeLayout(false);
            this.panel73.PerformLayout();
            this.VisSocFunTwo.ResumeLayout(false);
            this.panel85.ResumeLayout(false);
            this.panel85.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel91.ResumeLayout(false);
            this.panel91.PerformLayout();
            this.panel92.ResumeLayout(false);
            this.panel92.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.panel88.ResumeLayout(false);
            this.panel88.PerformLayout();
            this.panel87.ResumeLayout(false);
            this.panel87.PerformLayout();
            this.panel86.ResumeLayout(false);
            this.panel86.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion - InitializeComponent -

        #endregion

        #region - Private Member Variables -

        #endregion - Private Member Variables -

    }
}
