using System;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    partial class ctlMentalIllnessInfoComplement_lj
    {
        private void InitializeComponentPart7()
        {
            // 
            // rdb_YJCZFS_LGZLY
            //
            rdb_YJCZFS_LGZLY.Name = "rdb_YJCZFS_LGZLY";
            rdb_YJCZFS_LGZLY.Size = new System.Drawing.Size(39, 18);
            rdb_YJCZFS_LGZLY.TabIndex = 0;
            rdb_YJCZFS_LGZLY.TabStop = true;
            rdb_YJCZFS_LGZLY.Text = "是";
            rdb_YJCZFS_LGZLY.UseVisualStyleBackColor = true;
            // 
            // panel65
            // 
            this.panel65.Controls.Add(this.rdb_YJCZFS_ZYZLN);
            this.panel65.Controls.Add(this.rdb_YJCZFS_ZYZLY);
            this.panel65.Location = new System.Drawing.Point(66, 3);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(88, 25);
            this.panel65.TabIndex = 0;
            // 
            // rdb_YJCZFS_ZYZLN
            // 
            this.rdb_YJCZFS_ZYZLN.AutoSize = true;
            this.rdb_YJCZFS_ZYZLN.Location = new System.Drawing.Point(47, 4);
            this.rdb_YJCZFS_ZYZLN.Name = "rdb_YJCZFS_ZYZLN";
            this.rdb_YJCZFS_ZYZLN.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_ZYZLN.TabIndex = 1;
            this.rdb_YJCZFS_ZYZLN.TabStop = true;
            this.rdb_YJCZFS_ZYZLN.Text = "否";
            this.rdb_YJCZFS_ZYZLN.UseVisualStyleBackColor = true;
            // 
            // rdb_YJCZFS_ZYZLY
            // 
            this.rdb_YJCZFS_ZYZLY.AutoSize = true;
            this.rdb_YJCZFS_ZYZLY.Location = new System.Drawing.Point(7, 4);
            this.rdb_YJCZFS_ZYZLY.Name = "rdb_YJCZFS_ZYZLY";
            this.rdb_YJCZFS_ZYZLY.Size = new System.Drawing.Size(39, 18);
            this.rdb_YJCZFS_ZYZLY.TabIndex = 0;
            this.rdb_YJCZFS_ZYZLY.TabStop = true;
            this.rdb_YJCZFS_ZYZLY.Text = "是";
            this.rdb_YJCZFS_ZYZLY.UseVisualStyleBackColor = true;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label148.Location = new System.Drawing.Point(17, 24);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(63, 14);
            this.label148.TabIndex = 153;
            this.label148.Text = "其它处理";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point(18, 244);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(91, 14);
            this.label152.TabIndex = 153;
            this.label152.Text = "特别情况记录";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtLV_CZHPDDoctor);
            this.groupBox3.Controls.Add(this.label151);
            this.groupBox3.Controls.Add(this.label150);
            this.groupBox3.Controls.Add(this.label149);
            this.groupBox3.Controls.Add(this.panel71);
            this.groupBox3.Controls.Add(this.panel70);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox3.Location = new System.Drawing.Point(11, 117);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(822, 111);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "处置后评定";
            // 
            // txtLV_CZHPDDoctor
            // 
            this.txtLV_CZHPDDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLV_CZHPDDoctor.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
            this.txtLV_CZHPDDoctor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLV_CZHPDDoctor.Location = new System.Drawing.Point(167, 78);
            this.txtLV_CZHPDDoctor.m_blnFocuseShow = true;
            this.txtLV_CZHPDDoctor.m_blnIsReGetData = false;
            this.txtLV_CZHPDDoctor.m_blnPagination = true;
            this.txtLV_CZHPDDoctor.m_BlnSendTabSelectOK = true;
            this.txtLV_CZHPDDoctor.m_dtbDataSourse = null;
            this.txtLV_CZHPDDoctor.m_intDelayTime = 100;
            this.txtLV_CZHPDDoctor.m_intPageRows = 10;
            this.txtLV_CZHPDDoctor.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.DOWN;
            this.txtLV_CZHPDDoctor.m_listViewSize = new System.Drawing.Point(220, 110);
            this.txtLV_CZHPDDoctor.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.txtLV_CZHPDDoctor.m_strSaveField = "empid_chr";
            this.txtLV_CZHPDDoctor.m_strShowField = "lastname_vchr";
            this.txtLV_CZHPDDoctor.m_strSQL = null;
            this.txtLV_CZHPDDoctor.Name = "txtLV_CZHPDDoctor";
            this.txtLV_CZHPDDoctor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLV_CZHPDDoctor.Size = new System.Drawing.Size(163, 23);
            this.txtLV_CZHPDDoctor.TabIndex = 2;
            this.txtLV_CZHPDDoctor.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.txtLV_CZHPDDoctor_GetListDataSource);
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label151.Location = new System.Drawing.Point(104, 82);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(63, 14);
            this.label151.TabIndex = 0;
            this.label151.Text = "处置医生";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label150.Location = new System.Drawing.Point(6, 53);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(161, 14);
            this.label150.TabIndex = 0;
            this.label150.Text = "所处理的严重药物副作用";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label149.Location = new System.Drawing.Point(76, 24);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(91, 14);
            this.label149.TabIndex = 0;
            this.label149.Text = "肇事肇祸分级";
            // 
            // panel71
            // 
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_SW);
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_JZ);
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_HZ);
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_QT);
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_WX);
            this.panel71.Controls.Add(this.rdb_CZHPD_YWFZY_ZY);
            this.panel71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel71.Location = new System.Drawing.Point(167, 48);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(499, 25);
            this.panel71.TabIndex = 1;
            // 
            // rdb_CZHPD_YWFZY_SW
            // 
            this.rdb_CZHPD_YWFZY_SW.AutoSize = true;
            this.rdb_CZHPD_YWFZY_SW.Location = new System.Drawing.Point(443, 4);
            this.rdb_CZHPD_YWFZY_SW.Name = "rdb_CZHPD_YWFZY_SW";
            this.rdb_CZHPD_YWFZY_SW.Size = new System.Drawing.Size(53, 18);
            this.rdb_CZHPD_YWFZY_SW.TabIndex = 5;
            this.rdb_CZHPD_YWFZY_SW.TabStop = true;
            this.rdb_CZHPD_YWFZY_SW.Text = "死亡";
            this.rdb_CZHPD_YWFZY_SW.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_YWFZY_JZ
            // 
            this.rdb_CZHPD_YWFZY_JZ.AutoSize = true;
            this.rdb_CZHPD_YWFZY_JZ.Location = new System.Drawing.Point(210, 3);
            this.rdb_CZHPD_YWFZY_JZ.Name = "rdb_CZHPD_YWFZY_JZ";
            this.rdb_CZHPD_YWFZY_JZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_CZHPD_YWFZY_JZ.TabIndex = 3;
            this.rdb_CZHPD_YWFZY_JZ.TabStop = true;
            this.rdb_CZHPD_YWFZY_JZ.Text = "加重";
            this.rdb_CZHPD_YWFZY_JZ.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_YWFZY_HZ
            // 
            this.rdb_CZHPD_YWFZY_HZ.AutoSize = true;
            this.rdb_CZHPD_YWFZY_HZ.Location = new System.Drawing.Point(74, 4);
            this.rdb_CZHPD_YWFZY_HZ.Name = "rdb_CZHPD_YWFZY_HZ";
            this.rdb_CZHPD_YWFZY_HZ.Size = new System.Drawing.Size(53, 18);
            this.rdb_CZHPD_YWFZY_HZ.TabIndex = 1;
            this.rdb_CZHPD_YWFZY_HZ.TabStop = true;
            this.rdb_CZHPD_YWFZY_HZ.Text = "好转";
            this.rdb_CZHPD_YWFZY_HZ.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_YWFZY_QT
            // 
            this.rdb_CZHPD_YWFZY_QT.AutoSize = true;
            this.rdb_CZHPD_YWFZY_QT.Location = new System.Drawing.Point(278, 3);
            this.rdb_CZHPD_YWFZY_QT.Name = "rdb_CZHPD_YWFZY_QT";
            this.rdb_CZHPD_YWFZY_QT.Size = new System.Drawing.Size(151, 18);
            this.rdb_CZHPD_YWFZY_QT.TabIndex = 4;
            this.rdb_CZHPD_YWFZY_QT.TabStop = true;
            this.rdb_CZHPD_YWFZY_QT.Text = "其他（如放弃治疗）";
            this.rdb_CZHPD_YWFZY_QT.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_YWFZY_WX
            // 
            this.rdb_CZHPD_YWFZY_WX.AutoSize = true;
            this.rdb_CZHPD_YWFZY_WX.Location = new System.Drawing.Point(142, 3);
            this.rdb_CZHPD_YWFZY_WX.Name = "rdb_CZHPD_YWFZY_WX";
            this.rdb_CZHPD_YWFZY_WX.Size = new System.Drawing.Size(53, 18);
            this.rdb_CZHPD_YWFZY_WX.TabIndex = 2;
            this.rdb_CZHPD_YWFZY_WX.TabStop = true;
            this.rdb_CZHPD_YWFZY_WX.Text = "无效";
            this.rdb_CZHPD_YWFZY_WX.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_YWFZY_ZY
            // 
            this.rdb_CZHPD_YWFZY_ZY.AutoSize = true;
            this.rdb_CZHPD_YWFZY_ZY.Location = new System.Drawing.Point(6, 4);
            this.rdb_CZHPD_YWFZY_ZY.Name = "rdb_CZHPD_YWFZY_ZY";
            this.rdb_CZHPD_YWFZY_ZY.Size = new System.Drawing.Size(53, 18);
            this.rdb_CZHPD_YWFZY_ZY.TabIndex = 0;
            this.rdb_CZHPD_YWFZY_ZY.TabStop = true;
            this.rdb_CZHPD_YWFZY_ZY.Text = "治愈";
            this.rdb_CZHPD_YWFZY_ZY.UseVisualStyleBackColor = true;
            // 
            // panel70
            // 
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJFive);
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJThree);
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJOne);
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJFour);
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJTwo);
            this.panel70.Controls.Add(this.rdb_CZHPD_ZSZHFJZero);
            this.panel70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel70.Location = new System.Drawing.Point(167, 19);
            this.panel70.Name = "panel70";
            this.panel70.Size = new System.Drawing.Size(303, 25);
            this.panel70.TabIndex = 0;
            // 
            // rdb_CZHPD_ZSZHFJFive
            // 
            this.rdb_CZHPD_ZSZHFJFive.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJFive.Location = new System.Drawing.Point(267, 4);
            this.rdb_CZHPD_ZSZHFJFive.Name = "rdb_CZHPD_ZSZHFJFive";
            this.rdb_CZHPD_ZSZHFJFive.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJFive.TabIndex = 5;
            this.rdb_CZHPD_ZSZHFJFive.TabStop = true;
            this.rdb_CZHPD_ZSZHFJFive.Text = "5";
            this.rdb_CZHPD_ZSZHFJFive.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_ZSZHFJThree
            // 
            this.rdb_CZHPD_ZSZHFJThree.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJThree.Location = new System.Drawing.Point(163, 4);
            this.rdb_CZHPD_ZSZHFJThree.Name = "rdb_CZHPD_ZSZHFJThree";
            this.rdb_CZHPD_ZSZHFJThree.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJThree.TabIndex = 3;
            this.rdb_CZHPD_ZSZHFJThree.TabStop = true;
            this.rdb_CZHPD_ZSZHFJThree.Text = "3";
            this.rdb_CZHPD_ZSZHFJThree.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_ZSZHFJOne
            // 
            this.rdb_CZHPD_ZSZHFJOne.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJOne.Location = new System.Drawing.Point(59, 4);
            this.rdb_CZHPD_ZSZHFJOne.Name = "rdb_CZHPD_ZSZHFJOne";
            this.rdb_CZHPD_ZSZHFJOne.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJOne.TabIndex = 1;
            this.rdb_CZHPD_ZSZHFJOne.TabStop = true;
            this.rdb_CZHPD_ZSZHFJOne.Text = "1";
            this.rdb_CZHPD_ZSZHFJOne.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_ZSZHFJFour
            // 
            this.rdb_CZHPD_ZSZHFJFour.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJFour.Location = new System.Drawing.Point(215, 4);
            this.rdb_CZHPD_ZSZHFJFour.Name = "rdb_CZHPD_ZSZHFJFour";
            this.rdb_CZHPD_ZSZHFJFour.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJFour.TabIndex = 4;
            this.rdb_CZHPD_ZSZHFJFour.TabStop = true;
            this.rdb_CZHPD_ZSZHFJFour.Text = "4";
            this.rdb_CZHPD_ZSZHFJFour.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_ZSZHFJTwo
            // 
            this.rdb_CZHPD_ZSZHFJTwo.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJTwo.Location = new System.Drawing.Point(111, 4);
            this.rdb_CZHPD_ZSZHFJTwo.Name = "rdb_CZHPD_ZSZHFJTwo";
            this.rdb_CZHPD_ZSZHFJTwo.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJTwo.TabIndex = 2;
            this.rdb_CZHPD_ZSZHFJTwo.TabStop = true;
            this.rdb_CZHPD_ZSZHFJTwo.Text = "2";
            this.rdb_CZHPD_ZSZHFJTwo.UseVisualStyleBackColor = true;
            // 
            // rdb_CZHPD_ZSZHFJZero
            // 
            this.rdb_CZHPD_ZSZHFJZero.AutoSize = true;
            this.rdb_CZHPD_ZSZHFJZero.Location = new System.Drawing.Point(7, 4);
            this.rdb_CZHPD_ZSZHFJZero.Name = "rdb_CZHPD_ZSZHFJZero";
            this.rdb_CZHPD_ZSZHFJZero.Size = new System.Drawing.Size(32, 18);
            this.rdb_CZHPD_ZSZHFJZero.TabIndex = 0;
            this.rdb_CZHPD_ZSZHFJZero.TabStop = true;
            this.rdb_CZHPD_ZSZHFJZero.Text = "0";
            this.rdb_CZHPD_ZSZHFJZero.UseVisualStyleBackColor = true;
            // 
            // tabVisSocFun
            // 
            this.tabVisSocFun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.tabVisSocFun.Controls.Add(this.tabControl3);
            this.tabVisSocFun.Location = new System.Drawing.Point(4, 23);
            this.tabVisSocFun.Name = "tabVisSocFun";
            this.tabVisSocFun.Size = new System.Drawing.Size(867, 459);
            this.tabVisSocFun.TabIndex = 6;
            this.tabVisSocFun.Text = "随访社会功能状况";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.VisSocFunOne);
            this.tabControl3.Controls.Add(this.VisSocFunTwo);
            this.tabControl3.Location = new System.Drawing.Point(1, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(870, 460);
            this.tabControl3.TabIndex = 0;
            // 
            // VisSocFunOne
            // 
            this.VisSocFunOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.VisSocFunOne.Controls.Add(this.panel72);
            this.VisSocFunOne.Location = new System.Drawing.Point(4, 23);
            this.VisSocFunOne.Name = "VisSocFunOne";
            this.VisSocFunOne.Padding = new System.Windows.Forms.Padding(3);
            this.VisSocFunOne.Size = new System.Drawing.Size(862, 433);
            this.VisSocFunOne.TabIndex = 0;
            this.VisSocFunOne.Text = "第一页";
            // 
            // panel72
            // 
            this.panel72.BackColor = System.Drawing.Color.White;
            this.panel72.Controls.Add(this.label138);
            this.panel72.Controls.Add(this.cboVisSocFunHis);
            this.panel72.Controls.Add(this.groupBox5);
            this.panel72.Controls.Add(this.panel73);
            this.panel72.Controls.Add(this.tim_SFSHGNDate);
            this.panel72.Controls.Add(this.label154);
            this.panel72.Controls.Add(this.label153);
            this.panel72.Location = new System.Drawing.Point(1, 1);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(883, 473);
            this.panel72.TabIndex = 2;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Location = new System.Drawing.Point(596, 17);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(91, 14);
            this.label138.TabIndex = 441;
            this.label138.Text = "历次随访记录";
            // 
            // cboVisSocFunHis
            // 
            this.cboVisSocFunHis.BackColor = System.Drawing.Color.White;
            this.cboVisSocFunHis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisSocFunHis.FormattingEnabled = true;
            this.cboVisSocFunHis.Location = new System.Drawing.Point(689, 13);
            this.cboVisSocFunHis.Name = "cboVisSocFunHis";
            this.cboVisSocFunHis.Size = new System.Drawing.Size(144, 22);
            this.cboVisSocFunHis.TabIndex = 0;
            this.cboVisSocFunHis.SelectedIndexChanged += new System.EventHandler(this.cboVisSocFunHis_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.panel84);
            this.groupBox5.Controls.Add(this.panel83);
            this.groupBox5.Controls.Add(this.panel82);
            this.groupBox5.Controls.Add(this.panel81);
            this.groupBox5.Controls.Add(this.panel80);
            this.groupBox5.Controls.Add(this.panel79);
            this.groupBox5.Controls.Add(this.panel78);
            this.groupBox5.Controls.Add(this.panel77);
            this.groupBox5.Controls.Add(this.panel76);
            this.groupBox5.Controls.Add(this.panel75);
            this.groupBox5.Controls.Add(this.panel74);
            this.groupBox5.Controls.Add(this.label166);
            this.groupBox5.Controls.Add(this.label160);
            this.groupBox5.Controls.Add(this.label165);
            this.groupBox5.Controls.Add(this.label164);
            this.groupBox5.Controls.Add(this.label158);
            this.groupBox5.Controls.Add(this.label156);
            this.groupBox5.Controls.Add(this.label162);
            this.groupBox5.Controls.Add(this.label159);
            this.groupBox5.Controls.Add(this.label161);
            this.groupBox5.Controls.Add(this.label157);
            this.groupBox5.Controls.Add(this.label155);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox5.Location = new System.Drawing.Point(17, 79);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(824, 345);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "社会功能缺陷量表(重性监护对象必填)";
            // 
            // panel84
            // 
            this.panel84.Controls.Add(this.rdb_SFSHGN_SDSSZFZero);
            this.panel84.Controls.Add(this.rdb_SFSHGN_SDSSZFOne);
            this.panel84.Controls.Add(this.rdb_SFSHGN_SDSSZFNine);
            this.panel84.Controls.Add(this.rdb_SFSHGN_SDSSZFTwo);
            this.panel84.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel84.Location = new System.Drawing.Point(131, 301);
            this.panel84.Name = "panel84";
            this.panel84.Size = new System.Drawing.Size(521, 28);
            this.panel84.TabIndex = 10;
            // 
            // rdb_SFSHGN_SDSSZFZero
            // 
            this.rdb_SFSHGN_SDSSZFZero.AutoSize = true;
            this.rdb_SFSHGN_SDSSZFZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_SDSSZFZero.Name = "rdb_SFSHGN_SDSSZFZero";
            this.rdb_SFSHGN_SDSSZFZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SDSSZFZero.TabIndex = 0;
            this.rdb_SFSHGN_SDSSZFZero.TabStop = true;
            this.rdb_SFSHGN_SDSSZFZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_SDSSZFZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SDSSZFOne
            // 
            this.rdb_SFSHGN_SDSSZFOne.AutoSize = true;
            this.rdb_SFSHGN_SDSSZFOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_SDSSZFOne.Name = "rdb_SFSHGN_SDSSZFOne";
            this.rdb_SFSHGN_SDSSZFOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SDSSZFOne.TabIndex = 1;
            this.rdb_SFSHGN_SDSSZFOne.TabStop = true;
            this.rdb_SFSHGN_SDSSZFOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_SDSSZFOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SDSSZFNine
            // 
            this.rdb_SFSHGN_SDSSZFNine.AutoSize = true;
            this.rdb_SFSHGN_SDSSZFNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_SDSSZFNine.Name = "rdb_SFSHGN_SDSSZFNine";
            this.rdb_SFSHGN_SDSSZFNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SDSSZFNine.TabIndex = 3;
            this.rdb_SFSHGN_SDSSZFNine.TabStop = true;
            this.rdb_SFSHGN_SDSSZFNine.Text = "9-不适用";
            this.rdb_SFSHGN_SDSSZFNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SDSSZFTwo
            // 
            this.rdb_SFSHGN_SDSSZFTwo.AutoSize = true;
            this.rdb_SFSHGN_SDSSZFTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_SDSSZFTwo.Name = "rdb_SFSHGN_SDSSZFTwo";
            this.rdb_SFSHGN_SDSSZFTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_SDSSZFTwo.TabIndex = 2;
            this.rdb_SFSHGN_SDSSZFTwo.TabStop = true;
            this.rdb_SFSHGN_SDSSZFTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_SDSSZFTwo.UseVisualStyleBackColor = true;
            // 
            // panel83
            // 
            this.panel83.Controls.Add(this.rdb_SFSHGN_ZRXHJHXZero);
            this.panel83.Controls.Add(this.rdb_SFSHGN_ZRXHJHXOne);
            this.panel83.Controls.Add(this.rdb_SFSHGN_ZRXHJHXNine);
            this.panel83.Controls.Add(this.rdb_SFSHGN_ZRXHJHXTwo);
            this.panel83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel83.Location = new System.Drawing.Point(131, 273);
            this.panel83.Name = "panel83";
            this.panel83.Size = new System.Drawing.Size(521, 28);
            this.panel83.TabIndex = 9;
            // 
            // rdb_SFSHGN_ZRXHJHXZero
            // 
            this.rdb_SFSHGN_ZRXHJHXZero.AutoSize = true;
            this.rdb_SFSHGN_ZRXHJHXZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_ZRXHJHXZero.Name = "rdb_SFSHGN_ZRXHJHXZero";
            this.rdb_SFSHGN_ZRXHJHXZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZRXHJHXZero.TabIndex = 0;
            this.rdb_SFSHGN_ZRXHJHXZero.TabStop = true;
            this.rdb_SFSHGN_ZRXHJHXZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_ZRXHJHXZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZRXHJHXOne
            // 
            this.rdb_SFSHGN_ZRXHJHXOne.AutoSize = true;
            this.rdb_SFSHGN_ZRXHJHXOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_ZRXHJHXOne.Name = "rdb_SFSHGN_ZRXHJHXOne";
            this.rdb_SFSHGN_ZRXHJHXOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZRXHJHXOne.TabIndex = 1;
            this.rdb_SFSHGN_ZRXHJHXOne.TabStop = true;
            this.rdb_SFSHGN_ZRXHJHXOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_ZRXHJHXOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZRXHJHXNine
            // 
            this.rdb_SFSHGN_ZRXHJHXNine.AutoSize = true;
            this.rdb_SFSHGN_ZRXHJHXNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_ZRXHJHXNine.Name = "rdb_SFSHGN_ZRXHJHXNine";
            this.rdb_SFSHGN_ZRXHJHXNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZRXHJHXNine.TabIndex = 3;
            this.rdb_SFSHGN_ZRXHJHXNine.TabStop = true;
            this.rdb_SFSHGN_ZRXHJHXNine.Text = "9-不适用";
            this.rdb_SFSHGN_ZRXHJHXNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZRXHJHXTwo
            // 
            this.rdb_SFSHGN_ZRXHJHXTwo.AutoSize = true;
            this.rdb_SFSHGN_ZRXHJHXTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_ZRXHJHXTwo.Name = "rdb_SFSHGN_ZRXHJHXTwo";
            this.rdb_SFSHGN_ZRXHJHXTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_ZRXHJHXTwo.TabIndex = 2;
            this.rdb_SFSHGN_ZRXHJHXTwo.TabStop = true;
            this.rdb_SFSHGN_ZRXHJHXTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_ZRXHJHXTwo.UseVisualStyleBackColor = true;
            // 
            // panel82
            // 
            this.panel82.Controls.Add(this.rdb_SFSHGN_DWJXQHGXZero);
            this.panel82.Controls.Add(this.rdb_SFSHGN_DWJXQHGXOne);
            this.panel82.Controls.Add(this.rdb_SFSHGN_DWJXQHGXNine);
            this.panel82.Controls.Add(this.rdb_SFSHGN_DWJXQHGXTwo);
            this.panel82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel82.Location = new System.Drawing.Point(131, 245);
            this.panel82.Name = "panel82";
            this.panel82.Size = new System.Drawing.Size(521, 28);
            this.panel82.TabIndex = 8;
            // 
            // rdb_SFSHGN_DWJXQHGXZero
            // 
            this.rdb_SFSHGN_DWJXQHGXZero.AutoSize = true;
            this.rdb_SFSHGN_DWJXQHGXZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_DWJXQHGXZero.Name = "rdb_SFSHGN_DWJXQHGXZero";
            this.rdb_SFSHGN_DWJXQHGXZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_DWJXQHGXZero.TabIndex = 0;
            this.rdb_SFSHGN_DWJXQHGXZero.TabStop = true;
            this.rdb_SFSHGN_DWJXQHGXZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_DWJXQHGXZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_DWJXQHGXOne
            // 
            this.rdb_SFSHGN_DWJXQHGXOne.AutoSize = true;
            this.rdb_SFSHGN_DWJXQHGXOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_DWJXQHGXOne.Name = "rdb_SFSHGN_DWJXQHGXOne";
            this.rdb_SFSHGN_DWJXQHGXOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_DWJXQHGXOne.TabIndex = 1;
            this.rdb_SFSHGN_DWJXQHGXOne.TabStop = true;
            this.rdb_SFSHGN_DWJXQHGXOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_DWJXQHGXOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_DWJXQHGXNine
            // 
            this.rdb_SFSHGN_DWJXQHGXNine.AutoSize = true;
            this.rdb_SFSHGN_DWJXQHGXNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_DWJXQHGXNine.Name = "rdb_SFSHGN_DWJXQHGXNine";
            this.rdb_SFSHGN_DWJXQHGXNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_DWJXQHGXNine.TabIndex = 3;
            this.rdb_SFSHGN_DWJXQHGXNine.TabStop = true;
            this.rdb_SFSHGN_DWJXQHGXNine.Text = "9-不适用";
            this.rdb_SFSHGN_DWJXQHGXNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_DWJXQHGXTwo
            // 
            this.rdb_SFSHGN_DWJXQHGXTwo.AutoSize = true;
            this.rdb_SFSHGN_DWJXQHGXTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_DWJXQHGXTwo.Name = "rdb_SFSHGN_DWJXQHGXTwo";
            this.rdb_SFSHGN_DWJXQHGXTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_DWJXQHGXTwo.TabIndex = 2;
            this.rdb_SFSHGN_DWJXQHGXTwo.TabStop = true;
            this.rdb_SFSHGN_DWJXQHGXTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_DWJXQHGXTwo.UseVisualStyleBackColor = true;
            // 
            // panel81
            // 
            this.panel81.Controls.Add(this.rdb_SFSHGN_GRSHZLZero);
            this.panel81.Controls.Add(this.rdb_SFSHGN_GRSHZLOne);
            this.panel81.Controls.Add(this.rdb_SFSHGN_GRSHZLNine);
            this.panel81.Controls.Add(this.rdb_SFSHGN_GRSHZLTwo);
            this.panel81.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel81.Location = new System.Drawing.Point(131, 217);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(521, 28);
            this.panel81.TabIndex = 7;
            // 
            // rdb_SFSHGN_GRSHZLZero
            // 
            this.rdb_SFSHGN_GRSHZLZero.AutoSize = true;
            this.rdb_SFSHGN_GRSHZLZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_GRSHZLZero.Name = "rdb_SFSHGN_GRSHZLZero";
            this.rdb_SFSHGN_GRSHZLZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_GRSHZLZero.TabIndex = 0;
            this.rdb_SFSHGN_GRSHZLZero.TabStop = true;
            this.rdb_SFSHGN_GRSHZLZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_GRSHZLZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_GRSHZLOne
            // 
            this.rdb_SFSHGN_GRSHZLOne.AutoSize = true;
            this.rdb_SFSHGN_GRSHZLOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_GRSHZLOne.Name = "rdb_SFSHGN_GRSHZLOne";
            this.rdb_SFSHGN_GRSHZLOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_GRSHZLOne.TabIndex = 1;
            this.rdb_SFSHGN_GRSHZLOne.TabStop = true;
            this.rdb_SFSHGN_GRSHZLOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_GRSHZLOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_GRSHZLNine
            // 
            this.rdb_SFSHGN_GRSHZLNine.AutoSize = true;
            this.rdb_SFSHGN_GRSHZLNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_GRSHZLNine.Name = "rdb_SFSHGN_GRSHZLNine";
            this.rdb_SFSHGN_GRSHZLNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_GRSHZLNine.TabIndex = 3;
            this.rdb_SFSHGN_GRSHZLNine.TabStop = true;
            this.rdb_SFSHGN_GRSHZLNine.Text = "9-不适用";
            this.rdb_SFSHGN_GRSHZLNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_GRSHZLTwo
            // 
            this.rdb_SFSHGN_GRSHZLTwo.AutoSize = true;
            this.rdb_SFSHGN_GRSHZLTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_GRSHZLTwo.Name = "rdb_SFSHGN_GRSHZLTwo";
            this.rdb_SFSHGN_GRSHZLTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_GRSHZLTwo.TabIndex = 2;
            this.rdb_SFSHGN_GRSHZLTwo.TabStop = true;
            this.rdb_SFSHGN_GRSHZLTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_GRSHZLTwo.UseVisualStyleBackColor = true;
            // 
            // panel80
            // 
            this.panel80.Controls.Add(this.rdb_SFSHGN_JTZNZero);
            this.panel80.Controls.Add(this.rdb_SFSHGN_JTZNOne);
            this.panel80.Controls.Add(this.rdb_SFSHGN_JTZNNine);
            this.panel80.Controls.Add(this.rdb_SFSHGN_JTZNTwo);
            this.panel80.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel80.Location = new System.Drawing.Point(131, 189);
            this.panel80.Name = "panel80";
            this.panel80.Size = new System.Drawing.Size(521, 28);
            this.panel80.TabIndex = 6;
            // 
            // rdb_SFSHGN_JTZNZero
            // 
            this.rdb_SFSHGN_JTZNZero.AutoSize = true;
            this.rdb_SFSHGN_JTZNZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_JTZNZero.Name = "rdb_SFSHGN_JTZNZero";
            this.rdb_SFSHGN_JTZNZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTZNZero.TabIndex = 0;
            this.rdb_SFSHGN_JTZNZero.TabStop = true;
            this.rdb_SFSHGN_JTZNZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_JTZNZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTZNOne
            // 
            this.rdb_SFSHGN_JTZNOne.AutoSize = true;
            this.rdb_SFSHGN_JTZNOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_JTZNOne.Name = "rdb_SFSHGN_JTZNOne";
            this.rdb_SFSHGN_JTZNOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTZNOne.TabIndex = 1;
            this.rdb_SFSHGN_JTZNOne.TabStop = true;
            this.rdb_SFSHGN_JTZNOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_JTZNOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTZNNine
            // 
            this.rdb_SFSHGN_JTZNNine.AutoSize = true;
            this.rdb_SFSHGN_JTZNNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_JTZNNine.Name = "rdb_SFSHGN_JTZNNine";
            this.rdb_SFSHGN_JTZNNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTZNNine.TabIndex = 3;
            this.rdb_SFSHGN_JTZNNine.TabStop = true;
            this.rdb_SFSHGN_JTZNNine.Text = "9-不适用";
            this.rdb_SFSHGN_JTZNNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTZNTwo
            // 
            this.rdb_SFSHGN_JTZNTwo.AutoSize = true;
            this.rdb_SFSHGN_JTZNTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_JTZNTwo.Name = "rdb_SFSHGN_JTZNTwo";
            this.rdb_SFSHGN_JTZNTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_JTZNTwo.TabIndex = 2;
            this.rdb_SFSHGN_JTZNTwo.TabStop = true;
            this.rdb_SFSHGN_JTZNTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_JTZNTwo.UseVisualStyleBackColor = true;
            // 
            // panel79
            // 
            this.panel79.Controls.Add(this.rdb_SFSHGN_JTNHDZero);
            this.panel79.Controls.Add(this.rdb_SFSHGN_JTNHDOne);
            this.panel79.Controls.Add(this.rdb_SFSHGN_JTNHDNine);
            this.panel79.Controls.Add(this.rdb_SFSHGN_JTNHDTwo);
            this.panel79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel79.Location = new System.Drawing.Point(131, 161);
            this.panel79.Name = "panel79";
            this.panel79.Size = new System.Drawing.Size(521, 28);
            this.panel79.TabIndex = 5;
            // 
            // rdb_SFSHGN_JTNHDZero
            // 
            this.rdb_SFSHGN_JTNHDZero.AutoSize = true;
            this.rdb_SFSHGN_JTNHDZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_JTNHDZero.Name = "rdb_SFSHGN_JTNHDZero";
            this.rdb_SFSHGN_JTNHDZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTNHDZero.TabIndex = 0;
            this.rdb_SFSHGN_JTNHDZero.TabStop = true;
            this.rdb_SFSHGN_JTNHDZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_JTNHDZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTNHDOne
            // 
            this.rdb_SFSHGN_JTNHDOne.AutoSize = true;
            this.rdb_SFSHGN_JTNHDOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_JTNHDOne.Name = "rdb_SFSHGN_JTNHDOne";
            this.rdb_SFSHGN_JTNHDOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTNHDOne.TabIndex = 1;
            this.rdb_SFSHGN_JTNHDOne.TabStop = true;
            this.rdb_SFSHGN_JTNHDOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_JTNHDOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTNHDNine
            // 
            this.rdb_SFSHGN_JTNHDNine.AutoSize = true;
            this.rdb_SFSHGN_JTNHDNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_JTNHDNine.Name = "rdb_SFSHGN_JTNHDNine";
            this.rdb_SFSHGN_JTNHDNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTNHDNine.TabIndex = 3;
            this.rdb_SFSHGN_JTNHDNine.TabStop = true;
            this.rdb_SFSHGN_JTNHDNine.Text = "9-不适用";
            this.rdb_SFSHGN_JTNHDNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTNHDTwo
            // 
            this.rdb_SFSHGN_JTNHDTwo.AutoSize = true;
            this.rdb_SFSHGN_JTNHDTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_JTNHDTwo.Name = "rdb_SFSHGN_JTNHDTwo";
            this.rdb_SFSHGN_JTNHDTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_JTNHDTwo.TabIndex = 2;
            this.rdb_SFSHGN_JTNHDTwo.TabStop = true;
            this.rdb_SFSHGN_JTNHDTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_JTNHDTwo.UseVisualStyleBackColor = true;
            // 
            // panel78
            // 
            this.panel78.Controls.Add(this.rdb_SFSHGN_JTWHDZero);
            this.panel78.Controls.Add(this.rdb_SFSHGN_JTWHDOne);
            this.panel78.Controls.Add(this.rdb_SFSHGN_JTWHDNine);
            this.panel78.Controls.Add(this.rdb_SFSHGN_JTWHDTwo);
            this.panel78.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel78.Location = new System.Drawing.Point(131, 133);
            this.panel78.Name = "panel78";
            this.panel78.Size = new System.Drawing.Size(521, 28);
            this.panel78.TabIndex = 4;
            // 
            // rdb_SFSHGN_JTWHDZero
            // 
            this.rdb_SFSHGN_JTWHDZero.AutoSize = true;
            this.rdb_SFSHGN_JTWHDZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_JTWHDZero.Name = "rdb_SFSHGN_JTWHDZero";
            this.rdb_SFSHGN_JTWHDZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTWHDZero.TabIndex = 0;
            this.rdb_SFSHGN_JTWHDZero.TabStop = true;
            this.rdb_SFSHGN_JTWHDZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_JTWHDZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTWHDOne
            // 
            this.rdb_SFSHGN_JTWHDOne.AutoSize = true;
            this.rdb_SFSHGN_JTWHDOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_JTWHDOne.Name = "rdb_SFSHGN_JTWHDOne";
            this.rdb_SFSHGN_JTWHDOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTWHDOne.TabIndex = 1;
            this.rdb_SFSHGN_JTWHDOne.TabStop = true;
            this.rdb_SFSHGN_JTWHDOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_JTWHDOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTWHDNine
            // 
            this.rdb_SFSHGN_JTWHDNine.AutoSize = true;
            this.rdb_SFSHGN_JTWHDNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_JTWHDNine.Name = "rdb_SFSHGN_JTWHDNine";
            this.rdb_SFSHGN_JTWHDNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_JTWHDNine.TabIndex = 3;
            this.rdb_SFSHGN_JTWHDNine.TabStop = true;
            this.rdb_SFSHGN_JTWHDNine.Text = "9-不适用";
            this.rdb_SFSHGN_JTWHDNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_JTWHDTwo
            // 
            this.rdb_SFSHGN_JTWHDTwo.AutoSize = true;
            this.rdb_SFSHGN_JTWHDTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_JTWHDTwo.Name = "rdb_SFSHGN_JTWHDTwo";
            this.rdb_SFSHGN_JTWHDTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_JTWHDTwo.TabIndex = 2;
            this.rdb_SFSHGN_JTWHDTwo.TabStop = true;
            this.rdb_SFSHGN_JTWHDTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_JTWHDTwo.UseVisualStyleBackColor = true;
            // 
            // panel77
            // 
            this.panel77.Controls.Add(this.rdb_SFSHGN_SHXTSZero);
            this.panel77.Controls.Add(this.rdb_SFSHGN_SHXTSOne);
            this.panel77.Controls.Add(this.rdb_SFSHGN_SHXTSNine);
            this.panel77.Controls.Add(this.rdb_SFSHGN_SHXTSTwo);
            this.panel77.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel77.Location = new System.Drawing.Point(131, 105);
            this.panel77.Name = "panel77";
            this.panel77.Size = new System.Drawing.Size(521, 28);
            this.panel77.TabIndex = 3;
            // 
            // rdb_SFSHGN_SHXTSZero
            // 
            this.rdb_SFSHGN_SHXTSZero.AutoSize = true;
            this.rdb_SFSHGN_SHXTSZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_SHXTSZero.Name = "rdb_SFSHGN_SHXTSZero";
            this.rdb_SFSHGN_SHXTSZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SHXTSZero.TabIndex = 0;
            this.rdb_SFSHGN_SHXTSZero.TabStop = true;
            this.rdb_SFSHGN_SHXTSZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_SHXTSZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SHXTSOne
            // 
            this.rdb_SFSHGN_SHXTSOne.AutoSize = true;
            this.rdb_SFSHGN_SHXTSOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_SHXTSOne.Name = "rdb_SFSHGN_SHXTSOne";
            this.rdb_SFSHGN_SHXTSOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SHXTSOne.TabIndex = 1;
            this.rdb_SFSHGN_SHXTSOne.TabStop = true;
            this.rdb_SFSHGN_SHXTSOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_SHXTSOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SHXTSNine
            // 
            this.rdb_SFSHGN_SHXTSNine.AutoSize = true;
            this.rdb_SFSHGN_SHXTSNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_SHXTSNine.Name = "rdb_SFSHGN_SHXTSNine";
            this.rdb_SFSHGN_SHXTSNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_SHXTSNine.TabIndex = 3;
            this.rdb_SFSHGN_SHXTSNine.TabStop = true;
            this.rdb_SFSHGN_SHXTSNine.Text = "9-不适用";
            this.rdb_SFSHGN_SHXTSNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_SHXTSTwo
            // 
            this.rdb_SFSHGN_SHXTSTwo.AutoSize = true;
            this.rdb_SFSHGN_SHXTSTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_SHXTSTwo.Name = "rdb_SFSHGN_SHXTSTwo";
            this.rdb_SFSHGN_SHXTSTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_SHXTSTwo.TabIndex = 2;
            this.rdb_SFSHGN_SHXTSTwo.TabStop = true;
            this.rdb_SFSHGN_SHXTSTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_SHXTSTwo.UseVisualStyleBackColor = true;
            // 
            // panel76
            // 
            this.panel76.Controls.Add(this.rdb_SFSHGN_FMZNZero);
            this.panel76.Controls.Add(this.rdb_SFSHGN_FMZNOne);
            this.panel76.Controls.Add(this.rdb_SFSHGN_FMZNNine);
            this.panel76.Controls.Add(this.rdb_SFSHGN_FMZNTwo);
            this.panel76.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel76.Location = new System.Drawing.Point(131, 77);
            this.panel76.Name = "panel76";
            this.panel76.Size = new System.Drawing.Size(521, 28);
            this.panel76.TabIndex = 2;
            // 
            // rdb_SFSHGN_FMZNZero
            // 
            this.rdb_SFSHGN_FMZNZero.AutoSize = true;
            this.rdb_SFSHGN_FMZNZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_FMZNZero.Name = "rdb_SFSHGN_FMZNZero";
            this.rdb_SFSHGN_FMZNZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_FMZNZero.TabIndex = 0;
            this.rdb_SFSHGN_FMZNZero.TabStop = true;
            this.rdb_SFSHGN_FMZNZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_FMZNZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_FMZNOne
            // 
            this.rdb_SFSHGN_FMZNOne.AutoSize = true;
            this.rdb_SFSHGN_FMZNOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_FMZNOne.Name = "rdb_SFSHGN_FMZNOne";
            this.rdb_SFSHGN_FMZNOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_FMZNOne.TabIndex = 1;
            this.rdb_SFSHGN_FMZNOne.TabStop = true;
            this.rdb_SFSHGN_FMZNOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_FMZNOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_FMZNNine
            // 
            this.rdb_SFSHGN_FMZNNine.AutoSize = true;
            this.rdb_SFSHGN_FMZNNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_FMZNNine.Name = "rdb_SFSHGN_FMZNNine";
            this.rdb_SFSHGN_FMZNNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_FMZNNine.TabIndex = 3;
            this.rdb_SFSHGN_FMZNNine.TabStop = true;
            this.rdb_SFSHGN_FMZNNine.Text = "9-不适用";
            this.rdb_SFSHGN_FMZNNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_FMZNTwo
            // 
            this.rdb_SFSHGN_FMZNTwo.AutoSize = true;
            this.rdb_SFSHGN_FMZNTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_FMZNTwo.Name = "rdb_SFSHGN_FMZNTwo";
            this.rdb_SFSHGN_FMZNTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_FMZNTwo.TabIndex = 2;
            this.rdb_SFSHGN_FMZNTwo.TabStop = true;
            this.rdb_SFSHGN_FMZNTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_FMZNTwo.UseVisualStyleBackColor = true;
            // 
            // panel75
            // 
            this.panel75.Controls.Add(this.rdb_SFSHGN_HYZNZero);
            this.panel75.Controls.Add(this.rdb_SFSHGN_HYZNOne);
            this.panel75.Controls.Add(this.rdb_SFSHGN_HYZNNine);
            this.panel75.Controls.Add(this.rdb_SFSHGN_HYZNTwo);
            this.panel75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel75.Location = new System.Drawing.Point(131, 49);
            this.panel75.Name = "panel75";
            this.panel75.Size = new System.Drawing.Size(521, 28);
            this.panel75.TabIndex = 1;
            // 
            // rdb_SFSHGN_HYZNZero
            // 
            this.rdb_SFSHGN_HYZNZero.AutoSize = true;
            this.rdb_SFSHGN_HYZNZero.Location = new System.Drawing.Point(11, 6);
            this.rdb_SFSHGN_HYZNZero.Name = "rdb_SFSHGN_HYZNZero";
            this.rdb_SFSHGN_HYZNZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_HYZNZero.TabIndex = 0;
            this.rdb_SFSHGN_HYZNZero.TabStop = true;
            this.rdb_SFSHGN_HYZNZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_HYZNZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_HYZNOne
            // 
            this.rdb_SFSHGN_HYZNOne.AutoSize = true;
            this.rdb_SFSHGN_HYZNOne.Location = new System.Drawing.Point(144, 6);
            this.rdb_SFSHGN_HYZNOne.Name = "rdb_SFSHGN_HYZNOne";
            this.rdb_SFSHGN_HYZNOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_HYZNOne.TabIndex = 1;
            this.rdb_SFSHGN_HYZNOne.TabStop = true;
            this.rdb_SFSHGN_HYZNOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_HYZNOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_HYZNNine
            // 
            this.rdb_SFSHGN_HYZNNine.AutoSize = true;
            this.rdb_SFSHGN_HYZNNine.Location = new System.Drawing.Point(424, 6);
            this.rdb_SFSHGN_HYZNNine.Name = "rdb_SFSHGN_HYZNNine";
            this.rdb_SFSHGN_HYZNNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_HYZNNine.TabIndex = 3;
            this.rdb_SFSHGN_HYZNNine.TabStop = true;
            this.rdb_SFSHGN_HYZNNine.Text = "9-不适用";
            this.rdb_SFSHGN_HYZNNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_HYZNTwo
            // 
            this.rdb_SFSHGN_HYZNTwo.AutoSize = true;
            this.rdb_SFSHGN_HYZNTwo.Location = new System.Drawing.Point(277, 6);
            this.rdb_SFSHGN_HYZNTwo.Name = "rdb_SFSHGN_HYZNTwo";
            this.rdb_SFSHGN_HYZNTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_HYZNTwo.TabIndex = 2;
            this.rdb_SFSHGN_HYZNTwo.TabStop = true;
            this.rdb_SFSHGN_HYZNTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_HYZNTwo.UseVisualStyleBackColor = true;
            // 
            // panel74
            // 
            this.panel74.Controls.Add(this.rdb_SFSHGN_ZYGZZero);
            this.panel74.Controls.Add(this.rdb_SFSHGN_ZYGZOne);
            this.panel74.Controls.Add(this.rdb_SFSHGN_ZYGZNine);
            this.panel74.Controls.Add(this.rdb_SFSHGN_ZYGZTwo);
            this.panel74.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel74.Location = new System.Drawing.Point(131, 21);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(521, 28);
            this.panel74.TabIndex = 0;
            // 
            // rdb_SFSHGN_ZYGZZero
            // 
            this.rdb_SFSHGN_ZYGZZero.AutoSize = true;
            this.rdb_SFSHGN_ZYGZZero.Location = new System.Drawing.Point(11, 5);
            this.rdb_SFSHGN_ZYGZZero.Name = "rdb_SFSHGN_ZYGZZero";
            this.rdb_SFSHGN_ZYGZZero.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZYGZZero.TabIndex = 0;
            this.rdb_SFSHGN_ZYGZZero.TabStop = true;
            this.rdb_SFSHGN_ZYGZZero.Text = "0-无缺陷";
            this.rdb_SFSHGN_ZYGZZero.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZYGZOne
            // 
            this.rdb_SFSHGN_ZYGZOne.AutoSize = true;
            this.rdb_SFSHGN_ZYGZOne.Location = new System.Drawing.Point(144, 5);
            this.rdb_SFSHGN_ZYGZOne.Name = "rdb_SFSHGN_ZYGZOne";
            this.rdb_SFSHGN_ZYGZOne.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZYGZOne.TabIndex = 1;
            this.rdb_SFSHGN_ZYGZOne.TabStop = true;
            this.rdb_SFSHGN_ZYGZOne.Text = "1-有缺陷";
            this.rdb_SFSHGN_ZYGZOne.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZYGZNine
            // 
            this.rdb_SFSHGN_ZYGZNine.AutoSize = true;
            this.rdb_SFSHGN_ZYGZNine.Location = new System.Drawing.Point(424, 5);
            this.rdb_SFSHGN_ZYGZNine.Name = "rdb_SFSHGN_ZYGZNine";
            this.rdb_SFSHGN_ZYGZNine.Size = new System.Drawing.Size(81, 18);
            this.rdb_SFSHGN_ZYGZNine.TabIndex = 3;
            this.rdb_SFSHGN_ZYGZNine.TabStop = true;
            this.rdb_SFSHGN_ZYGZNine.Text = "9-不适用";
            this.rdb_SFSHGN_ZYGZNine.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZYGZTwo
            // 
            this.rdb_SFSHGN_ZYGZTwo.AutoSize = true;
            this.rdb_SFSHGN_ZYGZTwo.Location = new System.Drawing.Point(277, 5);
            this.rdb_SFSHGN_ZYGZTwo.Name = "rdb_SFSHGN_ZYGZTwo";
            this.rdb_SFSHGN_ZYGZTwo.Size = new System.Drawing.Size(95, 18);
            this.rdb_SFSHGN_ZYGZTwo.TabIndex = 2;
            this.rdb_SFSHGN_ZYGZTwo.TabStop = true;
            this.rdb_SFSHGN_ZYGZTwo.Text = "2-严重缺陷";
            this.rdb_SFSHGN_ZYGZTwo.UseVisualStyleBackColor = true;
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label166.Location = new System.Drawing.Point(4, 309);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(126, 14);
            this.label166.TabIndex = 0;
            this.label166.Text = "SDSS     总    分";
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label160.Location = new System.Drawing.Point(7, 141);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(119, 14);
            this.label160.TabIndex = 0;
            this.label160.Text = "家庭外的社会活动";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label165.Location = new System.Drawing.Point(7, 253);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(119, 14);
            this.label165.TabIndex = 0;
            this.label165.Text = "对外界兴趣和关心";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label164.Location = new System.Drawing.Point(7, 197);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(119, 14);
            this.label164.TabIndex = 0;
            this.label164.Text = "家  庭   职   能";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label158.Location = new System.Drawing.Point(8, 84);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(119, 14);
            this.label158.TabIndex = 0;
            this.label158.Text = "父  母    职  能";
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label156.Location = new System.Drawing.Point(9, 28);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(119, 14);
            this.label156.TabIndex = 0;
            this.label156.Text = "职   业 和 工 作";
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label162.Location = new System.Drawing.Point(4, 281);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(126, 14);
            this.label162.TabIndex = 0;
            this.label162.Text = "责任 心 和 计划性";
            // 
            // label159
            // 
            this.label159.AutoSize = true;
            this.label159.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label159.Location = new System.Drawing.Point(7, 169);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(119, 14);
            this.label159.TabIndex = 0;
            this.label159.Text = "家  庭 内  活 动";
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label161.Location = new System.Drawing.Point(2, 225);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(126, 14);
            this.label161.TabIndex = 0;
            this.label161.Text = "个 人 生 活 自 理";
            // 
            // label157
            // 
            this.label157.AutoSize = true;
            this.label157.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label157.Location = new System.Drawing.Point(8, 114);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(119, 14);
            this.label157.TabIndex = 0;
            this.label157.Text = "社  会 性  退 缩";
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label155.Location = new System.Drawing.Point(8, 57);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(119, 14);
            this.label155.TabIndex = 0;
            this.label155.Text = "婚    姻  职  能";
            // 
            // panel73
            // 
            this.panel73.Controls.Add(this.rdb_SFSHGN_JSDTFZ);
            this.panel73.Controls.Add(this.rdb_SFSHGN_ZJFZ);
            this.panel73.Location = new System.Drawing.Point(81, 44);
            this.panel73.Name = "panel73";
            this.panel73.Size = new System.Drawing.Size(262, 26);
            this.panel73.TabIndex = 2;
            // 
            // rdb_SFSHGN_JSDTFZ
            // 
            this.rdb_SFSHGN_JSDTFZ.AutoSize = true;
            this.rdb_SFSHGN_JSDTFZ.Location = new System.Drawing.Point(141, 4);
            this.rdb_SFSHGN_JSDTFZ.Name = "rdb_SFSHGN_JSDTFZ";
            this.rdb_SFSHGN_JSDTFZ.Size = new System.Drawing.Size(109, 18);
            this.rdb_SFSHGN_JSDTFZ.TabIndex = 1;
            this.rdb_SFSHGN_JSDTFZ.TabStop = true;
            this.rdb_SFSHGN_JSDTFZ.Text = "家属代替复诊";
            this.rdb_SFSHGN_JSDTFZ.UseVisualStyleBackColor = true;
            // 
            // rdb_SFSHGN_ZJFZ
            // 
            this.rdb_SFSHGN_ZJFZ.AutoSize = true;
            this.rdb_SFSHGN_ZJFZ.Location = new System.Drawing.Point(6, 4);
            this.rdb_SFSHGN_ZJFZ.Name = "rdb_SFSHGN_ZJFZ";
            this.rdb_SFSHGN_ZJFZ.Size = new System.Drawing.Size(109, 18);
            this.rdb_SFSHGN_ZJFZ.TabIndex = 0;
            this.rdb_SFSHGN_ZJFZ.TabStop = true;
            this.rdb_SFSHGN_ZJFZ.Text = "病人自己复诊";
            this.rdb_SFSHGN_ZJFZ.UseVisualStyleBackColor = true;
            // 
            // tim_SFSHGNDate
            // 
            this.tim_SFSHGNDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tim_SFSHGNDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tim_SFSHGNDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tim_SFSHGNDate.Location = new System.Drawing.Point(81, 13);
            this.tim_SFSHGNDate.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.DateWithoutSecond;
            this.tim_SFSHGNDate.Mask = "0000年90月90日";
            this.tim_SFSHGNDate.Name = "tim_SFSHGNDate";
            this.tim_SFSHGNDate.Size = new System.Drawing.Size(123, 23);
            this.tim_SFSHGNDate.TabIndex = 1;
            this.tim_SFSHGNDate.ValidatingType = typeof(System.DateTime);
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point(17, 49);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(63, 14);
            this.label154.TabIndex = 0;
            this.label154.Text = "就    诊";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point(11, 17);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(70, 14);
            this.label153.TabIndex = 0;
            this.label153.Text = "*随访日期";
            // 
            // VisSocFunTwo
            // 
            this.VisSocFunTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.VisSocFunTwo.Controls.Add(this.panel85);
            this.VisSocFunTwo.Location = new System.Drawing.Point(4, 23);
            this.VisSocFunTwo.Name = "VisSocFunTwo";
            this.VisSocFunTwo.Padding = new System.Windows.Forms.Padding(3);
            this.VisSocFunTwo.Size = new System.Drawing.Size(862, 433);
            this.VisSocFunTwo.TabIndex = 1;
            this.VisSocFunTwo.Text = "第二页";
            // 
            // panel85
            // 
            this.panel85.Controls.Add(this.groupBox7);
            this.panel85.Controls.Add(this.groupBox6);
            this.panel85.Controls.Add(this.txtLV_SFSHGN_Doctor);
            this.panel85.Controls.Add(this.label174);
            this.panel85.Controls.Add(this.label168);
            this.panel85.Controls.Add(this.label167);
            this.panel85.Controls.Add(this.label163);
            this.panel85.Controls.Add(this.panel88);
            this.panel85.Controls.Add(this.panel87);
            this.panel85.Controls.Add(this.panel86);
            this.panel85.Location = new System.Drawing.Point(1, 1);
            this.panel85.Name = "panel85";
            this.panel85.Size = new System.Drawing.Size(866, 450);
            this.panel85.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.txtLV_SFSHGN_NDKFPGR);
            this.groupBox7.Controls.Add(this.txt_SFSHGN_NDKFPGYJ);
            this.groupBox7.Controls.Add(this.tim_SFSHGN_NDKFPGDate);
            this.groupBox7.Controls.Add(this.label175);
            this.groupBox7.Controls.Add(this.cbo_SFSHGN_NDKFPGDW);
            this.groupBox7.Controls.Add(this.label180);
            this.groupBox7.Controls.Add(this.panel91);
            this.groupBox7.Controls.Add(this.label176);
            this.groupBox7.Controls.Add(this.panel92);
            this.groupBox7.Controls.Add(this.label177);
            this.groupBox7.Controls.Add(this.label181);
            this.groupBox7.Controls.Add(this.label182);
            this.groupBox7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox7.Location = new System.Drawing.Point(80, 181);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(754, 238);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "年度康复效果评估";
            // 
            // txtLV_SFSHGN_NDKFPGR
            // 
            this.txtLV_SFSHGN_NDKFPGR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLV_SFSHGN_NDKFPGR.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.Contain;
            this.txtLV_SFSHGN_NDKFPGR.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtLV_SFSHGN_NDKFPGR.Location = new System.Drawing.Point(407, 201);
            this.txtLV_SFSHGN_NDKFPGR.m_blnFocuseShow = true;
            this.txtLV_SFSHGN_NDKFPGR.m_blnIsReGetData = false;
            this.txtLV_SFSHGN_NDKFPGR.m_blnPagination = true;
            this.txtLV_SFSHGN_NDKFPGR.m_BlnSendTabSelectOK = true;
            this.txtLV_SFSHGN_NDKFPGR.m_dtbDataSourse = null;
            this.txtLV_SFSHGN_NDKFPGR.m_intDelayTime = 100;
            this.txtLV_SFSHGN_NDKFPGR.m_intPageRows = 10;
            this.txtLV_SFSHGN_NDKFPGR.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.DOWN;
            this.txtLV_SFSHGN_NDKFPGR.m_listViewSize = new System.Drawing.Point(220, 110);
            this.txtLV_SFSHGN_NDKFPGR.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            this.txtLV_SFSHGN_NDKFPGR.m_strSaveField = "empid_chr";
            this.txtLV_SFSHGN_NDKFPGR.m_strShowField = "lastname_vchr";
            this.txtLV_SFSHGN_NDKFPGR.m_strSQL = null;
            this.txtLV_SFSHGN_NDKFPGR.Name = "txtLV_SFSHGN_NDKFPGR";
            this.txtLV_SFSHGN_NDKFPGR.RightToLeft = System.Windows.Forms.RightToLeft.No;
        }
    }
}
