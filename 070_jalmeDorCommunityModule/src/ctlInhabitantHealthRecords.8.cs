/*
 * Lays out the injury, transfusion and family history lists with their edit and delete menus, and
 * the living-environment options.
 */
namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords : CommunitySystem.ctlCSBaseControl, CommunitySystem.IWorkItem
    {
        /// <summary>
        /// Sets properties on existing controls, so they must already be created.
        /// </summary>
        private void InitializeComponentPart3()
        {

            this.m_lsvWoundHistory.Size = new System.Drawing.Size(884, 137);
            this.m_lsvWoundHistory.TabIndex = 5;
            this.m_lsvWoundHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvWoundHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvWoundHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvWoundHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvWoundHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvWoundHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvWoundHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvWoundHistory.DoubleClick += new System.EventHandler(this.m_lsvWoundHistory_DoubleClick);

            this.columnHeader18.Text = "外伤名称";
            this.columnHeader18.Width = 350;
            this.columnHeader19.Text = "外伤时间";
            this.columnHeader19.Width = 150;
            this.columnHeader20.Text = "备注";
            this.columnHeader20.Width = 320;

            this.CMCWS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEditWS,
            this.tsbDelWS});
            this.CMCWS.Name = "CMSJB";
            this.CMCWS.Size = new System.Drawing.Size(131, 48);

            this.tsbEditWS.Name = "tsbEditWS";
            this.tsbEditWS.Size = new System.Drawing.Size(130, 22);
            this.tsbEditWS.Text = "编辑外伤史";
            this.tsbEditWS.Click += new System.EventHandler(this.tsbEditWS_Click);

            this.tsbDelWS.Name = "tsbDelWS";
            this.tsbDelWS.Size = new System.Drawing.Size(130, 22);
            this.tsbDelWS.Text = "删除外伤史";
            this.tsbDelWS.Click += new System.EventHandler(this.tsbDelWS_Click);

            this.panel29.Controls.Add(this.label126);
            this.panel29.Controls.Add(this.panel35);
            this.panel29.Controls.Add(this.label95);
            this.panel29.Location = new System.Drawing.Point(3, 1161);
            this.panel29.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(939, 36);
            this.panel29.TabIndex = 150;
            this.panel29.Click += new System.EventHandler(this.panel29_Click);
            this.panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label126
            // 
            this.label126.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label126.Location = new System.Drawing.Point(48, 8);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(367, 20);
            this.label126.TabIndex = 6;
            this.label126.Click += new System.EventHandler(this.panel29_Click);
            // 
            // panel35
            // 
            this.panel35.Controls.Add(this.pictureBox5);
            this.panel35.Controls.Add(this.label113);
            this.panel35.Location = new System.Drawing.Point(863, 3);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(69, 30);
            this.panel35.TabIndex = 4;
            this.panel35.Click += new System.EventHandler(this.panel35_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::jalmeDor.CommunityModule.Properties.Resources.unfold;
            this.pictureBox5.Location = new System.Drawing.Point(39, 6);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(27, 19);
            this.pictureBox5.TabIndex = 3;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.panel35_Click);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(117)))), ((int)(((byte)(169)))));
            this.label113.Location = new System.Drawing.Point(3, 5);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(37, 20);
            this.label113.TabIndex = 2;
            this.label113.Text = "编辑";
            this.label113.Click += new System.EventHandler(this.panel35_Click);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.label95.Location = new System.Drawing.Point(3, 8);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(42, 21);
            this.label95.TabIndex = 0;
            this.label95.Text = "输血";
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.panel45);
            this.panel44.Location = new System.Drawing.Point(3, 1197);
            this.panel44.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(939, 120);
            this.panel44.TabIndex = 818;
            this.panel44.Visible = false;
            this.panel44.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel_notop);
            // 
            // panel45
            // 
            this.panel45.Controls.Add(this.m_lsvBloodHistory);
            this.panel45.Location = new System.Drawing.Point(7, 5);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(927, 113);
            this.panel45.TabIndex = 0;
            // 
            // m_lsvBloodHistory
            // 
            this.m_lsvBloodHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader34});
            this.m_lsvBloodHistory.ContextMenuStrip = this.CMCSX;
            this.m_lsvBloodHistory.FullRowSelect = true;
            this.m_lsvBloodHistory.GridLines = true;
            this.m_lsvBloodHistory.Location = new System.Drawing.Point(-1, -1);
            this.m_lsvBloodHistory.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.m_lsvBloodHistory.MultiSelect = false;
            this.m_lsvBloodHistory.Name = "m_lsvBloodHistory";
            this.m_lsvBloodHistory.OwnerDraw = true;
            this.m_lsvBloodHistory.Size = new System.Drawing.Size(930, 114);
            this.m_lsvBloodHistory.TabIndex = 153;
            this.m_lsvBloodHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvBloodHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvBloodHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvBloodHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvBloodHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvBloodHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvBloodHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvBloodHistory.DoubleClick += new System.EventHandler(this.m_lsvBloodHistory_DoubleClick);
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "输血原因";
            this.columnHeader25.Width = 350;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "输血时间";
            this.columnHeader26.Width = 150;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "备注";
            this.columnHeader34.Width = 320;
            // 
            // CMCSX
            // 
            this.CMCSX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEditSX,
            this.tsbDelSX});
            this.CMCSX.Name = "CMSJB";
            this.CMCSX.Size = new System.Drawing.Size(131, 48);
            // 
            // tsbEditSX
            // 
            this.tsbEditSX.Name = "tsbEditSX";
            this.tsbEditSX.Size = new System.Drawing.Size(130, 22);
            this.tsbEditSX.Text = "编辑输血史";
            this.tsbEditSX.Click += new System.EventHandler(this.tsbEditSX_Click);
            // 
            // tsbDelSX
            // 
            this.tsbDelSX.Name = "tsbDelSX";
            this.tsbDelSX.Size = new System.Drawing.Size(130, 22);
            this.tsbDelSX.Text = "删除输血史";
            this.tsbDelSX.Click += new System.EventHandler(this.tsbDelSX_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label110);
            this.panel11.Controls.Add(this.panel30);
            this.panel11.Location = new System.Drawing.Point(3, 1323);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(200, 29);
            this.panel11.TabIndex = 816;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("微软雅黑", 11.5F, System.Drawing.FontStyle.Bold);
            this.label110.Location = new System.Drawing.Point(7, 3);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(58, 22);
            this.label110.TabIndex = 154;
            this.label110.Text = "家族史";
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panel30.Location = new System.Drawing.Point(0, 7);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(5, 15);
            this.panel30.TabIndex = 153;
            // 
            // panel31
            // 
            this.panel31.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel31.Controls.Add(this.label128);
            this.panel31.Controls.Add(this.panel36);
            this.panel31.Controls.Add(this.label112);
            this.panel31.Location = new System.Drawing.Point(3, 1358);
            this.panel31.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(939, 36);
            this.panel31.TabIndex = 154;
            this.panel31.Click += new System.EventHandler(this.panel31_Click);
            this.panel31.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // label128
            // 
            this.label128.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label128.Location = new System.Drawing.Point(68, 8);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(367, 20);
            this.label128.TabIndex = 6;
            this.label128.Click += new System.EventHandler(this.panel31_Click);
            // 
            // panel36
            // 
            this.panel36.Controls.Add(this.pictureBox6);
            this.panel36.Controls.Add(this.label122);
            this.panel36.Location = new System.Drawing.Point(861, 3);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(69, 30);
            this.panel36.TabIndex = 4;
            this.panel36.Click += new System.EventHandler(this.panel36_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::jalmeDor.CommunityModule.Properties.Resources.unfold;
            this.pictureBox6.Location = new System.Drawing.Point(39, 6);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(27, 19);
            this.pictureBox6.TabIndex = 3;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.panel36_Click);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(117)))), ((int)(((byte)(169)))));
            this.label122.Location = new System.Drawing.Point(3, 5);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(37, 20);
            this.label122.TabIndex = 2;
            this.label122.Text = "编辑";
            this.label122.Click += new System.EventHandler(this.panel36_Click);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.label112.Location = new System.Drawing.Point(4, 8);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(58, 21);
            this.label112.TabIndex = 0;
            this.label112.Text = "家族史";
            // 
            // panel_JZS
            // 
            this.panel_JZS.BackColor = System.Drawing.Color.White;
            this.panel_JZS.Controls.Add(this.panel37);
            this.panel_JZS.Controls.Add(this.m_txtFamilyHistory);
            this.panel_JZS.Controls.Add(this.panel7);
            this.panel_JZS.Location = new System.Drawing.Point(3, 1394);
            this.panel_JZS.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.panel_JZS.Name = "panel_JZS";
            this.panel_JZS.Size = new System.Drawing.Size(940, 223);
            this.panel_JZS.TabIndex = 126;
            this.panel_JZS.Visible = false;
            this.panel_JZS.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel_notop);
            // 
            // panel37
            // 
            this.panel37.Controls.Add(this.m_lsvFamilyHistory);
            this.panel37.Location = new System.Drawing.Point(6, 58);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(926, 160);
            this.panel37.TabIndex = 51;
            this.panel37.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel_notop);
            // 
            // m_lsvFamilyHistory
            // 
            this.m_lsvFamilyHistory.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_lsvFamilyHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
            this.columnHeader35});
            this.m_lsvFamilyHistory.ContextMenuStrip = this.CMCJZS;
            this.m_lsvFamilyHistory.FullRowSelect = true;
            this.m_lsvFamilyHistory.GridLines = true;
            this.m_lsvFamilyHistory.Location = new System.Drawing.Point(-2, -1);
            this.m_lsvFamilyHistory.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.m_lsvFamilyHistory.MultiSelect = false;
            this.m_lsvFamilyHistory.Name = "m_lsvFamilyHistory";
            this.m_lsvFamilyHistory.OwnerDraw = true;
            this.m_lsvFamilyHistory.Size = new System.Drawing.Size(930, 161);
            this.m_lsvFamilyHistory.TabIndex = 5;
            this.m_lsvFamilyHistory.UseCompatibleStateImageBehavior = false;
            this.m_lsvFamilyHistory.View = System.Windows.Forms.View.Details;
            this.m_lsvFamilyHistory.Visible = false;
            this.m_lsvFamilyHistory.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvFamilyHistory.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvFamilyHistory.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvFamilyHistory.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvFamilyHistory.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvFamilyHistory.DoubleClick += new System.EventHandler(this.m_lsvFamilyHistory_DoubleClick);
            this.m_lsvFamilyHistory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvFamilyHistory_MouseClick);
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "关系";
            this.columnHeader36.Width = 120;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "疾病名称";
            this.columnHeader35.Width = 350;
            // 
            // CMCJZS
            // 
            this.CMCJZS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEditJZS,
            this.tsbDelJZS});
            this.CMCJZS.Name = "CMCJZS";
            this.CMCJZS.Size = new System.Drawing.Size(131, 48);
            // 
            // tsbEditJZS
            // 
            this.tsbEditJZS.Name = "tsbEditJZS";
            this.tsbEditJZS.Size = new System.Drawing.Size(130, 22);
            this.tsbEditJZS.Text = "修改家族史";
            this.tsbEditJZS.Click += new System.EventHandler(this.tsbEditJZS_Click);
            // 
            // tsbDelJZS
            // 
            this.tsbDelJZS.Name = "tsbDelJZS";
            this.tsbDelJZS.Size = new System.Drawing.Size(130, 22);
            this.tsbDelJZS.Text = "删除家族史";
            this.tsbDelJZS.Click += new System.EventHandler(this.tsbDelJZS_Click);
            // 
            // m_txtFamilyHistory
            // 
            this.m_txtFamilyHistory.Location = new System.Drawing.Point(425, 181);
            this.m_txtFamilyHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtFamilyHistory.Name = "m_txtFamilyHistory";
            this.m_txtFamilyHistory.ReadOnly = true;
            this.m_txtFamilyHistory.Size = new System.Drawing.Size(462, 23);
            this.m_txtFamilyHistory.TabIndex = 3;
            this.m_txtFamilyHistory.Text = "";
            // 
            // panel7
            // 
            this.panel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.m_txtListReHouse);
            this.panel7.Controls.Add(this.m_txtListDiseaseName);
            this.panel7.Controls.Add(this.label83);
            this.panel7.Controls.Add(this.label84);
            this.panel7.Controls.Add(this.m_cmdAddFamilyHistory);
            this.panel7.Controls.Add(this.m_cmdSaveFamilyHistory);
            this.panel7.Location = new System.Drawing.Point(3, 6);
            this.panel7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(934, 47);
            this.panel7.TabIndex = 50;
            // 
            // m_txtListReHouse
            // 
            this.m_txtListReHouse.FormattingEnabled = true;
            this.m_txtListReHouse.Items.AddRange(new object[] {
            "父亲",
            "母亲",
            "兄弟姐妹",
            "子女",
            "其他"});
            this.m_txtListReHouse.Location = new System.Drawing.Point(86, 10);
            this.m_txtListReHouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListReHouse.Name = "m_txtListReHouse";
            this.m_txtListReHouse.Size = new System.Drawing.Size(138, 28);
            this.m_txtListReHouse.TabIndex = 0;
            // 
            // m_txtListDiseaseName
            // 
            this.m_txtListDiseaseName.FormattingEnabled = true;
            this.m_txtListDiseaseName.Items.AddRange(new object[] {
            "无 ",
            "高血压",
            "糖尿病",
            "冠心病",
            "慢性阻塞性肺疾病",
            "恶性肿瘤",
            "脑卒中",
            "重性精神疾病",
            "结核病",
            "肝炎",
            "先天畸形",
            "其他"});
            this.m_txtListDiseaseName.Location = new System.Drawing.Point(368, 11);
            this.m_txtListDiseaseName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtListDiseaseName.Name = "m_txtListDiseaseName";
            this.m_txtListDiseaseName.Size = new System.Drawing.Size(203, 28);
            this.m_txtListDiseaseName.TabIndex = 1;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(42, 14);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(40, 20);
            this.label83.TabIndex = 50;
            this.label83.Text = "关系:";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(294, 14);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(68, 20);
            this.label84.TabIndex = 53;
            this.label84.Text = "疾病名称:";
            // 
            // m_cmdAddFamilyHistory
            // 
            this.m_cmdAddFamilyHistory.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAddFamilyHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAddFamilyHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAddFamilyHistory.Location = new System.Drawing.Point(625, 8);
            this.m_cmdAddFamilyHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdAddFamilyHistory.Name = "m_cmdAddFamilyHistory";
            this.m_cmdAddFamilyHistory.Size = new System.Drawing.Size(105, 34);
            this.m_cmdAddFamilyHistory.TabIndex = 64;
            this.m_cmdAddFamilyHistory.Text = "新加(&A)";
            this.m_cmdAddFamilyHistory.UseVisualStyleBackColor = true;
            this.m_cmdAddFamilyHistory.Click += new System.EventHandler(this.m_cmdAddFamilyHistory_Click);
            this.m_cmdAddFamilyHistory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAddFamilyHistory.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAddFamilyHistory.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSaveFamilyHistory
            // 
            this.m_cmdSaveFamilyHistory.BackColor = System.Drawing.Color.White;
            this.m_cmdSaveFamilyHistory.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSaveFamilyHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSaveFamilyHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSaveFamilyHistory.Location = new System.Drawing.Point(740, 8);
            this.m_cmdSaveFamilyHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSaveFamilyHistory.Name = "m_cmdSaveFamilyHistory";
            this.m_cmdSaveFamilyHistory.Size = new System.Drawing.Size(105, 34);
            this.m_cmdSaveFamilyHistory.TabIndex = 65;
            this.m_cmdSaveFamilyHistory.TabStop = false;
            this.m_cmdSaveFamilyHistory.Text = "保存(&S)";
            this.m_cmdSaveFamilyHistory.UseVisualStyleBackColor = false;
            this.m_cmdSaveFamilyHistory.Click += new System.EventHandler(this.m_cmdSaveFamilyHistory_Click);
            this.m_cmdSaveFamilyHistory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSaveFamilyHistory.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSaveFamilyHistory.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label11);
            this.panel13.Controls.Add(this.panel32);
            this.panel13.Location = new System.Drawing.Point(3, 1624);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(200, 33);
            this.panel13.TabIndex = 817;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11.5F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(7, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 22);
            this.label11.TabIndex = 814;
            this.label11.Text = "生活环境";
            // 
            // panel32
            // 
            this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panel32.Location = new System.Drawing.Point(0, 9);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(5, 15);
            this.panel32.TabIndex = 813;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.panel22);
            this.panel17.Controls.Add(this.panel21);
            this.panel17.Controls.Add(this.panel20);
            this.panel17.Controls.Add(this.panel19);
            this.panel17.Controls.Add(this.panel18);
            this.panel17.Controls.Add(this.label30);
            this.panel17.Controls.Add(this.label27);
            this.panel17.Controls.Add(this.label26);
            this.panel17.Controls.Add(this.label25);
            this.panel17.Controls.Add(this.label23);
            this.panel17.Location = new System.Drawing.Point(3, 1664);
            this.panel17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(940, 186);
            this.panel17.TabIndex = 810;
            this.panel17.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.m_rdbQXL_SW);
            this.panel22.Controls.Add(this.m_rdbQXL_SN);
            this.panel22.Controls.Add(this.m_rdbQXL_DS);
            this.panel22.Location = new System.Drawing.Point(106, 147);
            this.panel22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(743, 33);
            this.panel22.TabIndex = 818;
            this.panel22.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbQXL_SW
            // 
            this.m_rdbQXL_SW.AutoSize = true;
            this.m_rdbQXL_SW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQXL_SW.Location = new System.Drawing.Point(195, 4);
            this.m_rdbQXL_SW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQXL_SW.Name = "m_rdbQXL_SW";
            this.m_rdbQXL_SW.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQXL_SW.TabIndex = 2;
            this.m_rdbQXL_SW.TabStop = true;
            this.m_rdbQXL_SW.Text = "室外";
            this.m_rdbQXL_SW.UseVisualStyleBackColor = true;
            // 
            // m_rdbQXL_SN
            // 
            this.m_rdbQXL_SN.AutoSize = true;
            this.m_rdbQXL_SN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQXL_SN.Location = new System.Drawing.Point(101, 4);
            this.m_rdbQXL_SN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQXL_SN.Name = "m_rdbQXL_SN";
            this.m_rdbQXL_SN.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQXL_SN.TabIndex = 1;
            this.m_rdbQXL_SN.TabStop = true;
            this.m_rdbQXL_SN.Text = "室内";
            this.m_rdbQXL_SN.UseVisualStyleBackColor = true;
            // 
            // m_rdbQXL_DS
            // 
            this.m_rdbQXL_DS.AutoSize = true;
            this.m_rdbQXL_DS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbQXL_DS.Location = new System.Drawing.Point(9, 4);
            this.m_rdbQXL_DS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbQXL_DS.Name = "m_rdbQXL_DS";
            this.m_rdbQXL_DS.Size = new System.Drawing.Size(54, 24);
            this.m_rdbQXL_DS.TabIndex = 0;
            this.m_rdbQXL_DS.TabStop = true;
            this.m_rdbQXL_DS.Text = "单设";
            this.m_rdbQXL_DS.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.m_rdbCS_JYCP);
            this.panel21.Controls.Add(this.m_rdbCS_LTFK);
            this.panel21.Controls.Add(this.m_rdbCS_MT);
            this.panel21.Controls.Add(this.m_rdbCS_FCS);
            this.panel21.Controls.Add(this.m_rdbCS_WSCS);
            this.panel21.Location = new System.Drawing.Point(106, 111);
            this.panel21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(743, 33);
            this.panel21.TabIndex = 817;
            this.panel21.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCS_JYCP
            // 
            this.m_rdbCS_JYCP.AutoSize = true;
            this.m_rdbCS_JYCP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCS_JYCP.Location = new System.Drawing.Point(488, 4);
            this.m_rdbCS_JYCP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCS_JYCP.Name = "m_rdbCS_JYCP";
            this.m_rdbCS_JYCP.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCS_JYCP.TabIndex = 4;
            this.m_rdbCS_JYCP.TabStop = true;
            this.m_rdbCS_JYCP.Text = "简易棚厕";
            this.m_rdbCS_JYCP.UseVisualStyleBackColor = true;
            // 
            // m_rdbCS_LTFK
            // 
            this.m_rdbCS_LTFK.AutoSize = true;
            this.m_rdbCS_LTFK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCS_LTFK.Location = new System.Drawing.Point(386, 4);
            this.m_rdbCS_LTFK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCS_LTFK.Name = "m_rdbCS_LTFK";
            this.m_rdbCS_LTFK.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCS_LTFK.TabIndex = 3;
            this.m_rdbCS_LTFK.TabStop = true;
            this.m_rdbCS_LTFK.Text = "露天粪坑";
            this.m_rdbCS_LTFK.UseVisualStyleBackColor = true;
            // 
            // m_rdbCS_MT
            // 
            this.m_rdbCS_MT.AutoSize = true;
            this.m_rdbCS_MT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCS_MT.Location = new System.Drawing.Point(296, 4);
            this.m_rdbCS_MT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCS_MT.Name = "m_rdbCS_MT";
            this.m_rdbCS_MT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCS_MT.TabIndex = 2;
            this.m_rdbCS_MT.TabStop = true;
            this.m_rdbCS_MT.Text = "马桶";
            this.m_rdbCS_MT.UseVisualStyleBackColor = true;
            // 
            // m_rdbCS_FCS
            // 
            this.m_rdbCS_FCS.AutoSize = true;
            this.m_rdbCS_FCS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCS_FCS.Location = new System.Drawing.Point(101, 4);
            this.m_rdbCS_FCS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCS_FCS.Name = "m_rdbCS_FCS";
            this.m_rdbCS_FCS.Size = new System.Drawing.Size(138, 24);
            this.m_rdbCS_FCS.TabIndex = 1;
            this.m_rdbCS_FCS.TabStop = true;
            this.m_rdbCS_FCS.Text = "一格或两格粪池式";
            this.m_rdbCS_FCS.UseVisualStyleBackColor = true;
            // 
            // m_rdbCS_WSCS
            // 
            this.m_rdbCS_WSCS.AutoSize = true;
            this.m_rdbCS_WSCS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCS_WSCS.Location = new System.Drawing.Point(9, 4);
            this.m_rdbCS_WSCS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCS_WSCS.Name = "m_rdbCS_WSCS";
            this.m_rdbCS_WSCS.Size = new System.Drawing.Size(82, 24);
            this.m_rdbCS_WSCS.TabIndex = 0;
            this.m_rdbCS_WSCS.TabStop = true;
            this.m_rdbCS_WSCS.Text = "卫生厕所";
            this.m_rdbCS_WSCS.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.m_rdbYS_QT);
            this.panel20.Controls.Add(this.m_rdbYS_TS);
            this.panel20.Controls.Add(this.m_rdbYS_HHS);
            this.panel20.Controls.Add(this.m_rdbYS_JS);
            this.panel20.Controls.Add(this.m_rdbYS_GLS);
            this.panel20.Controls.Add(this.m_rdbYS_ZLS);
            this.panel20.Location = new System.Drawing.Point(106, 76);
            this.panel20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(743, 33);
            this.panel20.TabIndex = 816;
            this.panel20.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbYS_QT
            // 
            this.m_rdbYS_QT.AutoSize = true;
            this.m_rdbYS_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_QT.Location = new System.Drawing.Point(568, 4);
            this.m_rdbYS_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_QT.Name = "m_rdbYS_QT";
            this.m_rdbYS_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYS_QT.TabIndex = 5;
            this.m_rdbYS_QT.TabStop = true;
            this.m_rdbYS_QT.Text = "其他";
            this.m_rdbYS_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbYS_TS
            // 
            this.m_rdbYS_TS.AutoSize = true;
            this.m_rdbYS_TS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_TS.Location = new System.Drawing.Point(488, 4);
            this.m_rdbYS_TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_TS.Name = "m_rdbYS_TS";
            this.m_rdbYS_TS.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYS_TS.TabIndex = 4;
            this.m_rdbYS_TS.TabStop = true;
            this.m_rdbYS_TS.Text = "塘水";
            this.m_rdbYS_TS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYS_HHS
            // 
            this.m_rdbYS_HHS.AutoSize = true;
            this.m_rdbYS_HHS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_HHS.Location = new System.Drawing.Point(386, 4);
            this.m_rdbYS_HHS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_HHS.Name = "m_rdbYS_HHS";
            this.m_rdbYS_HHS.Size = new System.Drawing.Size(68, 24);
            this.m_rdbYS_HHS.TabIndex = 3;
            this.m_rdbYS_HHS.TabStop = true;
            this.m_rdbYS_HHS.Text = "河湖水";
            this.m_rdbYS_HHS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYS_JS
            // 
            this.m_rdbYS_JS.AutoSize = true;
            this.m_rdbYS_JS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_JS.Location = new System.Drawing.Point(296, 4);
            this.m_rdbYS_JS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_JS.Name = "m_rdbYS_JS";
            this.m_rdbYS_JS.Size = new System.Drawing.Size(54, 24);
            this.m_rdbYS_JS.TabIndex = 2;
            this.m_rdbYS_JS.TabStop = true;
            this.m_rdbYS_JS.Text = "井水";
            this.m_rdbYS_JS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYS_GLS
            // 
            this.m_rdbYS_GLS.AutoSize = true;
            this.m_rdbYS_GLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_GLS.Location = new System.Drawing.Point(101, 4);
            this.m_rdbYS_GLS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_GLS.Name = "m_rdbYS_GLS";
            this.m_rdbYS_GLS.Size = new System.Drawing.Size(124, 24);
            this.m_rdbYS_GLS.TabIndex = 1;
            this.m_rdbYS_GLS.TabStop = true;
            this.m_rdbYS_GLS.Text = "经净化过滤的水";
            this.m_rdbYS_GLS.UseVisualStyleBackColor = true;
            // 
            // m_rdbYS_ZLS
            // 
            this.m_rdbYS_ZLS.AutoSize = true;
            this.m_rdbYS_ZLS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbYS_ZLS.Location = new System.Drawing.Point(9, 4);
            this.m_rdbYS_ZLS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbYS_ZLS.Name = "m_rdbYS_ZLS";
            this.m_rdbYS_ZLS.Size = new System.Drawing.Size(68, 24);
            this.m_rdbYS_ZLS.TabIndex = 0;
            this.m_rdbYS_ZLS.TabStop = true;
            this.m_rdbYS_ZLS.Text = "自来水";
            this.m_rdbYS_ZLS.UseVisualStyleBackColor = true;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.m_rdbRLLX_QT);
            this.panel19.Controls.Add(this.m_rdbRLLX_CH);
            this.panel19.Controls.Add(this.m_rdbRLLX_ZQ);
            this.panel19.Controls.Add(this.m_rdbRLLX_TRQ);
            this.panel19.Controls.Add(this.m_rdbRLLX_M);
            this.panel19.Controls.Add(this.m_rdbRLLX_YHQ);
            this.panel19.Location = new System.Drawing.Point(106, 40);
            this.panel19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(743, 33);
            this.panel19.TabIndex = 815;
            this.panel19.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbRLLX_QT
            // 
            this.m_rdbRLLX_QT.AutoSize = true;
            this.m_rdbRLLX_QT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_QT.Location = new System.Drawing.Point(488, 4);
            this.m_rdbRLLX_QT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_QT.Name = "m_rdbRLLX_QT";
            this.m_rdbRLLX_QT.Size = new System.Drawing.Size(54, 24);
            this.m_rdbRLLX_QT.TabIndex = 5;
            this.m_rdbRLLX_QT.TabStop = true;
            this.m_rdbRLLX_QT.Text = "其他";
            this.m_rdbRLLX_QT.UseVisualStyleBackColor = true;
            // 
            // m_rdbRLLX_CH
            // 
            this.m_rdbRLLX_CH.AutoSize = true;
            this.m_rdbRLLX_CH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_CH.Location = new System.Drawing.Point(386, 4);
            this.m_rdbRLLX_CH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_CH.Name = "m_rdbRLLX_CH";
            this.m_rdbRLLX_CH.Size = new System.Drawing.Size(54, 24);
            this.m_rdbRLLX_CH.TabIndex = 4;
            this.m_rdbRLLX_CH.TabStop = true;
            this.m_rdbRLLX_CH.Text = "柴火";
            this.m_rdbRLLX_CH.UseVisualStyleBackColor = true;
            // 
            // m_rdbRLLX_ZQ
            // 
            this.m_rdbRLLX_ZQ.AutoSize = true;
            this.m_rdbRLLX_ZQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_ZQ.Location = new System.Drawing.Point(296, 4);
            this.m_rdbRLLX_ZQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_ZQ.Name = "m_rdbRLLX_ZQ";
            this.m_rdbRLLX_ZQ.Size = new System.Drawing.Size(54, 24);
            this.m_rdbRLLX_ZQ.TabIndex = 3;
            this.m_rdbRLLX_ZQ.TabStop = true;
            this.m_rdbRLLX_ZQ.Text = "沼气";
            this.m_rdbRLLX_ZQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbRLLX_TRQ
            // 
            this.m_rdbRLLX_TRQ.AutoSize = true;
            this.m_rdbRLLX_TRQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_TRQ.Location = new System.Drawing.Point(195, 4);
            this.m_rdbRLLX_TRQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_TRQ.Name = "m_rdbRLLX_TRQ";
            this.m_rdbRLLX_TRQ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbRLLX_TRQ.TabIndex = 2;
            this.m_rdbRLLX_TRQ.TabStop = true;
            this.m_rdbRLLX_TRQ.Text = "天然气";
            this.m_rdbRLLX_TRQ.UseVisualStyleBackColor = true;
            // 
            // m_rdbRLLX_M
            // 
            this.m_rdbRLLX_M.AutoSize = true;
            this.m_rdbRLLX_M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_M.Location = new System.Drawing.Point(101, 4);
            this.m_rdbRLLX_M.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_M.Name = "m_rdbRLLX_M";
            this.m_rdbRLLX_M.Size = new System.Drawing.Size(40, 24);
            this.m_rdbRLLX_M.TabIndex = 1;
            this.m_rdbRLLX_M.TabStop = true;
            this.m_rdbRLLX_M.Text = "煤";
            this.m_rdbRLLX_M.UseVisualStyleBackColor = true;
            // 
            // m_rdbRLLX_YHQ
            // 
            this.m_rdbRLLX_YHQ.AutoSize = true;
            this.m_rdbRLLX_YHQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbRLLX_YHQ.Location = new System.Drawing.Point(9, 4);
            this.m_rdbRLLX_YHQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbRLLX_YHQ.Name = "m_rdbRLLX_YHQ";
            this.m_rdbRLLX_YHQ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbRLLX_YHQ.TabIndex = 0;
            this.m_rdbRLLX_YHQ.TabStop = true;
            this.m_rdbRLLX_YHQ.Text = "液化气";
            this.m_rdbRLLX_YHQ.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.m_rdbCFPF_YC);
            this.panel18.Controls.Add(this.m_rdbCFPF_HQC);
            this.panel18.Controls.Add(this.m_rdbCFPF_YYJ);
            this.panel18.Controls.Add(this.m_rdbCFPF_W);
            this.panel18.Location = new System.Drawing.Point(106, 4);
            this.panel18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(743, 33);
            this.panel18.TabIndex = 814;
            this.panel18.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbCFPF_YC
            // 
            this.m_rdbCFPF_YC.AutoSize = true;
            this.m_rdbCFPF_YC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCFPF_YC.Location = new System.Drawing.Point(296, 4);
            this.m_rdbCFPF_YC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCFPF_YC.Name = "m_rdbCFPF_YC";
            this.m_rdbCFPF_YC.Size = new System.Drawing.Size(54, 24);
            this.m_rdbCFPF_YC.TabIndex = 3;
            this.m_rdbCFPF_YC.TabStop = true;
            this.m_rdbCFPF_YC.Text = "烟囱";
            this.m_rdbCFPF_YC.UseVisualStyleBackColor = true;
            // 
            // m_rdbCFPF_HQC
            // 
            this.m_rdbCFPF_HQC.AutoSize = true;
            this.m_rdbCFPF_HQC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCFPF_HQC.Location = new System.Drawing.Point(195, 4);
            this.m_rdbCFPF_HQC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCFPF_HQC.Name = "m_rdbCFPF_HQC";
            this.m_rdbCFPF_HQC.Size = new System.Drawing.Size(68, 24);
            this.m_rdbCFPF_HQC.TabIndex = 2;
            this.m_rdbCFPF_HQC.TabStop = true;
            this.m_rdbCFPF_HQC.Text = "换气扇";
            this.m_rdbCFPF_HQC.UseVisualStyleBackColor = true;
            // 
            // m_rdbCFPF_YYJ
            // 
            this.m_rdbCFPF_YYJ.AutoSize = true;
            this.m_rdbCFPF_YYJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCFPF_YYJ.Location = new System.Drawing.Point(101, 4);
            this.m_rdbCFPF_YYJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCFPF_YYJ.Name = "m_rdbCFPF_YYJ";
            this.m_rdbCFPF_YYJ.Size = new System.Drawing.Size(68, 24);
            this.m_rdbCFPF_YYJ.TabIndex = 1;
            this.m_rdbCFPF_YYJ.TabStop = true;
            this.m_rdbCFPF_YYJ.Text = "油烟机";
            this.m_rdbCFPF_YYJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbCFPF_W
            // 
            this.m_rdbCFPF_W.AutoSize = true;
            this.m_rdbCFPF_W.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCFPF_W.Location = new System.Drawing.Point(9, 4);
            this.m_rdbCFPF_W.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCFPF_W.Name = "m_rdbCFPF_W";
            this.m_rdbCFPF_W.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCFPF_W.TabIndex = 0;
            this.m_rdbCFPF_W.TabStop = true;
            this.m_rdbCFPF_W.Text = "无";
            this.m_rdbCFPF_W.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 153);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(94, 20);
            this.label30.TabIndex = 813;
            this.label30.Tag = "";
            this.label30.Text = "禽     畜    栏 :";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(7, 117);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(96, 20);
            this.label27.TabIndex = 812;
            this.label27.Tag = "";
            this.label27.Text = "厕             所 :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 20);
            this.label26.TabIndex = 811;
            this.label26.Tag = "";
            this.label26.Text = "饮             水 :";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 20);
            this.label25.TabIndex = 810;
            this.label25.Tag = "";
            this.label25.Text = "燃  料  类  型 :";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 9);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 20);
            this.label23.TabIndex = 809;
            this.label23.Tag = "";
            this.label23.Text = "厨房排风设施:";
            // 
            // m_cmbExpose
            // 
            this.m_cmbExpose.FormattingEnabled = true;
            this.m_cmbExpose.Items.AddRange(new object[] {
            "无",
            "化学品",
            "毒物",
            "射线"});
            this.m_cmbExpose.Location = new System.Drawing.Point(890, 341);
            this.m_cmbExpose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbExpose.Name = "m_cmbExpose";
            this.m_cmbExpose.Size = new System.Drawing.Size(195, 28);
            this.m_cmbExpose.TabIndex = 812;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(818, 345);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(66, 20);
            this.label31.TabIndex = 811;
            this.label31.Text = "暴  露 史:";
            // 
            // cmbJZSX
            // 
            this.cmbJZSX.FormattingEnabled = true;
            this.cmbJZSX.Items.AddRange(new object[] {
            "本点",
            "本市",
            "常住流动",
            "其它"});
            this.cmbJZSX.Location = new System.Drawing.Point(584, 226);
            this.cmbJZSX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbJZSX.Name = "cmbJZSX";
            this.cmbJZSX.Size = new System.Drawing.Size(192, 28);
            this.cmbJZSX.TabIndex = 807;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(512, 230);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 20);
            this.label21.TabIndex = 806;
            this.label21.Text = "居住属性:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(513, 379);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 20);
            this.label19.TabIndex = 802;
            this.label19.Text = "专项管理:";
            // 
            // ctlTextBox1
            // 
            this.ctlTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTextBox1.Location = new System.Drawing.Point(890, 227);
            this.ctlTextBox1.m_InputType = ControlLibrary.ctlTextBox.InputType.Int;
            this.ctlTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlTextBox1.MaxLength = 6;
            this.ctlTextBox1.Name = "ctlTextBox1";
            this.ctlTextBox1.Size = new System.Drawing.Size(195, 26);
            this.ctlTextBox1.TabIndex = 35;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(816, 230);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 20);
            this.label18.TabIndex = 141;
            this.label18.Text = "邮政编码:";
            // 
            // m_txtRemarks
            // 
            this.m_txtRemarks.Location = new System.Drawing.Point(91, 376);
            this.m_txtRemarks.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRemarks.Name = "m_txtRemarks";
            this.m_txtRemarks.Size = new System.Drawing.Size(399, 26);
            this.m_txtRemarks.TabIndex = 47;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(18, 379);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 20);
            this.label17.TabIndex = 135;
            this.label17.Text = "备      注:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(474, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(138, 20);
            this.label16.TabIndex = 134;
            this.label16.Text = "家庭医生式服务签约:";
            // 
            // m_lbPingZhong
            // 
            this.m_lbPingZhong.AutoSize = true;
            this.m_lbPingZhong.BackColor = System.Drawing.Color.White;
            this.m_lbPingZhong.Location = new System.Drawing.Point(822, 379);
            this.m_lbPingZhong.Name = "m_lbPingZhong";
            this.m_lbPingZhong.Size = new System.Drawing.Size(62, 20);
            this.m_lbPingZhong.TabIndex = 119;
            this.m_lbPingZhong.Text = "平 安 钟:";
            this.m_lbPingZhong.Visible = false;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.BackColor = System.Drawing.Color.White;
            this.label120.Location = new System.Drawing.Point(17, 345);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(68, 20);
            this.label120.TabIndex = 102;
            this.label120.Text = "遗传病史:";
            // 
            // m_panlPingZhong
            // 
            this.m_panlPingZhong.BackColor = System.Drawing.Color.White;
            this.m_panlPingZhong.Controls.Add(this.m_rdbPingZhong_Yes);
            this.m_panlPingZhong.Controls.Add(this.m_rdbPingZhong_No);
            this.m_panlPingZhong.Location = new System.Drawing.Point(890, 372);
            this.m_panlPingZhong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_panlPingZhong.Name = "m_panlPingZhong";
            this.m_panlPingZhong.Size = new System.Drawing.Size(143, 32);
            this.m_panlPingZhong.TabIndex = 36;
            this.m_panlPingZhong.Visible = false;
            this.m_panlPingZhong.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PaintPanel);
            // 
            // m_rdbPingZhong_Yes
            // 
            this.m_rdbPingZhong_Yes.AutoSize = true;
            this.m_rdbPingZhong_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPingZhong_Yes.Location = new System.Drawing.Point(78, 3);
            this.m_rdbPingZhong_Yes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbPingZhong_Yes.Name = "m_rdbPingZhong_Yes";
            this.m_rdbPingZhong_Yes.Size = new System.Drawing.Size(40, 24);
            this.m_rdbPingZhong_Yes.TabIndex = 1;
            this.m_rdbPingZhong_Yes.Text = "是";
            this.m_rdbPingZhong_Yes.UseVisualStyleBackColor = true;
            // 
            // m_rdbPingZhong_No
            // 
            this.m_rdbPingZhong_No.AutoSize = true;
            this.m_rdbPingZhong_No.Checked = true;
            this.m_rdbPingZhong_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbPingZhong_No.Location = new System.Drawing.Point(22, 3);
            this.m_rdbPingZhong_No.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbPingZhong_No.Name = "m_rdbPingZhong_No";
            this.m_rdbPingZhong_No.Size = new System.Drawing.Size(40, 24);
            this.m_rdbPingZhong_No.TabIndex = 0;
            this.m_rdbPingZhong_No.TabStop = true;
            this.m_rdbPingZhong_No.Text = "否";
            this.m_rdbPingZhong_No.UseVisualStyleBackColor = true;
            // 
            // m_txtGeneticDiseaseHistory
            // 
            this.m_txtGeneticDiseaseHistory.Location = new System.Drawing.Point(90, 342);
            this.m_txtGeneticDiseaseHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtGeneticDiseaseHistory.MaxLength = 500;
            this.m_txtGeneticDiseaseHistory.Name = "m_txtGeneticDiseaseHistory";
            this.m_txtGeneticDiseaseHistory.Size = new System.Drawing.Size(400, 26);
            this.m_txtGeneticDiseaseHistory.TabIndex = 43;
            this.m_txtGeneticDiseaseHistory.Text = "无";
            this.m_txtGeneticDiseaseHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(816, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 123;
            this.label12.Text = "签约时间:";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.BackColor = System.Drawing.Color.White;
            this.label117.Location = new System.Drawing.Point(512, 345);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(68, 20);
            this.label117.TabIndex = 99;
            this.label117.Text = "残疾情况:";
            // 
            // m_txtDeformityCase
            // 
            this.m_txtDeformityCase.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDeformityCase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDeformityCase.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_txtDeformityCase.Location = new System.Drawing.Point(586, 342);
            this.m_txtDeformityCase.m_dgvAlign = ControlLibrary.txtDataGridView.enumDgvAlign.Right;
            this.m_txtDeformityCase.m_dgvDataSource = null;
            this.m_txtDeformityCase.m_dgvLocation = new System.Drawing.Point(0, 22);
            this.m_txtDeformityCase.m_dgvSize = new System.Drawing.Size(346, 137);
            this.m_txtDeformityCase.m_intPopertyColumnIndex = 1;
            this.m_txtDeformityCase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtDeformityCase.Name = "m_txtDeformityCase";
            this.m_txtDeformityCase.Size = new System.Drawing.Size(190, 26);
            this.m_txtDeformityCase.TabIndex = 44;
            this.m_txtDeformityCase.TextChanged += new System.EventHandler(this.m_txtDeformityCase_TextChanged);
            this.m_txtDeformityCase.Enter += new System.EventHandler(this.m_txtDeformityCase_Enter);
            this.m_txtDeformityCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            this.m_txtDeformityCase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDeformityCase_KeyPress);
            // 
            // m_txtAddressProvince
            // 
            this.m_txtAddressProvince.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FieldsArrSave;
            this.m_txtAddressProvince.Location = new System.Drawing.Point(116, 193);
            this.m_txtAddressProvince.m_blnFocuseShow = true;
            this.m_txtAddressProvince.m_blnIsReGetData = false;
            this.m_txtAddressProvince.m_blnPagination = false;
            this.m_txtAddressProvince.m_BlnSendTabSelectOK = true;
            this.m_txtAddressProvince.m_dtbDataSourse = null;
            this.m_txtAddressProvince.m_intDelayTime = 100;
            this.m_txtAddressProvince.m_intPageRows = 10;
            this.m_txtAddressProvince.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtAddressProvince.m_listViewSize = new System.Drawing.Point(200, 130);
            this.m_txtAddressProvince.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtAddressProvince.m_strSaveField = "dictseqid_chr";
            this.m_txtAddressProvince.m_strShowField = "dictname_vchr";
            this.m_txtAddressProvince.m_strSQL = null;
            this.m_txtAddressProvince.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtAddressProvince.Name = "m_txtAddressProvince";
            this.m_txtAddressProvince.Size = new System.Drawing.Size(85, 26);
            this.m_txtAddressProvince.TabIndex = 27;
            this.m_txtAddressProvince.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressProvince_ItemSelectedOK);
            this.m_txtAddressProvince.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressProvince_GetListDataSource);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(17, 195);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 20);
            this.label24.TabIndex = 30;
            this.label24.Text = "家庭地址:";
            // 
            // m_lblComplete
            // 
            this.m_lblComplete.AutoSize = true;
            this.m_lblComplete.BackColor = System.Drawing.Color.Cyan;
            this.m_lblComplete.Location = new System.Drawing.Point(530, 2367);
            this.m_lblComplete.Name = "m_lblComplete";
            this.m_lblComplete.Size = new System.Drawing.Size(68, 20);
            this.m_lblComplete.TabIndex = 120;
            this.m_lblComplete.Text = "是否完善:";
            this.m_lblComplete.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Location = new System.Drawing.Point(86, 195);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(26, 20);
            this.label37.TabIndex = 30;
            this.label37.Text = "省:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Location = new System.Drawing.Point(207, 195);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(26, 20);
            this.label39.TabIndex = 30;
            this.label39.Text = "市:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Location = new System.Drawing.Point(338, 195);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(26, 20);
            this.label40.TabIndex = 30;
            this.label40.Text = "县:";
            // 
            // m_plnComplete
            // 
            this.m_plnComplete.BackColor = System.Drawing.Color.Cyan;
            this.m_plnComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_plnComplete.Controls.Add(this.m_rdbCompleteYes);
            this.m_plnComplete.Controls.Add(this.m_rdbCompleteNo);
            this.m_plnComplete.Location = new System.Drawing.Point(611, 2363);
            this.m_plnComplete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_plnComplete.Name = "m_plnComplete";
            this.m_plnComplete.Size = new System.Drawing.Size(143, 35);
            this.m_plnComplete.TabIndex = 51;
            this.m_plnComplete.Visible = false;
            // 
            // m_rdbCompleteYes
            // 
            this.m_rdbCompleteYes.AutoSize = true;
            this.m_rdbCompleteYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCompleteYes.Location = new System.Drawing.Point(75, 3);
            this.m_rdbCompleteYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCompleteYes.Name = "m_rdbCompleteYes";
            this.m_rdbCompleteYes.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCompleteYes.TabIndex = 1;
            this.m_rdbCompleteYes.Text = "是";
            this.m_rdbCompleteYes.UseVisualStyleBackColor = true;
            // 
            // m_rdbCompleteNo
            // 
            this.m_rdbCompleteNo.AutoSize = true;
            this.m_rdbCompleteNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbCompleteNo.Location = new System.Drawing.Point(19, 4);
            this.m_rdbCompleteNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_rdbCompleteNo.Name = "m_rdbCompleteNo";
            this.m_rdbCompleteNo.Size = new System.Drawing.Size(40, 24);
            this.m_rdbCompleteNo.TabIndex = 0;
            this.m_rdbCompleteNo.Text = "否";
            this.m_rdbCompleteNo.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Location = new System.Drawing.Point(520, 195);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(26, 20);
            this.label41.TabIndex = 30;
            this.label41.Text = "乡:";
            // 
            // m_txtEntryPerson
            // 
            this.m_txtEntryPerson.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FieldsArrSave;
            this.m_txtEntryPerson.Location = new System.Drawing.Point(586, 306);
            this.m_txtEntryPerson.m_blnFocuseShow = true;
            this.m_txtEntryPerson.m_blnIsReGetData = false;
            this.m_txtEntryPerson.m_blnPagination = false;
            this.m_txtEntryPerson.m_BlnSendTabSelectOK = true;
            this.m_txtEntryPerson.m_dtbDataSourse = null;
            this.m_txtEntryPerson.m_intDelayTime = 100;
            this.m_txtEntryPerson.m_intPageRows = 10;
            this.m_txtEntryPerson.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Right;
            this.m_txtEntryPerson.m_listViewSize = new System.Drawing.Point(260, 125);
            this.m_txtEntryPerson.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.m_txtEntryPerson.m_strSaveField = "empid_chr";
            this.m_txtEntryPerson.m_strShowField = "lastname_vchr";
            this.m_txtEntryPerson.m_strSQL = null;
            this.m_txtEntryPerson.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEntryPerson.Name = "m_txtEntryPerson";
            this.m_txtEntryPerson.Size = new System.Drawing.Size(190, 26);
            this.m_txtEntryPerson.TabIndex = 41;
            this.m_txtEntryPerson.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtEntryPerson_GetListDataSource);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(705, 195);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(26, 20);
            this.label45.TabIndex = 30;
            this.label45.Text = "村:";
            // 
            // m_dtpQYDate
            // 
            this.m_dtpQYDate.BackColor = System.Drawing.Color.White;
            this.m_dtpQYDate.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpQYDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpQYDate.Location = new System.Drawing.Point(890, 56);
            this.m_dtpQYDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.yyyy年MM月dd日;
            this.m_dtpQYDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpQYDate.Mask = "0000年90月90日";
            this.m_dtpQYDate.Name = "m_dtpQYDate";
            this.m_dtpQYDate.Size = new System.Drawing.Size(195, 26);
            this.m_dtpQYDate.TabIndex = 20;
            this.m_dtpQYDate.ValidatingType = typeof(System.DateTime);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(17, 230);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(68, 20);
            this.label29.TabIndex = 30;
            this.label29.Text = "户口地址:";
            // 
            // m_txtNativateAdd
            // 
            this.m_txtNativateAdd.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.FieldsArrSave;
            this.m_txtNativateAdd.Location = new System.Drawing.Point(90, 227);
            this.m_txtNativateAdd.m_blnFocuseShow = true;
            this.m_txtNativateAdd.m_blnIsReGetData = false;
            this.m_txtNativateAdd.m_blnPagination = false;
            this.m_txtNativateAdd.m_BlnSendTabSelectOK = true;
            this.m_txtNativateAdd.m_dtbDataSourse = null;
            this.m_txtNativateAdd.m_intDelayTime = 100;
            this.m_txtNativateAdd.m_intPageRows = 10;
            this.m_txtNativateAdd.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtNativateAdd.m_listViewSize = new System.Drawing.Point(339, 150);
            this.m_txtNativateAdd.m_strFieldsArr = new string[] {
        "dictdefinecode_vchr",
        "dictname_vchr",
        "pycode_chr"};
            this.m_txtNativateAdd.m_strSaveField = "dictseqid_chr";
            this.m_txtNativateAdd.m_strShowField = "dictname_vchr";
            this.m_txtNativateAdd.m_strSQL = null;
            this.m_txtNativateAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtNativateAdd.Name = "m_txtNativateAdd";
            this.m_txtNativateAdd.Size = new System.Drawing.Size(400, 26);
            this.m_txtNativateAdd.TabIndex = 34;
            this.m_txtNativateAdd.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNativateAdd_GetListDataSource);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.BackColor = System.Drawing.Color.White;
            this.label119.Location = new System.Drawing.Point(14, 308);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(68, 20);
            this.label119.TabIndex = 100;
            this.label119.Text = "建档单位:";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.BackColor = System.Drawing.Color.White;
            this.label118.Location = new System.Drawing.Point(14, 268);
        }
    }
}
