/*
 * Sets layout, captions and event handlers for one block of form controls, nesting each in its
 * parent panel or tab page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Only configures existing fields, so every control used here must already be constructed
        /// before this runs.
        /// </summary>
        void InitializeComponentPart13()
        {
            panel72.Controls.Add(m_rdbGXYVisitSFXYZZF);
            panel72.Controls.Add(m_rdbGXYVisitSFXYZZS);
            panel72.Location = new System.Drawing.Point(113, 279);
            panel72.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel72.Name = "panel72";
            panel72.Size = new System.Drawing.Size(114, 36);
            panel72.TabIndex = 2;
            panel72.TabStop = true;
            // 
            // m_rdbGXYVisitSFXYZZF
            // 
            m_rdbGXYVisitSFXYZZF.AutoSize = true;
            m_rdbGXYVisitSFXYZZF.FlatStyle = FlatStyle.Flat;
            m_rdbGXYVisitSFXYZZF.Location = new System.Drawing.Point(62, 6);
            m_rdbGXYVisitSFXYZZF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbGXYVisitSFXYZZF.Name = "m_rdbGXYVisitSFXYZZF";
            m_rdbGXYVisitSFXYZZF.Size = new System.Drawing.Size(40, 24);
            m_rdbGXYVisitSFXYZZF.TabIndex = 1;
            m_rdbGXYVisitSFXYZZF.TabStop = true;
            m_rdbGXYVisitSFXYZZF.Text = "否";
            m_rdbGXYVisitSFXYZZF.UseVisualStyleBackColor = true;
            // 
            // m_rdbGXYVisitSFXYZZS
            // 
            m_rdbGXYVisitSFXYZZS.AutoSize = true;
            m_rdbGXYVisitSFXYZZS.FlatStyle = FlatStyle.Flat;
            m_rdbGXYVisitSFXYZZS.Location = new System.Drawing.Point(5, 6);
            m_rdbGXYVisitSFXYZZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbGXYVisitSFXYZZS.Name = "m_rdbGXYVisitSFXYZZS";
            m_rdbGXYVisitSFXYZZS.Size = new System.Drawing.Size(40, 24);
            m_rdbGXYVisitSFXYZZS.TabIndex = 0;
            m_rdbGXYVisitSFXYZZS.TabStop = true;
            m_rdbGXYVisitSFXYZZS.Text = "是";
            m_rdbGXYVisitSFXYZZS.UseVisualStyleBackColor = true;
            m_rdbGXYVisitSFXYZZS.CheckedChanged += m_rdbGXYVisitSFXYZZS_CheckedChanged;
            // 
            // m_txtListGXYVisitSFYSQM
            // 
            m_txtListGXYVisitSFYSQM.BorderStyle = BorderStyle.FixedSingle;
            m_txtListGXYVisitSFYSQM.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.List;
            m_txtListGXYVisitSFYSQM.Font = new System.Drawing.Font("宋体", 10.5F);
            m_txtListGXYVisitSFYSQM.Location = new System.Drawing.Point(384, 422);
            m_txtListGXYVisitSFYSQM.m_blnFocuseShow = true;
            m_txtListGXYVisitSFYSQM.m_blnIsReGetData = false;
            m_txtListGXYVisitSFYSQM.m_blnPagination = true;
            m_txtListGXYVisitSFYSQM.m_BlnSendTabSelectOK = true;
            m_txtListGXYVisitSFYSQM.m_dtbDataSourse = null;
            m_txtListGXYVisitSFYSQM.m_intDelayTime = 100;
            m_txtListGXYVisitSFYSQM.m_intPageRows = 10;
            m_txtListGXYVisitSFYSQM.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            m_txtListGXYVisitSFYSQM.m_listViewSize = new System.Drawing.Point(220, 110);
            m_txtListGXYVisitSFYSQM.m_strFieldsArr = new string[] {
        "empno_chr",
        "lastname_vchr",
        "pycode_chr"};
            m_txtListGXYVisitSFYSQM.m_strSaveField = "empid_chr";
            m_txtListGXYVisitSFYSQM.m_strShowField = "lastname_vchr";
            m_txtListGXYVisitSFYSQM.m_strSQL = null;
            m_txtListGXYVisitSFYSQM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_txtListGXYVisitSFYSQM.Name = "m_txtListGXYVisitSFYSQM";
            m_txtListGXYVisitSFYSQM.RightToLeft = RightToLeft.No;
            m_txtListGXYVisitSFYSQM.Size = new System.Drawing.Size(125, 23);
            m_txtListGXYVisitSFYSQM.TabIndex = 7;
            m_txtListGXYVisitSFYSQM.GetListDataSource += m_txtListDutyDoctor_GetListDataSource;
            // 
            // label278
            // 
            label278.AutoSize = true;
            label278.Location = new System.Drawing.Point(43, 286);
            label278.Name = "label278";
            label278.Size = new System.Drawing.Size(64, 20);
            label278.TabIndex = 0;
            label278.Text = "转      诊:";
            // 
            // label186
            // 
            label186.AutoSize = true;
            label186.Location = new System.Drawing.Point(39, 49);
            label186.Name = "label186";
            label186.Size = new System.Drawing.Size(68, 20);
            label186.TabIndex = 0;
            label186.Text = "用药情况:";
            // 
            // label198
            // 
            label198.AutoSize = true;
            label198.Location = new System.Drawing.Point(278, 422);
            label198.Name = "label198";
            label198.Size = new System.Drawing.Size(102, 20);
            label198.TabIndex = 196;
            label198.Text = "*随访医生签名:";
            // 
            // m_dtpGXYVisitNextTime
            // 
            m_dtpGXYVisitNextTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            m_dtpGXYVisitNextTime.InsertKeyMode = InsertKeyMode.Overwrite;
            m_dtpGXYVisitNextTime.Location = new System.Drawing.Point(118, 419);
            m_dtpGXYVisitNextTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDay;
            m_dtpGXYVisitNextTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_dtpGXYVisitNextTime.Mask = "0000年90月90日";
            m_dtpGXYVisitNextTime.Name = "m_dtpGXYVisitNextTime";
            m_dtpGXYVisitNextTime.Size = new System.Drawing.Size(139, 26);
            m_dtpGXYVisitNextTime.TabIndex = 6;
            m_dtpGXYVisitNextTime.ValidatingType = typeof(System.DateTime);
            // 
            // label199
            // 
            label199.AutoSize = true;
            label199.Location = new System.Drawing.Point(11, 422);
            label199.Name = "label199";
            label199.Size = new System.Drawing.Size(102, 20);
            label199.TabIndex = 194;
            label199.Text = "*下次随访日期:";
            // 
            // m_tbpTNBVisitRecord_GB
            // 
            m_tbpTNBVisitRecord_GB.AutoScroll = true;
            m_tbpTNBVisitRecord_GB.BackColor = System.Drawing.Color.White;
            m_tbpTNBVisitRecord_GB.Controls.Add(panel111);
            m_tbpTNBVisitRecord_GB.Controls.Add(tabControl7);
            m_tbpTNBVisitRecord_GB.Location = new System.Drawing.Point(4, 38);
            m_tbpTNBVisitRecord_GB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_tbpTNBVisitRecord_GB.Name = "m_tbpTNBVisitRecord_GB";
            m_tbpTNBVisitRecord_GB.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_tbpTNBVisitRecord_GB.Size = new System.Drawing.Size(992, 243);
            m_tbpTNBVisitRecord_GB.TabIndex = 10;
            m_tbpTNBVisitRecord_GB.Text = "糖尿病患者随访记录(国标)";
            // 
            // panel111
            // 
            panel111.BackColor = System.Drawing.Color.Transparent;
            panel111.Controls.Add(m_cboTNBVisitHistory);
            panel111.Controls.Add(label243);
            panel111.Location = new System.Drawing.Point(594, 4);
            panel111.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel111.Name = "panel111";
            panel111.Size = new System.Drawing.Size(391, 39);
            panel111.TabIndex = 453;
            // 
            // m_cboTNBVisitHistory
            // 
            m_cboTNBVisitHistory.BackColor = System.Drawing.Color.White;
            m_cboTNBVisitHistory.FormattingEnabled = true;
            m_cboTNBVisitHistory.Location = new System.Drawing.Point(184, 4);
            m_cboTNBVisitHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitHistory.Name = "m_cboTNBVisitHistory";
            m_cboTNBVisitHistory.Size = new System.Drawing.Size(201, 28);
            m_cboTNBVisitHistory.TabIndex = 439;
            m_cboTNBVisitHistory.SelectedIndexChanged += m_cboTNBVisitHistory_SelectedIndexChanged;
            // 
            // label243
            // 
            label243.AutoSize = true;
            label243.Location = new System.Drawing.Point(70, 9);
            label243.Name = "label243";
            label243.Size = new System.Drawing.Size(96, 20);
            label243.TabIndex = 438;
            label243.Text = "历次随访记录:";
            // 
            // tabControl7
            // 
            tabControl7.BackBolor = System.Drawing.Color.White;
            tabControl7.Controls.Add(tabPage12);
            tabControl7.Controls.Add(tabPage13);
            tabControl7.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl7.ItemSize = new System.Drawing.Size(90, 25);
            tabControl7.LineColor = System.Drawing.Color.FromArgb(206, 206, 206);
            tabControl7.Location = new System.Drawing.Point(3, 9);
            tabControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tabControl7.Name = "tabControl7";
            tabControl7.SelectedIndex = 0;
            tabControl7.SelectItemBackColor = System.Drawing.Color.White;
            tabControl7.SelectItemFontColor = System.Drawing.Color.FromArgb(246, 142, 53);
            tabControl7.Size = new System.Drawing.Size(984, 552);
            tabControl7.SizeMode = TabSizeMode.Fixed;
            tabControl7.TabIndex = 2;
            tabControl7.UnSelectItemBackColor = System.Drawing.Color.FromArgb(187, 187, 187);
            tabControl7.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // tabPage12
            // 
            tabPage12.BackColor = System.Drawing.Color.White;
            tabPage12.Controls.Add(panel84);
            tabPage12.Controls.Add(panel65);
            tabPage12.Controls.Add(label201);
            tabPage12.Controls.Add(panel66);
            tabPage12.Controls.Add(label202);
            tabPage12.Controls.Add(label203);
            tabPage12.Controls.Add(label207);
            tabPage12.Controls.Add(panel67);
            tabPage12.Controls.Add(label231);
            tabPage12.Controls.Add(panel70);
            tabPage12.Controls.Add(panel79);
            tabPage12.Controls.Add(label240);
            tabPage12.Controls.Add(label241);
            tabPage12.Controls.Add(panel80);
            tabPage12.Controls.Add(m_dtpTNBVisitTime);
            tabPage12.Controls.Add(label242);
            tabPage12.ForeColor = System.Drawing.Color.Black;
            tabPage12.Location = new System.Drawing.Point(4, 29);
            tabPage12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tabPage12.Name = "tabPage12";
            tabPage12.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            tabPage12.Size = new System.Drawing.Size(976, 519);
            tabPage12.TabIndex = 0;
            tabPage12.Text = "第一页";
            // 
            // panel84
            // 
            panel84.Controls.Add(m_cboTNBVisitFZJCQTJCTHXHDB);
            panel84.Controls.Add(m_cboTNBVisitFZJCKFXTZ);
            panel84.Controls.Add(label255);
            panel84.Controls.Add(m_dtpTNBVisitFZJCCheckTime);
            panel84.Controls.Add(label254);
            panel84.Controls.Add(label256);
            panel84.Controls.Add(label253);
            panel84.Controls.Add(label252);
            panel84.Controls.Add(label251);
            panel84.Location = new System.Drawing.Point(119, 322);
            panel84.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel84.Name = "panel84";
            panel84.Size = new System.Drawing.Size(858, 47);
            panel84.TabIndex = 5;
            // 
            // m_cboTNBVisitFZJCQTJCTHXHDB
            // 
            m_cboTNBVisitFZJCQTJCTHXHDB.AccessibleDescription = "";
            m_cboTNBVisitFZJCQTJCTHXHDB.Location = new System.Drawing.Point(454, 10);
            m_cboTNBVisitFZJCQTJCTHXHDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitFZJCQTJCTHXHDB.MaxLength = 4;
            m_cboTNBVisitFZJCQTJCTHXHDB.Name = "m_cboTNBVisitFZJCQTJCTHXHDB";
            m_cboTNBVisitFZJCQTJCTHXHDB.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitFZJCQTJCTHXHDB.TabIndex = 1;
            // 
            // m_cboTNBVisitFZJCKFXTZ
            // 
            m_cboTNBVisitFZJCKFXTZ.AccessibleDescription = "";
            m_cboTNBVisitFZJCKFXTZ.Location = new System.Drawing.Point(102, 10);
            m_cboTNBVisitFZJCKFXTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitFZJCKFXTZ.MaxLength = 4;
            m_cboTNBVisitFZJCKFXTZ.Name = "m_cboTNBVisitFZJCKFXTZ";
            m_cboTNBVisitFZJCKFXTZ.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitFZJCKFXTZ.TabIndex = 0;
            m_cboTNBVisitFZJCKFXTZ.Validating += m_cboTNBVisitFZJCKFXTZ_Validating;
            // 
            // label255
            // 
            label255.AutoSize = true;
            label255.Location = new System.Drawing.Point(542, 13);
            label255.Name = "label255";
            label255.Size = new System.Drawing.Size(21, 20);
            label255.TabIndex = 116;
            label255.Text = "%";
            // 
            // m_dtpTNBVisitFZJCCheckTime
            // 
            m_dtpTNBVisitFZJCCheckTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            m_dtpTNBVisitFZJCCheckTime.InsertKeyMode = InsertKeyMode.Overwrite;
            m_dtpTNBVisitFZJCCheckTime.Location = new System.Drawing.Point(673, 10);
            m_dtpTNBVisitFZJCCheckTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDay;
            m_dtpTNBVisitFZJCCheckTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_dtpTNBVisitFZJCCheckTime.Mask = "0000年90月90日";
            m_dtpTNBVisitFZJCCheckTime.Name = "m_dtpTNBVisitFZJCCheckTime";
            m_dtpTNBVisitFZJCCheckTime.Size = new System.Drawing.Size(142, 26);
            m_dtpTNBVisitFZJCCheckTime.TabIndex = 2;
            m_dtpTNBVisitFZJCCheckTime.ValidatingType = typeof(System.DateTime);
            // 
            // label254
            // 
            label254.AutoSize = true;
            label254.Location = new System.Drawing.Point(351, 13);
            label254.Name = "label254";
            label254.Size = new System.Drawing.Size(96, 20);
            label254.TabIndex = 3;
            label254.Text = "糖化血红蛋白:";
            // 
            // label256
            // 
            label256.AutoSize = true;
            label256.Location = new System.Drawing.Point(600, 13);
            label256.Name = "label256";
            label256.Size = new System.Drawing.Size(68, 20);
            label256.TabIndex = 5;
            label256.Text = "检查日期:";
            // 
            // label253
            // 
            label253.AutoSize = true;
            label253.Location = new System.Drawing.Point(281, 13);
            label253.Name = "label253";
            label253.Size = new System.Drawing.Size(68, 20);
            label253.TabIndex = 2;
            label253.Text = "其他检查:";
            // 
            // label252
            // 
            label252.AutoSize = true;
            label252.Location = new System.Drawing.Point(189, 13);
            label252.Name = "label252";
            label252.Size = new System.Drawing.Size(61, 20);
            label252.TabIndex = 1;
            label252.Text = "mmol/L";
            // 
            // label251
            // 
            label251.AutoSize = true;
            label251.Location = new System.Drawing.Point(15, 12);
            label251.Name = "label251";
            label251.Size = new System.Drawing.Size(82, 20);
            label251.TabIndex = 0;
            label251.Text = "空腹血糖值:";
            // 
            // panel65
            // 
            panel65.Controls.Add(m_cboTNBVisitYWBLFYYcbo);
            panel65.Controls.Add(m_rdbTNBVisitYWBLFYY);
            panel65.Controls.Add(m_rdbTNBVisitYWBLFYW);
            panel65.Location = new System.Drawing.Point(119, 410);
            panel65.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel65.Name = "panel65";
            panel65.Size = new System.Drawing.Size(854, 40);
            panel65.TabIndex = 7;
            panel65.TabStop = true;
            // 
            // m_cboTNBVisitYWBLFYYcbo
            // 
            m_cboTNBVisitYWBLFYYcbo.AccessibleDescription = "";
            m_cboTNBVisitYWBLFYYcbo.BorderColor = Color.Silver;
            m_cboTNBVisitYWBLFYYcbo.DropButtonBackColor = Color.White;
            m_cboTNBVisitYWBLFYYcbo.DropButtonCursor = Cursors.Default;
            m_cboTNBVisitYWBLFYYcbo.DropButtonForeColor = Color.Black;
            m_cboTNBVisitYWBLFYYcbo.DropDownStyle = ComboBoxStyle.DropDown;
            m_cboTNBVisitYWBLFYYcbo.Enabled = false;
            m_cboTNBVisitYWBLFYYcbo.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            m_cboTNBVisitYWBLFYYcbo.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            m_cboTNBVisitYWBLFYYcbo.ListBackColor = Color.White;
            m_cboTNBVisitYWBLFYYcbo.ListForeColor = Color.Black;
            m_cboTNBVisitYWBLFYYcbo.ListSelectedBackColor = Color.Blue;
            m_cboTNBVisitYWBLFYYcbo.ListSelectedForeColor = Color.White;
            m_cboTNBVisitYWBLFYYcbo.Location = new System.Drawing.Point(121, 7);
            m_cboTNBVisitYWBLFYYcbo.m_BlnEnableItemEventMenu = true;
            m_cboTNBVisitYWBLFYYcbo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitYWBLFYYcbo.MaxLength = 32767;
            m_cboTNBVisitYWBLFYYcbo.Name = "m_cboTNBVisitYWBLFYYcbo";
            m_cboTNBVisitYWBLFYYcbo.SelectedIndex = -1;
            m_cboTNBVisitYWBLFYYcbo.SelectedItem = null;
            m_cboTNBVisitYWBLFYYcbo.SelectionStart = 0;
            m_cboTNBVisitYWBLFYYcbo.Size = new System.Drawing.Size(728, 26);
            m_cboTNBVisitYWBLFYYcbo.TabIndex = 2;
            m_cboTNBVisitYWBLFYYcbo.TextBackColor = Color.White;
            m_cboTNBVisitYWBLFYYcbo.TextForeColor = Color.Black;
            // 
            // m_rdbTNBVisitYWBLFYY
            // 
            m_rdbTNBVisitYWBLFYY.AutoSize = true;
            m_rdbTNBVisitYWBLFYY.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitYWBLFYY.Location = new System.Drawing.Point(74, 8);
            m_rdbTNBVisitYWBLFYY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitYWBLFYY.Name = "m_rdbTNBVisitYWBLFYY";
            m_rdbTNBVisitYWBLFYY.Size = new System.Drawing.Size(40, 24);
            m_rdbTNBVisitYWBLFYY.TabIndex = 1;
            m_rdbTNBVisitYWBLFYY.TabStop = true;
            m_rdbTNBVisitYWBLFYY.Text = "有";
            m_rdbTNBVisitYWBLFYY.UseVisualStyleBackColor = true;
            m_rdbTNBVisitYWBLFYY.CheckedChanged += m_rdbTNBVisitYWBLFYY_CheckedChanged;
            // 
            // m_rdbTNBVisitYWBLFYW
            // 
            m_rdbTNBVisitYWBLFYW.AutoSize = true;
            m_rdbTNBVisitYWBLFYW.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitYWBLFYW.Location = new System.Drawing.Point(8, 8);
            m_rdbTNBVisitYWBLFYW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitYWBLFYW.Name = "m_rdbTNBVisitYWBLFYW";
            m_rdbTNBVisitYWBLFYW.Size = new System.Drawing.Size(40, 24);
            m_rdbTNBVisitYWBLFYW.TabIndex = 0;
            m_rdbTNBVisitYWBLFYW.TabStop = true;
            m_rdbTNBVisitYWBLFYW.Text = "无";
            m_rdbTNBVisitYWBLFYW.UseVisualStyleBackColor = true;
            // 
            // label201
            // 
            label201.AutoSize = true;
            label201.Location = new System.Drawing.Point(14, 419);
            label201.Name = "label201";
            label201.Size = new System.Drawing.Size(96, 20);
            label201.TabIndex = 452;
            label201.Text = "药物不良反应:";
            // 
            // panel66
            // 
            panel66.Controls.Add(m_rdbTNBVisitFYYCXBFY);
            panel66.Controls.Add(m_rdbTNBVisitFYYCXJD);
            panel66.Controls.Add(m_rdbTNBVisitFYYCXGL);
            panel66.Location = new System.Drawing.Point(119, 371);
            panel66.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel66.Name = "panel66";
            panel66.Size = new System.Drawing.Size(338, 37);
            panel66.TabIndex = 6;
            panel66.TabStop = true;
            // 
            // m_rdbTNBVisitFYYCXBFY
            // 
            m_rdbTNBVisitFYYCXBFY.AutoSize = true;
            m_rdbTNBVisitFYYCXBFY.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitFYYCXBFY.Location = new System.Drawing.Point(142, 7);
            m_rdbTNBVisitFYYCXBFY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitFYYCXBFY.Name = "m_rdbTNBVisitFYYCXBFY";
            m_rdbTNBVisitFYYCXBFY.Size = new System.Drawing.Size(68, 24);
            m_rdbTNBVisitFYYCXBFY.TabIndex = 2;
            m_rdbTNBVisitFYYCXBFY.TabStop = true;
            m_rdbTNBVisitFYYCXBFY.Text = "不服药";
            m_rdbTNBVisitFYYCXBFY.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitFYYCXJD
            // 
            m_rdbTNBVisitFYYCXJD.AutoSize = true;
            m_rdbTNBVisitFYYCXJD.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitFYYCXJD.Location = new System.Drawing.Point(74, 7);
            m_rdbTNBVisitFYYCXJD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitFYYCXJD.Name = "m_rdbTNBVisitFYYCXJD";
            m_rdbTNBVisitFYYCXJD.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitFYYCXJD.TabIndex = 1;
            m_rdbTNBVisitFYYCXJD.TabStop = true;
            m_rdbTNBVisitFYYCXJD.Text = "间断";
            m_rdbTNBVisitFYYCXJD.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitFYYCXGL
            // 
            m_rdbTNBVisitFYYCXGL.AutoSize = true;
            m_rdbTNBVisitFYYCXGL.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitFYYCXGL.Location = new System.Drawing.Point(7, 7);
            m_rdbTNBVisitFYYCXGL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitFYYCXGL.Name = "m_rdbTNBVisitFYYCXGL";
            m_rdbTNBVisitFYYCXGL.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitFYYCXGL.TabIndex = 0;
            m_rdbTNBVisitFYYCXGL.TabStop = true;
            m_rdbTNBVisitFYYCXGL.Text = "规律";
            m_rdbTNBVisitFYYCXGL.UseVisualStyleBackColor = true;
            // 
            // label202
            // 
            label202.AutoSize = true;
            label202.Location = new System.Drawing.Point(29, 379);
            label202.Name = "label202";
            label202.Size = new System.Drawing.Size(82, 20);
            label202.TabIndex = 450;
            label202.Text = "服药依从性:";
            // 
            // label203
            // 
            label203.AutoSize = true;
            label203.Location = new System.Drawing.Point(44, 336);
            label203.Name = "label203";
            label203.Size = new System.Drawing.Size(68, 20);
            label203.TabIndex = 448;
            label203.Text = "辅助检查:";
            // 
            // label207
            // 
            label207.AutoSize = true;
            label207.Location = new System.Drawing.Point(15, 252);
            label207.Name = "label207";
            label207.Size = new System.Drawing.Size(96, 20);
            label207.TabIndex = 447;
            label207.Text = "生活方式指导:";
            // 
            // panel67
            // 
            panel67.Controls.Add(m_cboTNBVisitSHZDFSZS);
            panel67.Controls.Add(m_cboTNBVisitSHZDFSYDFZ);
            panel67.Controls.Add(m_cboTNBVisitSHZDFSYDZ);
            panel67.Controls.Add(m_cboTNBVisitSHZDFSRYJL);
            panel67.Controls.Add(m_cboTNBVisitSHZDFSRXYL);
            panel67.Controls.Add(panel68);
            panel67.Controls.Add(label279);
            panel67.Controls.Add(label206);
            panel67.Controls.Add(label208);
            panel67.Controls.Add(label224);
            panel67.Controls.Add(label225);
            panel67.Controls.Add(panel69);
            panel67.Controls.Add(label226);
            panel67.Controls.Add(label227);
            panel67.Controls.Add(label228);
            panel67.Controls.Add(label229);
            panel67.Controls.Add(label223);
            panel67.Controls.Add(label230);
            panel67.Location = new System.Drawing.Point(119, 240);
            panel67.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel67.Name = "panel67";
            panel67.Size = new System.Drawing.Size(851, 80);
            panel67.TabIndex = 4;
            // 
            // m_cboTNBVisitSHZDFSZS
            // 
            m_cboTNBVisitSHZDFSZS.AccessibleDescription = "";
            m_cboTNBVisitSHZDFSZS.Location = new System.Drawing.Point(86, 46);
            m_cboTNBVisitSHZDFSZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitSHZDFSZS.MaxLength = 4;
            m_cboTNBVisitSHZDFSZS.Name = "m_cboTNBVisitSHZDFSZS";
            m_cboTNBVisitSHZDFSZS.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitSHZDFSZS.TabIndex = 4;
            // 
            // m_cboTNBVisitSHZDFSYDFZ
            // 
            m_cboTNBVisitSHZDFSYDFZ.AccessibleDescription = "";
            m_cboTNBVisitSHZDFSYDFZ.Location = new System.Drawing.Point(682, 10);
            m_cboTNBVisitSHZDFSYDFZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitSHZDFSYDFZ.MaxLength = 4;
            m_cboTNBVisitSHZDFSYDFZ.Name = "m_cboTNBVisitSHZDFSYDFZ";
            m_cboTNBVisitSHZDFSYDFZ.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitSHZDFSYDFZ.TabIndex = 3;
            // 
            // m_cboTNBVisitSHZDFSYDZ
            // 
            m_cboTNBVisitSHZDFSYDZ.AccessibleDescription = "";
            m_cboTNBVisitSHZDFSYDZ.Location = new System.Drawing.Point(541, 10);
            m_cboTNBVisitSHZDFSYDZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitSHZDFSYDZ.MaxLength = 4;
            m_cboTNBVisitSHZDFSYDZ.Name = "m_cboTNBVisitSHZDFSYDZ";
            m_cboTNBVisitSHZDFSYDZ.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitSHZDFSYDZ.TabIndex = 2;
            // 
            // m_cboTNBVisitSHZDFSRYJL
            // 
            m_cboTNBVisitSHZDFSRYJL.AccessibleDescription = "";
            m_cboTNBVisitSHZDFSRYJL.Location = new System.Drawing.Point(334, 9);
            m_cboTNBVisitSHZDFSRYJL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitSHZDFSRYJL.MaxLength = 4;
            m_cboTNBVisitSHZDFSRYJL.Name = "m_cboTNBVisitSHZDFSRYJL";
            m_cboTNBVisitSHZDFSRYJL.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitSHZDFSRYJL.TabIndex = 1;
            // 
            // m_cboTNBVisitSHZDFSRXYL
            // 
            m_cboTNBVisitSHZDFSRXYL.AccessibleDescription = "";
            m_cboTNBVisitSHZDFSRXYL.Location = new System.Drawing.Point(86, 9);
            m_cboTNBVisitSHZDFSRXYL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitSHZDFSRXYL.MaxLength = 4;
            m_cboTNBVisitSHZDFSRXYL.Name = "m_cboTNBVisitSHZDFSRXYL";
            m_cboTNBVisitSHZDFSRXYL.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitSHZDFSRXYL.TabIndex = 0;
            // 
            // panel68
            // 
            panel68.Controls.Add(m_rdbTNBVisitSHFSZDZYXWC);
            panel68.Controls.Add(m_rdbTNBVisitSHZDFSZYXWYB);
            panel68.Controls.Add(m_rdbTNBVisitSHZDFSZYXWLH);
            panel68.Location = new System.Drawing.Point(644, 40);
            panel68.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel68.Name = "panel68";
            panel68.Size = new System.Drawing.Size(189, 33);
            panel68.TabIndex = 6;
            panel68.TabStop = true;
            // 
            // m_rdbTNBVisitSHFSZDZYXWC
            // 
            m_rdbTNBVisitSHFSZDZYXWC.AutoSize = true;
            m_rdbTNBVisitSHFSZDZYXWC.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHFSZDZYXWC.Location = new System.Drawing.Point(146, 4);
            m_rdbTNBVisitSHFSZDZYXWC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHFSZDZYXWC.Name = "m_rdbTNBVisitSHFSZDZYXWC";
            m_rdbTNBVisitSHFSZDZYXWC.Size = new System.Drawing.Size(40, 24);
            m_rdbTNBVisitSHFSZDZYXWC.TabIndex = 2;
            m_rdbTNBVisitSHFSZDZYXWC.TabStop = true;
            m_rdbTNBVisitSHFSZDZYXWC.Text = "差";
            m_rdbTNBVisitSHFSZDZYXWC.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSHZDFSZYXWYB
            // 
            m_rdbTNBVisitSHZDFSZYXWYB.AutoSize = true;
            m_rdbTNBVisitSHZDFSZYXWYB.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHZDFSZYXWYB.Location = new System.Drawing.Point(79, 4);
            m_rdbTNBVisitSHZDFSZYXWYB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHZDFSZYXWYB.Name = "m_rdbTNBVisitSHZDFSZYXWYB";
            m_rdbTNBVisitSHZDFSZYXWYB.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSHZDFSZYXWYB.TabIndex = 1;
            m_rdbTNBVisitSHZDFSZYXWYB.TabStop = true;
            m_rdbTNBVisitSHZDFSZYXWYB.Text = "一般";
            m_rdbTNBVisitSHZDFSZYXWYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSHZDFSZYXWLH
            // 
            m_rdbTNBVisitSHZDFSZYXWLH.AutoSize = true;
            m_rdbTNBVisitSHZDFSZYXWLH.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHZDFSZYXWLH.Location = new System.Drawing.Point(11, 4);
            m_rdbTNBVisitSHZDFSZYXWLH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHZDFSZYXWLH.Name = "m_rdbTNBVisitSHZDFSZYXWLH";
            m_rdbTNBVisitSHZDFSZYXWLH.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSHZDFSZYXWLH.TabIndex = 0;
            m_rdbTNBVisitSHZDFSZYXWLH.TabStop = true;
            m_rdbTNBVisitSHZDFSZYXWLH.Text = "良好";
            m_rdbTNBVisitSHZDFSZYXWLH.UseVisualStyleBackColor = true;
            // 
            // label279
            // 
            label279.AutoSize = true;
            label279.Location = new System.Drawing.Point(421, 12);
            label279.Name = "label279";
            label279.Size = new System.Drawing.Size(23, 20);
            label279.TabIndex = 12;
            label279.Text = "两";
            // 
            // label206
            // 
            label206.AutoSize = true;
            label206.Location = new System.Drawing.Point(172, 12);
            label206.Name = "label206";
            label206.Size = new System.Drawing.Size(23, 20);
            label206.TabIndex = 12;
            label206.Text = "支";
            // 
            // label208
            // 
            label208.AutoSize = true;
            label208.Location = new System.Drawing.Point(570, 47);
            label208.Name = "label208";
            label208.Size = new System.Drawing.Size(68, 20);
            label208.TabIndex = 12;
            label208.Text = "遵医行为:";
            // 
            // label224
            // 
            label224.AutoSize = true;
            label224.Location = new System.Drawing.Point(173, 49);
            label224.Name = "label224";
            label224.Size = new System.Drawing.Size(43, 20);
            label224.TabIndex = 11;
            label224.Text = "克/天";
            // 
            // label225
            // 
            label225.AutoSize = true;
            label225.Location = new System.Drawing.Point(41, 49);
            label225.Name = "label225";
            label225.Size = new System.Drawing.Size(40, 20);
            label225.TabIndex = 4;
            label225.Text = "主食:";
            // 
            // panel69
            // 
            panel69.Controls.Add(m_rdbTNBVisitSHZDFSXLTZC);
            panel69.Controls.Add(m_rdbTNBVisitSHZDFSXLTZYB);
            panel69.Controls.Add(m_rdbTNBVisitSHZDFSXLTZLH);
            panel69.Location = new System.Drawing.Point(332, 40);
            panel69.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel69.Name = "panel69";
            panel69.Size = new System.Drawing.Size(197, 33);
            panel69.TabIndex = 5;
            panel69.TabStop = true;
            // 
            // m_rdbTNBVisitSHZDFSXLTZC
            // 
            m_rdbTNBVisitSHZDFSXLTZC.AutoSize = true;
            m_rdbTNBVisitSHZDFSXLTZC.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHZDFSXLTZC.Location = new System.Drawing.Point(142, 4);
            m_rdbTNBVisitSHZDFSXLTZC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHZDFSXLTZC.Name = "m_rdbTNBVisitSHZDFSXLTZC";
            m_rdbTNBVisitSHZDFSXLTZC.Size = new System.Drawing.Size(40, 24);
            m_rdbTNBVisitSHZDFSXLTZC.TabIndex = 2;
            m_rdbTNBVisitSHZDFSXLTZC.TabStop = true;
            m_rdbTNBVisitSHZDFSXLTZC.Text = "差";
            m_rdbTNBVisitSHZDFSXLTZC.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSHZDFSXLTZYB
            // 
            m_rdbTNBVisitSHZDFSXLTZYB.AutoSize = true;
            m_rdbTNBVisitSHZDFSXLTZYB.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHZDFSXLTZYB.Location = new System.Drawing.Point(74, 4);
            m_rdbTNBVisitSHZDFSXLTZYB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHZDFSXLTZYB.Name = "m_rdbTNBVisitSHZDFSXLTZYB";
            m_rdbTNBVisitSHZDFSXLTZYB.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSHZDFSXLTZYB.TabIndex = 1;
            m_rdbTNBVisitSHZDFSXLTZYB.TabStop = true;
            m_rdbTNBVisitSHZDFSXLTZYB.Text = "一般";
            m_rdbTNBVisitSHZDFSXLTZYB.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSHZDFSXLTZLH
            // 
            m_rdbTNBVisitSHZDFSXLTZLH.AutoSize = true;
            m_rdbTNBVisitSHZDFSXLTZLH.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSHZDFSXLTZLH.Location = new System.Drawing.Point(7, 4);
            m_rdbTNBVisitSHZDFSXLTZLH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSHZDFSXLTZLH.Name = "m_rdbTNBVisitSHZDFSXLTZLH";
            m_rdbTNBVisitSHZDFSXLTZLH.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSHZDFSXLTZLH.TabIndex = 0;
            m_rdbTNBVisitSHZDFSXLTZLH.TabStop = true;
            m_rdbTNBVisitSHZDFSXLTZLH.Text = "良好";
            m_rdbTNBVisitSHZDFSXLTZLH.UseVisualStyleBackColor = true;
            // 
            // label226
            // 
            label226.AutoSize = true;
            label226.Location = new System.Drawing.Point(767, 12);
            label226.Name = "label226";
            label226.Size = new System.Drawing.Size(57, 20);
            label226.TabIndex = 8;
            label226.Text = "分钟/次";
            // 
            // label227
            // 
            label227.AutoSize = true;
            label227.Location = new System.Drawing.Point(626, 12);
            label227.Name = "label227";
            label227.Size = new System.Drawing.Size(43, 20);
            label227.TabIndex = 6;
            label227.Text = "次/周";
            // 
            // label228
            // 
            label228.AutoSize = true;
            label228.Location = new System.Drawing.Point(498, 12);
            label228.Name = "label228";
            label228.Size = new System.Drawing.Size(40, 20);
            label228.TabIndex = 4;
            label228.Text = "运动:";
            // 
            // label229
            // 
            label229.AutoSize = true;
            label229.Location = new System.Drawing.Point(261, 12);
            label229.Name = "label229";
            label229.Size = new System.Drawing.Size(68, 20);
            label229.TabIndex = 2;
            label229.Text = "日饮酒量:";
            // 
            // label223
            // 
            label223.AutoSize = true;
            label223.Location = new System.Drawing.Point(262, 47);
            label223.Name = "label223";
            label223.Size = new System.Drawing.Size(68, 20);
            label223.TabIndex = 12;
            label223.Text = "心理调整:";
            // 
            // label230
            // 
            label230.AutoSize = true;
            label230.Location = new System.Drawing.Point(13, 12);
            label230.Name = "label230";
            label230.Size = new System.Drawing.Size(68, 20);
            label230.TabIndex = 0;
            label230.Text = "日吸烟量:";
            // 
            // label231
            // 
            label231.AutoSize = true;
            label231.Location = new System.Drawing.Point(45, 167);
            label231.Name = "label231";
            label231.Size = new System.Drawing.Size(64, 20);
            label231.TabIndex = 445;
            label231.Text = "体      征:";
            // 
            // panel70
            // 
            panel70.Controls.Add(m_cboTNBVisitTZTZZS);
            panel70.Controls.Add(m_cboTNBVisitTZTZ);
            panel70.Controls.Add(m_cboTNBVisitTZXYD);
            panel70.Controls.Add(m_cboTNBVisitTZXYG);
            panel70.Controls.Add(panel83);
            panel70.Controls.Add(label234);
            panel70.Controls.Add(m_cboTNBVisitTZQT);
            panel70.Controls.Add(label232);
            panel70.Controls.Add(label233);
            panel70.Controls.Add(label235);
            panel70.Controls.Add(label236);
            panel70.Controls.Add(label237);
            panel70.Controls.Add(label238);
            panel70.Controls.Add(label239);
            panel70.Location = new System.Drawing.Point(119, 157);
            panel70.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel70.Name = "panel70";
            panel70.Size = new System.Drawing.Size(858, 81);
            panel70.TabIndex = 3;
            // 
            // m_cboTNBVisitTZTZZS
            // 
            m_cboTNBVisitTZTZZS.AccessibleDescription = "";
            m_cboTNBVisitTZTZZS.Location = new System.Drawing.Point(560, 6);
            m_cboTNBVisitTZTZZS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitTZTZZS.MaxLength = 5;
            m_cboTNBVisitTZTZZS.Name = "m_cboTNBVisitTZTZZS";
            m_cboTNBVisitTZTZZS.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitTZTZZS.TabIndex = 3;
            // 
            // m_cboTNBVisitTZTZ
            // 
            m_cboTNBVisitTZTZ.AccessibleDescription = "";
            m_cboTNBVisitTZTZ.Location = new System.Drawing.Point(355, 6);
            m_cboTNBVisitTZTZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitTZTZ.MaxLength = 4;
            m_cboTNBVisitTZTZ.Name = "m_cboTNBVisitTZTZ";
            m_cboTNBVisitTZTZ.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitTZTZ.TabIndex = 2;
            // 
            // m_cboTNBVisitTZXYD
            // 
            m_cboTNBVisitTZXYD.AccessibleDescription = "";
            m_cboTNBVisitTZXYD.Location = new System.Drawing.Point(156, 7);
            m_cboTNBVisitTZXYD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitTZXYD.MaxLength = 4;
            m_cboTNBVisitTZXYD.Name = "m_cboTNBVisitTZXYD";
            m_cboTNBVisitTZXYD.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitTZXYD.TabIndex = 1;
            // 
            // m_cboTNBVisitTZXYG
            // 
            m_cboTNBVisitTZXYG.AccessibleDescription = "";
            m_cboTNBVisitTZXYG.Location = new System.Drawing.Point(52, 7);
            m_cboTNBVisitTZXYG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitTZXYG.MaxLength = 4;
            m_cboTNBVisitTZXYG.Name = "m_cboTNBVisitTZXYG";
            m_cboTNBVisitTZXYG.Size = new System.Drawing.Size(83, 26);
            m_cboTNBVisitTZXYG.TabIndex = 0;
            // 
            // panel83
            // 
            panel83.Controls.Add(m_rdbTNBVisitTZZBDMBDCJ);
            panel83.Controls.Add(m_rdbTNBVisitTZZBDMBDWCJ);
            panel83.Location = new System.Drawing.Point(107, 38);
            panel83.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel83.Name = "panel83";
            panel83.Size = new System.Drawing.Size(176, 34);
            panel83.TabIndex = 4;
            panel83.TabStop = true;
            // 
            // m_rdbTNBVisitTZZBDMBDCJ
            // 
            m_rdbTNBVisitTZZBDMBDCJ.AutoSize = true;
            m_rdbTNBVisitTZZBDMBDCJ.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitTZZBDMBDCJ.Location = new System.Drawing.Point(95, 5);
            m_rdbTNBVisitTZZBDMBDCJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitTZZBDMBDCJ.Name = "m_rdbTNBVisitTZZBDMBDCJ";
            m_rdbTNBVisitTZZBDMBDCJ.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitTZZBDMBDCJ.TabIndex = 1;
            m_rdbTNBVisitTZZBDMBDCJ.TabStop = true;
            m_rdbTNBVisitTZZBDMBDCJ.Text = "触及";
            m_rdbTNBVisitTZZBDMBDCJ.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitTZZBDMBDWCJ
            // 
            m_rdbTNBVisitTZZBDMBDWCJ.AutoSize = true;
            m_rdbTNBVisitTZZBDMBDWCJ.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitTZZBDMBDWCJ.Location = new System.Drawing.Point(11, 5);
            m_rdbTNBVisitTZZBDMBDWCJ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitTZZBDMBDWCJ.Name = "m_rdbTNBVisitTZZBDMBDWCJ";
            m_rdbTNBVisitTZZBDMBDWCJ.Size = new System.Drawing.Size(68, 24);
            m_rdbTNBVisitTZZBDMBDWCJ.TabIndex = 0;
            m_rdbTNBVisitTZZBDMBDWCJ.TabStop = true;
            m_rdbTNBVisitTZZBDMBDWCJ.Text = "未触及";
            m_rdbTNBVisitTZZBDMBDWCJ.UseVisualStyleBackColor = true;
            // 
            // label234
            // 
            label234.AutoSize = true;
            label234.Location = new System.Drawing.Point(6, 44);
            label234.Name = "label234";
            label234.Size = new System.Drawing.Size(96, 20);
            label234.TabIndex = 115;
            label234.Text = "足背动脉搏动:";
            // 
            // m_cboTNBVisitTZQT
            // 
            m_cboTNBVisitTZQT.AccessibleDescription = "";
            m_cboTNBVisitTZQT.BorderColor = Color.Silver;
            m_cboTNBVisitTZQT.DropButtonBackColor = Color.White;
            m_cboTNBVisitTZQT.DropButtonCursor = Cursors.Default;
            m_cboTNBVisitTZQT.DropButtonForeColor = Color.Black;
            m_cboTNBVisitTZQT.DropDownStyle = ComboBoxStyle.DropDown;
            m_cboTNBVisitTZQT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            m_cboTNBVisitTZQT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            m_cboTNBVisitTZQT.ListBackColor = Color.White;
            m_cboTNBVisitTZQT.ListForeColor = Color.Black;
            m_cboTNBVisitTZQT.ListSelectedBackColor = Color.Blue;
            m_cboTNBVisitTZQT.ListSelectedForeColor = Color.White;
            m_cboTNBVisitTZQT.Location = new System.Drawing.Point(355, 44);
            m_cboTNBVisitTZQT.m_BlnEnableItemEventMenu = true;
            m_cboTNBVisitTZQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitTZQT.MaxLength = 32767;
            m_cboTNBVisitTZQT.Name = "m_cboTNBVisitTZQT";
            m_cboTNBVisitTZQT.SelectedIndex = -1;
            m_cboTNBVisitTZQT.SelectedItem = null;
            m_cboTNBVisitTZQT.SelectionStart = 0;
            m_cboTNBVisitTZQT.Size = new System.Drawing.Size(492, 23);
            m_cboTNBVisitTZQT.TabIndex = 5;
            m_cboTNBVisitTZQT.TextBackColor = Color.White;
            m_cboTNBVisitTZQT.TextForeColor = Color.Black;
            // 
            // label232
            // 
            label232.AutoSize = true;
            label232.Location = new System.Drawing.Point(311, 45);
            label232.Name = "label232";
            label232.Size = new System.Drawing.Size(40, 20);
            label232.TabIndex = 111;
            label232.Text = "其他:";
            // 
            // label233
            // 
            label233.AutoSize = true;
            label233.Location = new System.Drawing.Point(6, 10);
            label233.Name = "label233";
            label233.Size = new System.Drawing.Size(40, 20);
            label233.TabIndex = 100;
            label233.Text = "血压:";
            // 
            // label235
            // 
            label235.AutoSize = true;
            label235.Location = new System.Drawing.Point(138, 9);
            label235.Name = "label235";
            label235.Size = new System.Drawing.Size(15, 20);
            label235.TabIndex = 1;
            label235.Text = "/";
            // 
            // label236
            // 
            label236.AutoSize = true;
            label236.Location = new System.Drawing.Point(489, 9);
            label236.Name = "label236";
            label236.Size = new System.Drawing.Size(68, 20);
            label236.TabIndex = 108;
            label236.Text = "体质指数:";
            // 
            // label237
            // 
            label237.AutoSize = true;
            label237.Location = new System.Drawing.Point(242, 9);
            label237.Name = "label237";
            label237.Size = new System.Drawing.Size(55, 20);
            label237.TabIndex = 104;
            label237.Text = "mmHg";
            // 
            // label238
            // 
            label238.AutoSize = true;
            label238.Location = new System.Drawing.Point(441, 9);
            label238.Name = "label238";
            label238.Size = new System.Drawing.Size(26, 20);
            label238.TabIndex = 107;
            label238.Text = "kg";
            // 
            // label239
            // 
            label239.AutoSize = true;
            label239.Location = new System.Drawing.Point(312, 9);
            label239.Name = "label239";
            label239.Size = new System.Drawing.Size(40, 20);
            label239.TabIndex = 3;
            label239.Text = "体重:";
            // 
            // panel79
            // 
            panel79.Controls.Add(m_rdbTNBVisitSFFSDH);
            panel79.Controls.Add(m_rdbTNBVisitSFFSJT);
            panel79.Controls.Add(m_rdbTNBVisitSFFSMZ);
            panel79.Location = new System.Drawing.Point(119, 46);
            panel79.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel79.Name = "panel79";
            panel79.Size = new System.Drawing.Size(266, 39);
            panel79.TabIndex = 1;
            panel79.TabStop = true;
            // 
            // m_rdbTNBVisitSFFSDH
            // 
            m_rdbTNBVisitSFFSDH.AutoSize = true;
            m_rdbTNBVisitSFFSDH.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSFFSDH.Location = new System.Drawing.Point(167, 7);
            m_rdbTNBVisitSFFSDH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSFFSDH.Name = "m_rdbTNBVisitSFFSDH";
            m_rdbTNBVisitSFFSDH.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSFFSDH.TabIndex = 2;
            m_rdbTNBVisitSFFSDH.TabStop = true;
            m_rdbTNBVisitSFFSDH.Text = "电话";
            m_rdbTNBVisitSFFSDH.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSFFSJT
            // 
            m_rdbTNBVisitSFFSJT.AutoSize = true;
            m_rdbTNBVisitSFFSJT.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSFFSJT.Location = new System.Drawing.Point(85, 7);
            m_rdbTNBVisitSFFSJT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSFFSJT.Name = "m_rdbTNBVisitSFFSJT";
            m_rdbTNBVisitSFFSJT.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSFFSJT.TabIndex = 1;
            m_rdbTNBVisitSFFSJT.TabStop = true;
            m_rdbTNBVisitSFFSJT.Text = "家庭";
            m_rdbTNBVisitSFFSJT.UseVisualStyleBackColor = true;
            // 
            // m_rdbTNBVisitSFFSMZ
            // 
            m_rdbTNBVisitSFFSMZ.AutoSize = true;
            m_rdbTNBVisitSFFSMZ.FlatStyle = FlatStyle.Flat;
            m_rdbTNBVisitSFFSMZ.Location = new System.Drawing.Point(5, 7);
            m_rdbTNBVisitSFFSMZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_rdbTNBVisitSFFSMZ.Name = "m_rdbTNBVisitSFFSMZ";
            m_rdbTNBVisitSFFSMZ.Size = new System.Drawing.Size(54, 24);
            m_rdbTNBVisitSFFSMZ.TabIndex = 0;
            m_rdbTNBVisitSFFSMZ.TabStop = true;
            m_rdbTNBVisitSFFSMZ.Text = "门诊";
            m_rdbTNBVisitSFFSMZ.UseVisualStyleBackColor = true;
            // 
            // label240
            // 
            label240.AutoSize = true;
            label240.Location = new System.Drawing.Point(45, 88);
            label240.Name = "label240";
            label240.Size = new System.Drawing.Size(64, 20);
            label240.TabIndex = 96;
            label240.Text = "症      状:";
            // 
            // label241
            // 
            label241.AutoSize = true;
            label241.Location = new System.Drawing.Point(44, 55);
            label241.Name = "label241";
            label241.Size = new System.Drawing.Size(68, 20);
            label241.TabIndex = 442;
            label241.Text = "随访方式:";
            // 
            // panel80
            // 
            panel80.Controls.Add(m_ckbTNBVisitZZXZFZ);
            panel80.Controls.Add(m_ckbTNBVisitZZSJMM);
            panel80.Controls.Add(m_ckbTNBVisitZZGR);
            panel80.Controls.Add(m_ckbTNBVisitZZSLMH);
            panel80.Controls.Add(m_cboTNBVisitZZQT);
            panel80.Controls.Add(m_ckbTNBVisitZZDN);
            panel80.Controls.Add(label281);
            panel80.Controls.Add(m_ckbTNBVisitZZDS);
            panel80.Controls.Add(m_ckbTNBVisitZZDY);
            panel80.Controls.Add(m_ckbTNBVisitZZWZZ);
            panel80.Location = new System.Drawing.Point(119, 84);
            panel80.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel80.Name = "panel80";
            panel80.Size = new System.Drawing.Size(856, 74);
            panel80.TabIndex = 2;
            // 
            // m_ckbTNBVisitZZXZFZ
            // 
            m_ckbTNBVisitZZXZFZ.AutoSize = true;
            m_ckbTNBVisitZZXZFZ.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZXZFZ.Location = new System.Drawing.Point(623, 8);
            m_ckbTNBVisitZZXZFZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZXZFZ.Name = "m_ckbTNBVisitZZXZFZ";
            m_ckbTNBVisitZZXZFZ.Size = new System.Drawing.Size(81, 24);
            m_ckbTNBVisitZZXZFZ.TabIndex = 7;
            m_ckbTNBVisitZZXZFZ.Text = "下肢浮肿";
            m_ckbTNBVisitZZXZFZ.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZSJMM
            // 
            m_ckbTNBVisitZZSJMM.AutoSize = true;
            m_ckbTNBVisitZZSJMM.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZSJMM.Location = new System.Drawing.Point(514, 8);
            m_ckbTNBVisitZZSJMM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZSJMM.Name = "m_ckbTNBVisitZZSJMM";
            m_ckbTNBVisitZZSJMM.Size = new System.Drawing.Size(81, 24);
            m_ckbTNBVisitZZSJMM.TabIndex = 6;
            m_ckbTNBVisitZZSJMM.Text = "手脚麻木";
            m_ckbTNBVisitZZSJMM.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZGR
            // 
            m_ckbTNBVisitZZGR.AutoSize = true;
            m_ckbTNBVisitZZGR.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZGR.Location = new System.Drawing.Point(438, 8);
            m_ckbTNBVisitZZGR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZGR.Name = "m_ckbTNBVisitZZGR";
            m_ckbTNBVisitZZGR.Size = new System.Drawing.Size(53, 24);
            m_ckbTNBVisitZZGR.TabIndex = 5;
            m_ckbTNBVisitZZGR.Text = "感染";
            m_ckbTNBVisitZZGR.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZSLMH
            // 
            m_ckbTNBVisitZZSLMH.AutoSize = true;
            m_ckbTNBVisitZZSLMH.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZSLMH.Location = new System.Drawing.Point(329, 8);
            m_ckbTNBVisitZZSLMH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZSLMH.Name = "m_ckbTNBVisitZZSLMH";
            m_ckbTNBVisitZZSLMH.Size = new System.Drawing.Size(81, 24);
            m_ckbTNBVisitZZSLMH.TabIndex = 4;
            m_ckbTNBVisitZZSLMH.Text = "视力模糊";
            m_ckbTNBVisitZZSLMH.UseVisualStyleBackColor = true;
            // 
            // m_cboTNBVisitZZQT
            // 
            m_cboTNBVisitZZQT.BorderColor = Color.Silver;
            m_cboTNBVisitZZQT.DropButtonBackColor = Color.White;
            m_cboTNBVisitZZQT.DropButtonCursor = Cursors.Default;
            m_cboTNBVisitZZQT.DropButtonForeColor = Color.Black;
            m_cboTNBVisitZZQT.DropDownStyle = ComboBoxStyle.DropDown;
            m_cboTNBVisitZZQT.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            m_cboTNBVisitZZQT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            m_cboTNBVisitZZQT.ListBackColor = Color.White;
            m_cboTNBVisitZZQT.ListForeColor = Color.Black;
            m_cboTNBVisitZZQT.ListSelectedBackColor = Color.Blue;
            m_cboTNBVisitZZQT.ListSelectedForeColor = Color.White;
            m_cboTNBVisitZZQT.Location = new System.Drawing.Point(50, 39);
            m_cboTNBVisitZZQT.m_BlnEnableItemEventMenu = true;
            m_cboTNBVisitZZQT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_cboTNBVisitZZQT.MaxLength = 32767;
            m_cboTNBVisitZZQT.Name = "m_cboTNBVisitZZQT";
            m_cboTNBVisitZZQT.SelectedIndex = -1;
            m_cboTNBVisitZZQT.SelectedItem = null;
            m_cboTNBVisitZZQT.SelectionStart = 0;
            m_cboTNBVisitZZQT.Size = new System.Drawing.Size(800, 23);
            m_cboTNBVisitZZQT.TabIndex = 8;
            m_cboTNBVisitZZQT.TextBackColor = Color.White;
            m_cboTNBVisitZZQT.TextForeColor = Color.Black;
            m_cboTNBVisitZZQT.KeyDown += m_mthTxtEnter;
            // 
            // m_ckbTNBVisitZZDN
            // 
            m_ckbTNBVisitZZDN.AutoSize = true;
            m_ckbTNBVisitZZDN.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZDN.Location = new System.Drawing.Point(252, 8);
            m_ckbTNBVisitZZDN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZDN.Name = "m_ckbTNBVisitZZDN";
            m_ckbTNBVisitZZDN.Size = new System.Drawing.Size(53, 24);
            m_ckbTNBVisitZZDN.TabIndex = 3;
            m_ckbTNBVisitZZDN.Text = "多尿";
            m_ckbTNBVisitZZDN.UseVisualStyleBackColor = true;
            // 
            // label281
            // 
            label281.AutoSize = true;
            label281.Location = new System.Drawing.Point(5, 39);
            label281.Name = "label281";
            label281.Size = new System.Drawing.Size(40, 20);
            label281.TabIndex = 8;
            label281.Text = "其他:";
            // 
            // m_ckbTNBVisitZZDS
            // 
            m_ckbTNBVisitZZDS.AutoSize = true;
            m_ckbTNBVisitZZDS.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZDS.Location = new System.Drawing.Point(176, 8);
            m_ckbTNBVisitZZDS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZDS.Name = "m_ckbTNBVisitZZDS";
            m_ckbTNBVisitZZDS.Size = new System.Drawing.Size(53, 24);
            m_ckbTNBVisitZZDS.TabIndex = 2;
            m_ckbTNBVisitZZDS.Text = "多食";
            m_ckbTNBVisitZZDS.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZDY
            // 
            m_ckbTNBVisitZZDY.AutoSize = true;
            m_ckbTNBVisitZZDY.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZDY.Location = new System.Drawing.Point(99, 8);
            m_ckbTNBVisitZZDY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZDY.Name = "m_ckbTNBVisitZZDY";
            m_ckbTNBVisitZZDY.Size = new System.Drawing.Size(53, 24);
            m_ckbTNBVisitZZDY.TabIndex = 1;
            m_ckbTNBVisitZZDY.Text = "多饮";
            m_ckbTNBVisitZZDY.UseVisualStyleBackColor = true;
            // 
            // m_ckbTNBVisitZZWZZ
            // 
            m_ckbTNBVisitZZWZZ.AutoSize = true;
            m_ckbTNBVisitZZWZZ.FlatStyle = FlatStyle.Flat;
            m_ckbTNBVisitZZWZZ.Location = new System.Drawing.Point(7, 8);
            m_ckbTNBVisitZZWZZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ckbTNBVisitZZWZZ.Name = "m_ckbTNBVisitZZWZZ";
            m_ckbTNBVisitZZWZZ.Size = new System.Drawing.Size(67, 24);
            m_ckbTNBVisitZZWZZ.TabIndex = 0;
            m_ckbTNBVisitZZWZZ.Text = "无症状";
            m_ckbTNBVisitZZWZZ.UseVisualStyleBackColor = true;
            m_ckbTNBVisitZZWZZ.CheckedChanged += m_ckbTNBVisitZZWZZ_CheckedChanged;
            // 
            // m_dtpTNBVisitTime
            // 
            m_dtpTNBVisitTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            m_dtpTNBVisitTime.InsertKeyMode = InsertKeyMode.Overwrite;
            m_dtpTNBVisitTime.Location = new System.Drawing.Point(119, 11);
            m_dtpTNBVisitTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearToDay;
            m_dtpTNBVisitTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_dtpTNBVisitTime.Mask = "0000年90月90日";
            m_dtpTNBVisitTime.Name = "m_dtpTNBVisitTime";
            m_dtpTNBVisitTime.Size = new System.Drawing.Size(138, 26);
        }
    }
}
