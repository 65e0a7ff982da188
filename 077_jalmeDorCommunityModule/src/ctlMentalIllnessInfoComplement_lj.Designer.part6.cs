/*
 * Sets layout, captions and event handlers for the follow-up and emergency-record controls.
 */
using jalmeDor.Base.Control;
namespace jalmeDor.CommunityModule
{
    partial class ctlMentalIllnessInfoComplement_lj
    {
        /// <summary>
        /// InitializeComponent runs this last of its six setup parts.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.cbo_BQSF_ZShi.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShi.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_ZShi.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_ZShi.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShi.Location = new System.Drawing.Point(297, 86);
            this.cbo_BQSF_ZShi.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_ZShi.MaxLength = 200;
            this.cbo_BQSF_ZShi.Name = "cbo_BQSF_ZShi";
            this.cbo_BQSF_ZShi.SelectedIndex = -1;
            this.cbo_BQSF_ZShi.SelectedItem = null;
            this.cbo_BQSF_ZShi.SelectionStart = 0;
            this.cbo_BQSF_ZShi.Size = new System.Drawing.Size(77, 23);
            this.cbo_BQSF_ZShi.TabIndex = 3;
            this.cbo_BQSF_ZShi.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_ZShi.TextForeColor = System.Drawing.Color.Black;
            // 
            // cbo_BQSF_BL
            // 
            this.cbo_BQSF_BL.AccessibleDescription = "";
            this.cbo_BQSF_BL.BorderColor = System.Drawing.Color.Black;
            this.cbo_BQSF_BL.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_BQSF_BL.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_BQSF_BL.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_BL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_BQSF_BL.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_BL.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_BQSF_BL.ListBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_BL.ListForeColor = System.Drawing.Color.Black;
            this.cbo_BQSF_BL.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_BQSF_BL.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_BQSF_BL.Location = new System.Drawing.Point(93, 86);
            this.cbo_BQSF_BL.m_BlnEnableItemEventMenu = true;
            this.cbo_BQSF_BL.MaxLength = 200;
            this.cbo_BQSF_BL.Name = "cbo_BQSF_BL";
            this.cbo_BQSF_BL.SelectedIndex = -1;
            this.cbo_BQSF_BL.SelectedItem = null;
            this.cbo_BQSF_BL.SelectionStart = 0;
            this.cbo_BQSF_BL.Size = new System.Drawing.Size(77, 23);
            this.cbo_BQSF_BL.TabIndex = 2;
            this.cbo_BQSF_BL.TextBackColor = System.Drawing.Color.White;
            this.cbo_BQSF_BL.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel45
            // 
            this.panel45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel45.Controls.Add(this.rdb_SFYY_ZZ);
            this.panel45.Controls.Add(this.rdb_SFYY_SFYYBM);
            this.panel45.Controls.Add(this.rdb_SFYY_JJ);
            this.panel45.Controls.Add(this.rdb_SFYY_QJ);
            this.panel45.Controls.Add(this.rdb_SFYY_SW);
            this.panel45.Location = new System.Drawing.Point(93, 46);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(347, 30);
            this.panel45.TabIndex = 1;
            // 
            // rdb_SFYY_ZZ
            // 
            this.rdb_SFYY_ZZ.AutoSize = true;
            this.rdb_SFYY_ZZ.Location = new System.Drawing.Point(289, 5);
            this.rdb_SFYY_ZZ.Name = "rdb_SFYY_ZZ";
            this.rdb_SFYY_ZZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFYY_ZZ.TabIndex = 4;
            this.rdb_SFYY_ZZ.TabStop = true;
            this.rdb_SFYY_ZZ.Text = "终止";
            this.rdb_SFYY_ZZ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFYY_SFYYBM
            // 
            this.rdb_SFYY_SFYYBM.AutoSize = true;
            this.rdb_SFYY_SFYYBM.Location = new System.Drawing.Point(176, 5);
            this.rdb_SFYY_SFYYBM.Name = "rdb_SFYY_SFYYBM";
            this.rdb_SFYY_SFYYBM.Size = new System.Drawing.Size(109, 18);
            this.rdb_SFYY_SFYYBM.TabIndex = 3;
            this.rdb_SFYY_SFYYBM.TabStop = true;
            this.rdb_SFYY_SFYYBM.Text = "失访原因不明";
            this.rdb_SFYY_SFYYBM.UseVisualStyleBackColor = true;
            // 
            // rdb_SFYY_JJ
            // 
            this.rdb_SFYY_JJ.AutoSize = true;
            this.rdb_SFYY_JJ.Location = new System.Drawing.Point(127, 5);
            this.rdb_SFYY_JJ.Name = "rdb_SFYY_JJ";
            this.rdb_SFYY_JJ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFYY_JJ.TabIndex = 2;
            this.rdb_SFYY_JJ.TabStop = true;
            this.rdb_SFYY_JJ.Text = "拒绝";
            this.rdb_SFYY_JJ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFYY_QJ
            // 
            this.rdb_SFYY_QJ.AutoSize = true;
            this.rdb_SFYY_QJ.Location = new System.Drawing.Point(68, 5);
            this.rdb_SFYY_QJ.Name = "rdb_SFYY_QJ";
            this.rdb_SFYY_QJ.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFYY_QJ.TabIndex = 1;
            this.rdb_SFYY_QJ.TabStop = true;
            this.rdb_SFYY_QJ.Text = "迁居";
            this.rdb_SFYY_QJ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFYY_SW
            // 
            this.rdb_SFYY_SW.AutoSize = true;
            this.rdb_SFYY_SW.Location = new System.Drawing.Point(5, 5);
            this.rdb_SFYY_SW.Name = "rdb_SFYY_SW";
            this.rdb_SFYY_SW.Size = new System.Drawing.Size(53, 18);
            this.rdb_SFYY_SW.TabIndex = 0;
            this.rdb_SFYY_SW.TabStop = true;
            this.rdb_SFYY_SW.Text = "死亡";
            this.rdb_SFYY_SW.UseVisualStyleBackColor = true;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(4, 429);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(91, 14);
            this.label124.TabIndex = 142;
            this.label124.Text = "随访医生签名";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(-1, 368);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(98, 14);
            this.label123.TabIndex = 142;
            this.label123.Text = "治  疗  药 物";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(-1, 331);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(98, 14);
            this.label122.TabIndex = 142;
            this.label122.Text = "病  情  变 化";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(3, 295);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(91, 14);
            this.label121.TabIndex = 142;
            this.label121.Text = "不  良 反 应";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(2, 260);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(91, 14);
            this.label120.TabIndex = 142;
            this.label120.Text = "服        药";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(3, 225);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(91, 14);
            this.label119.TabIndex = 142;
            this.label119.Text = "服  药 方 式";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(3, 195);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(91, 14);
            this.label118.TabIndex = 142;
            this.label118.Text = "依   从   性";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(3, 152);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(91, 14);
            this.label117.TabIndex = 142;
            this.label117.Text = "未 治  原 因";
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(3, 119);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(91, 14);
            this.label113.TabIndex = 142;
            this.label113.Text = "接受治疗方式";
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(676, 90);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(21, 14);
            this.label115.TabIndex = 142;
            this.label115.Text = "次";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(825, 90);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(21, 14);
            this.label116.TabIndex = 142;
            this.label116.Text = "次";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(715, 90);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(35, 14);
            this.label110.TabIndex = 142;
            this.label110.Text = "自伤";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(529, 90);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(21, 14);
            this.label114.TabIndex = 142;
            this.label114.Text = "次";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(262, 90);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(35, 14);
            this.label107.TabIndex = 142;
            this.label107.Text = "肇事";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(377, 90);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(21, 14);
            this.label112.TabIndex = 142;
            this.label112.Text = "次";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(565, 90);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(35, 14);
            this.label109.TabIndex = 142;
            this.label109.Text = "自杀";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(3, 90);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(91, 14);
            this.label106.TabIndex = 142;
            this.label106.Text = "暴        力";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(418, 90);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(35, 14);
            this.label111.TabIndex = 142;
            this.label111.Text = "肇祸";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(169, 90);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(84, 14);
            this.label108.TabIndex = 142;
            this.label108.Text = "0-5级（次）";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(7, 54);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(84, 14);
            this.label105.TabIndex = 142;
            this.label105.Text = "失 访 原 因";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(6, 18);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(84, 14);
            this.label104.TabIndex = 142;
            this.label104.Text = "* 随访 日期";
            // 
            // tim_BQSF_SFDate
            // 
            this.tim_BQSF_SFDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_BQSF_SFDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_BQSF_SFDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_BQSF_SFDate.Location = new System.Drawing.Point(93, 14);
            this.tim_BQSF_SFDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateOnly;
            this.tim_BQSF_SFDate.Mask = "0000年90月90日";
            this.tim_BQSF_SFDate.Name = "tim_BQSF_SFDate";
            this.tim_BQSF_SFDate.Size = new System.Drawing.Size(124, 23);
            this.tim_BQSF_SFDate.TabIndex = 0;
            this.tim_BQSF_SFDate.ValidatingType = typeof(System.DateTime);
            // 
            // emetrerecord
            // 
            this.emetrerecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.emetrerecord.Controls.Add(this.tabControl2);
            this.emetrerecord.Location = new System.Drawing.Point(4, 23);
            this.emetrerecord.Name = "emetrerecord";
            this.emetrerecord.Size = new System.Drawing.Size(867, 459);
            this.emetrerecord.TabIndex = 5;
            this.emetrerecord.Text = "特别情况和应急处理记录";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.emetrerecordOne);
            this.tabControl2.Controls.Add(this.emetrerecordTwo);
            this.tabControl2.Location = new System.Drawing.Point(1, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(870, 461);
            this.tabControl2.TabIndex = 2;
            // 
            // emetrerecordOne
            // 
            this.emetrerecordOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.emetrerecordOne.Controls.Add(this.panel53);
            this.emetrerecordOne.Location = new System.Drawing.Point(4, 23);
            this.emetrerecordOne.Name = "emetrerecordOne";
            this.emetrerecordOne.Padding = new System.Windows.Forms.Padding(3);
            this.emetrerecordOne.Size = new System.Drawing.Size(862, 434);
            this.emetrerecordOne.TabIndex = 0;
            this.emetrerecordOne.Text = "第一页";
            // 
            // panel53
            // 
            this.panel53.Controls.Add(this.groupBox2);
            this.panel53.Controls.Add(this.groupBox1);
            this.panel53.Location = new System.Drawing.Point(1, 1);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(870, 473);
            this.panel53.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.lsv_drugcure);
            this.groupBox2.Controls.Add(this.label141);
            this.groupBox2.Controls.Add(this.label127);
            this.groupBox2.Controls.Add(this.panel54);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox2.Location = new System.Drawing.Point(10, 213);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(827, 205);
            this.groupBox2.TabIndex = 150;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "应急处置方式";
            // 
            // lsv_drugcure
            // 
            this.lsv_drugcure.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lsv_drugcure.ContextMenuStrip = this.contextMenuStrip1;
            this.lsv_drugcure.FullRowSelect = true;
            this.lsv_drugcure.GridLines = true;
            this.lsv_drugcure.HideSelection = false;
            this.lsv_drugcure.Location = new System.Drawing.Point(97, 85);
            this.lsv_drugcure.MultiSelect = false;
            this.lsv_drugcure.Name = "lsv_drugcure";
            this.lsv_drugcure.Size = new System.Drawing.Size(717, 113);
            this.lsv_drugcure.TabIndex = 1;
            this.lsv_drugcure.UseCompatibleStateImageBehavior = false;
            this.lsv_drugcure.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 53;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "药物名称";
            this.columnHeader2.Width = 160;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "剂量";
            this.columnHeader3.Width = 65;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "单位";
            this.columnHeader4.Width = 50;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "用药途径";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "效果";
            this.columnHeader6.Width = 120;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "其它";
            this.columnHeader7.Width = 145;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniModify,
            this.mniDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 48);
            // 
            // mniModify
            // 
            this.mniModify.Name = "mniModify";
            this.mniModify.Size = new System.Drawing.Size(142, 22);
            this.mniModify.Text = "编辑用药情况";
            this.mniModify.Click += new System.EventHandler(this.mniModify_Click);
            // 
            // mniDelete
            // 
            this.mniDelete.Name = "mniDelete";
            this.mniDelete.Size = new System.Drawing.Size(142, 22);
            this.mniDelete.Text = "删除";
            this.mniDelete.Click += new System.EventHandler(this.mniDelete_Click);
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label141.Location = new System.Drawing.Point(15, 92);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(84, 14);
            this.label141.TabIndex = 0;
            this.label141.Text = "药 物 治 疗";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label127.Location = new System.Drawing.Point(18, 24);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(77, 14);
            this.label127.TabIndex = 0;
            this.label127.Text = "非药物干预";
            // 
            // panel54
            // 
            this.panel54.BackColor = System.Drawing.Color.White;
            this.panel54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel54.Controls.Add(this.label135);
            this.panel54.Controls.Add(this.label134);
            this.panel54.Controls.Add(this.panel62);
            this.panel54.Controls.Add(this.panel55);
            this.panel54.Controls.Add(this.cbo_YJCZFS_QT);
            this.panel54.Controls.Add(this.label136);
            this.panel54.Controls.Add(this.label133);
            this.panel54.Controls.Add(this.panel61);
            this.panel54.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel54.Location = new System.Drawing.Point(97, 20);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(717, 59);
            this.panel54.TabIndex = 0;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(544, 7);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(63, 14);
            this.label135.TabIndex = 0;
            this.label135.Text = "躯体约束";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(281, 7);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(35, 14);
            this.label134.TabIndex = 0;
            this.label134.Text = "安慰";
            // 
            // panel62
            // 
            this.panel62.Controls.Add(this.rdb_YJCZFS_QTYSN);
            this.panel62.Controls.Add(this.rdb_YJCZFS_QTYSY);
            this.panel62.Location = new System.Drawing.Point(611, 2);
            this.panel62.Name = "panel62";
            this.panel62.Size = new System.Drawing.Size(88, 25);
            this.panel62.TabIndex = 2;
            // 
            // rdb_YJCZFS_QTYSN
            // 
            this.rdb_YJCZFS_QTYSN.AutoSize = true;
            this.rdb_YJCZFS_QTYSN.Location = new System.Drawing.Point(48, 3);
            this.rdb_YJCZFS_QTYSN.Name = "rdb_YJCZFS_QTYSN";
            this.rdb_YJCZFS_QTYSN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_QTYSN.TabIndex = 1;
            this.rdb_YJCZFS_QTYSN.TabStop = true;
            this.rdb_YJCZFS_QTYSN.Text = "否";
            this.rdb_YJCZFS_QTYSN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_QTYSY
            // 
            this.rdb_YJCZFS_QTYSY.AutoSize = true;
            this.rdb_YJCZFS_QTYSY.Location = new System.Drawing.Point(3, 3);
            this.rdb_YJCZFS_QTYSY.Name = "rdb_YJCZFS_QTYSY";
            this.rdb_YJCZFS_QTYSY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_QTYSY.TabIndex = 0;
            this.rdb_YJCZFS_QTYSY.TabStop = true;
            this.rdb_YJCZFS_QTYSY.Text = "是";
            this.rdb_YJCZFS_QTYSY.UseVisualStyleBackColor = true;
            // 
            // panel55
            // 
            this.panel55.Controls.Add(this.rdb_YJCZFS_AWN);
            this.panel55.Controls.Add(this.rdb_YJCZFS_AWY);
            this.panel55.Location = new System.Drawing.Point(318, 2);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(88, 25);
            this.panel55.TabIndex = 1;
            // 
            // rdb_YJCZFS_AWN
            // 
            this.rdb_YJCZFS_AWN.AutoSize = true;
            this.rdb_YJCZFS_AWN.Location = new System.Drawing.Point(48, 3);
            this.rdb_YJCZFS_AWN.Name = "rdb_YJCZFS_AWN";
            this.rdb_YJCZFS_AWN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_AWN.TabIndex = 1;
            this.rdb_YJCZFS_AWN.TabStop = true;
            this.rdb_YJCZFS_AWN.Text = "否";
            this.rdb_YJCZFS_AWN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_AWY
            // 
            this.rdb_YJCZFS_AWY.AutoSize = true;
            this.rdb_YJCZFS_AWY.Location = new System.Drawing.Point(3, 3);
            this.rdb_YJCZFS_AWY.Name = "rdb_YJCZFS_AWY";
            this.rdb_YJCZFS_AWY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_AWY.TabIndex = 0;
            this.rdb_YJCZFS_AWY.TabStop = true;
            this.rdb_YJCZFS_AWY.Text = "是";
            this.rdb_YJCZFS_AWY.UseVisualStyleBackColor = true;
            // 
            // cbo_YJCZFS_QT
            // 
            this.cbo_YJCZFS_QT.AccessibleDescription = "";
            this.cbo_YJCZFS_QT.BorderColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YJCZFS_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YJCZFS_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YJCZFS_QT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCZFS_QT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCZFS_QT.ListBackColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QT.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YJCZFS_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QT.Location = new System.Drawing.Point(106, 29);
            this.cbo_YJCZFS_QT.m_BlnEnableItemEventMenu = true;
            this.cbo_YJCZFS_QT.MaxLength = 25;
            this.cbo_YJCZFS_QT.Name = "cbo_YJCZFS_QT";
            this.cbo_YJCZFS_QT.SelectedIndex = -1;
            this.cbo_YJCZFS_QT.SelectedItem = null;
            this.cbo_YJCZFS_QT.SelectionStart = 0;
            this.cbo_YJCZFS_QT.Size = new System.Drawing.Size(606, 23);
            this.cbo_YJCZFS_QT.TabIndex = 3;
            this.cbo_YJCZFS_QT.TextBackColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(9, 33);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(105, 14);
            this.label136.TabIndex = 0;
            this.label136.Text = "其它（请说明）";
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(9, 7);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(63, 14);
            this.label133.TabIndex = 0;
            this.label133.Text = "语言支持";
            // 
            // panel61
            // 
            this.panel61.Controls.Add(this.rdb_YJCZFS_YYZCN);
            this.panel61.Controls.Add(this.rdb_YJCZFS_YYZCY);
            this.panel61.Location = new System.Drawing.Point(74, 2);
            this.panel61.Name = "panel61";
            this.panel61.Size = new System.Drawing.Size(88, 25);
            this.panel61.TabIndex = 0;
            // 
            // rdb_YJCZFS_YYZCN
            // 
            this.rdb_YJCZFS_YYZCN.AutoSize = true;
            this.rdb_YJCZFS_YYZCN.Location = new System.Drawing.Point(47, 4);
            this.rdb_YJCZFS_YYZCN.Name = "rdb_YJCZFS_YYZCN";
            this.rdb_YJCZFS_YYZCN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_YYZCN.TabIndex = 1;
            this.rdb_YJCZFS_YYZCN.TabStop = true;
            this.rdb_YJCZFS_YYZCN.Text = "否";
            this.rdb_YJCZFS_YYZCN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_YYZCY
            // 
            this.rdb_YJCZFS_YYZCY.AutoSize = true;
            this.rdb_YJCZFS_YYZCY.Location = new System.Drawing.Point(7, 4);
            this.rdb_YJCZFS_YYZCY.Name = "rdb_YJCZFS_YYZCY";
            this.rdb_YJCZFS_YYZCY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_YYZCY.TabIndex = 0;
            this.rdb_YJCZFS_YYZCY.TabStop = true;
            this.rdb_YJCZFS_YYZCY.Text = "是";
            this.rdb_YJCZFS_YYZCY.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.label137);
            this.groupBox1.Controls.Add(this.cboHisEmeTreRecord);
            this.groupBox1.Controls.Add(this.panel59);
            this.groupBox1.Controls.Add(this.panel60);
            this.groupBox1.Controls.Add(this.panel57);
            this.groupBox1.Controls.Add(this.label131);
            this.groupBox1.Controls.Add(this.cbo_YJCL_JSZAZD);
            this.groupBox1.Controls.Add(this.label132);
            this.groupBox1.Controls.Add(this.panel58);
            this.groupBox1.Controls.Add(this.panel56);
            this.groupBox1.Controls.Add(this.label126);
            this.groupBox1.Controls.Add(this.tim_YJCL_Date);
            this.groupBox1.Controls.Add(this.label125);
            this.groupBox1.Controls.Add(this.label130);
            this.groupBox1.Controls.Add(this.label129);
            this.groupBox1.Controls.Add(this.label128);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(10, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(827, 199);
            this.groupBox1.TabIndex = 149;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "总体评估";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label137.Location = new System.Drawing.Point(603, 16);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(63, 14);
            this.label137.TabIndex = 440;
            this.label137.Text = "历次记录";
            // 
            // cboHisEmeTreRecord
            // 
            this.cboHisEmeTreRecord.BackColor = System.Drawing.Color.White;
            this.cboHisEmeTreRecord.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHisEmeTreRecord.FormattingEnabled = true;
            this.cboHisEmeTreRecord.Location = new System.Drawing.Point(670, 12);
            this.cboHisEmeTreRecord.Name = "cboHisEmeTreRecord";
            this.cboHisEmeTreRecord.Size = new System.Drawing.Size(144, 22);
            this.cboHisEmeTreRecord.TabIndex = 0;
            this.cboHisEmeTreRecord.SelectedIndexChanged += new System.EventHandler(this.cboHisEmeTreRecord_SelectedIndexChanged);
            // 
            // panel59
            // 
            this.panel59.Controls.Add(this.rdb_YJCL_YWFZY_TWXDXY);
            this.panel59.Controls.Add(this.rdb_YJCL_YWFZY_YWGLZD);
            this.panel59.Controls.Add(this.rdb_YJCL_YWFZY_ZTWXFY);
            this.panel59.Controls.Add(this.rdb_YJCL_YWFZY_EXZHZ);
            this.panel59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel59.Location = new System.Drawing.Point(238, 133);
            this.panel59.Name = "panel59";
            this.panel59.Size = new System.Drawing.Size(493, 31);
            this.panel59.TabIndex = 6;
            // 
            // rdb_YJCL_YWFZY_TWXDXY
            // 
            this.rdb_YJCL_YWFZY_TWXDXY.AutoSize = true;
            this.rdb_YJCL_YWFZY_TWXDXY.Enabled = false;
            this.rdb_YJCL_YWFZY_TWXDXY.Location = new System.Drawing.Point(247, 7);
            this.rdb_YJCL_YWFZY_TWXDXY.Name = "rdb_YJCL_YWFZY_TWXDXY";
            this.rdb_YJCL_YWFZY_TWXDXY.Size = new System.Drawing.Size(109, 18);
            this.rdb_YJCL_YWFZY_TWXDXY.TabIndex = 2;
            this.rdb_YJCL_YWFZY_TWXDXY.TabStop = true;
            this.rdb_YJCL_YWFZY_TWXDXY.Text = "体位性低血压";
            this.rdb_YJCL_YWFZY_TWXDXY.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_YWFZY_YWGLZD
            // 
            this.rdb_YJCL_YWFZY_YWGLZD.AutoSize = true;
            this.rdb_YJCL_YWFZY_YWGLZD.Enabled = false;
            this.rdb_YJCL_YWFZY_YWGLZD.Location = new System.Drawing.Point(374, 7);
            this.rdb_YJCL_YWFZY_YWGLZD.Name = "rdb_YJCL_YWFZY_YWGLZD";
            this.rdb_YJCL_YWFZY_YWGLZD.Size = new System.Drawing.Size(109, 18);
            this.rdb_YJCL_YWFZY_YWGLZD.TabIndex = 3;
            this.rdb_YJCL_YWFZY_YWGLZD.TabStop = true;
            this.rdb_YJCL_YWFZY_YWGLZD.Text = "药物过量中毒";
            this.rdb_YJCL_YWFZY_YWGLZD.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_YWFZY_ZTWXFY
            // 
            this.rdb_YJCL_YWFZY_ZTWXFY.AutoSize = true;
            this.rdb_YJCL_YWFZY_ZTWXFY.Enabled = false;
            this.rdb_YJCL_YWFZY_ZTWXFY.Location = new System.Drawing.Point(7, 7);
            this.rdb_YJCL_YWFZY_ZTWXFY.Name = "rdb_YJCL_YWFZY_ZTWXFY";
            this.rdb_YJCL_YWFZY_ZTWXFY.Size = new System.Drawing.Size(109, 18);
            this.rdb_YJCL_YWFZY_ZTWXFY.TabIndex = 0;
            this.rdb_YJCL_YWFZY_ZTWXFY.TabStop = true;
            this.rdb_YJCL_YWFZY_ZTWXFY.Text = "锥体外系反应";
            this.rdb_YJCL_YWFZY_ZTWXFY.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_YWFZY_EXZHZ
            // 
            this.rdb_YJCL_YWFZY_EXZHZ.AutoSize = true;
            this.rdb_YJCL_YWFZY_EXZHZ.Enabled = false;
            this.rdb_YJCL_YWFZY_EXZHZ.Location = new System.Drawing.Point(134, 7);
            this.rdb_YJCL_YWFZY_EXZHZ.Name = "rdb_YJCL_YWFZY_EXZHZ";
            this.rdb_YJCL_YWFZY_EXZHZ.Size = new System.Drawing.Size(95, 18);
            this.rdb_YJCL_YWFZY_EXZHZ.TabIndex = 1;
            this.rdb_YJCL_YWFZY_EXZHZ.TabStop = true;
            this.rdb_YJCL_YWFZY_EXZHZ.Text = "恶性综合征";
            this.rdb_YJCL_YWFZY_EXZHZ.UseVisualStyleBackColor = true;
            // 
            // panel60
            // 
            this.panel60.Controls.Add(this.rdb_YJCL_CZTCZ_QT);
            this.panel60.Controls.Add(this.rdb_YJCL_CZTCZ_SQYS);
            this.panel60.Controls.Add(this.rdb_YJCL_CZTCZ_JC);
            this.panel60.Controls.Add(this.rdb_YJCL_CZTCZ_JS);
            this.panel60.Controls.Add(this.cbo_YJCL_CZTCZ_QT);
            this.panel60.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel60.Location = new System.Drawing.Point(143, 163);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(588, 29);
            this.panel60.TabIndex = 7;
            // 
            // rdb_YJCL_CZTCZ_QT
            // 
            this.rdb_YJCL_CZTCZ_QT.AutoSize = true;
            this.rdb_YJCL_CZTCZ_QT.Location = new System.Drawing.Point(232, 6);
            this.rdb_YJCL_CZTCZ_QT.Name = "rdb_YJCL_CZTCZ_QT";
            this.rdb_YJCL_CZTCZ_QT.Size = new System.Drawing.Size(53, 18);
            this.rdb_YJCL_CZTCZ_QT.TabIndex = 3;
            this.rdb_YJCL_CZTCZ_QT.TabStop = true;
            this.rdb_YJCL_CZTCZ_QT.Text = "其他";
            this.rdb_YJCL_CZTCZ_QT.UseVisualStyleBackColor = true;
            this.rdb_YJCL_CZTCZ_QT.CheckedChanged += new System.EventHandler(this.rdb_YJCL_CZTCZ_QT_CheckedChanged);
            // 
            // rdb_YJCL_CZTCZ_SQYS
            // 
            this.rdb_YJCL_CZTCZ_SQYS.AutoSize = true;
            this.rdb_YJCL_CZTCZ_SQYS.Location = new System.Drawing.Point(140, 6);
            this.rdb_YJCL_CZTCZ_SQYS.Name = "rdb_YJCL_CZTCZ_SQYS";
            this.rdb_YJCL_CZTCZ_SQYS.Size = new System.Drawing.Size(81, 18);
            this.rdb_YJCL_CZTCZ_SQYS.TabIndex = 2;
            this.rdb_YJCL_CZTCZ_SQYS.TabStop = true;
            this.rdb_YJCL_CZTCZ_SQYS.Text = "社区医生";
            this.rdb_YJCL_CZTCZ_SQYS.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_CZTCZ_JC
            // 
            this.rdb_YJCL_CZTCZ_JC.AutoSize = true;
            this.rdb_YJCL_CZTCZ_JC.Location = new System.Drawing.Point(76, 6);
            this.rdb_YJCL_CZTCZ_JC.Name = "rdb_YJCL_CZTCZ_JC";
            this.rdb_YJCL_CZTCZ_JC.Size = new System.Drawing.Size(53, 18);
            this.rdb_YJCL_CZTCZ_JC.TabIndex = 1;
            this.rdb_YJCL_CZTCZ_JC.TabStop = true;
            this.rdb_YJCL_CZTCZ_JC.Text = "警察";
            this.rdb_YJCL_CZTCZ_JC.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_CZTCZ_JS
            // 
            this.rdb_YJCL_CZTCZ_JS.AutoSize = true;
            this.rdb_YJCL_CZTCZ_JS.Location = new System.Drawing.Point(12, 6);
            this.rdb_YJCL_CZTCZ_JS.Name = "rdb_YJCL_CZTCZ_JS";
            this.rdb_YJCL_CZTCZ_JS.Size = new System.Drawing.Size(53, 18);
            this.rdb_YJCL_CZTCZ_JS.TabIndex = 0;
            this.rdb_YJCL_CZTCZ_JS.TabStop = true;
            this.rdb_YJCL_CZTCZ_JS.Text = "家属";
            this.rdb_YJCL_CZTCZ_JS.UseVisualStyleBackColor = true;
            // 
            // cbo_YJCL_CZTCZ_QT
            // 
            this.cbo_YJCL_CZTCZ_QT.AccessibleDescription = "";
            this.cbo_YJCL_CZTCZ_QT.BorderColor = System.Drawing.Color.Black;
            this.cbo_YJCL_CZTCZ_QT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YJCL_CZTCZ_QT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YJCL_CZTCZ_QT.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YJCL_CZTCZ_QT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YJCL_CZTCZ_QT.Enabled = false;
            this.cbo_YJCL_CZTCZ_QT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCL_CZTCZ_QT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCL_CZTCZ_QT.ListBackColor = System.Drawing.Color.White;
            this.cbo_YJCL_CZTCZ_QT.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YJCL_CZTCZ_QT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YJCL_CZTCZ_QT.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YJCL_CZTCZ_QT.Location = new System.Drawing.Point(285, 3);
            this.cbo_YJCL_CZTCZ_QT.m_BlnEnableItemEventMenu = true;
            this.cbo_YJCL_CZTCZ_QT.MaxLength = 200;
            this.cbo_YJCL_CZTCZ_QT.Name = "cbo_YJCL_CZTCZ_QT";
            this.cbo_YJCL_CZTCZ_QT.SelectedIndex = -1;
            this.cbo_YJCL_CZTCZ_QT.SelectedItem = null;
            this.cbo_YJCL_CZTCZ_QT.SelectionStart = 0;
            this.cbo_YJCL_CZTCZ_QT.Size = new System.Drawing.Size(288, 23);
            this.cbo_YJCL_CZTCZ_QT.TabIndex = 4;
            this.cbo_YJCL_CZTCZ_QT.TextBackColor = System.Drawing.Color.White;
            this.cbo_YJCL_CZTCZ_QT.TextForeColor = System.Drawing.Color.Black;
            // 
            // panel57
            // 
            this.panel57.Controls.Add(this.rdb_YJCL_ZSZHQXY);
            this.panel57.Controls.Add(this.rdb_YJCL_ZSZHQXN);
            this.panel57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel57.Location = new System.Drawing.Point(188, 61);
            this.panel57.Name = "panel57";
            this.panel57.Size = new System.Drawing.Size(113, 25);
            this.panel57.TabIndex = 3;
            // 
            // rdb_YJCL_ZSZHQXY
            // 
            this.rdb_YJCL_ZSZHQXY.AutoSize = true;
            this.rdb_YJCL_ZSZHQXY.Location = new System.Drawing.Point(13, 4);
            this.rdb_YJCL_ZSZHQXY.Name = "rdb_YJCL_ZSZHQXY";
            this.rdb_YJCL_ZSZHQXY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCL_ZSZHQXY.TabIndex = 0;
            this.rdb_YJCL_ZSZHQXY.TabStop = true;
            this.rdb_YJCL_ZSZHQXY.Text = "是";
            this.rdb_YJCL_ZSZHQXY.UseVisualStyleBackColor = true;
            this.rdb_YJCL_ZSZHQXY.CheckedChanged += new System.EventHandler(this.rdb_YJCL_ZSZHQXY_CheckedChanged);
            // 
            // rdb_YJCL_ZSZHQXN
            // 
            this.rdb_YJCL_ZSZHQXN.AutoSize = true;
            this.rdb_YJCL_ZSZHQXN.Location = new System.Drawing.Point(62, 4);
            this.rdb_YJCL_ZSZHQXN.Name = "rdb_YJCL_ZSZHQXN";
            this.rdb_YJCL_ZSZHQXN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCL_ZSZHQXN.TabIndex = 1;
            this.rdb_YJCL_ZSZHQXN.TabStop = true;
            this.rdb_YJCL_ZSZHQXN.Text = "否";
            this.rdb_YJCL_ZSZHQXN.UseVisualStyleBackColor = true;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label131.Location = new System.Drawing.Point(18, 166);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(133, 14);
            this.label131.TabIndex = 0;
            this.label131.Text = "应急处置由谁提出？";
            // 
            // cbo_YJCL_JSZAZD
            // 
            this.cbo_YJCL_JSZAZD.AccessibleDescription = "";
            this.cbo_YJCL_JSZAZD.BorderColor = System.Drawing.Color.Black;
            this.cbo_YJCL_JSZAZD.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YJCL_JSZAZD.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YJCL_JSZAZD.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YJCL_JSZAZD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YJCL_JSZAZD.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCL_JSZAZD.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCL_JSZAZD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbo_YJCL_JSZAZD.ListBackColor = System.Drawing.Color.White;
            this.cbo_YJCL_JSZAZD.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YJCL_JSZAZD.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YJCL_JSZAZD.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YJCL_JSZAZD.Location = new System.Drawing.Point(110, 37);
            this.cbo_YJCL_JSZAZD.m_BlnEnableItemEventMenu = true;
            this.cbo_YJCL_JSZAZD.MaxLength = 100;
            this.cbo_YJCL_JSZAZD.Name = "cbo_YJCL_JSZAZD";
            this.cbo_YJCL_JSZAZD.SelectedIndex = -1;
            this.cbo_YJCL_JSZAZD.SelectedItem = null;
            this.cbo_YJCL_JSZAZD.SelectionStart = 0;
            this.cbo_YJCL_JSZAZD.Size = new System.Drawing.Size(333, 23);
            this.cbo_YJCL_JSZAZD.TabIndex = 1;
            this.cbo_YJCL_JSZAZD.TextBackColor = System.Drawing.Color.White;
            this.cbo_YJCL_JSZAZD.TextForeColor = System.Drawing.Color.Black;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label132.Location = new System.Drawing.Point(18, 141);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(217, 14);
            this.label132.TabIndex = 0;
            this.label132.Text = "如有，需处理的药物副作用表现为";
            // 
            // panel58
            // 
            this.panel58.Controls.Add(this.rdb_YJCL_YWFZYY);
            this.panel58.Controls.Add(this.rdb_YJCL_YWFZYN);
            this.panel58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel58.Location = new System.Drawing.Point(299, 111);
            this.panel58.Name = "panel58";
            this.panel58.Size = new System.Drawing.Size(112, 25);
            this.panel58.TabIndex = 5;
            // 
            // rdb_YJCL_YWFZYY
            // 
            this.rdb_YJCL_YWFZYY.AutoSize = true;
            this.rdb_YJCL_YWFZYY.Location = new System.Drawing.Point(12, 3);
            this.rdb_YJCL_YWFZYY.Name = "rdb_YJCL_YWFZYY";
            this.rdb_YJCL_YWFZYY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCL_YWFZYY.TabIndex = 0;
            this.rdb_YJCL_YWFZYY.TabStop = true;
            this.rdb_YJCL_YWFZYY.Text = "是";
            this.rdb_YJCL_YWFZYY.UseVisualStyleBackColor = true;
            this.rdb_YJCL_YWFZYY.CheckedChanged += new System.EventHandler(this.rdb_YJCL_YWFZYY_CheckedChanged);
            // 
            // rdb_YJCL_YWFZYN
            // 
            this.rdb_YJCL_YWFZYN.AutoSize = true;
            this.rdb_YJCL_YWFZYN.Location = new System.Drawing.Point(65, 3);
            this.rdb_YJCL_YWFZYN.Name = "rdb_YJCL_YWFZYN";
            this.rdb_YJCL_YWFZYN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCL_YWFZYN.TabIndex = 1;
            this.rdb_YJCL_YWFZYN.TabStop = true;
            this.rdb_YJCL_YWFZYN.Text = "否";
            this.rdb_YJCL_YWFZYN.UseVisualStyleBackColor = true;
            // 
            // panel56
            // 
            this.panel56.Controls.Add(this.rdb_YJCL_WXDFJThree);
            this.panel56.Controls.Add(this.rdb_YJCL_WXDFJFive);
            this.panel56.Controls.Add(this.rdb_YJCL_WXDFJFour);
            this.panel56.Controls.Add(this.rdb_YJCL_WXDFJOne);
            this.panel56.Controls.Add(this.rdb_YJCL_WXDFJTwo);
            this.panel56.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel56.Location = new System.Drawing.Point(272, 86);
            this.panel56.Name = "panel56";
            this.panel56.Size = new System.Drawing.Size(269, 25);
            this.panel56.TabIndex = 4;
            // 
            // rdb_YJCL_WXDFJThree
            // 
            this.rdb_YJCL_WXDFJThree.AutoSize = true;
            this.rdb_YJCL_WXDFJThree.Enabled = false;
            this.rdb_YJCL_WXDFJThree.Location = new System.Drawing.Point(118, 3);
            this.rdb_YJCL_WXDFJThree.Name = "rdb_YJCL_WXDFJThree";
            this.rdb_YJCL_WXDFJThree.Size = new System.Drawing.Size(32, 18);
            this.rdb_YJCL_WXDFJThree.TabIndex = 1;
            this.rdb_YJCL_WXDFJThree.TabStop = true;
            this.rdb_YJCL_WXDFJThree.Text = "3";
            this.rdb_YJCL_WXDFJThree.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_WXDFJFive
            // 
            this.rdb_YJCL_WXDFJFive.AutoSize = true;
            this.rdb_YJCL_WXDFJFive.Enabled = false;
            this.rdb_YJCL_WXDFJFive.Location = new System.Drawing.Point(228, 3);
            this.rdb_YJCL_WXDFJFive.Name = "rdb_YJCL_WXDFJFive";
            this.rdb_YJCL_WXDFJFive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdb_YJCL_WXDFJFive.Size = new System.Drawing.Size(32, 18);
            this.rdb_YJCL_WXDFJFive.TabIndex = 2;
            this.rdb_YJCL_WXDFJFive.TabStop = true;
            this.rdb_YJCL_WXDFJFive.Text = "5";
            this.rdb_YJCL_WXDFJFive.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_WXDFJFour
            // 
            this.rdb_YJCL_WXDFJFour.AutoSize = true;
            this.rdb_YJCL_WXDFJFour.Enabled = false;
            this.rdb_YJCL_WXDFJFour.Location = new System.Drawing.Point(173, 3);
            this.rdb_YJCL_WXDFJFour.Name = "rdb_YJCL_WXDFJFour";
            this.rdb_YJCL_WXDFJFour.Size = new System.Drawing.Size(32, 18);
            this.rdb_YJCL_WXDFJFour.TabIndex = 149;
            this.rdb_YJCL_WXDFJFour.TabStop = true;
            this.rdb_YJCL_WXDFJFour.Text = "4";
            this.rdb_YJCL_WXDFJFour.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_WXDFJOne
            // 
            this.rdb_YJCL_WXDFJOne.AutoSize = true;
            this.rdb_YJCL_WXDFJOne.Enabled = false;
            this.rdb_YJCL_WXDFJOne.Location = new System.Drawing.Point(8, 3);
            this.rdb_YJCL_WXDFJOne.Name = "rdb_YJCL_WXDFJOne";
            this.rdb_YJCL_WXDFJOne.Size = new System.Drawing.Size(32, 18);
            this.rdb_YJCL_WXDFJOne.TabIndex = 0;
            this.rdb_YJCL_WXDFJOne.TabStop = true;
            this.rdb_YJCL_WXDFJOne.Text = "1";
            this.rdb_YJCL_WXDFJOne.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCL_WXDFJTwo
            // 
            this.rdb_YJCL_WXDFJTwo.AutoSize = true;
            this.rdb_YJCL_WXDFJTwo.Enabled = false;
            this.rdb_YJCL_WXDFJTwo.Location = new System.Drawing.Point(63, 3);
            this.rdb_YJCL_WXDFJTwo.Name = "rdb_YJCL_WXDFJTwo";
            this.rdb_YJCL_WXDFJTwo.Size = new System.Drawing.Size(32, 18);
            this.rdb_YJCL_WXDFJTwo.TabIndex = 149;
            this.rdb_YJCL_WXDFJTwo.TabStop = true;
            this.rdb_YJCL_WXDFJTwo.Text = "2";
            this.rdb_YJCL_WXDFJTwo.UseVisualStyleBackColor = true;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label126.Location = new System.Drawing.Point(467, 41);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(42, 14);
            this.label126.TabIndex = 0;
            this.label126.Text = "*日期";
            // 
            // tim_YJCL_Date
            // 
            this.tim_YJCL_Date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_YJCL_Date.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_YJCL_Date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tim_YJCL_Date.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_YJCL_Date.Location = new System.Drawing.Point(509, 37);
            this.tim_YJCL_Date.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateOnly;
            this.tim_YJCL_Date.Mask = "0000年90月90日";
            this.tim_YJCL_Date.Name = "tim_YJCL_Date";
            this.tim_YJCL_Date.Size = new System.Drawing.Size(124, 23);
            this.tim_YJCL_Date.TabIndex = 2;
            this.tim_YJCL_Date.ValidatingType = typeof(System.DateTime);
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label125.Location = new System.Drawing.Point(18, 41);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(91, 14);
            this.label125.TabIndex = 0;
            this.label125.Text = "精神障碍诊断";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label130.Location = new System.Drawing.Point(18, 116);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(287, 14);
            this.label130.TabIndex = 0;
            this.label130.Text = "目前是否有需要紧急处置的严重药物副作用？";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label129.Location = new System.Drawing.Point(18, 66);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(175, 14);
            this.label129.TabIndex = 0;
            this.label129.Text = "目前是否有肇事肇祸倾向？";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label128.Location = new System.Drawing.Point(18, 91);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(259, 14);
            this.label128.TabIndex = 0;
            this.label128.Text = "如有，应急处置前肇事肇祸危险度分级？";
            // 
            // emetrerecordTwo
            // 
            this.emetrerecordTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.emetrerecordTwo.Controls.Add(this.panel69);
            this.emetrerecordTwo.Location = new System.Drawing.Point(4, 23);
            this.emetrerecordTwo.Name = "emetrerecordTwo";
            this.emetrerecordTwo.Padding = new System.Windows.Forms.Padding(3);
            this.emetrerecordTwo.Size = new System.Drawing.Size(862, 434);
            this.emetrerecordTwo.TabIndex = 1;
            this.emetrerecordTwo.Text = "第二页";
            // 
            // panel69
            // 
            this.panel69.Controls.Add(this.txt_YJCZ_TBQKJL);
            this.panel69.Controls.Add(this.groupBox4);
            this.panel69.Controls.Add(this.label152);
            this.panel69.Controls.Add(this.groupBox3);
            this.panel69.Location = new System.Drawing.Point(1, 1);
            this.panel69.Name = "panel69";
            this.panel69.Size = new System.Drawing.Size(866, 450);
            this.panel69.TabIndex = 0;
            // 
            // txt_YJCZ_TBQKJL
            // 
            this.txt_YJCZ_TBQKJL.Location = new System.Drawing.Point(111, 242);
            this.txt_YJCZ_TBQKJL.MaxLength = 150;
            this.txt_YJCZ_TBQKJL.Multiline = true;
            this.txt_YJCZ_TBQKJL.Name = "txt_YJCZ_TBQKJL";
            this.txt_YJCZ_TBQKJL.Size = new System.Drawing.Size(722, 171);
            this.txt_YJCZ_TBQKJL.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel64);
            this.groupBox4.Controls.Add(this.label148);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox4.Location = new System.Drawing.Point(11, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(822, 97);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "应急处置方式";
            // 
            // panel64
            // 
            this.panel64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel64.Controls.Add(this.label143);
            this.panel64.Controls.Add(this.label144);
            this.panel64.Controls.Add(this.label145);
            this.panel64.Controls.Add(this.label146);
            this.panel64.Controls.Add(this.cbo_YJCZFS_QTCLQT);
            this.panel64.Controls.Add(this.label147);
            this.panel64.Controls.Add(this.panel68);
            this.panel64.Controls.Add(this.panel67);
            this.panel64.Controls.Add(this.panel66);
            this.panel64.Controls.Add(this.panel65);
            this.panel64.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel64.Location = new System.Drawing.Point(82, 22);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(724, 65);
            this.panel64.TabIndex = 154;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point(550, 8);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(63, 14);
            this.label143.TabIndex = 0;
            this.label143.Text = "定期来诊";
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(287, 8);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(63, 14);
            this.label144.TabIndex = 0;
            this.label144.Text = "留观治疗";
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(287, 37);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(105, 14);
            this.label145.TabIndex = 0;
            this.label145.Text = "其它（请说明）";
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point(3, 37);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(133, 14);
            this.label146.TabIndex = 0;
            this.label146.Text = "临时处理后返家观察";
            // 
            // cbo_YJCZFS_QTCLQT
            // 
            this.cbo_YJCZFS_QTCLQT.AccessibleDescription = "";
            this.cbo_YJCZFS_QTCLQT.BorderColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QTCLQT.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.cbo_YJCZFS_QTCLQT.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.cbo_YJCZFS_QTCLQT.DropButtonForeColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QTCLQT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbo_YJCZFS_QTCLQT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCZFS_QTCLQT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_YJCZFS_QTCLQT.ListBackColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QTCLQT.ListForeColor = System.Drawing.Color.Black;
            this.cbo_YJCZFS_QTCLQT.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.cbo_YJCZFS_QTCLQT.ListSelectedForeColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QTCLQT.Location = new System.Drawing.Point(393, 33);
            this.cbo_YJCZFS_QTCLQT.m_BlnEnableItemEventMenu = true;
            this.cbo_YJCZFS_QTCLQT.MaxLength = 25;
            this.cbo_YJCZFS_QTCLQT.Name = "cbo_YJCZFS_QTCLQT";
            this.cbo_YJCZFS_QTCLQT.SelectedIndex = -1;
            this.cbo_YJCZFS_QTCLQT.SelectedItem = null;
            this.cbo_YJCZFS_QTCLQT.SelectionStart = 0;
            this.cbo_YJCZFS_QTCLQT.Size = new System.Drawing.Size(312, 23);
            this.cbo_YJCZFS_QTCLQT.TabIndex = 4;
            this.cbo_YJCZFS_QTCLQT.TextBackColor = System.Drawing.Color.White;
            this.cbo_YJCZFS_QTCLQT.TextForeColor = System.Drawing.Color.Black;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point(3, 8);
            this.label147.Name = "label147";
            this.label147.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label147.Size = new System.Drawing.Size(63, 14);
            this.label147.TabIndex = 0;
            this.label147.Text = "住院治疗";
            // 
            // panel68
            // 
            this.panel68.Controls.Add(this.rdb_YJCZFS_FJGCN);
            this.panel68.Controls.Add(this.rdb_YJCZFS_FJGCY);
            this.panel68.Location = new System.Drawing.Point(137, 32);
            this.panel68.Name = "panel68";
            this.panel68.Size = new System.Drawing.Size(88, 25);
            this.panel68.TabIndex = 3;
            // 
            // rdb_YJCZFS_FJGCN
            // 
            this.rdb_YJCZFS_FJGCN.AutoSize = true;
            this.rdb_YJCZFS_FJGCN.Location = new System.Drawing.Point(47, 4);
            this.rdb_YJCZFS_FJGCN.Name = "rdb_YJCZFS_FJGCN";
            this.rdb_YJCZFS_FJGCN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_FJGCN.TabIndex = 1;
            this.rdb_YJCZFS_FJGCN.TabStop = true;
            this.rdb_YJCZFS_FJGCN.Text = "否";
            this.rdb_YJCZFS_FJGCN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_FJGCY
            // 
            this.rdb_YJCZFS_FJGCY.AutoSize = true;
            this.rdb_YJCZFS_FJGCY.Location = new System.Drawing.Point(7, 4);
            this.rdb_YJCZFS_FJGCY.Name = "rdb_YJCZFS_FJGCY";
            this.rdb_YJCZFS_FJGCY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_FJGCY.TabIndex = 0;
            this.rdb_YJCZFS_FJGCY.TabStop = true;
            this.rdb_YJCZFS_FJGCY.Text = "是";
            this.rdb_YJCZFS_FJGCY.UseVisualStyleBackColor = true;
            // 
            // panel67
            // 
            this.panel67.Controls.Add(this.rdb_YJCZFS_DQLZN);
            this.panel67.Controls.Add(this.rdb_YJCZFS_DQLZY);
            this.panel67.Location = new System.Drawing.Point(618, 3);
            this.panel67.Name = "panel67";
            this.panel67.Size = new System.Drawing.Size(88, 25);
            this.panel67.TabIndex = 2;
            // 
            // rdb_YJCZFS_DQLZN
            // 
            this.rdb_YJCZFS_DQLZN.AutoSize = true;
            this.rdb_YJCZFS_DQLZN.Location = new System.Drawing.Point(47, 4);
            this.rdb_YJCZFS_DQLZN.Name = "rdb_YJCZFS_DQLZN";
            this.rdb_YJCZFS_DQLZN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_DQLZN.TabIndex = 1;
            this.rdb_YJCZFS_DQLZN.TabStop = true;
            this.rdb_YJCZFS_DQLZN.Text = "否";
            this.rdb_YJCZFS_DQLZN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_DQLZY
            // 
            this.rdb_YJCZFS_DQLZY.AutoSize = true;
            this.rdb_YJCZFS_DQLZY.Location = new System.Drawing.Point(7, 4);
            this.rdb_YJCZFS_DQLZY.Name = "rdb_YJCZFS_DQLZY";
            this.rdb_YJCZFS_DQLZY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_DQLZY.TabIndex = 0;
            this.rdb_YJCZFS_DQLZY.TabStop = true;
            this.rdb_YJCZFS_DQLZY.Text = "是";
            this.rdb_YJCZFS_DQLZY.UseVisualStyleBackColor = true;
            // 
            // panel66
            // 
            this.panel66.Controls.Add(this.rdb_YJCZFS_LGZLN);
            this.panel66.Controls.Add(this.rdb_YJCZFS_LGZLY);
            this.panel66.Location = new System.Drawing.Point(350, 3);
            this.panel66.Name = "panel66";
            this.panel66.Size = new System.Drawing.Size(88, 25);
            this.panel66.TabIndex = 1;
            // 
            // rdb_YJCZFS_LGZLN
            // 
            this.rdb_YJCZFS_LGZLN.AutoSize = true;
            this.rdb_YJCZFS_LGZLN.Location = new System.Drawing.Point(47, 4);
            this.rdb_YJCZFS_LGZLN.Name = "rdb_YJCZFS_LGZLN";
            this.rdb_YJCZFS_LGZLN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_LGZLN.TabIndex = 1;
            this.rdb_YJCZFS_LGZLN.TabStop = true;
            this.rdb_YJCZFS_LGZLN.Text = "否";
            this.rdb_YJCZFS_LGZLN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_LGZLY
            // 
            this.rdb_YJCZFS_LGZLY.AutoSize = true;
            this.rdb_YJCZFS_LGZLY.Location = new System.Drawing.Point(7, 4);
        }
    }
}
