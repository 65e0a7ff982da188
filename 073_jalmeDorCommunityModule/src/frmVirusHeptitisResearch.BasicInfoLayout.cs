/*
 * 描述：社区模块 乙肝流调报告卡
 */

using System;
using System.Windows.Forms;
using System.Drawing;


namespace jalmeDor.CommunityModule
{
	public partial class frmVirusHeptitisResearch : Base.Gui.frmMDI_Child_Base
	{

		#region 初始化控件

		/// <summary>
		/// 初始化控件
		/// </summary>
		private void InitializeComponentPart2()
		{
				this.m_txtListSex.m_blnFocuseShow = true;
				this.m_txtListSex.m_blnIsReGetData = false;
				this.m_txtListSex.m_blnPagination = false;
				this.m_txtListSex.m_BlnSendTabSelectOK = true;
				this.m_txtListSex.m_dtbDataSourse = null;
				this.m_txtListSex.m_intDelayTime = 300;
				this.m_txtListSex.m_intPageRows = 10;
				this.m_txtListSex.m_ListViewAlign = Ehr.Control.txtListView.ListViewAlign.Left;
				this.m_txtListSex.m_listViewSize = new System.Drawing.Point(200, 100);
				this.m_txtListSex.m_strFieldsArr = new string[] {
					"dictdefinecode_vchr",
					"dictname_vchr"};
				this.m_txtListSex.m_strSaveField = "dictseqid_chr";
				this.m_txtListSex.m_strShowField = "DICTNAME_VCHR";
				this.m_txtListSex.m_strSQL = null;
				this.m_txtListSex.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtListSex.MaxLength = 7;
				this.m_txtListSex.Name = "m_txtListSex";
				this.m_txtListSex.Size = new System.Drawing.Size(194, 26);
				this.m_txtListSex.TabIndex = 1;
				this.m_txtListSex.GetListDataSource += new Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListSex_GetListDataSource);
				//
				// label14
				//
				this.label14.AutoSize = true;
				this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label14.Location = new System.Drawing.Point(412, 120);
				this.label14.Name = "label14";
				this.label14.Size = new System.Drawing.Size(96, 20);
				this.label14.TabIndex = 5;
				this.label14.Text = "*8、婚　　姻:";
				//
				// label12
				//
				this.label12.AutoSize = true;
				this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label12.Location = new System.Drawing.Point(412, 87);
				this.label12.Name = "label12";
				this.label12.Size = new System.Drawing.Size(96, 20);
				this.label12.TabIndex = 5;
				this.label12.Text = "*6、职　　业:";
				//
				// label10
				//
				this.label10.AutoSize = true;
				this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label10.Location = new System.Drawing.Point(418, 55);
				this.label10.Name = "label10";
				this.label10.Size = new System.Drawing.Size(90, 20);
				this.label10.TabIndex = 5;
				this.label10.Text = "4、民　　族:";
				//
				// label13
				//
				this.label13.AutoSize = true;
				this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label13.Location = new System.Drawing.Point(30, 120);
				this.label13.Name = "label13";
				this.label13.Size = new System.Drawing.Size(96, 20);
				this.label13.TabIndex = 5;
				this.label13.Text = "*7、文化程度:";
				//
				// label11
				//
				this.label11.AutoSize = true;
				this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label11.Location = new System.Drawing.Point(42, 87);
				this.label11.Name = "label11";
				this.label11.Size = new System.Drawing.Size(84, 20);
				this.label11.TabIndex = 5;
				this.label11.Text = "5、居 住 地:";
				//
				// label9
				//
				this.label9.AutoSize = true;
				this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label9.Location = new System.Drawing.Point(30, 55);
				this.label9.Name = "label9";
				this.label9.Size = new System.Drawing.Size(96, 20);
				this.label9.TabIndex = 5;
				this.label9.Text = "*3、出生日期:";
				//
				// label8
				//
				this.label8.AutoSize = true;
				this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label8.Location = new System.Drawing.Point(412, 23);
				this.label8.Name = "label8";
				this.label8.Size = new System.Drawing.Size(96, 20);
				this.label8.TabIndex = 5;
				this.label8.Text = "*2、性　　别:";
				//
				// label7
				//
				this.label7.AutoSize = true;
				this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label7.Location = new System.Drawing.Point(30, 22);
				this.label7.Name = "label7";
				this.label7.Size = new System.Drawing.Size(96, 20);
				this.label7.TabIndex = 5;
				this.label7.Text = "*1、姓　　名:";
				//
				// m_txtPatientName
				//
				this.m_txtPatientName.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_txtPatientName.Location = new System.Drawing.Point(129, 20);
				this.m_txtPatientName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtPatientName.MaxLength = 20;
				this.m_txtPatientName.Name = "m_txtPatientName";
				this.m_txtPatientName.Size = new System.Drawing.Size(194, 26);
				this.m_txtPatientName.TabIndex = 0;
				//
				// groupBox2
				//
				this.groupBox2.BackColor = System.Drawing.Color.White;
				this.groupBox2.Controls.Add(this.m_plnRadioButtons2_2);
				this.groupBox2.Controls.Add(this.m_txtListReportType);
				this.groupBox2.Controls.Add(this.label6);
				this.groupBox2.Controls.Add(this.label5);
				this.groupBox2.ForeColor = System.Drawing.SystemColors.Desktop;
				this.groupBox2.Location = new System.Drawing.Point(9, 131);
				this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox2.Size = new System.Drawing.Size(817, 92);
				this.groupBox2.TabIndex = 1;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "二患者分类及采血情况";
				//
				// m_plnRadioButtons2_2
				//
				this.m_plnRadioButtons2_2.Controls.Add(this.am_rdbSecYes);
				this.m_plnRadioButtons2_2.Controls.Add(this.bm_rdbSecNo);
				this.m_plnRadioButtons2_2.Location = new System.Drawing.Point(362, 49);
				this.m_plnRadioButtons2_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_plnRadioButtons2_2.Name = "m_plnRadioButtons2_2";
				this.m_plnRadioButtons2_2.Size = new System.Drawing.Size(194, 33);
				this.m_plnRadioButtons2_2.TabIndex = 6;
				//
				// am_rdbSecYes
				//
				this.am_rdbSecYes.AutoSize = true;
				this.am_rdbSecYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbSecYes.ForeColor = System.Drawing.SystemColors.ControlText;
				this.am_rdbSecYes.Location = new System.Drawing.Point(9, 4);
				this.am_rdbSecYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbSecYes.Name = "am_rdbSecYes";
				this.am_rdbSecYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbSecYes.TabIndex = 1;
				this.am_rdbSecYes.TabStop = true;
				this.am_rdbSecYes.Text = "是";
				this.am_rdbSecYes.UseVisualStyleBackColor = true;
				//
				// bm_rdbSecNo
				//
				this.bm_rdbSecNo.AutoSize = true;
				this.bm_rdbSecNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbSecNo.ForeColor = System.Drawing.SystemColors.ControlText;
				this.bm_rdbSecNo.Location = new System.Drawing.Point(83, 4);
				this.bm_rdbSecNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbSecNo.Name = "bm_rdbSecNo";
				this.bm_rdbSecNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbSecNo.TabIndex = 2;
				this.bm_rdbSecNo.TabStop = true;
				this.bm_rdbSecNo.Text = "否";
				this.bm_rdbSecNo.UseVisualStyleBackColor = true;
				//
				// m_txtListReportType
				//
				this.m_txtListReportType.findDataMode = Ehr.Control.txtListView.findMode.Word;
				this.m_txtListReportType.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_txtListReportType.Location = new System.Drawing.Point(362, 18);
				this.m_txtListReportType.m_blnFocuseShow = true;
				this.m_txtListReportType.m_blnIsReGetData = false;
				this.m_txtListReportType.m_blnPagination = false;
				this.m_txtListReportType.m_BlnSendTabSelectOK = true;
				this.m_txtListReportType.m_dtbDataSourse = null;
				this.m_txtListReportType.m_intDelayTime = 300;
				this.m_txtListReportType.m_intPageRows = 10;
				this.m_txtListReportType.m_ListViewAlign = Ehr.Control.txtListView.ListViewAlign.Left;
				this.m_txtListReportType.m_listViewSize = new System.Drawing.Point(200, 100);
				this.m_txtListReportType.m_strFieldsArr = new string[] {
					"DICTID_CHR",
					"DICTNAME_VCHR"};
				this.m_txtListReportType.m_strSaveField = "dictseqid_chr";
				this.m_txtListReportType.m_strShowField = "DICTNAME_VCHR";
				this.m_txtListReportType.m_strSQL = null;
				this.m_txtListReportType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtListReportType.MaxLength = 14;
				this.m_txtListReportType.Name = "m_txtListReportType";
				this.m_txtListReportType.Size = new System.Drawing.Size(194, 26);
				this.m_txtListReportType.TabIndex = 0;
				this.m_txtListReportType.GetListDataSource += new Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListReportType_GetListDataSource);
				//
				// label6
				//
				this.label6.AutoSize = true;
				this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label6.Location = new System.Drawing.Point(19, 56);
				this.label6.Name = "label6";
				this.label6.Size = new System.Drawing.Size(272, 20);
				this.label6.TabIndex = 5;
				this.label6.Text = "2、该病例是否由试点工作人员采取血标本:";
				//
				// label5
				//
				this.label5.AutoSize = true;
				this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label5.Location = new System.Drawing.Point(13, 21);
				this.label5.Name = "label5";
				this.label5.Size = new System.Drawing.Size(306, 20);
				this.label5.TabIndex = 5;
				this.label5.Text = "*1、该病例通过监测试点报告系统报告时的分类:";
				//
				// groupBox1
				//
				this.groupBox1.BackColor = System.Drawing.Color.White;
				this.groupBox1.Controls.Add(this.m_txtDiseaseNo);
				this.groupBox1.Controls.Add(this.m_pnlRadioButtons1_4);
				this.groupBox1.Controls.Add(this.m_pnlRadioButtons1_3);
				this.groupBox1.Controls.Add(this.m_txtAreaNo);
				this.groupBox1.Controls.Add(this.label4);
				this.groupBox1.Controls.Add(this.label3);
				this.groupBox1.Controls.Add(this.label2);
				this.groupBox1.Controls.Add(this.label1);
				this.groupBox1.ForeColor = System.Drawing.SystemColors.Desktop;
				this.groupBox1.Location = new System.Drawing.Point(9, 4);
				this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox1.Size = new System.Drawing.Size(817, 124);
				this.groupBox1.TabIndex = 0;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "一、基本信息";
				//
				// m_txtDiseaseNo
				//
				this.m_txtDiseaseNo.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_txtDiseaseNo.Location = new System.Drawing.Point(129, 20);
				this.m_txtDiseaseNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtDiseaseNo.MaxLength = 14;
				this.m_txtDiseaseNo.Name = "m_txtDiseaseNo";
				this.m_txtDiseaseNo.Size = new System.Drawing.Size(194, 26);
				this.m_txtDiseaseNo.TabIndex = 0;
				//
				// m_pnlRadioButtons1_4
				//
				this.m_pnlRadioButtons1_4.Controls.Add(this.dm_rdbProvinceLever);
				this.m_pnlRadioButtons1_4.Controls.Add(this.cm_rdbCityLever);
				this.m_pnlRadioButtons1_4.Controls.Add(this.bm_rdbCountyLever);
				this.m_pnlRadioButtons1_4.Controls.Add(this.am_rdbTownLever);
				this.m_pnlRadioButtons1_4.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons1_4.Location = new System.Drawing.Point(161, 75);
				this.m_pnlRadioButtons1_4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons1_4.Name = "m_pnlRadioButtons1_4";
				this.m_pnlRadioButtons1_4.Size = new System.Drawing.Size(457, 40);
				this.m_pnlRadioButtons1_4.TabIndex = 3;
				//
				// dm_rdbProvinceLever
				//
				this.dm_rdbProvinceLever.AutoSize = true;
				this.dm_rdbProvinceLever.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.dm_rdbProvinceLever.Location = new System.Drawing.Point(318, 9);
				this.dm_rdbProvinceLever.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.dm_rdbProvinceLever.Name = "dm_rdbProvinceLever";
				this.dm_rdbProvinceLever.Size = new System.Drawing.Size(54, 24);
				this.dm_rdbProvinceLever.TabIndex = 3;
				this.dm_rdbProvinceLever.Text = "省级";
				this.dm_rdbProvinceLever.UseVisualStyleBackColor = true;
				//
				// cm_rdbCityLever
				//
				this.cm_rdbCityLever.AutoSize = true;
				this.cm_rdbCityLever.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbCityLever.Location = new System.Drawing.Point(217, 9);
				this.cm_rdbCityLever.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbCityLever.Name = "cm_rdbCityLever";
				this.cm_rdbCityLever.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbCityLever.TabIndex = 2;
				this.cm_rdbCityLever.Text = "地市级";
				this.cm_rdbCityLever.UseVisualStyleBackColor = true;
				//
				// bm_rdbCountyLever
				//
				this.bm_rdbCountyLever.AutoSize = true;
				this.bm_rdbCountyLever.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbCountyLever.Location = new System.Drawing.Point(114, 9);
				this.bm_rdbCountyLever.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbCountyLever.Name = "bm_rdbCountyLever";
				this.bm_rdbCountyLever.Size = new System.Drawing.Size(68, 24);
				this.bm_rdbCountyLever.TabIndex = 1;
				this.bm_rdbCountyLever.Text = "县区级";
				this.bm_rdbCountyLever.UseVisualStyleBackColor = true;
				//
				// am_rdbTownLever
				//
				this.am_rdbTownLever.AutoSize = true;
				this.am_rdbTownLever.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbTownLever.Location = new System.Drawing.Point(5, 9);
				this.am_rdbTownLever.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbTownLever.Name = "am_rdbTownLever";
				this.am_rdbTownLever.Size = new System.Drawing.Size(68, 24);
				this.am_rdbTownLever.TabIndex = 0;
				this.am_rdbTownLever.Text = "乡镇级";
				this.am_rdbTownLever.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons1_3
				//
				this.m_pnlRadioButtons1_3.Controls.Add(this.bm_rdbTreament);
				this.m_pnlRadioButtons1_3.Controls.Add(this.am_rdbIllControl);
				this.m_pnlRadioButtons1_3.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons1_3.Location = new System.Drawing.Point(161, 42);
				this.m_pnlRadioButtons1_3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons1_3.Name = "m_pnlRadioButtons1_3";
				this.m_pnlRadioButtons1_3.Size = new System.Drawing.Size(301, 41);
				this.m_pnlRadioButtons1_3.TabIndex = 2;
				//
				// bm_rdbTreament
				//
				this.bm_rdbTreament.AutoSize = true;
				this.bm_rdbTreament.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbTreament.Location = new System.Drawing.Point(114, 9);
				this.bm_rdbTreament.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbTreament.Name = "bm_rdbTreament";
				this.bm_rdbTreament.Size = new System.Drawing.Size(82, 24);
				this.bm_rdbTreament.TabIndex = 1;
				this.bm_rdbTreament.Text = "医疗机构";
				this.bm_rdbTreament.UseVisualStyleBackColor = true;
				//
				// am_rdbIllControl
				//
				this.am_rdbIllControl.AutoSize = true;
				this.am_rdbIllControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbIllControl.Location = new System.Drawing.Point(6, 9);
				this.am_rdbIllControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbIllControl.Name = "am_rdbIllControl";
				this.am_rdbIllControl.Size = new System.Drawing.Size(82, 24);
				this.am_rdbIllControl.TabIndex = 0;
				this.am_rdbIllControl.Text = "疾控机构";
				this.am_rdbIllControl.UseVisualStyleBackColor = true;
				//
				// m_txtAreaNo
				//
				this.m_txtAreaNo.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_txtAreaNo.Location = new System.Drawing.Point(563, 20);
				this.m_txtAreaNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtAreaNo.MaxLength = 14;
				this.m_txtAreaNo.Name = "m_txtAreaNo";
				this.m_txtAreaNo.Size = new System.Drawing.Size(116, 26);
				this.m_txtAreaNo.TabIndex = 1;
				//
				// label4
				//
				this.label4.AutoSize = true;
				this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label4.Location = new System.Drawing.Point(19, 85);
				this.label4.Name = "label4";
				this.label4.Size = new System.Drawing.Size(118, 20);
				this.label4.TabIndex = 5;
				this.label4.Text = "4、报告单位级别:";
				//
				// label3
				//
				this.label3.AutoSize = true;
				this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label3.Location = new System.Drawing.Point(19, 52);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(118, 20);
				this.label3.TabIndex = 4;
				this.label3.Text = "3、报告单位类别:";
				//
				// label2
				//
				this.label2.AutoSize = true;
				this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label2.Location = new System.Drawing.Point(400, 23);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(160, 20);
				this.label2.TabIndex = 7;
				this.label2.Text = "2、报告单所在县区编码:";
				//
				// label1
				//
				this.label1.AutoSize = true;
				this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
				this.label1.Location = new System.Drawing.Point(19, 23);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(90, 20);
				this.label1.TabIndex = 6;
				this.label1.Text = "1、病例编码:";
				//	
				// tabPage2
				//
				this.tabPage2.BackColor = System.Drawing.Color.White;
				this.tabPage2.Controls.Add(this.groupBox5);
				this.tabPage2.Location = new System.Drawing.Point(4, 26);
				this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.tabPage2.Name = "tabPage2";
				this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.tabPage2.Size = new System.Drawing.Size(837, 628);
				this.tabPage2.TabIndex = 1;
				this.tabPage2.Text = "第二页";
				//
				// groupBox5
				//
				this.groupBox5.BackColor = System.Drawing.Color.White;
				this.groupBox5.Controls.Add(this.txtAFP);
				this.groupBox5.Controls.Add(this.m_txtALT);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4h);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4f);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4d);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4b);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4i);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_5c);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_5f);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6b);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6h);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6f);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6d);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6i);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6g);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6e);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6c);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_6a);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_5d);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_5b);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4g);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4e);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4c);
				this.groupBox5.Controls.Add(this.m_pnlRadioButtons5_4a);
				this.groupBox5.Controls.Add(this.m_txtListDiagUnit);
				this.groupBox5.Controls.Add(this.m_txtListDiagnose);
				this.groupBox5.Controls.Add(this.m_dtpStatDat);
				this.groupBox5.Controls.Add(this.label24);
				this.groupBox5.Controls.Add(this.label28);
				this.groupBox5.Controls.Add(this.label30);
				this.groupBox5.Controls.Add(this.label32);
				this.groupBox5.Controls.Add(this.label34);
				this.groupBox5.Controls.Add(this.label35);
				this.groupBox5.Controls.Add(this.label38);
				this.groupBox5.Controls.Add(this.label40);
				this.groupBox5.Controls.Add(this.label45);
				this.groupBox5.Controls.Add(this.label51);
				this.groupBox5.Controls.Add(this.label49);
				this.groupBox5.Controls.Add(this.label47);
				this.groupBox5.Controls.Add(this.label52);
				this.groupBox5.Controls.Add(this.label50);
				this.groupBox5.Controls.Add(this.label48);
				this.groupBox5.Controls.Add(this.label46);
				this.groupBox5.Controls.Add(this.label44);
				this.groupBox5.Controls.Add(this.label42);
				this.groupBox5.Controls.Add(this.label41);
				this.groupBox5.Controls.Add(this.label39);
				this.groupBox5.Controls.Add(this.label87);
				this.groupBox5.Controls.Add(this.label37);
				this.groupBox5.Controls.Add(this.label33);
				this.groupBox5.Controls.Add(this.label31);
				this.groupBox5.Controls.Add(this.label29);
				this.groupBox5.Controls.Add(this.label27);
				this.groupBox5.Controls.Add(this.label43);
				this.groupBox5.Controls.Add(this.label36);
				this.groupBox5.Controls.Add(this.label26);
				this.groupBox5.Controls.Add(this.label25);
				this.groupBox5.Controls.Add(this.label23);
				this.groupBox5.Controls.Add(this.label88);
				this.groupBox5.ForeColor = System.Drawing.SystemColors.Desktop;
				this.groupBox5.Location = new System.Drawing.Point(9, 4);
				this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox5.Name = "groupBox5";
				this.groupBox5.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.groupBox5.Size = new System.Drawing.Size(817, 624);
				this.groupBox5.TabIndex = 0;
				this.groupBox5.TabStop = false;
				this.groupBox5.Text = "五、乙肝现病史";
				//
				// txtAFP
				//
				this.txtAFP.ForeColor = System.Drawing.SystemColors.ControlText;
				this.txtAFP.Location = new System.Drawing.Point(577, 300);
				this.txtAFP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.txtAFP.MaxLength = 8;
				this.txtAFP.Name = "txtAFP";
				this.txtAFP.Size = new System.Drawing.Size(87, 26);
				this.txtAFP.TabIndex = 16;
				this.txtAFP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthSignFloat);
				this.txtAFP.Leave += new System.EventHandler(this.m_mthKeepDecimal);
				//
				// m_txtALT
				//
				this.m_txtALT.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_txtALT.Location = new System.Drawing.Point(211, 219);
				this.m_txtALT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_txtALT.MaxLength = 8;
				this.m_txtALT.Name = "m_txtALT";
				this.m_txtALT.Size = new System.Drawing.Size(117, 26);
				this.m_txtALT.TabIndex = 12;
				this.m_txtALT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_mthSignFloat);
				this.m_txtALT.Leave += new System.EventHandler(this.m_mthKeepDecimal);
				//
				// m_pnlRadioButtons5_4h
				//
				this.m_pnlRadioButtons5_4h.Controls.Add(this.bm_rdbSplenicNo);
				this.m_pnlRadioButtons5_4h.Controls.Add(this.am_rdbSplenicYes);
				this.m_pnlRadioButtons5_4h.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_4h.Location = new System.Drawing.Point(401, 152);
				this.m_pnlRadioButtons5_4h.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_4h.Name = "m_pnlRadioButtons5_4h";
				this.m_pnlRadioButtons5_4h.Size = new System.Drawing.Size(128, 39);
				this.m_pnlRadioButtons5_4h.TabIndex = 10;
				//
				// bm_rdbSplenicNo
				//
				this.bm_rdbSplenicNo.AutoSize = true;
				this.bm_rdbSplenicNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbSplenicNo.Location = new System.Drawing.Point(64, 6);
				this.bm_rdbSplenicNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbSplenicNo.Name = "bm_rdbSplenicNo";
				this.bm_rdbSplenicNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbSplenicNo.TabIndex = 1;
				this.bm_rdbSplenicNo.TabStop = true;
				this.bm_rdbSplenicNo.Text = "无";
				this.bm_rdbSplenicNo.UseVisualStyleBackColor = true;
				//
				// am_rdbSplenicYes
				//
				this.am_rdbSplenicYes.AutoSize = true;
				this.am_rdbSplenicYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbSplenicYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbSplenicYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbSplenicYes.Name = "am_rdbSplenicYes";
				this.am_rdbSplenicYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbSplenicYes.TabIndex = 0;
				this.am_rdbSplenicYes.TabStop = true;
				this.am_rdbSplenicYes.Text = "有";
				this.am_rdbSplenicYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_4f
				//
				this.m_pnlRadioButtons5_4f.Controls.Add(this.bm_rdbIcterusNo);
				this.m_pnlRadioButtons5_4f.Controls.Add(this.am_rdbIcterusYes);
				this.m_pnlRadioButtons5_4f.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_4f.Location = new System.Drawing.Point(678, 114);
				this.m_pnlRadioButtons5_4f.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_4f.Name = "m_pnlRadioButtons5_4f";
				this.m_pnlRadioButtons5_4f.Size = new System.Drawing.Size(128, 39);
				this.m_pnlRadioButtons5_4f.TabIndex = 8;
				//
				// bm_rdbIcterusNo
				//
				this.bm_rdbIcterusNo.AutoSize = true;
				this.bm_rdbIcterusNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbIcterusNo.Location = new System.Drawing.Point(64, 6);
				this.bm_rdbIcterusNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbIcterusNo.Name = "bm_rdbIcterusNo";
				this.bm_rdbIcterusNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbIcterusNo.TabIndex = 1;
				this.bm_rdbIcterusNo.TabStop = true;
				this.bm_rdbIcterusNo.Text = "无";
				this.bm_rdbIcterusNo.UseVisualStyleBackColor = true;
				//
				// am_rdbIcterusYes
				//
				this.am_rdbIcterusYes.AutoSize = true;
				this.am_rdbIcterusYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbIcterusYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbIcterusYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbIcterusYes.Name = "am_rdbIcterusYes";
				this.am_rdbIcterusYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbIcterusYes.TabIndex = 0;
				this.am_rdbIcterusYes.TabStop = true;
				this.am_rdbIcterusYes.Text = "有";
				this.am_rdbIcterusYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_4d
				//
				this.m_pnlRadioButtons5_4d.Controls.Add(this.bm_rdbCheesedNo);
				this.m_pnlRadioButtons5_4d.Controls.Add(this.am_rdbCheesedYes);
				this.m_pnlRadioButtons5_4d.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_4d.Location = new System.Drawing.Point(154, 114);
				this.m_pnlRadioButtons5_4d.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_4d.Name = "m_pnlRadioButtons5_4d";
				this.m_pnlRadioButtons5_4d.Size = new System.Drawing.Size(128, 39);
				this.m_pnlRadioButtons5_4d.TabIndex = 6;
				//
				// bm_rdbCheesedNo
				//
				this.bm_rdbCheesedNo.AutoSize = true;
				this.bm_rdbCheesedNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbCheesedNo.Location = new System.Drawing.Point(64, 6);
				this.bm_rdbCheesedNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbCheesedNo.Name = "bm_rdbCheesedNo";
				this.bm_rdbCheesedNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbCheesedNo.TabIndex = 1;
				this.bm_rdbCheesedNo.TabStop = true;
				this.bm_rdbCheesedNo.Text = "无";
				this.bm_rdbCheesedNo.UseVisualStyleBackColor = true;
				//
				// am_rdbCheesedYes
				//
				this.am_rdbCheesedYes.AutoSize = true;
				this.am_rdbCheesedYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbCheesedYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbCheesedYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbCheesedYes.Name = "am_rdbCheesedYes";
				this.am_rdbCheesedYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbCheesedYes.TabIndex = 0;
				this.am_rdbCheesedYes.TabStop = true;
				this.am_rdbCheesedYes.Text = "有";
				this.am_rdbCheesedYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_4b
				//
				this.m_pnlRadioButtons5_4b.Controls.Add(this.bm_rdbInappetenceNo);
				this.m_pnlRadioButtons5_4b.Controls.Add(this.am_rdbInappetenceYes);
				this.m_pnlRadioButtons5_4b.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_4b.Location = new System.Drawing.Point(401, 75);
				this.m_pnlRadioButtons5_4b.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_4b.Name = "m_pnlRadioButtons5_4b";
				this.m_pnlRadioButtons5_4b.Size = new System.Drawing.Size(128, 39);
				this.m_pnlRadioButtons5_4b.TabIndex = 4;
				//
				// bm_rdbInappetenceNo
				//
				this.bm_rdbInappetenceNo.AutoSize = true;
				this.bm_rdbInappetenceNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbInappetenceNo.Location = new System.Drawing.Point(64, 6);
				this.bm_rdbInappetenceNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbInappetenceNo.Name = "bm_rdbInappetenceNo";
				this.bm_rdbInappetenceNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbInappetenceNo.TabIndex = 1;
				this.bm_rdbInappetenceNo.TabStop = true;
				this.bm_rdbInappetenceNo.Text = "无";
				this.bm_rdbInappetenceNo.UseVisualStyleBackColor = true;
				//
				// am_rdbInappetenceYes
				//
				this.am_rdbInappetenceYes.AutoSize = true;
				this.am_rdbInappetenceYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbInappetenceYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbInappetenceYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbInappetenceYes.Name = "am_rdbInappetenceYes";
				this.am_rdbInappetenceYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbInappetenceYes.TabIndex = 0;
				this.am_rdbInappetenceYes.TabStop = true;
				this.am_rdbInappetenceYes.Text = "有";
				this.am_rdbInappetenceYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_4i
				//
				this.m_pnlRadioButtons5_4i.Controls.Add(this.bm_rdbPortalveinNo);
				this.m_pnlRadioButtons5_4i.Controls.Add(this.am_rdbPortalveinYes);
				this.m_pnlRadioButtons5_4i.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_4i.Location = new System.Drawing.Point(678, 152);
				this.m_pnlRadioButtons5_4i.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_4i.Name = "m_pnlRadioButtons5_4i";
				this.m_pnlRadioButtons5_4i.Size = new System.Drawing.Size(128, 39);
				this.m_pnlRadioButtons5_4i.TabIndex = 11;
				//
				// bm_rdbPortalveinNo
				//
				this.bm_rdbPortalveinNo.AutoSize = true;
				this.bm_rdbPortalveinNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbPortalveinNo.Location = new System.Drawing.Point(64, 6);
				this.bm_rdbPortalveinNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbPortalveinNo.Name = "bm_rdbPortalveinNo";
				this.bm_rdbPortalveinNo.Size = new System.Drawing.Size(40, 24);
				this.bm_rdbPortalveinNo.TabIndex = 1;
				this.bm_rdbPortalveinNo.TabStop = true;
				this.bm_rdbPortalveinNo.Text = "无";
				this.bm_rdbPortalveinNo.UseVisualStyleBackColor = true;
				//
				// am_rdbPortalveinYes
				//
				this.am_rdbPortalveinYes.AutoSize = true;
				this.am_rdbPortalveinYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbPortalveinYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbPortalveinYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbPortalveinYes.Name = "am_rdbPortalveinYes";
				this.am_rdbPortalveinYes.Size = new System.Drawing.Size(40, 24);
				this.am_rdbPortalveinYes.TabIndex = 0;
				this.am_rdbPortalveinYes.TabStop = true;
				this.am_rdbPortalveinYes.Text = "有";
				this.am_rdbPortalveinYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_5c
				//
				this.m_pnlRadioButtons5_5c.Controls.Add(this.cm_rdbAGUnknow);
				this.m_pnlRadioButtons5_5c.Controls.Add(this.bm_rdbAGInversion);
				this.m_pnlRadioButtons5_5c.Controls.Add(this.am_rdbAGNormal);
				this.m_pnlRadioButtons5_5c.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_5c.Location = new System.Drawing.Point(566, 256);
				this.m_pnlRadioButtons5_5c.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_5c.Name = "m_pnlRadioButtons5_5c";
				this.m_pnlRadioButtons5_5c.Size = new System.Drawing.Size(242, 39);
				this.m_pnlRadioButtons5_5c.TabIndex = 14;
				//
				// cm_rdbAGUnknow
				//
				this.cm_rdbAGUnknow.AutoSize = true;
				this.cm_rdbAGUnknow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbAGUnknow.Location = new System.Drawing.Point(155, 7);
				this.cm_rdbAGUnknow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbAGUnknow.Name = "cm_rdbAGUnknow";
				this.cm_rdbAGUnknow.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbAGUnknow.TabIndex = 2;
				this.cm_rdbAGUnknow.TabStop = true;
				this.cm_rdbAGUnknow.Text = "未检测";
				this.cm_rdbAGUnknow.UseVisualStyleBackColor = true;
				//
				// bm_rdbAGInversion
				//
				this.bm_rdbAGInversion.AutoSize = true;
				this.bm_rdbAGInversion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbAGInversion.Location = new System.Drawing.Point(80, 6);
				this.bm_rdbAGInversion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbAGInversion.Name = "bm_rdbAGInversion";
				this.bm_rdbAGInversion.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbAGInversion.TabIndex = 1;
				this.bm_rdbAGInversion.TabStop = true;
				this.bm_rdbAGInversion.Text = "倒置";
				this.bm_rdbAGInversion.UseVisualStyleBackColor = true;
				//
				// am_rdbAGNormal
				//
				this.am_rdbAGNormal.AutoSize = true;
				this.am_rdbAGNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbAGNormal.Location = new System.Drawing.Point(5, 7);
				this.am_rdbAGNormal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbAGNormal.Name = "am_rdbAGNormal";
				this.am_rdbAGNormal.Size = new System.Drawing.Size(54, 24);
				this.am_rdbAGNormal.TabIndex = 0;
				this.am_rdbAGNormal.TabStop = true;
				this.am_rdbAGNormal.Text = "正常";
				this.am_rdbAGNormal.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_5f
				//
				this.m_pnlRadioButtons5_5f.Controls.Add(this.cm_rdbVideoUn);
				this.m_pnlRadioButtons5_5f.Controls.Add(this.bm_rdbVideoNo);
				this.m_pnlRadioButtons5_5f.Controls.Add(this.am_rdbVideoYes);
				this.m_pnlRadioButtons5_5f.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_5f.Location = new System.Drawing.Point(211, 342);
				this.m_pnlRadioButtons5_5f.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_5f.Name = "m_pnlRadioButtons5_5f";
				this.m_pnlRadioButtons5_5f.Size = new System.Drawing.Size(594, 39);
				this.m_pnlRadioButtons5_5f.TabIndex = 17;
				//
				// cm_rdbVideoUn
				//
				this.cm_rdbVideoUn.AutoSize = true;
				this.cm_rdbVideoUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbVideoUn.Location = new System.Drawing.Point(359, 6);
				this.cm_rdbVideoUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbVideoUn.Name = "cm_rdbVideoUn";
				this.cm_rdbVideoUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbVideoUn.TabIndex = 2;
				this.cm_rdbVideoUn.TabStop = true;
				this.cm_rdbVideoUn.Text = "未检测";
				this.cm_rdbVideoUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbVideoNo
				//
				this.bm_rdbVideoNo.AutoSize = true;
				this.bm_rdbVideoNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbVideoNo.Location = new System.Drawing.Point(175, 6);
				this.bm_rdbVideoNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbVideoNo.Name = "bm_rdbVideoNo";
				this.bm_rdbVideoNo.Size = new System.Drawing.Size(138, 24);
				this.bm_rdbVideoNo.TabIndex = 1;
				this.bm_rdbVideoNo.TabStop = true;
				this.bm_rdbVideoNo.Text = "影像学诊断不支持";
				this.bm_rdbVideoNo.UseVisualStyleBackColor = true;
				//
				// am_rdbVideoYes
				//
				this.am_rdbVideoYes.AutoSize = true;
				this.am_rdbVideoYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbVideoYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbVideoYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbVideoYes.Name = "am_rdbVideoYes";
				this.am_rdbVideoYes.Size = new System.Drawing.Size(124, 24);
				this.am_rdbVideoYes.TabIndex = 0;
				this.am_rdbVideoYes.TabStop = true;
				this.am_rdbVideoYes.Text = "影像学诊断支持";
				this.am_rdbVideoYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6b
				//
				this.m_pnlRadioButtons5_6b.Controls.Add(this.cm_rdbExceedUn);
				this.m_pnlRadioButtons5_6b.Controls.Add(this.bm_rdbExceedNo);
				this.m_pnlRadioButtons5_6b.Controls.Add(this.am_rdbExceedYes);
				this.m_pnlRadioButtons5_6b.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6b.Location = new System.Drawing.Point(507, 410);
				this.m_pnlRadioButtons5_6b.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6b.Name = "m_pnlRadioButtons5_6b";
				this.m_pnlRadioButtons5_6b.Size = new System.Drawing.Size(301, 39);
				this.m_pnlRadioButtons5_6b.TabIndex = 19;
				//
				// cm_rdbExceedUn
				//
				this.cm_rdbExceedUn.AutoSize = true;
				this.cm_rdbExceedUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbExceedUn.Location = new System.Drawing.Point(218, 6);
				this.cm_rdbExceedUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbExceedUn.Name = "cm_rdbExceedUn";
				this.cm_rdbExceedUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbExceedUn.TabIndex = 2;
				this.cm_rdbExceedUn.TabStop = true;
				this.cm_rdbExceedUn.Text = "不清楚";
				this.cm_rdbExceedUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbExceedNo
				//
				this.bm_rdbExceedNo.AutoSize = true;
				this.bm_rdbExceedNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbExceedNo.Location = new System.Drawing.Point(104, 6);
				this.bm_rdbExceedNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbExceedNo.Name = "bm_rdbExceedNo";
				this.bm_rdbExceedNo.Size = new System.Drawing.Size(104, 24);
				this.bm_rdbExceedNo.TabIndex = 1;
				this.bm_rdbExceedNo.TabStop = true;
				this.bm_rdbExceedNo.Text = "未超过6个月";
				this.bm_rdbExceedNo.UseVisualStyleBackColor = true;
				//
				// am_rdbExceedYes
				//
				this.am_rdbExceedYes.AutoSize = true;
				this.am_rdbExceedYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbExceedYes.Location = new System.Drawing.Point(5, 6);
				this.am_rdbExceedYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbExceedYes.Name = "am_rdbExceedYes";
				this.am_rdbExceedYes.Size = new System.Drawing.Size(90, 24);
				this.am_rdbExceedYes.TabIndex = 0;
				this.am_rdbExceedYes.TabStop = true;
				this.am_rdbExceedYes.Text = "超过6个月";
				this.am_rdbExceedYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6h
				//
				this.m_pnlRadioButtons5_6h.Controls.Add(this.cm_rdbHBVDNAUn);
				this.m_pnlRadioButtons5_6h.Controls.Add(this.bm_rdbHBVDNANo);
				this.m_pnlRadioButtons5_6h.Controls.Add(this.am_rdbHBVDNAYes);
				this.m_pnlRadioButtons5_6h.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6h.Location = new System.Drawing.Point(525, 530);
				this.m_pnlRadioButtons5_6h.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6h.Name = "m_pnlRadioButtons5_6h";
				this.m_pnlRadioButtons5_6h.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6h.TabIndex = 25;
				//
				// cm_rdbHBVDNAUn
				//
				this.cm_rdbHBVDNAUn.AutoSize = true;
				this.cm_rdbHBVDNAUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBVDNAUn.Location = new System.Drawing.Point(127, 8);
				this.cm_rdbHBVDNAUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBVDNAUn.Name = "cm_rdbHBVDNAUn";
				this.cm_rdbHBVDNAUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBVDNAUn.TabIndex = 2;
				this.cm_rdbHBVDNAUn.TabStop = true;
				this.cm_rdbHBVDNAUn.Text = "未检测";
				this.cm_rdbHBVDNAUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBVDNANo
				//
				this.bm_rdbHBVDNANo.AutoSize = true;
				this.bm_rdbHBVDNANo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBVDNANo.Location = new System.Drawing.Point(64, 8);
				this.bm_rdbHBVDNANo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBVDNANo.Name = "bm_rdbHBVDNANo";
				this.bm_rdbHBVDNANo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBVDNANo.TabIndex = 1;
				this.bm_rdbHBVDNANo.TabStop = true;
				this.bm_rdbHBVDNANo.Text = "阴性";
				this.bm_rdbHBVDNANo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBVDNAYes
				//
				this.am_rdbHBVDNAYes.AutoSize = true;
				this.am_rdbHBVDNAYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBVDNAYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHBVDNAYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHBVDNAYes.Name = "am_rdbHBVDNAYes";
				this.am_rdbHBVDNAYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHBVDNAYes.TabIndex = 0;
				this.am_rdbHBVDNAYes.TabStop = true;
				this.am_rdbHBVDNAYes.Text = "阳性";
				this.am_rdbHBVDNAYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6f
				//
				this.m_pnlRadioButtons5_6f.Controls.Add(this.cm_rdbHBcUn);
				this.m_pnlRadioButtons5_6f.Controls.Add(this.bm_rdbHBcNo);
				this.m_pnlRadioButtons5_6f.Controls.Add(this.am_rdbHBcYes);
				this.m_pnlRadioButtons5_6f.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6f.Location = new System.Drawing.Point(507, 490);
				this.m_pnlRadioButtons5_6f.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6f.Name = "m_pnlRadioButtons5_6f";
				this.m_pnlRadioButtons5_6f.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6f.TabIndex = 23;
				//
				// cm_rdbHBcUn
				//
				this.cm_rdbHBcUn.AutoSize = true;
				this.cm_rdbHBcUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBcUn.Location = new System.Drawing.Point(144, 8);
				this.cm_rdbHBcUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBcUn.Name = "cm_rdbHBcUn";
				this.cm_rdbHBcUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBcUn.TabIndex = 2;
				this.cm_rdbHBcUn.TabStop = true;
				this.cm_rdbHBcUn.Text = "未检测";
				this.cm_rdbHBcUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBcNo
				//
				this.bm_rdbHBcNo.AutoSize = true;
				this.bm_rdbHBcNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBcNo.Location = new System.Drawing.Point(79, 8);
				this.bm_rdbHBcNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBcNo.Name = "bm_rdbHBcNo";
				this.bm_rdbHBcNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBcNo.TabIndex = 1;
				this.bm_rdbHBcNo.TabStop = true;
				this.bm_rdbHBcNo.Text = "阴性";
				this.bm_rdbHBcNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBcYes
				//
				this.am_rdbHBcYes.AutoSize = true;
				this.am_rdbHBcYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBcYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHBcYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHBcYes.Name = "am_rdbHBcYes";
				this.am_rdbHBcYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHBcYes.TabIndex = 0;
				this.am_rdbHBcYes.TabStop = true;
				this.am_rdbHBcYes.Text = "阳性";
				this.am_rdbHBcYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6d
				//
				this.m_pnlRadioButtons5_6d.Controls.Add(this.cm_rdbHBeAgUn);
				this.m_pnlRadioButtons5_6d.Controls.Add(this.bm_rdbHBeAgNo);
				this.m_pnlRadioButtons5_6d.Controls.Add(this.am_rdbHBeAgYes);
				this.m_pnlRadioButtons5_6d.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6d.Location = new System.Drawing.Point(507, 450);
				this.m_pnlRadioButtons5_6d.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6d.Name = "m_pnlRadioButtons5_6d";
				this.m_pnlRadioButtons5_6d.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6d.TabIndex = 21;
				//
				// cm_rdbHBeAgUn
				//
				this.cm_rdbHBeAgUn.AutoSize = true;
				this.cm_rdbHBeAgUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBeAgUn.Location = new System.Drawing.Point(144, 8);
				this.cm_rdbHBeAgUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBeAgUn.Name = "cm_rdbHBeAgUn";
				this.cm_rdbHBeAgUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBeAgUn.TabIndex = 2;
				this.cm_rdbHBeAgUn.TabStop = true;
				this.cm_rdbHBeAgUn.Text = "未检测";
				this.cm_rdbHBeAgUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBeAgNo
				//
				this.bm_rdbHBeAgNo.AutoSize = true;
				this.bm_rdbHBeAgNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBeAgNo.Location = new System.Drawing.Point(79, 8);
				this.bm_rdbHBeAgNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBeAgNo.Name = "bm_rdbHBeAgNo";
				this.bm_rdbHBeAgNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBeAgNo.TabIndex = 1;
				this.bm_rdbHBeAgNo.TabStop = true;
				this.bm_rdbHBeAgNo.Text = "阴性";
				this.bm_rdbHBeAgNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBeAgYes
				//
				this.am_rdbHBeAgYes.AutoSize = true;
				this.am_rdbHBeAgYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBeAgYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHBeAgYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHBeAgYes.Name = "am_rdbHBeAgYes";
				this.am_rdbHBeAgYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHBeAgYes.TabIndex = 0;
				this.am_rdbHBeAgYes.TabStop = true;
				this.am_rdbHBeAgYes.Text = "阳性";
				this.am_rdbHBeAgYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6i
				//
				this.m_pnlRadioButtons5_6i.Controls.Add(this.cm_rdbHAVIgMUn);
				this.m_pnlRadioButtons5_6i.Controls.Add(this.bm_rdbHAVIgMNo);
				this.m_pnlRadioButtons5_6i.Controls.Add(this.am_rdbHAVIgMYes);
				this.m_pnlRadioButtons5_6i.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6i.Location = new System.Drawing.Point(159, 572);
				this.m_pnlRadioButtons5_6i.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6i.Name = "m_pnlRadioButtons5_6i";
				this.m_pnlRadioButtons5_6i.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6i.TabIndex = 26;
				//
				// cm_rdbHAVIgMUn
				//
				this.cm_rdbHAVIgMUn.AutoSize = true;
				this.cm_rdbHAVIgMUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHAVIgMUn.Location = new System.Drawing.Point(144, 8);
				this.cm_rdbHAVIgMUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHAVIgMUn.Name = "cm_rdbHAVIgMUn";
				this.cm_rdbHAVIgMUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHAVIgMUn.TabIndex = 2;
				this.cm_rdbHAVIgMUn.TabStop = true;
				this.cm_rdbHAVIgMUn.Text = "未检测";
				this.cm_rdbHAVIgMUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHAVIgMNo
				//
				this.bm_rdbHAVIgMNo.AutoSize = true;
				this.bm_rdbHAVIgMNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHAVIgMNo.Location = new System.Drawing.Point(72, 8);
				this.bm_rdbHAVIgMNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHAVIgMNo.Name = "bm_rdbHAVIgMNo";
				this.bm_rdbHAVIgMNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHAVIgMNo.TabIndex = 1;
				this.bm_rdbHAVIgMNo.TabStop = true;
				this.bm_rdbHAVIgMNo.Text = "阴性";
				this.bm_rdbHAVIgMNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHAVIgMYes
				//
				this.am_rdbHAVIgMYes.AutoSize = true;
				this.am_rdbHAVIgMYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHAVIgMYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHAVIgMYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHAVIgMYes.Name = "am_rdbHAVIgMYes";
				this.am_rdbHAVIgMYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHAVIgMYes.TabIndex = 0;
				this.am_rdbHAVIgMYes.TabStop = true;
				this.am_rdbHAVIgMYes.Text = "阳性";
				this.am_rdbHAVIgMYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6g
				//
				this.m_pnlRadioButtons5_6g.Controls.Add(this.cm_rdbHBcIgMUn);
				this.m_pnlRadioButtons5_6g.Controls.Add(this.bm_rdbHBcIgMNo);
				this.m_pnlRadioButtons5_6g.Controls.Add(this.am_rdbHBcIgMYes);
				this.m_pnlRadioButtons5_6g.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6g.Location = new System.Drawing.Point(159, 530);
				this.m_pnlRadioButtons5_6g.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6g.Name = "m_pnlRadioButtons5_6g";
				this.m_pnlRadioButtons5_6g.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6g.TabIndex = 24;
				//
				// cm_rdbHBcIgMUn
				//
				this.cm_rdbHBcIgMUn.AutoSize = true;
				this.cm_rdbHBcIgMUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBcIgMUn.Location = new System.Drawing.Point(144, 8);
				this.cm_rdbHBcIgMUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBcIgMUn.Name = "cm_rdbHBcIgMUn";
				this.cm_rdbHBcIgMUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBcIgMUn.TabIndex = 2;
				this.cm_rdbHBcIgMUn.TabStop = true;
				this.cm_rdbHBcIgMUn.Text = "未检测";
				this.cm_rdbHBcIgMUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBcIgMNo
				//
				this.bm_rdbHBcIgMNo.AutoSize = true;
				this.bm_rdbHBcIgMNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBcIgMNo.Location = new System.Drawing.Point(72, 8);
				this.bm_rdbHBcIgMNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBcIgMNo.Name = "bm_rdbHBcIgMNo";
				this.bm_rdbHBcIgMNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBcIgMNo.TabIndex = 1;
				this.bm_rdbHBcIgMNo.TabStop = true;
				this.bm_rdbHBcIgMNo.Text = "阴性";
				this.bm_rdbHBcIgMNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBcIgMYes
				//
				this.am_rdbHBcIgMYes.AutoSize = true;
				this.am_rdbHBcIgMYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBcIgMYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHBcIgMYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHBcIgMYes.Name = "am_rdbHBcIgMYes";
				this.am_rdbHBcIgMYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHBcIgMYes.TabIndex = 0;
				this.am_rdbHBcIgMYes.TabStop = true;
				this.am_rdbHBcIgMYes.Text = "阳性";
				this.am_rdbHBcIgMYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6e
				//
				this.m_pnlRadioButtons5_6e.Controls.Add(this.cm_rdbHBeUn);
				this.m_pnlRadioButtons5_6e.Controls.Add(this.bm_rdbHBeNo);
				this.m_pnlRadioButtons5_6e.Controls.Add(this.am_rdbHBeYes);
				this.m_pnlRadioButtons5_6e.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6e.Location = new System.Drawing.Point(134, 490);
				this.m_pnlRadioButtons5_6e.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6e.Name = "m_pnlRadioButtons5_6e";
				this.m_pnlRadioButtons5_6e.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6e.TabIndex = 22;
				//
				// cm_rdbHBeUn
				//
				this.cm_rdbHBeUn.AutoSize = true;
				this.cm_rdbHBeUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBeUn.Location = new System.Drawing.Point(144, 8);
				this.cm_rdbHBeUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBeUn.Name = "cm_rdbHBeUn";
				this.cm_rdbHBeUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBeUn.TabIndex = 2;
				this.cm_rdbHBeUn.TabStop = true;
				this.cm_rdbHBeUn.Text = "未检测";
				this.cm_rdbHBeUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBeNo
				//
				this.bm_rdbHBeNo.AutoSize = true;
				this.bm_rdbHBeNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBeNo.Location = new System.Drawing.Point(79, 8);
				this.bm_rdbHBeNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBeNo.Name = "bm_rdbHBeNo";
				this.bm_rdbHBeNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBeNo.TabIndex = 1;
				this.bm_rdbHBeNo.TabStop = true;
				this.bm_rdbHBeNo.Text = "阴性";
				this.bm_rdbHBeNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBeYes
				//
				this.am_rdbHBeYes.AutoSize = true;
				this.am_rdbHBeYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBeYes.Location = new System.Drawing.Point(5, 8);
				this.am_rdbHBeYes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.am_rdbHBeYes.Name = "am_rdbHBeYes";
				this.am_rdbHBeYes.Size = new System.Drawing.Size(54, 24);
				this.am_rdbHBeYes.TabIndex = 0;
				this.am_rdbHBeYes.TabStop = true;
				this.am_rdbHBeYes.Text = "阳性";
				this.am_rdbHBeYes.UseVisualStyleBackColor = true;
				//
				// m_pnlRadioButtons5_6c
				//
				this.m_pnlRadioButtons5_6c.Controls.Add(this.cm_rdbHBsUn);
				this.m_pnlRadioButtons5_6c.Controls.Add(this.bm_rdbHBsNo);
				this.m_pnlRadioButtons5_6c.Controls.Add(this.am_rdbHBsYes);
				this.m_pnlRadioButtons5_6c.ForeColor = System.Drawing.SystemColors.ControlText;
				this.m_pnlRadioButtons5_6c.Location = new System.Drawing.Point(134, 450);
				this.m_pnlRadioButtons5_6c.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.m_pnlRadioButtons5_6c.Name = "m_pnlRadioButtons5_6c";
				this.m_pnlRadioButtons5_6c.Size = new System.Drawing.Size(230, 39);
				this.m_pnlRadioButtons5_6c.TabIndex = 20;
				//
				// cm_rdbHBsUn
				//
				this.cm_rdbHBsUn.AutoSize = true;
				this.cm_rdbHBsUn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.cm_rdbHBsUn.Location = new System.Drawing.Point(144, 7);
				this.cm_rdbHBsUn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.cm_rdbHBsUn.Name = "cm_rdbHBsUn";
				this.cm_rdbHBsUn.Size = new System.Drawing.Size(68, 24);
				this.cm_rdbHBsUn.TabIndex = 2;
				this.cm_rdbHBsUn.TabStop = true;
				this.cm_rdbHBsUn.Text = "未检测";
				this.cm_rdbHBsUn.UseVisualStyleBackColor = true;
				//
				// bm_rdbHBsNo
				//
				this.bm_rdbHBsNo.AutoSize = true;
				this.bm_rdbHBsNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.bm_rdbHBsNo.Location = new System.Drawing.Point(79, 7);
				this.bm_rdbHBsNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				this.bm_rdbHBsNo.Name = "bm_rdbHBsNo";
				this.bm_rdbHBsNo.Size = new System.Drawing.Size(54, 24);
				this.bm_rdbHBsNo.TabIndex = 1;
				this.bm_rdbHBsNo.TabStop = true;
				this.bm_rdbHBsNo.Text = "阴性";
				this.bm_rdbHBsNo.UseVisualStyleBackColor = true;
				//
				// am_rdbHBsYes
				//
				this.am_rdbHBsYes.AutoSize = true;
				this.am_rdbHBsYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.am_rdbHBsYes.Location = new System.Drawing.Point(5, 7);
		}

		#endregion
	}
}
