#pragma warning disable 1591

namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantWomanManageGB
    {
        private void InitializeComponentPart5()
        {
            this.m_dtpCQFZ_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCQFZ_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCQFZ_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCQFZ_SFRQ.Name = "m_dtpCQFZ_SFRQ";
            this.m_dtpCQFZ_SFRQ.Size = new System.Drawing.Size(150, 26);
            this.m_dtpCQFZ_SFRQ.TabIndex = 0;
            this.m_dtpCQFZ_SFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.BackColor = System.Drawing.Color.White;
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
            this.tabPage5.Controls.Add(this.label171);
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
            this.tabPage5.Size = new System.Drawing.Size(978, 398);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "产后访视记录";
            this.tabPage5.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage5_Paint);
            // 
            // m_cboCHFS_LCFZJL
            // 
            this.m_cboCHFS_LCFZJL.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.m_cboCHFS_LCFZJL.ForeColor = System.Drawing.Color.Red;
            this.m_cboCHFS_LCFZJL.FormattingEnabled = true;
            this.m_cboCHFS_LCFZJL.Location = new System.Drawing.Point(785, 13);
            this.m_cboCHFS_LCFZJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_LCFZJL.Name = "m_cboCHFS_LCFZJL";
            this.m_cboCHFS_LCFZJL.Size = new System.Drawing.Size(164, 27);
            this.m_cboCHFS_LCFZJL.TabIndex = 2;
            this.m_cboCHFS_LCFZJL.TabStop = false;
            this.m_cboCHFS_LCFZJL.SelectedIndexChanged += new System.EventHandler(this.m_cboCHFS_LCFZJL_SelectedIndexChanged);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(685, 16);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(93, 20);
            this.label88.TabIndex = 115;
            this.label88.Text = "历次复诊记录";
            // 
            // m_txtCHFS_YBJKZK
            // 
            this.m_txtCHFS_YBJKZK.AccessibleDescription = "一般健康状况";
            this.m_txtCHFS_YBJKZK.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHFS_YBJKZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_YBJKZK.Location = new System.Drawing.Point(128, 91);
            this.m_txtCHFS_YBJKZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_YBJKZK.Name = "m_txtCHFS_YBJKZK";
            this.m_txtCHFS_YBJKZK.Size = new System.Drawing.Size(821, 74);
            this.m_txtCHFS_YBJKZK.TabIndex = 4;
            this.m_txtCHFS_YBJKZK.Text = "";
            // 
            // m_txtCHFS_QT
            // 
            this.m_txtCHFS_QT.AccessibleDescription = "其他";
            this.m_txtCHFS_QT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_QT.Location = new System.Drawing.Point(128, 414);
            this.m_txtCHFS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_QT.Name = "m_txtCHFS_QT";
            this.m_txtCHFS_QT.Size = new System.Drawing.Size(820, 74);
            this.m_txtCHFS_QT.TabIndex = 14;
            this.m_txtCHFS_QT.Text = "";
            // 
            // m_txtCHFS_YBXLZK
            // 
            this.m_txtCHFS_YBXLZK.AccessibleDescription = "一般心理状况";
            this.m_txtCHFS_YBXLZK.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtCHFS_YBXLZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCHFS_YBXLZK.Location = new System.Drawing.Point(128, 174);
            this.m_txtCHFS_YBXLZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_YBXLZK.Name = "m_txtCHFS_YBXLZK";
            this.m_txtCHFS_YBXLZK.Size = new System.Drawing.Size(821, 74);
            this.m_txtCHFS_YBXLZK.TabIndex = 5;
            this.m_txtCHFS_YBXLZK.Text = "";
            // 
            // m_dtpCHFS_XCSFRQ
            // 
            this.m_dtpCHFS_XCSFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCHFS_XCSFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHFS_XCSFRQ.Location = new System.Drawing.Point(453, 13);
            this.m_dtpCHFS_XCSFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCHFS_XCSFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCHFS_XCSFRQ.Mask = "0000年90月90日";
            this.m_dtpCHFS_XCSFRQ.Name = "m_dtpCHFS_XCSFRQ";
            this.m_dtpCHFS_XCSFRQ.Size = new System.Drawing.Size(140, 26);
            this.m_dtpCHFS_XCSFRQ.TabIndex = 1;
            this.m_dtpCHFS_XCSFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(347, 15);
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
            this.m_cboCHFS_ZDQT.Location = new System.Drawing.Point(687, 538);
            this.m_cboCHFS_ZDQT.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZDQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZDQT.MaxLength = 2000;
            this.m_cboCHFS_ZDQT.Name = "m_cboCHFS_ZDQT";
            this.m_cboCHFS_ZDQT.SelectedIndex = -1;
            this.m_cboCHFS_ZDQT.SelectedItem = null;
            this.m_cboCHFS_ZDQT.SelectionStart = 0;
            this.m_cboCHFS_ZDQT.Size = new System.Drawing.Size(263, 26);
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
            this.m_cboCHFS_ZZJG.Location = new System.Drawing.Point(687, 574);
            this.m_cboCHFS_ZZJG.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZZJG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZZJG.MaxLength = 50;
            this.m_cboCHFS_ZZJG.Name = "m_cboCHFS_ZZJG";
            this.m_cboCHFS_ZZJG.SelectedIndex = -1;
            this.m_cboCHFS_ZZJG.SelectedItem = null;
            this.m_cboCHFS_ZZJG.SelectionStart = 0;
            this.m_cboCHFS_ZZJG.Size = new System.Drawing.Size(263, 26);
            this.m_cboCHFS_ZZJG.TabIndex = 19;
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
            this.m_cboCHFS_FLYC.Location = new System.Drawing.Point(335, 502);
            this.m_cboCHFS_FLYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_FLYC.MaxLength = 2000;
            this.m_cboCHFS_FLYC.Name = "m_cboCHFS_FLYC";
            this.m_cboCHFS_FLYC.SelectedIndex = -1;
            this.m_cboCHFS_FLYC.SelectedItem = null;
            this.m_cboCHFS_FLYC.SelectionStart = 0;
            this.m_cboCHFS_FLYC.Size = new System.Drawing.Size(615, 26);
            this.m_cboCHFS_FLYC.TabIndex = 16;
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
            this.m_cboCHFS_ZZYY.Location = new System.Drawing.Point(344, 574);
            this.m_cboCHFS_ZZYY.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZZYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZZYY.MaxLength = 50;
            this.m_cboCHFS_ZZYY.Name = "m_cboCHFS_ZZYY";
            this.m_cboCHFS_ZZYY.SelectedIndex = -1;
            this.m_cboCHFS_ZZYY.SelectedItem = null;
            this.m_cboCHFS_ZZYY.SelectionStart = 0;
            this.m_cboCHFS_ZZYY.Size = new System.Drawing.Size(234, 26);
            this.m_cboCHFS_ZZYY.TabIndex = 18;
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
            this.m_cboCHFS_SKYC.Location = new System.Drawing.Point(335, 375);
            this.m_cboCHFS_SKYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_SKYC.MaxLength = 2000;
            this.m_cboCHFS_SKYC.Name = "m_cboCHFS_SKYC";
            this.m_cboCHFS_SKYC.SelectedIndex = -1;
            this.m_cboCHFS_SKYC.SelectedItem = null;
            this.m_cboCHFS_SKYC.SelectionStart = 0;
            this.m_cboCHFS_SKYC.Size = new System.Drawing.Size(610, 26);
            this.m_cboCHFS_SKYC.TabIndex = 13;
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
            this.label126.Location = new System.Drawing.Point(601, 577);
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
            this.m_cboCHFS_ZGYC.Location = new System.Drawing.Point(335, 337);
            this.m_cboCHFS_ZGYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ZGYC.MaxLength = 2000;
            this.m_cboCHFS_ZGYC.Name = "m_cboCHFS_ZGYC";
            this.m_cboCHFS_ZGYC.SelectedIndex = -1;
            this.m_cboCHFS_ZGYC.SelectedItem = null;
            this.m_cboCHFS_ZGYC.SelectionStart = 0;
            this.m_cboCHFS_ZGYC.Size = new System.Drawing.Size(610, 26);
            this.m_cboCHFS_ZGYC.TabIndex = 11;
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
            this.label125.Location = new System.Drawing.Point(292, 576);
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
            this.m_cboCHFS_ELYC.Location = new System.Drawing.Point(335, 299);
            this.m_cboCHFS_ELYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_ELYC.MaxLength = 2000;
            this.m_cboCHFS_ELYC.Name = "m_cboCHFS_ELYC";
            this.m_cboCHFS_ELYC.SelectedIndex = -1;
            this.m_cboCHFS_ELYC.SelectedItem = null;
            this.m_cboCHFS_ELYC.SelectionStart = 0;
            this.m_cboCHFS_ELYC.Size = new System.Drawing.Size(610, 26);
            this.m_cboCHFS_ELYC.TabIndex = 9;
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
            this.m_cboCHFS_RFYC.Location = new System.Drawing.Point(335, 260);
            this.m_cboCHFS_RFYC.m_BlnEnableItemEventMenu = true;
            this.m_cboCHFS_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCHFS_RFYC.MaxLength = 2000;
            this.m_cboCHFS_RFYC.Name = "m_cboCHFS_RFYC";
            this.m_cboCHFS_RFYC.SelectedIndex = -1;
            this.m_cboCHFS_RFYC.SelectedItem = null;
            this.m_cboCHFS_RFYC.SelectionStart = 0;
            this.m_cboCHFS_RFYC.Size = new System.Drawing.Size(610, 26);
            this.m_cboCHFS_RFYC.TabIndex = 7;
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
            this.panel19.Location = new System.Drawing.Point(128, 534);
            this.panel19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(558, 33);
            this.panel19.TabIndex = 17;
            // 
            // m_chkCHFS_XSEHLJWY
            // 
            this.m_chkCHFS_XSEHLJWY.AutoSize = true;
            this.m_chkCHFS_XSEHLJWY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkCHFS_XSEHLJWY.Location = new System.Drawing.Point(331, 4);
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
            this.m_chkCHFS_ZDXL.Location = new System.Drawing.Point(104, 4);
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
            this.m_chkCHFS_ZGMRWY.Location = new System.Drawing.Point(237, 4);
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
            this.m_chkCHFS_ZDGRWS.Location = new System.Drawing.Point(10, 4);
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
            this.m_chkCHFS_ZDQT.Location = new System.Drawing.Point(485, 4);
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
            this.m_chkCHFS_ZDYY.Location = new System.Drawing.Point(172, 4);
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
            this.panel20.Location = new System.Drawing.Point(128, 570);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(140, 32);
            this.panel20.TabIndex = 19;
            this.panel20.TabStop = true;
            this.panel20.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ZZY
            // 
            this.m_rdbCHFS_ZZY.AutoSize = true;
            this.m_rdbCHFS_ZZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZZY.Location = new System.Drawing.Point(74, 3);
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
            this.m_rdbCHFS_ZZW.Location = new System.Drawing.Point(10, 3);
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
            this.panel21.Location = new System.Drawing.Point(128, 499);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(199, 32);
            this.panel21.TabIndex = 15;
            this.panel21.TabStop = true;
            this.panel21.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_FLYC
            // 
            this.m_rdbCHFS_FLYC.AutoSize = true;
            this.m_rdbCHFS_FLYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_FLYC.Location = new System.Drawing.Point(123, 3);
            this.m_rdbCHFS_FLYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_FLYC.Name = "m_rdbCHFS_FLYC";
            this.m_rdbCHFS_FLYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_FLYC.TabIndex = 1;
            this.m_rdbCHFS_FLYC.Text = "异常";
            this.m_rdbCHFS_FLYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_FLYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_FLYC_CheckedChanged);
            // 
            // m_rdbCHFS_FLZC
            // 
            this.m_rdbCHFS_FLZC.AutoSize = true;
            this.m_rdbCHFS_FLZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_FLZC.Location = new System.Drawing.Point(10, 3);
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
            this.panel22.Location = new System.Drawing.Point(128, 371);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(199, 32);
            this.panel22.TabIndex = 12;
            this.panel22.TabStop = true;
            this.panel22.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_SKYC
            // 
            this.m_rdbCHFS_SKYC.AutoSize = true;
            this.m_rdbCHFS_SKYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_SKYC.Location = new System.Drawing.Point(123, 3);
            this.m_rdbCHFS_SKYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_SKYC.Name = "m_rdbCHFS_SKYC";
            this.m_rdbCHFS_SKYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_SKYC.TabIndex = 1;
            this.m_rdbCHFS_SKYC.Text = "异常";
            this.m_rdbCHFS_SKYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_SKYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_SKYC_CheckedChanged);
            // 
            // m_rdbCHFS_SKZC
            // 
            this.m_rdbCHFS_SKZC.AutoSize = true;
            this.m_rdbCHFS_SKZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_SKZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCHFS_SKZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_SKZC.Name = "m_rdbCHFS_SKZC";
            this.m_rdbCHFS_SKZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_SKZC.TabIndex = 0;
            this.m_rdbCHFS_SKZC.Text = "未见异常";
            this.m_rdbCHFS_SKZC.UseVisualStyleBackColor = true;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.m_rdbCHFS_ZGYC);
            this.panel23.Controls.Add(this.m_rdbCHFS_ZGZC);
            this.panel23.Location = new System.Drawing.Point(128, 333);
            this.panel23.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(199, 32);
            this.panel23.TabIndex = 10;
            this.panel23.TabStop = true;
            this.panel23.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ZGYC
            // 
            this.m_rdbCHFS_ZGYC.AutoSize = true;
            this.m_rdbCHFS_ZGYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZGYC.Location = new System.Drawing.Point(123, 3);
            this.m_rdbCHFS_ZGYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZGYC.Name = "m_rdbCHFS_ZGYC";
            this.m_rdbCHFS_ZGYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_ZGYC.TabIndex = 1;
            this.m_rdbCHFS_ZGYC.Text = "异常";
            this.m_rdbCHFS_ZGYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_ZGYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_ZGYC_CheckedChanged);
            // 
            // m_rdbCHFS_ZGZC
            // 
            this.m_rdbCHFS_ZGZC.AutoSize = true;
            this.m_rdbCHFS_ZGZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ZGZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCHFS_ZGZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ZGZC.Name = "m_rdbCHFS_ZGZC";
            this.m_rdbCHFS_ZGZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_ZGZC.TabIndex = 0;
            this.m_rdbCHFS_ZGZC.Text = "未见异常";
            this.m_rdbCHFS_ZGZC.UseVisualStyleBackColor = true;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.m_rdbCHFS_ELYC);
            this.panel24.Controls.Add(this.m_rdbCHFS_ELZC);
            this.panel24.Location = new System.Drawing.Point(128, 295);
            this.panel24.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(199, 32);
            this.panel24.TabIndex = 8;
            this.panel24.TabStop = true;
            this.panel24.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_ELYC
            // 
            this.m_rdbCHFS_ELYC.AutoSize = true;
            this.m_rdbCHFS_ELYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ELYC.Location = new System.Drawing.Point(123, 3);
            this.m_rdbCHFS_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ELYC.Name = "m_rdbCHFS_ELYC";
            this.m_rdbCHFS_ELYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_ELYC.TabIndex = 1;
            this.m_rdbCHFS_ELYC.Text = "异常";
            this.m_rdbCHFS_ELYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_ELYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_ELYC_CheckedChanged);
            // 
            // m_rdbCHFS_ELZC
            // 
            this.m_rdbCHFS_ELZC.AutoSize = true;
            this.m_rdbCHFS_ELZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_ELZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCHFS_ELZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_ELZC.Name = "m_rdbCHFS_ELZC";
            this.m_rdbCHFS_ELZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_ELZC.TabIndex = 0;
            this.m_rdbCHFS_ELZC.Text = "未见异常";
            this.m_rdbCHFS_ELZC.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.m_rdbCHFS_RFYC);
            this.panel25.Controls.Add(this.m_rdbCHFS_RFZC);
            this.panel25.Location = new System.Drawing.Point(128, 257);
            this.panel25.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(199, 32);
            this.panel25.TabIndex = 6;
            this.panel25.TabStop = true;
            this.panel25.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCHFS_RFYC
            // 
            this.m_rdbCHFS_RFYC.AutoSize = true;
            this.m_rdbCHFS_RFYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_RFYC.Location = new System.Drawing.Point(123, 3);
            this.m_rdbCHFS_RFYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_RFYC.Name = "m_rdbCHFS_RFYC";
            this.m_rdbCHFS_RFYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCHFS_RFYC.TabIndex = 1;
            this.m_rdbCHFS_RFYC.Text = "异常";
            this.m_rdbCHFS_RFYC.UseVisualStyleBackColor = true;
            this.m_rdbCHFS_RFYC.CheckedChanged += new System.EventHandler(this.m_rdbCHFS_RFYC_CheckedChanged);
            // 
            // m_rdbCHFS_RFZC
            // 
            this.m_rdbCHFS_RFZC.AutoSize = true;
            this.m_rdbCHFS_RFZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCHFS_RFZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCHFS_RFZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCHFS_RFZC.Name = "m_rdbCHFS_RFZC";
            this.m_rdbCHFS_RFZC.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCHFS_RFZC.TabIndex = 0;
            this.m_rdbCHFS_RFZC.Text = "未见异常";
            this.m_rdbCHFS_RFZC.UseVisualStyleBackColor = true;
            // 
            // m_txtCHFS_TW
            // 
            this.m_txtCHFS_TW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCHFS_TW.Location = new System.Drawing.Point(128, 54);
            this.m_txtCHFS_TW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_TW.MaxLength = 5;
            this.m_txtCHFS_TW.Name = "m_txtCHFS_TW";
            this.m_txtCHFS_TW.Size = new System.Drawing.Size(175, 26);
            this.m_txtCHFS_TW.TabIndex = 2;
            this.m_txtCHFS_TW.TextChanged += new System.EventHandler(this.m_txtCHFS_TW_TextChanged);
            // 
            // m_txtCHFS_XY
            // 
            this.m_txtCHFS_XY.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_txtCHFS_XY.Location = new System.Drawing.Point(453, 54);
            this.m_txtCHFS_XY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCHFS_XY.MaxLength = 20;
            this.m_txtCHFS_XY.Name = "m_txtCHFS_XY";
            this.m_txtCHFS_XY.Size = new System.Drawing.Size(140, 26);
            this.m_txtCHFS_XY.TabIndex = 3;
            this.m_txtCHFS_XY.TextChanged += new System.EventHandler(this.m_txtCHFS_XY_TextChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label83.Location = new System.Drawing.Point(60, 56);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(61, 20);
            this.label83.TabIndex = 78;
            this.label83.Text = "体温(℃)";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label119.Location = new System.Drawing.Point(353, 57);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(93, 20);
            this.label119.TabIndex = 79;
            this.label119.Text = "血压(mmHg)";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point(609, 611);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(71, 20);
            this.label171.TabIndex = 112;
            this.label171.Text = "*随访医生";
            // 
            // m_lsvCHFS_SFYS
            // 
            this.m_lsvCHFS_SFYS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FindInTableConditionAll;
            this.m_lsvCHFS_SFYS.Location = new System.Drawing.Point(687, 608);
            this.m_lsvCHFS_SFYS.m_blnFocuseShow = true;
            this.m_lsvCHFS_SFYS.m_blnIsReGetData = false;
            this.m_lsvCHFS_SFYS.m_blnPagination = false;
            this.m_lsvCHFS_SFYS.m_BlnSendTabSelectOK = true;
            this.m_lsvCHFS_SFYS.m_dtbDataSourse = null;
            this.m_lsvCHFS_SFYS.m_intDelayTime = 100;
            this.m_lsvCHFS_SFYS.m_intPageRows = 10;
            this.m_lsvCHFS_SFYS.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Bottom;
            this.m_lsvCHFS_SFYS.m_listViewSize = new System.Drawing.Point(227, 100);
            this.m_lsvCHFS_SFYS.m_strFieldsArr = new string[] {
        "empno_chr",
        "pycode_chr",
        "lastname_vchr"};
            this.m_lsvCHFS_SFYS.m_strSaveField = "empid_chr";
            this.m_lsvCHFS_SFYS.m_strShowField = "lastname_vchr";
            this.m_lsvCHFS_SFYS.m_strSQL = null;
            this.m_lsvCHFS_SFYS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_lsvCHFS_SFYS.Name = "m_lsvCHFS_SFYS";
            this.m_lsvCHFS_SFYS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_lsvCHFS_SFYS.Size = new System.Drawing.Size(261, 26);
            this.m_lsvCHFS_SFYS.TabIndex = 20;
            this.m_lsvCHFS_SFYS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_lsvCHFS_SFYS_GetListDataSource);
            // 
            // m_dtpCHFS_SFRQ
            // 
            this.m_dtpCHFS_SFRQ.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpCHFS_SFRQ.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpCHFS_SFRQ.Location = new System.Drawing.Point(128, 16);
            this.m_dtpCHFS_SFRQ.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyyMMdd;
            this.m_dtpCHFS_SFRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpCHFS_SFRQ.Mask = "0000年90月90日";
            this.m_dtpCHFS_SFRQ.Name = "m_dtpCHFS_SFRQ";
            this.m_dtpCHFS_SFRQ.Size = new System.Drawing.Size(175, 26);
            this.m_dtpCHFS_SFRQ.TabIndex = 0;
            this.m_dtpCHFS_SFRQ.ValidatingType = typeof(System.DateTime);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(59, 576);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(61, 20);
            this.label122.TabIndex = 110;
            this.label122.Text = "转      诊";
            this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(59, 540);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(61, 20);
            this.label84.TabIndex = 111;
            this.label84.Text = "指      导";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(59, 301);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(61, 20);
            this.label85.TabIndex = 107;
            this.label85.Text = "恶      露";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(59, 499);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(61, 20);
            this.label86.TabIndex = 104;
            this.label86.Text = "分      类";
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(59, 377);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(61, 20);
            this.label132.TabIndex = 105;
            this.label132.Text = "伤      口";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Location = new System.Drawing.Point(59, 339);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(61, 20);
            this.label130.TabIndex = 97;
            this.label130.Text = "子      宫";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(59, 263);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(61, 20);
            this.label128.TabIndex = 92;
            this.label128.Text = "乳      房";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(27, 93);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(93, 20);
            this.label87.TabIndex = 81;
            this.label87.Text = "一般健康状况";
            // 
            // m_txtMindStatus
            // 
            this.m_txtMindStatus.AutoSize = true;
            this.m_txtMindStatus.Location = new System.Drawing.Point(27, 178);
            this.m_txtMindStatus.Name = "m_txtMindStatus";
            this.m_txtMindStatus.Size = new System.Drawing.Size(93, 20);
            this.m_txtMindStatus.TabIndex = 80;
            this.m_txtMindStatus.Text = "一般心理状况";
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Location = new System.Drawing.Point(59, 417);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(61, 20);
            this.label203.TabIndex = 82;
            this.label203.Text = "其      他";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(51, 19);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(71, 20);
            this.label124.TabIndex = 73;
            this.label124.Text = "*随访日期";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.m_txtCH42_YBJKZK);
            this.tabPage6.Controls.Add(this.m_cboCH42_ZDQT);
            this.tabPage6.Controls.Add(this.panel26);
            this.tabPage6.Controls.Add(this.panel27);
            this.tabPage6.Controls.Add(this.m_txtCH42_XY);
            this.tabPage6.Controls.Add(this.label90);
            this.tabPage6.Controls.Add(this.label105);
            this.tabPage6.Controls.Add(this.label91);
            this.tabPage6.Controls.Add(this.m_lsvCH42_SFYS);
            this.tabPage6.Controls.Add(this.label92);
            this.tabPage6.Controls.Add(this.label93);
            this.tabPage6.Controls.Add(this.label94);
            this.tabPage6.Controls.Add(this.label95);
            this.tabPage6.Controls.Add(this.label96);
            this.tabPage6.Controls.Add(this.label97);
            this.tabPage6.Controls.Add(this.label98);
            this.tabPage6.Controls.Add(this.label99);
            this.tabPage6.Controls.Add(this.label100);
            this.tabPage6.Controls.Add(this.label101);
            this.tabPage6.Controls.Add(this.label102);
            this.tabPage6.Controls.Add(this.panel28);
            this.tabPage6.Controls.Add(this.m_txtCH42_QT);
            this.tabPage6.Controls.Add(this.m_txtCH42_YBXLZK);
            this.tabPage6.Controls.Add(this.m_cboCH42_ZZJG);
            this.tabPage6.Controls.Add(this.m_cboCH42_FLWHF);
            this.tabPage6.Controls.Add(this.m_cboCH42_ZZYY);
            this.tabPage6.Controls.Add(this.m_cboCH42_SKYC);
            this.tabPage6.Controls.Add(this.label103);
            this.tabPage6.Controls.Add(this.m_cboCH42_ZGYC);
            this.tabPage6.Controls.Add(this.label104);
            this.tabPage6.Controls.Add(this.m_cboCH42_ELYC);
            this.tabPage6.Controls.Add(this.m_cboCH42_RFYC);
            this.tabPage6.Controls.Add(this.panel29);
            this.tabPage6.Controls.Add(this.panel30);
            this.tabPage6.Controls.Add(this.panel31);
            this.tabPage6.Controls.Add(this.panel32);
            this.tabPage6.Controls.Add(this.m_dtpCH42_SFRQ);
            this.tabPage6.Location = new System.Drawing.Point(4, 38);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(978, 398);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "产后42天访视记录";
            this.tabPage6.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage6_Paint);
            // 
            // m_txtCH42_YBJKZK
            // 
            this.m_txtCH42_YBJKZK.AccessibleDescription = "一般健康状况";
            this.m_txtCH42_YBJKZK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtCH42_YBJKZK.Location = new System.Drawing.Point(128, 54);
            this.m_txtCH42_YBJKZK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtCH42_YBJKZK.Name = "m_txtCH42_YBJKZK";
            this.m_txtCH42_YBJKZK.Size = new System.Drawing.Size(821, 74);
            this.m_txtCH42_YBJKZK.TabIndex = 2;
            this.m_txtCH42_YBJKZK.Text = "";
            // 
            // m_cboCH42_ZDQT
            // 
            this.m_cboCH42_ZDQT.AccessibleDescription = "";
            this.m_cboCH42_ZDQT.BorderColor = System.Drawing.Color.Silver;
            this.m_cboCH42_ZDQT.DropButtonBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZDQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_cboCH42_ZDQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZDQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboCH42_ZDQT.Enabled = false;
            this.m_cboCH42_ZDQT.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZDQT.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cboCH42_ZDQT.ListBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZDQT.ListForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZDQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_cboCH42_ZDQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_cboCH42_ZDQT.Location = new System.Drawing.Point(555, 562);
            this.m_cboCH42_ZDQT.m_BlnEnableItemEventMenu = true;
            this.m_cboCH42_ZDQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cboCH42_ZDQT.MaxLength = 2000;
            this.m_cboCH42_ZDQT.Name = "m_cboCH42_ZDQT";
            this.m_cboCH42_ZDQT.SelectedIndex = -1;
            this.m_cboCH42_ZDQT.SelectedItem = null;
            this.m_cboCH42_ZDQT.SelectionStart = 0;
            this.m_cboCH42_ZDQT.Size = new System.Drawing.Size(394, 26);
            this.m_cboCH42_ZDQT.TabIndex = 17;
            this.m_cboCH42_ZDQT.TextBackColor = System.Drawing.Color.White;
            this.m_cboCH42_ZDQT.TextForeColor = System.Drawing.Color.Black;
            this.m_cboCH42_ZDQT.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_cboCH42_ZDQT.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_cboCH42_ZDQT.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_cboCH42_ZDQT.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.m_rdbCH42_ELYC);
            this.panel26.Controls.Add(this.m_rdbCH42_ELZC);
            this.panel26.Location = new System.Drawing.Point(128, 306);
            this.panel26.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(193, 32);
            this.panel26.TabIndex = 7;
            this.panel26.TabStop = true;
            this.panel26.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCH42_ELYC
            // 
            this.m_rdbCH42_ELYC.AutoSize = true;
            this.m_rdbCH42_ELYC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_ELYC.Location = new System.Drawing.Point(120, 3);
            this.m_rdbCH42_ELYC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCH42_ELYC.Name = "m_rdbCH42_ELYC";
            this.m_rdbCH42_ELYC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCH42_ELYC.TabIndex = 1;
            this.m_rdbCH42_ELYC.Text = "异常";
            this.m_rdbCH42_ELYC.UseVisualStyleBackColor = true;
            this.m_rdbCH42_ELYC.CheckedChanged += new System.EventHandler(this.m_rdbCH42_ELYC_CheckedChanged);
            // 
            // m_rdbCH42_ELZC
            // 
            this.m_rdbCH42_ELZC.AutoSize = true;
            this.m_rdbCH42_ELZC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCH42_ELZC.Location = new System.Drawing.Point(10, 3);
            this.m_rdbCH42_ELZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        }
    }
}

#pragma warning restore 1591
