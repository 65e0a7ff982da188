/*
 * Sets layout, text, tab order and event wiring for follow-up fields and the postpartum visit tab,
 * including its 42-day check group.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using jalmeDor;
using jalmeDor.CommunitySystem;
using Sybase.DataWindow;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using ZedGraph;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Several combo boxes start disabled; "有"/"异常" radio buttons and the "其他" checkbox get
        /// CheckedChanged handlers.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.panel15.Controls.Add(this.m_rdbCQFZ_ZZY);
            this.panel15.Location = new System.Drawing.Point(116, 385);
            this.panel15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(178, 36);
            this.panel15.TabIndex = 11;
            this.panel15.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQFZ_ZZW
            // 
            this.m_rdbCQFZ_ZZW.AutoSize = true;
            this.m_rdbCQFZ_ZZW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_ZZW.Location = new System.Drawing.Point(6, 5);
            this.m_rdbCQFZ_ZZW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_ZZW.Name = "m_rdbCQFZ_ZZW";
            this.m_rdbCQFZ_ZZW.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCQFZ_ZZW.TabIndex = 0;
            this.m_rdbCQFZ_ZZW.TabStop = true;
            this.m_rdbCQFZ_ZZW.Text = "无";
            this.m_rdbCQFZ_ZZW.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_ZZY
            // 
            this.m_rdbCQFZ_ZZY.AutoSize = true;
            this.m_rdbCQFZ_ZZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_ZZY.Location = new System.Drawing.Point(93, 5);
            this.m_rdbCQFZ_ZZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_ZZY.Name = "m_rdbCQFZ_ZZY";
            this.m_rdbCQFZ_ZZY.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCQFZ_ZZY.TabIndex = 1;
            this.m_rdbCQFZ_ZZY.TabStop = true;
            this.m_rdbCQFZ_ZZY.Text = "有";
            this.m_rdbCQFZ_ZZY.UseVisualStyleBackColor = true;
            this.m_rdbCQFZ_ZZY.CheckedChanged += new System.EventHandler(this.m_rdbCQFZ_ZZY_CheckedChanged);
            // 
            // m_txtFollowUpTime
            // 
            this.m_txtFollowUpTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtFollowUpTime.Location = new System.Drawing.Point(408, 21);
            this.m_txtFollowUpTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFollowUpTime.MaxLength = 1;
            this.m_txtFollowUpTime.Name = "m_txtFollowUpTime";
            this.m_txtFollowUpTime.Size = new System.Drawing.Size(87, 26);
            this.m_txtFollowUpTime.TabIndex = 1;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label74.Location = new System.Drawing.Point(32, 393);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(76, 20);
            this.label74.TabIndex = 103;
            this.label74.Text = "转         诊:";
            // 
            // m_cboLCFZJL
            // 
            this.m_cboLCFZJL.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_cboLCFZJL.ForeColor = System.Drawing.Color.Red;
            this.m_cboLCFZJL.FormattingEnabled = true;
            this.m_cboLCFZJL.Location = new System.Drawing.Point(805, 21);
            this.m_cboLCFZJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboLCFZJL.Name = "m_cboLCFZJL";
            this.m_cboLCFZJL.Size = new System.Drawing.Size(150, 27);
            this.m_cboLCFZJL.TabIndex = 4;
            this.m_cboLCFZJL.TabStop = false;
            this.m_cboLCFZJL.SelectedIndexChanged += new System.EventHandler(this.m_cboLCFZJL_SelectedIndexChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(704, 25);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(93, 20);
            this.label77.TabIndex = 14;
            this.label77.Text = "历次复诊记录";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.m_rdbCQFZ_FLWJYC);
            this.panel14.Controls.Add(this.m_rdbCQFZ_FLYC);
            this.panel14.Location = new System.Drawing.Point(116, 301);
            this.panel14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(192, 36);
            this.panel14.TabIndex = 8;
            this.panel14.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCQFZ_FLWJYC
            // 
            this.m_rdbCQFZ_FLWJYC.AutoSize = true;
            this.m_rdbCQFZ_FLWJYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_FLWJYC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCQFZ_FLWJYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_FLWJYC.Name = "m_rdbCQFZ_FLWJYC";
            this.m_rdbCQFZ_FLWJYC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCQFZ_FLWJYC.TabIndex = 0;
            this.m_rdbCQFZ_FLWJYC.TabStop = true;
            this.m_rdbCQFZ_FLWJYC.Text = "未见异常";
            this.m_rdbCQFZ_FLWJYC.UseVisualStyleBackColor = true;
            // 
            // m_rdbCQFZ_FLYC
            // 
            this.m_rdbCQFZ_FLYC.AutoSize = true;
            this.m_rdbCQFZ_FLYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCQFZ_FLYC.Location = new System.Drawing.Point(115, 5);
            this.m_rdbCQFZ_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCQFZ_FLYC.Name = "m_rdbCQFZ_FLYC";
            this.m_rdbCQFZ_FLYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCQFZ_FLYC.TabIndex = 1;
            this.m_rdbCQFZ_FLYC.TabStop = true;
            this.m_rdbCQFZ_FLYC.Text = "异常";
            this.m_rdbCQFZ_FLYC.UseVisualStyleBackColor = true;
            this.m_rdbCQFZ_FLYC.CheckedChanged += new System.EventHandler(this.m_rdbCQFZ_FLYC_CheckedChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label71.Location = new System.Drawing.Point(33, 351);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(76, 20);
            this.label71.TabIndex = 95;
            this.label71.Text = "指         导:";
            this.label71.Click += new System.EventHandler(this.label71_Click);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label70.Location = new System.Drawing.Point(34, 309);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(76, 20);
            this.label70.TabIndex = 95;
            this.label70.Text = "分         类:";
            this.label70.Click += new System.EventHandler(this.label70_Click);
            // 
            // m_txtLJCJCS
            // 
            this.m_txtLJCJCS.Location = new System.Drawing.Point(666, 65);
            this.m_txtLJCJCS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtLJCJCS.MaxLength = 5;
            this.m_txtLJCJCS.Name = "m_txtLJCJCS";
            this.m_txtLJCJCS.Size = new System.Drawing.Size(139, 26);
            this.m_txtLJCJCS.TabIndex = 4;
            // 
            // m_txtCQFZ_YZ
            // 
            this.m_txtCQFZ_YZ.Location = new System.Drawing.Point(408, 65);
            this.m_txtCQFZ_YZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCQFZ_YZ.MaxLength = 30;
            this.m_txtCQFZ_YZ.Name = "m_txtCQFZ_YZ";
            this.m_txtCQFZ_YZ.Size = new System.Drawing.Size(87, 26);
            this.m_txtCQFZ_YZ.TabIndex = 3;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label43.Location = new System.Drawing.Point(38, 69);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(72, 20);
            this.label43.TabIndex = 93;
            this.label43.Text = "随访 方式:";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label79.Location = new System.Drawing.Point(379, 24);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(23, 20);
            this.label79.TabIndex = 93;
            this.label79.Text = "第";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label59.Location = new System.Drawing.Point(354, 68);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(48, 20);
            this.label59.TabIndex = 93;
            this.label59.Text = "孕  周:";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label80.Location = new System.Drawing.Point(500, 24);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(23, 20);
            this.label80.TabIndex = 91;
            this.label80.Text = "次";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label44.Location = new System.Drawing.Point(500, 67);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(23, 20);
            this.label44.TabIndex = 91;
            this.label44.Text = "周";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label46.Location = new System.Drawing.Point(41, 97);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(68, 40);
            this.label46.TabIndex = 91;
            this.label46.Text = "最近一次\r\n产检地点:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label45.Location = new System.Drawing.Point(564, 68);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(96, 20);
            this.label45.TabIndex = 91;
            this.label45.Text = "累计产检次数:";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label123.Location = new System.Drawing.Point(537, 110);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(124, 20);
            this.label123.TabIndex = 91;
            this.label123.Text = "最近一次产检时间:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label58.Location = new System.Drawing.Point(34, 24);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(78, 20);
            this.label58.TabIndex = 91;
            this.label58.Text = "*随访 日期:";
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Controls.Add(this.m_cboCHFS_LCFZJL);
            this.tabPage5.Controls.Add(this.label88);
            this.tabPage5.Controls.Add(this.m_txtCHFS_YBJKZK);
            this.tabPage5.Controls.Add(this.m_txtCHFS_QT);
            this.tabPage5.Controls.Add(this.m_txtCHFS_YBXLZK);
            this.tabPage5.Controls.Add(this.m_dtpCHFS_XCSFRQ);
            this.tabPage5.Controls.Add(this.label129);
            this.tabPage5.Controls.Add(this.m_cboCHFS_ZDQT);
            this.tabPage5.Controls.Add(this.m_cboCHFS_ZZJG);
            this.tabPage5.Controls.Add(this.m_cboCHFS_FLYC);
            this.tabPage5.Controls.Add(this.m_cboCHFS_ZZYY);
            this.tabPage5.Controls.Add(this.m_cboCHFS_SKYC);
            this.tabPage5.Controls.Add(this.label126);
            this.tabPage5.Controls.Add(this.m_cboCHFS_ZGYC);
            this.tabPage5.Controls.Add(this.label125);
            this.tabPage5.Controls.Add(this.m_cboCHFS_ELYC);
            this.tabPage5.Controls.Add(this.m_cboCHFS_RFYC);
            this.tabPage5.Controls.Add(this.panel19);
            this.tabPage5.Controls.Add(this.panel20);
            this.tabPage5.Controls.Add(this.panel21);
            this.tabPage5.Controls.Add(this.panel22);
            this.tabPage5.Controls.Add(this.panel23);
            this.tabPage5.Controls.Add(this.panel24);
            this.tabPage5.Controls.Add(this.panel25);
            this.tabPage5.Controls.Add(this.m_txtCHFS_TW);
            this.tabPage5.Controls.Add(this.m_txtCHFS_XY);
            this.tabPage5.Controls.Add(this.label83);
            this.tabPage5.Controls.Add(this.label119);
            this.tabPage5.Controls.Add(this.label64);
            this.tabPage5.Controls.Add(this.label171);
            this.tabPage5.Controls.Add(this.m_lsvCHFS_SFZQM);
            this.tabPage5.Controls.Add(this.m_lsvCHFS_SFYS);
            this.tabPage5.Controls.Add(this.m_dtpCHFS_SFRQ);
            this.tabPage5.Controls.Add(this.label122);
            this.tabPage5.Controls.Add(this.label84);
            this.tabPage5.Controls.Add(this.label85);
            this.tabPage5.Controls.Add(this.label86);
            this.tabPage5.Controls.Add(this.label132);
            this.tabPage5.Controls.Add(this.label130);
            this.tabPage5.Controls.Add(this.label128);
            this.tabPage5.Controls.Add(this.label87);
            this.tabPage5.Controls.Add(this.m_txtMindStatus);
            this.tabPage5.Controls.Add(this.label203);
            this.tabPage5.Controls.Add(this.label124);
            this.tabPage5.Location = new System.Drawing.Point(4, 38);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(981, 398);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "产后访视记录";
            this.tabPage5.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage5_Paint);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_cboCheckGuide);
            this.groupBox2.Controls.Add(this.m_cboCheckHjalriria);
            this.groupBox2.Controls.Add(this.label68);
            this.groupBox2.Controls.Add(this.label78);
            this.groupBox2.Controls.Add(this.m_dtpCH42FS_SFRQ);
            this.groupBox2.Controls.Add(this.label65);
            this.groupBox2.Controls.Add(this.m_lsvCH42FS_SFR);
            this.groupBox2.Controls.Add(this.label67);
            this.groupBox2.Controls.Add(this.label66);
            this.groupBox2.Controls.Add(this.panel46);
            this.groupBox2.Location = new System.Drawing.Point(8, 543);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(963, 111);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "产后42天健康检查随访记录";
            // 
            // m_cboCheckGuide
            // 
            this.m_cboCheckGuide.AccessibleDescription = "";
            this.m_cboCheckGuide.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCheckGuide.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCheckGuide.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCheckGuide.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCheckGuide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCheckGuide.Enabled = false;
            this.m_cboCheckGuide.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCheckGuide.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCheckGuide.ListBackColor = System.Drawing.Color.White;
            this.m_cboCheckGuide.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCheckGuide.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCheckGuide.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCheckGuide.Location = new System.Drawing.Point(682, 69);
            this.m_cboCheckGuide.m_BlnEnableItemEventMenu = true;
            this.m_cboCheckGuide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCheckGuide.MaxLength = 200;
            this.m_cboCheckGuide.Name = "m_cboCheckGuide";
            this.m_cboCheckGuide.SelectedIndex = -1;
            this.m_cboCheckGuide.SelectedItem = null;
            this.m_cboCheckGuide.SelectionStart = 0;
            this.m_cboCheckGuide.Size = new System.Drawing.Size(265, 26);
            this.m_cboCheckGuide.TabIndex = 4;
            this.m_cboCheckGuide.TextBackColor = System.Drawing.Color.White;
            this.m_cboCheckGuide.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCheckGuide.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCheckGuide.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCheckGuide.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCheckGuide.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCheckHjalriria
            // 
            this.m_cboCheckHjalriria.AccessibleDescription = "";
            this.m_cboCheckHjalriria.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCheckHjalriria.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCheckHjalriria.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCheckHjalriria.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCheckHjalriria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCheckHjalriria.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCheckHjalriria.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCheckHjalriria.ListBackColor = System.Drawing.Color.White;
            this.m_cboCheckHjalriria.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCheckHjalriria.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCheckHjalriria.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCheckHjalriria.Location = new System.Drawing.Point(335, 68);
            this.m_cboCheckHjalriria.m_BlnEnableItemEventMenu = false;
            this.m_cboCheckHjalriria.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCheckHjalriria.MaxLength = 100;
            this.m_cboCheckHjalriria.Name = "m_cboCheckHjalriria";
            this.m_cboCheckHjalriria.SelectedIndex = -1;
            this.m_cboCheckHjalriria.SelectedItem = null;
            this.m_cboCheckHjalriria.SelectionStart = 0;
            this.m_cboCheckHjalriria.Size = new System.Drawing.Size(251, 26);
            this.m_cboCheckHjalriria.TabIndex = 3;
            this.m_cboCheckHjalriria.TextBackColor = System.Drawing.Color.White;
            this.m_cboCheckHjalriria.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCheckHjalriria.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCheckHjalriria.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCheckHjalriria.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCheckHjalriria.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label68.Location = new System.Drawing.Point(614, 71);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(60, 20);
            this.label68.TabIndex = 116;
            this.label68.Text = "指     导:";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label78.Location = new System.Drawing.Point(263, 70);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(68, 20);
            this.label78.TabIndex = 115;
            this.label78.Text = "检查医院:";
            // 
            // m_dtpCH42FS_SFRQ
            // 
            this.m_dtpCH42FS_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCH42FS_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCH42FS_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithYear;
            this.m_dtpCH42FS_SFRQ.Location = new System.Drawing.Point(111, 26);
            this.m_dtpCH42FS_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCH42FS_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCH42FS_SFRQ.Name = "m_dtpCH42FS_SFRQ";
            this.m_dtpCH42FS_SFRQ.Size = new System.Drawing.Size(142, 26);
            this.m_dtpCH42FS_SFRQ.TabIndex = 0;
            this.m_dtpCH42FS_SFRQ.ValidatingType = typeof(System.DateTime);
            this.m_dtpCH42FS_SFRQ.TextChanged += new System.EventHandler(this.m_dtpCH42FS_SFRQ_TextChanged);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(16, 29);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(89, 20);
            this.label65.TabIndex = 75;
            this.label65.Text = "随  访  日  期";
            this.label65.Click += new System.EventHandler(this.label65_Click);
            // 
            // m_lsvCH42FS_SFR
            // 
            this.m_lsvCH42FS_SFR.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.DataSource;
            this.m_lsvCH42FS_SFR.Location = new System.Drawing.Point(335, 26);
            this.m_lsvCH42FS_SFR.m_blnFocuseShow = true;
            this.m_lsvCH42FS_SFR.m_blnIsReGetData = false;
            this.m_lsvCH42FS_SFR.m_blnPagination = false;
            this.m_lsvCH42FS_SFR.m_BlnSendTabSelectOK = true;
            this.m_lsvCH42FS_SFR.m_dtbDataSourse = null;
            this.m_lsvCH42FS_SFR.m_intDelayTime = 100;
            this.m_lsvCH42FS_SFR.m_intPageRows = 10;
            this.m_lsvCH42FS_SFR.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.LowerRight;
            this.m_lsvCH42FS_SFR.m_listViewSize = new System.Drawing.Point(227, 100);
            this.m_lsvCH42FS_SFR.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvCH42FS_SFR.m_strSaveField = "empid_chr";
            this.m_lsvCH42FS_SFR.m_strShowField = "lastname_vchr";
            this.m_lsvCH42FS_SFR.m_strSQL = null;
            this.m_lsvCH42FS_SFR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCH42FS_SFR.Name = "m_lsvCH42FS_SFR";
            this.m_lsvCH42FS_SFR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvCH42FS_SFR.Size = new System.Drawing.Size(251, 26);
            this.m_lsvCH42FS_SFR.TabIndex = 1;
            this.m_lsvCH42FS_SFR.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCH42FS_SFR_GetListDataSource);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 70);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(95, 20);
            this.label67.TabIndex = 112;
            this.label67.Text = "是否42天检查";
            this.label67.Click += new System.EventHandler(this.label67_Click);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(263, 29);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(67, 20);
            this.label66.TabIndex = 112;
            this.label66.Text = "随  访  人";
            // 
            // panel46
            // 
            this.panel46.Controls.Add(this.m_rdbIs42Check_Y);
            this.panel46.Controls.Add(this.m_rdbIs42Check_N);
            this.panel46.Location = new System.Drawing.Point(111, 63);
            this.panel46.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(143, 36);
            this.panel46.TabIndex = 2;
            this.panel46.TabStop = true;
            this.panel46.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbIs42Check_Y
            // 
            this.m_rdbIs42Check_Y.AutoSize = true;
            this.m_rdbIs42Check_Y.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbIs42Check_Y.Location = new System.Drawing.Point(84, 5);
            this.m_rdbIs42Check_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbIs42Check_Y.Name = "m_rdbIs42Check_Y";
            this.m_rdbIs42Check_Y.Size = new System.Drawing.Size(40, 24);
            this.m_rdbIs42Check_Y.TabIndex = 0;
            this.m_rdbIs42Check_Y.Text = "有";
            this.m_rdbIs42Check_Y.UseVisualStyleBackColor = true;
            this.m_rdbIs42Check_Y.CheckedChanged += new System.EventHandler(this.m_rdbIs42Check_Y_CheckedChanged);
            // 
            // m_rdbIs42Check_N
            // 
            this.m_rdbIs42Check_N.AutoSize = true;
            this.m_rdbIs42Check_N.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbIs42Check_N.Location = new System.Drawing.Point(5, 5);
            this.m_rdbIs42Check_N.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbIs42Check_N.Name = "m_rdbIs42Check_N";
            this.m_rdbIs42Check_N.Size = new System.Drawing.Size(40, 24);
            this.m_rdbIs42Check_N.TabIndex = 0;
            this.m_rdbIs42Check_N.Text = "无";
            this.m_rdbIs42Check_N.UseVisualStyleBackColor = true;
            // 
            // m_cboCHFS_LCFZJL
            // 
            this.m_cboCHFS_LCFZJL.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_cboCHFS_LCFZJL.ForeColor = System.Drawing.Color.Red;
            this.m_cboCHFS_LCFZJL.FormattingEnabled = true;
            this.m_cboCHFS_LCFZJL.Location = new System.Drawing.Point(767, 10);
            this.m_cboCHFS_LCFZJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_LCFZJL.Name = "m_cboCHFS_LCFZJL";
            this.m_cboCHFS_LCFZJL.Size = new System.Drawing.Size(190, 27);
            this.m_cboCHFS_LCFZJL.TabIndex = 25;
            this.m_cboCHFS_LCFZJL.TabStop = false;
            this.m_cboCHFS_LCFZJL.SelectedIndexChanged += new System.EventHandler(this.m_cboCHFS_LCFZJL_SelectedIndexChanged);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(658, 14);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(93, 20);
            this.label88.TabIndex = 115;
            this.label88.Text = "历次复诊记录";
            // 
            // m_txtCHFS_YBJKZK
            // 
            this.m_txtCHFS_YBJKZK.AccessibleDescription = "产后访视记录>>一般健康状况";
            this.m_txtCHFS_YBJKZK.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHFS_YBJKZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_YBJKZK.Location = new System.Drawing.Point(119, 86);
            this.m_txtCHFS_YBJKZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_YBJKZK.MaxLength = 3000;
            this.m_txtCHFS_YBJKZK.Name = "m_txtCHFS_YBJKZK";
            this.m_txtCHFS_YBJKZK.Size = new System.Drawing.Size(838, 58);
            this.m_txtCHFS_YBJKZK.TabIndex = 3;
            this.m_txtCHFS_YBJKZK.Text = "";
            // 
            // m_txtCHFS_QT
            // 
            this.m_txtCHFS_QT.AccessibleDescription = "产后访视记录>>其他";
            this.m_txtCHFS_QT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_QT.Location = new System.Drawing.Point(119, 282);
            this.m_txtCHFS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_QT.MaxLength = 3000;
            this.m_txtCHFS_QT.Name = "m_txtCHFS_QT";
            this.m_txtCHFS_QT.Size = new System.Drawing.Size(838, 85);
            this.m_txtCHFS_QT.TabIndex = 13;
            this.m_txtCHFS_QT.Text = "";
            // 
            // m_txtCHFS_YBXLZK
            // 
            this.m_txtCHFS_YBXLZK.AccessibleDescription = "产后访视记录>>一般心理状况";
            this.m_txtCHFS_YBXLZK.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHFS_YBXLZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_YBXLZK.Location = new System.Drawing.Point(119, 155);
            this.m_txtCHFS_YBXLZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_YBXLZK.MaxLength = 3000;
            this.m_txtCHFS_YBXLZK.Name = "m_txtCHFS_YBXLZK";
            this.m_txtCHFS_YBXLZK.Size = new System.Drawing.Size(838, 34);
            this.m_txtCHFS_YBXLZK.TabIndex = 4;
            this.m_txtCHFS_YBXLZK.Text = "";
            // 
            // m_dtpCHFS_XCSFRQ
            // 
            this.m_dtpCHFS_XCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCHFS_XCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHFS_XCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithYear;
            this.m_dtpCHFS_XCSFRQ.Location = new System.Drawing.Point(119, 503);
            this.m_dtpCHFS_XCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCHFS_XCSFRQ.Mask = "0000年90月90日";
            this.m_dtpCHFS_XCSFRQ.Name = "m_dtpCHFS_XCSFRQ";
            this.m_dtpCHFS_XCSFRQ.Size = new System.Drawing.Size(142, 26);
            this.m_dtpCHFS_XCSFRQ.TabIndex = 21;
            this.m_dtpCHFS_XCSFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(13, 504);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(99, 20);
            this.label129.TabIndex = 113;
            this.label129.Text = "*下次随访日期";
            // 
            // m_cboCHFS_ZDQT
            // 
            this.m_cboCHFS_ZDQT.AccessibleDescription = "";
            this.m_cboCHFS_ZDQT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_ZDQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZDQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ZDQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZDQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ZDQT.Enabled = false;
            this.m_cboCHFS_ZDQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZDQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZDQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZDQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZDQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ZDQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZDQT.Location = new System.Drawing.Point(693, 421);
            this.m_cboCHFS_ZDQT.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZDQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZDQT.MaxLength = 2000;
            this.m_cboCHFS_ZDQT.Name = "m_cboCHFS_ZDQT";
            this.m_cboCHFS_ZDQT.SelectedIndex = -1;
            this.m_cboCHFS_ZDQT.SelectedItem = null;
            this.m_cboCHFS_ZDQT.SelectionStart = 0;
            this.m_cboCHFS_ZDQT.Size = new System.Drawing.Size(262, 26);
            this.m_cboCHFS_ZDQT.TabIndex = 17;
            this.m_cboCHFS_ZDQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZDQT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZDQT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_ZDQT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_ZDQT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_ZDQT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCHFS_ZZJG
            // 
            this.m_cboCHFS_ZZJG.AccessibleDescription = "";
            this.m_cboCHFS_ZZJG.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_ZZJG.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZJG.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ZZJG.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZJG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ZZJG.Enabled = false;
            this.m_cboCHFS_ZZJG.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZZJG.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZZJG.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZJG.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZJG.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ZZJG.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZJG.Location = new System.Drawing.Point(687, 463);
            this.m_cboCHFS_ZZJG.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZZJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZZJG.MaxLength = 50;
            this.m_cboCHFS_ZZJG.Name = "m_cboCHFS_ZZJG";
            this.m_cboCHFS_ZZJG.SelectedIndex = -1;
            this.m_cboCHFS_ZZJG.SelectedItem = null;
            this.m_cboCHFS_ZZJG.SelectionStart = 0;
            this.m_cboCHFS_ZZJG.Size = new System.Drawing.Size(268, 26);
            this.m_cboCHFS_ZZJG.TabIndex = 20;
            this.m_cboCHFS_ZZJG.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZJG.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZJG.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_ZZJG.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_ZZJG.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_ZZJG.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCHFS_FLYC
            // 
            this.m_cboCHFS_FLYC.AccessibleDescription = "";
            this.m_cboCHFS_FLYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_FLYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_FLYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_FLYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_FLYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_FLYC.Enabled = false;
            this.m_cboCHFS_FLYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_FLYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_FLYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_FLYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_FLYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_FLYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_FLYC.Location = new System.Drawing.Point(283, 382);
            this.m_cboCHFS_FLYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_FLYC.MaxLength = 2000;
            this.m_cboCHFS_FLYC.Name = "m_cboCHFS_FLYC";
            this.m_cboCHFS_FLYC.SelectedIndex = -1;
            this.m_cboCHFS_FLYC.SelectedItem = null;
            this.m_cboCHFS_FLYC.SelectionStart = 0;
            this.m_cboCHFS_FLYC.Size = new System.Drawing.Size(674, 26);
            this.m_cboCHFS_FLYC.TabIndex = 15;
            this.m_cboCHFS_FLYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_FLYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_FLYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_FLYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_FLYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_FLYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCHFS_ZZYY
            // 
            this.m_cboCHFS_ZZYY.AccessibleDescription = "";
            this.m_cboCHFS_ZZYY.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_ZZYY.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZYY.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ZZYY.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ZZYY.Enabled = false;
            this.m_cboCHFS_ZZYY.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZZYY.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZZYY.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZYY.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZYY.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ZZYY.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZYY.Location = new System.Drawing.Point(337, 463);
            this.m_cboCHFS_ZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZZYY.MaxLength = 50;
            this.m_cboCHFS_ZZYY.Name = "m_cboCHFS_ZZYY";
            this.m_cboCHFS_ZZYY.SelectedIndex = -1;
            this.m_cboCHFS_ZZYY.SelectedItem = null;
            this.m_cboCHFS_ZZYY.SelectionStart = 0;
            this.m_cboCHFS_ZZYY.Size = new System.Drawing.Size(251, 26);
            this.m_cboCHFS_ZZYY.TabIndex = 19;
            this.m_cboCHFS_ZZYY.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZZYY.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZZYY.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_ZZYY.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_ZZYY.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_ZZYY.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCHFS_SKYC
            // 
            this.m_cboCHFS_SKYC.AccessibleDescription = "";
            this.m_cboCHFS_SKYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_SKYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_SKYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_SKYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_SKYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_SKYC.Enabled = false;
            this.m_cboCHFS_SKYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_SKYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_SKYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_SKYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_SKYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_SKYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_SKYC.Location = new System.Drawing.Point(729, 244);
            this.m_cboCHFS_SKYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_SKYC.MaxLength = 2000;
            this.m_cboCHFS_SKYC.Name = "m_cboCHFS_SKYC";
            this.m_cboCHFS_SKYC.SelectedIndex = -1;
            this.m_cboCHFS_SKYC.SelectedItem = null;
            this.m_cboCHFS_SKYC.SelectionStart = 0;
            this.m_cboCHFS_SKYC.Size = new System.Drawing.Size(229, 26);
            this.m_cboCHFS_SKYC.TabIndex = 12;
            this.m_cboCHFS_SKYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_SKYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_SKYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_SKYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_SKYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_SKYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(603, 465);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(79, 20);
            this.label126.TabIndex = 16;
            this.label126.Text = "机构及科室";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboCHFS_ZGYC
            // 
            this.m_cboCHFS_ZGYC.AccessibleDescription = "";
            this.m_cboCHFS_ZGYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_ZGYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZGYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ZGYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZGYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ZGYC.Enabled = false;
            this.m_cboCHFS_ZGYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZGYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ZGYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZGYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZGYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ZGYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZGYC.Location = new System.Drawing.Point(279, 244);
            this.m_cboCHFS_ZGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZGYC.MaxLength = 2000;
            this.m_cboCHFS_ZGYC.Name = "m_cboCHFS_ZGYC";
            this.m_cboCHFS_ZGYC.SelectedIndex = -1;
            this.m_cboCHFS_ZGYC.SelectedItem = null;
            this.m_cboCHFS_ZGYC.SelectionStart = 0;
            this.m_cboCHFS_ZGYC.Size = new System.Drawing.Size(229, 26);
            this.m_cboCHFS_ZGYC.TabIndex = 10;
            this.m_cboCHFS_ZGYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ZGYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ZGYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_ZGYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_ZGYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_ZGYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(289, 466);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(45, 20);
            this.label125.TabIndex = 14;
            this.label125.Text = "原  因";
            this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_cboCHFS_ELYC
            // 
            this.m_cboCHFS_ELYC.AccessibleDescription = "";
            this.m_cboCHFS_ELYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_ELYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ELYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_ELYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ELYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_ELYC.Enabled = false;
            this.m_cboCHFS_ELYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ELYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_ELYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ELYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ELYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_ELYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_ELYC.Location = new System.Drawing.Point(729, 203);
            this.m_cboCHFS_ELYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ELYC.MaxLength = 2000;
            this.m_cboCHFS_ELYC.Name = "m_cboCHFS_ELYC";
            this.m_cboCHFS_ELYC.SelectedIndex = -1;
            this.m_cboCHFS_ELYC.SelectedItem = null;
            this.m_cboCHFS_ELYC.SelectionStart = 0;
            this.m_cboCHFS_ELYC.Size = new System.Drawing.Size(229, 26);
            this.m_cboCHFS_ELYC.TabIndex = 8;
            this.m_cboCHFS_ELYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_ELYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_ELYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_ELYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_ELYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_ELYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // m_cboCHFS_RFYC
            // 
            this.m_cboCHFS_RFYC.AccessibleDescription = "";
            this.m_cboCHFS_RFYC.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCHFS_RFYC.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_RFYC.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCHFS_RFYC.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_RFYC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCHFS_RFYC.Enabled = false;
            this.m_cboCHFS_RFYC.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_RFYC.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCHFS_RFYC.ListBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_RFYC.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_RFYC.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCHFS_RFYC.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCHFS_RFYC.Location = new System.Drawing.Point(279, 203);
            this.m_cboCHFS_RFYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_RFYC.MaxLength = 2000;
            this.m_cboCHFS_RFYC.Name = "m_cboCHFS_RFYC";
            this.m_cboCHFS_RFYC.SelectedIndex = -1;
            this.m_cboCHFS_RFYC.SelectedItem = null;
            this.m_cboCHFS_RFYC.SelectionStart = 0;
            this.m_cboCHFS_RFYC.Size = new System.Drawing.Size(229, 26);
            this.m_cboCHFS_RFYC.TabIndex = 6;
            this.m_cboCHFS_RFYC.TextBackColor = System.Drawing.Color.White;
            this.m_cboCHFS_RFYC.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCHFS_RFYC.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCHFS_RFYC.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCHFS_RFYC.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCHFS_RFYC.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.m_chkCHFS_XSEHLJWY);
            this.panel19.Controls.Add(this.m_chkCHFS_ZDXL);
            this.panel19.Controls.Add(this.m_chkCHFS_ZGMRWY);
            this.panel19.Controls.Add(this.m_chkCHFS_ZDGRWS);
            this.panel19.Controls.Add(this.m_chkCHFS_ZDQT);
            this.panel19.Controls.Add(this.m_chkCHFS_ZDYY);
            this.panel19.Location = new System.Drawing.Point(119, 415);
            this.panel19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(571, 39);
            this.panel19.TabIndex = 16;
            // 
            // m_chkCHFS_XSEHLJWY
            // 
            this.m_chkCHFS_XSEHLJWY.AutoSize = true;
            this.m_chkCHFS_XSEHLJWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_XSEHLJWY.Location = new System.Drawing.Point(339, 7);
            this.m_chkCHFS_XSEHLJWY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_XSEHLJWY.Name = "m_chkCHFS_XSEHLJWY";
            this.m_chkCHFS_XSEHLJWY.Size = new System.Drawing.Size(137, 24);
            this.m_chkCHFS_XSEHLJWY.TabIndex = 4;
            this.m_chkCHFS_XSEHLJWY.Text = "新生儿护理与喂养";
            this.m_chkCHFS_XSEHLJWY.UseVisualStyleBackColor = true;
            // 
            // m_chkCHFS_ZDXL
            // 
            this.m_chkCHFS_ZDXL.AutoSize = true;
            this.m_chkCHFS_ZDXL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_ZDXL.Location = new System.Drawing.Point(102, 7);
            this.m_chkCHFS_ZDXL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_ZDXL.Name = "m_chkCHFS_ZDXL";
            this.m_chkCHFS_ZDXL.Size = new System.Drawing.Size(57, 24);
            this.m_chkCHFS_ZDXL.TabIndex = 1;
            this.m_chkCHFS_ZDXL.Text = "心理 ";
            this.m_chkCHFS_ZDXL.UseVisualStyleBackColor = true;
            // 
            // m_chkCHFS_ZGMRWY
            // 
            this.m_chkCHFS_ZGMRWY.AutoSize = true;
            this.m_chkCHFS_ZGMRWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_ZGMRWY.Location = new System.Drawing.Point(241, 7);
            this.m_chkCHFS_ZGMRWY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_ZGMRWY.Name = "m_chkCHFS_ZGMRWY";
            this.m_chkCHFS_ZGMRWY.Size = new System.Drawing.Size(81, 24);
            this.m_chkCHFS_ZGMRWY.TabIndex = 3;
            this.m_chkCHFS_ZGMRWY.Text = "母乳喂养";
            this.m_chkCHFS_ZGMRWY.UseVisualStyleBackColor = true;
            // 
            // m_chkCHFS_ZDGRWS
            // 
            this.m_chkCHFS_ZDGRWS.AutoSize = true;
            this.m_chkCHFS_ZDGRWS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_ZDGRWS.Location = new System.Drawing.Point(6, 7);
            this.m_chkCHFS_ZDGRWS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_ZDGRWS.Name = "m_chkCHFS_ZDGRWS";
            this.m_chkCHFS_ZDGRWS.Size = new System.Drawing.Size(81, 24);
            this.m_chkCHFS_ZDGRWS.TabIndex = 0;
            this.m_chkCHFS_ZDGRWS.Text = "个人卫生";
            this.m_chkCHFS_ZDGRWS.UseVisualStyleBackColor = true;
            // 
            // m_chkCHFS_ZDQT
            // 
            this.m_chkCHFS_ZDQT.AutoSize = true;
            this.m_chkCHFS_ZDQT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_ZDQT.Location = new System.Drawing.Point(501, 7);
            this.m_chkCHFS_ZDQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_ZDQT.Name = "m_chkCHFS_ZDQT";
            this.m_chkCHFS_ZDQT.Size = new System.Drawing.Size(53, 24);
            this.m_chkCHFS_ZDQT.TabIndex = 5;
            this.m_chkCHFS_ZDQT.Text = "其他";
            this.m_chkCHFS_ZDQT.UseVisualStyleBackColor = true;
            this.m_chkCHFS_ZDQT.CheckedChanged += new System.EventHandler(this.m_chkCHFS_ZDQT_CheckedChanged);
            // 
            // m_chkCHFS_ZDYY
            // 
            this.m_chkCHFS_ZDYY.AutoSize = true;
            this.m_chkCHFS_ZDYY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_ZDYY.Location = new System.Drawing.Point(175, 7);
            this.m_chkCHFS_ZDYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkCHFS_ZDYY.Name = "m_chkCHFS_ZDYY";
            this.m_chkCHFS_ZDYY.Size = new System.Drawing.Size(53, 24);
            this.m_chkCHFS_ZDYY.TabIndex = 2;
            this.m_chkCHFS_ZDYY.Text = "营养";
            this.m_chkCHFS_ZDYY.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_rdbCHFS_ZZY);
            this.panel20.Controls.Add(this.m_rdbCHFS_ZZW);
            this.panel20.Location = new System.Drawing.Point(119, 456);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(161, 36);
            this.panel20.TabIndex = 18;
            this.panel20.TabStop = true;
            this.panel20.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ZZY
            // 
            this.m_rdbCHFS_ZZY.AutoSize = true;
            this.m_rdbCHFS_ZZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZZY.Location = new System.Drawing.Point(90, 5);
            this.m_rdbCHFS_ZZY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZZY.Name = "m_rdbCHFS_ZZY";
            this.m_rdbCHFS_ZZY.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCHFS_ZZY.TabIndex = 1;
            this.m_rdbCHFS_ZZY.Text = "有";
            this.m_rdbCHFS_ZZY.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_ZZY.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_ZZY_CheckedChanged);
            // 
            // m_rdbCHFS_ZZW
            // 
            this.m_rdbCHFS_ZZW.AutoSize = true;
            this.m_rdbCHFS_ZZW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZZW.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_ZZW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZZW.Name = "m_rdbCHFS_ZZW";
            this.m_rdbCHFS_ZZW.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCHFS_ZZW.TabIndex = 0;
            this.m_rdbCHFS_ZZW.Text = "无";
            this.m_rdbCHFS_ZZW.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_rdbCHFS_FLYC);
            this.panel21.Controls.Add(this.m_rdbCHFS_FLZC);
            this.panel21.Location = new System.Drawing.Point(118, 377);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(161, 36);
            this.panel21.TabIndex = 14;
            this.panel21.TabStop = true;
            this.panel21.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_FLYC
            // 
            this.m_rdbCHFS_FLYC.AutoSize = true;
            this.m_rdbCHFS_FLYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_FLYC.Location = new System.Drawing.Point(99, 5);
            this.m_rdbCHFS_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_FLYC.Name = "m_rdbCHFS_FLYC";
            this.m_rdbCHFS_FLYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_FLYC.TabIndex = 0;
            this.m_rdbCHFS_FLYC.Text = "异常";
            this.m_rdbCHFS_FLYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_FLYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_FLYC_CheckedChanged);
            // 
            // m_rdbCHFS_FLZC
            // 
            this.m_rdbCHFS_FLZC.AutoSize = true;
            this.m_rdbCHFS_FLZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_FLZC.Location = new System.Drawing.Point(5, 5);
            this.m_rdbCHFS_FLZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_FLZC.Name = "m_rdbCHFS_FLZC";
            this.m_rdbCHFS_FLZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_FLZC.TabIndex = 0;
            this.m_rdbCHFS_FLZC.Text = "未见异常";
            this.m_rdbCHFS_FLZC.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.m_rdbCHFS_SKYC);
            this.panel22.Controls.Add(this.m_rdbCHFS_SKZC);
            this.panel22.Location = new System.Drawing.Point(568, 239);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(157, 36);
            this.panel22.TabIndex = 11;
            this.panel22.TabStop = true;
            this.panel22.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_SKYC
            // 
            this.m_rdbCHFS_SKYC.AutoSize = true;
            this.m_rdbCHFS_SKYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_SKYC.Location = new System.Drawing.Point(96, 5);
        }
    }
}
