using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The designer parts InitializeComponentPart2 and InitializeComponentPart6 that no file held: Part2 puts each declared
    /// control that no other part places into its container (the container it follows in declaration order: column headers
    /// into the list view before them, menu items into the context menu before them, tab pages into the tab control before
    /// them), names it, and gives the option controls their names as text, the list settings of the txtListView boxes it places
    /// and the handlers no part hooked up; Part6, once every part has run, lays the controls
    /// that no part positions out in rows below the placed ones and lets each container grow to hold them.
    /// </summary>
    public partial class ctlInhabitantHealthRecords
    {
        private void InitializeComponentPart2()
        {
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.cmbZXGL.Name = "cmbZXGL";
            this.chkFWQY.Name = "chkFWQY";
            this.panel12.Name = "panel12";
            this.panel12.Controls.Add(this.chkYJZK);
            this.chkYJZK.Name = "chkYJZK";
            this.chkYJZK.Text = "chkYJZK";
            this.panel12.Controls.Add(this.label14);
            this.label14.Name = "label14";
            this.panel12.Controls.Add(this.m_dtpYJZK);
            this.m_dtpYJZK.Name = "m_dtpYJZK";
            this.panel12.Controls.Add(this.cmbZK1);
            this.cmbZK1.Name = "cmbZK1";
            this.panel12.Controls.Add(this.chkEJZK);
            this.chkEJZK.Name = "chkEJZK";
            this.chkEJZK.Text = "chkEJZK";
            this.panel12.Controls.Add(this.label15);
            this.label15.Name = "label15";
            this.panel12.Controls.Add(this.m_dtpEJZK);
            this.m_dtpEJZK.Name = "m_dtpEJZK";
            this.panel12.Controls.Add(this.cmbZK2);
            this.cmbZK2.Name = "cmbZK2";
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Controls.Add(this.panel9);
            this.panel9.Name = "panel9";
            this.panel9.Controls.Add(this.label48);
            this.label48.Name = "label48";
            this.flowLayoutPanel1.Controls.Add(this.panel24);
            this.panel24.Name = "panel24";
            this.flowLayoutPanel1.Controls.Add(this.panel23);
            this.panel23.Name = "panel23";
            this.flowLayoutPanel1.Controls.Add(this.panel14);
            this.panel14.Name = "panel14";
            this.panel14.Controls.Add(this.pictureBox1);
            this.pictureBox1.Name = "pictureBox1";
            this.panel14.Controls.Add(this.label46);
            this.label46.Name = "label46";
            this.panel14.Controls.Add(this.label38);
            this.label38.Name = "label38";
            this.panel14.Controls.Add(this.label35);
            this.label35.Name = "label35";
            this.flowLayoutPanel1.Controls.Add(this.panel_GMYW);
            this.panel_GMYW.Name = "panel_GMYW";
            this.flowLayoutPanel1.Controls.Add(this.panel38);
            this.panel38.Name = "panel38";
            this.m_listAllergic.Columns.Add(this.columnHeader16);
            this.columnHeader16.Text = "columnHeader16";
            this.columnHeader16.Width = 100;
            this.m_listAllergic.Columns.Add(this.columnHeader6);
            this.columnHeader6.Text = "columnHeader6";
            this.columnHeader6.Width = 100;
            this.m_listAllergic.Columns.Add(this.columnHeader7);
            this.columnHeader7.Text = "columnHeader7";
            this.columnHeader7.Width = 100;
            this.m_listAllergic.Columns.Add(this.columnHeader10);
            this.columnHeader10.Text = "columnHeader10";
            this.columnHeader10.Width = 100;
            this.CMSGM.Name = "CMSGM";
            this.m_listAllergic.ContextMenuStrip = this.CMSGM;
            this.CMSGM.Items.Add(this.tsbEditGM);
            this.tsbEditGM.Name = "tsbEditGM";
            this.tsbEditGM.Text = "tsbEditGM";
            this.CMSGM.Items.Add(this.tsbDelGM);
            this.tsbDelGM.Name = "tsbDelGM";
            this.tsbDelGM.Text = "tsbDelGM";
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.panel6.Name = "panel6";
            this.panel6.Controls.Add(this.m_txtAllergicName);
            this.m_txtAllergicName.Name = "m_txtAllergicName";
            this.panel6.Controls.Add(this.m_txtRemarkAllergic);
            this.m_txtRemarkAllergic.Name = "m_txtRemarkAllergic";
            this.panel6.Controls.Add(this.label80);
            this.label80.Name = "label80";
            this.panel6.Controls.Add(this.m_dtpAllergicTime);
            this.m_dtpAllergicTime.Name = "m_dtpAllergicTime";
            this.panel6.Controls.Add(this.label81);
            this.label81.Name = "label81";
            this.panel6.Controls.Add(this.label82);
            this.label82.Name = "label82";
            this.panel6.Controls.Add(this.m_cmdAddAllergic);
            this.m_cmdAddAllergic.Name = "m_cmdAddAllergic";
            this.m_cmdAddAllergic.Text = "m_cmdAddAllergic";
            this.panel6.Controls.Add(this.m_cmdSaveAllergic);
            this.m_cmdSaveAllergic.Name = "m_cmdSaveAllergic";
            this.m_cmdSaveAllergic.Text = "m_cmdSaveAllergic";
            this.flowLayoutPanel1.Controls.Add(this.panel10);
            this.panel10.Name = "panel10";
            this.flowLayoutPanel1.Controls.Add(this.panel25);
            this.panel25.Name = "panel25";
            this.panel25.Controls.Add(this.label85);
            this.label85.Name = "label85";
            this.flowLayoutPanel1.Controls.Add(this.panel26);
            this.panel26.Name = "panel26";
            this.panel26.Controls.Add(this.label123);
            this.label123.Name = "label123";
            this.flowLayoutPanel1.Controls.Add(this.panel27);
            this.panel27.Name = "panel27";
            this.panel27.Controls.Add(this.pictureBox2);
            this.pictureBox2.Name = "pictureBox2";
            this.panel27.Controls.Add(this.label124);
            this.label124.Name = "label124";
            this.panel27.Controls.Add(this.label86);
            this.label86.Name = "label86";
            this.flowLayoutPanel1.Controls.Add(this.panel_JB);
            this.panel_JB.Name = "panel_JB";
            this.flowLayoutPanel1.Controls.Add(this.panel39);
            this.panel39.Name = "panel39";
            this.panel39.Controls.Add(this.m_lvMemberMR);
            this.m_lvMemberMR.Name = "m_lvMemberMR";
            this.m_lvMemberMR.Columns.Add(this.columnHeader29);
            this.columnHeader29.Text = "columnHeader29";
            this.columnHeader29.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader23);
            this.columnHeader23.Text = "columnHeader23";
            this.columnHeader23.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader27);
            this.columnHeader27.Text = "columnHeader27";
            this.columnHeader27.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader30);
            this.columnHeader30.Text = "columnHeader30";
            this.columnHeader30.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader31);
            this.columnHeader31.Text = "columnHeader31";
            this.columnHeader31.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader32);
            this.columnHeader32.Text = "columnHeader32";
            this.columnHeader32.Width = 100;
            this.m_lvMemberMR.Columns.Add(this.columnHeader39);
            this.columnHeader39.Text = "columnHeader39";
            this.columnHeader39.Width = 100;
            this.CMSJB.Name = "CMSJB";
            this.m_lvMemberMR.ContextMenuStrip = this.CMSJB;
            this.CMSJB.Items.Add(this.tsbEditJB);
            this.tsbEditJB.Name = "tsbEditJB";
            this.tsbEditJB.Text = "tsbEditJB";
            this.CMSJB.Items.Add(this.tsbDelJB);
            this.tsbDelJB.Name = "tsbDelJB";
            this.tsbDelJB.Text = "tsbDelJB";
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            this.panel5.Name = "panel5";
            this.panel5.Controls.Add(this.m_txtRemark);
            this.m_txtRemark.Name = "m_txtRemark";
            this.panel5.Controls.Add(this.label88);
            this.label88.Name = "label88";
            this.panel5.Controls.Add(this.m_txtDiseaseCode);
            this.m_txtDiseaseCode.Name = "m_txtDiseaseCode";
            this.panel5.Controls.Add(this.label79);
            this.label79.Name = "label79";
            this.panel5.Controls.Add(this.m_cmdAdd);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Text = "m_cmdAdd";
            this.panel5.Controls.Add(this.m_cboHjalriria);
            this.m_cboHjalriria.Name = "m_cboHjalriria";
            this.panel5.Controls.Add(this.cmdSave);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Text = "cmdSave";
            this.panel5.Controls.Add(this.label78);
            this.label78.Name = "label78";
            this.panel5.Controls.Add(this.m_txtHeelEffect);
            this.m_txtHeelEffect.Name = "m_txtHeelEffect";
            this.panel5.Controls.Add(this.m_txtDiseaseName);
            this.m_txtDiseaseName.Name = "m_txtDiseaseName";
            this.panel5.Controls.Add(this.label76);
            this.label76.Name = "label76";
            this.panel5.Controls.Add(this.label74);
            this.label74.Name = "label74";
            this.panel5.Controls.Add(this.label77);
            this.label77.Name = "label77";
            this.panel5.Controls.Add(this.label75);
            this.label75.Name = "label75";
            this.panel5.Controls.Add(this.m_dtpHealDat);
            this.m_dtpHealDat.Name = "m_dtpHealDat";
            this.panel5.Controls.Add(this.m_dtpHappenDate);
            this.m_dtpHappenDate.Name = "m_dtpHappenDate";
            this.flowLayoutPanel1.Controls.Add(this.panel8);
            this.panel8.Name = "panel8";
            this.panel8.Controls.Add(this.label125);
            this.label125.Name = "label125";
            this.flowLayoutPanel1.Controls.Add(this.panel33);
            this.panel33.Name = "panel33";
            this.panel33.Controls.Add(this.pictureBox3);
            this.pictureBox3.Name = "pictureBox3";
            this.panel33.Controls.Add(this.label7);
            this.label7.Name = "label7";
            this.panel33.Controls.Add(this.label90);
            this.label90.Name = "label90";
            this.flowLayoutPanel1.Controls.Add(this.panel_SS);
            this.panel_SS.Name = "panel_SS";
            this.flowLayoutPanel1.Controls.Add(this.panel41);
            this.panel41.Name = "panel41";
            this.panel41.Controls.Add(this.label10);
            this.label10.Name = "label10";
            this.flowLayoutPanel1.Controls.Add(this.panel40);
            this.panel40.Name = "panel40";
            this.panel40.Controls.Add(this.m_lsvOperationHistory);
            this.m_lsvOperationHistory.Name = "m_lsvOperationHistory";
            this.m_lsvOperationHistory.Columns.Add(this.columnHeader14);
            this.columnHeader14.Text = "columnHeader14";
            this.columnHeader14.Width = 100;
            this.m_lsvOperationHistory.Columns.Add(this.columnHeader15);
            this.columnHeader15.Text = "columnHeader15";
            this.columnHeader15.Width = 100;
            this.m_lsvOperationHistory.Columns.Add(this.columnHeader17);
            this.columnHeader17.Text = "columnHeader17";
            this.columnHeader17.Width = 100;
            this.CMCSS.Name = "CMCSS";
            this.m_lsvOperationHistory.ContextMenuStrip = this.CMCSS;
            this.CMCSS.Items.Add(this.tsbEditSS);
            this.tsbEditSS.Name = "tsbEditSS";
            this.tsbEditSS.Text = "tsbEditSS";
            this.CMCSS.Items.Add(this.tsbDelSS);
            this.tsbDelSS.Name = "tsbDelSS";
            this.tsbDelSS.Text = "tsbDelSS";
            this.flowLayoutPanel1.Controls.Add(this.panel28);
            this.panel28.Name = "panel28";
            this.panel28.Controls.Add(this.label127);
            this.label127.Name = "label127";
            this.flowLayoutPanel1.Controls.Add(this.panel34);
            this.panel34.Name = "panel34";
            this.panel34.Controls.Add(this.pictureBox4);
            this.pictureBox4.Name = "pictureBox4";
            this.panel34.Controls.Add(this.label22);
            this.label22.Name = "label22";
            this.panel34.Controls.Add(this.label94);
            this.label94.Name = "label94";
            this.flowLayoutPanel1.Controls.Add(this.panel_WS);
            this.panel_WS.Name = "panel_WS";
            this.flowLayoutPanel1.Controls.Add(this.panel43);
            this.panel43.Name = "panel43";
            this.panel43.Controls.Add(this.label4);
            this.label4.Name = "label4";
            this.flowLayoutPanel1.Controls.Add(this.panel42);
            this.panel42.Name = "panel42";
            this.m_lsvWoundHistory.Columns.Add(this.columnHeader18);
            this.m_lsvWoundHistory.Columns.Add(this.columnHeader19);
            this.m_lsvWoundHistory.Columns.Add(this.columnHeader20);
            this.m_lsvWoundHistory.ContextMenuStrip = this.CMCWS;
            this.flowLayoutPanel1.Controls.Add(this.panel29);
            this.flowLayoutPanel1.Controls.Add(this.panel44);
            this.flowLayoutPanel1.Controls.Add(this.panel11);
            this.flowLayoutPanel1.Controls.Add(this.panel31);
            this.flowLayoutPanel1.Controls.Add(this.panel_JZS);
            this.flowLayoutPanel1.Controls.Add(this.panel13);
            this.flowLayoutPanel1.Controls.Add(this.panel17);
            this.label118.Name = "label118";
            this.m_lbEntryPerson.Name = "m_lbEntryPerson";
            this.tabPage6.Controls.Add(this.m_txtAddressCity);
            this.tabPage6.Controls.Add(this.panel2);
            this.panel2.Controls.Add(this.m_rdbIn);
            this.panel2.Controls.Add(this.m_rdbEmptyHang);
            this.panel2.Controls.Add(this.m_rdbLogOff);
            this.panel2.Controls.Add(this.m_rdbDeath_Yes);
            this.panel2.Controls.Add(this.m_rdbMoveOut);
            this.tabPage6.Controls.Add(this.label108);
            this.tabPage6.Controls.Add(this.m_txtAddressCounty);
            this.tabPage6.Controls.Add(this.label106);
            this.tabPage6.Controls.Add(this.m_txtAddressVillage);
            this.tabPage6.Controls.Add(this.label107);
            this.tabPage6.Controls.Add(this.m_txtAddressHamlet);
            this.tabPage6.Controls.Add(this.label104);
            this.tabPage6.Controls.Add(this.label20);
            this.tabPage6.Controls.Add(this.m_txtListCreateDoc);
            this.tabPage6.Controls.Add(this.label105);
            this.tabPage6.Controls.Add(this.m_txtAddressDoorPlate);
            this.tabPage6.Controls.Add(this.label103);
            this.tabPage6.Controls.Add(this.label101);
            this.tabPage6.Controls.Add(this.m_txtDgvFee);
            this.tabPage6.Controls.Add(this.label102);
            this.tabPage6.Controls.Add(this.m_txtHomePhone);
            this.tabPage6.Controls.Add(this.label100);
            this.tabPage6.Controls.Add(this.m_txtListNation);
            this.tabPage6.Controls.Add(this.label98);
            this.tabPage6.Controls.Add(this.m_txtListCulture);
            this.tabPage6.Controls.Add(this.m_txtBloodType);
            this.tabPage6.Controls.Add(this.m_txtResidentType);
            this.tabPage6.Controls.Add(this.m_txtRHFeminine);
            this.tabPage6.Controls.Add(this.m_txtCompanyName);
            this.tabPage6.Controls.Add(this.m_txtLinkman);
            this.tabPage6.Controls.Add(this.m_txtLinkmanPhoneNumber);
            this.tabPage6.Controls.Add(this.m_txtNationality);
            this.tabPage6.Controls.Add(this.m_txtListCareer);
            this.tabPage12.Controls.Add(this.TabControl1);
            this.TabControl1.TabPages.Add(this.tabPage13);
            this.TabControl1.TabPages.Add(this.tabPage14);
            this.tabPage16.Controls.Add(this.panel47);
            this.panel47.Controls.Add(this.m_lvResult_Show);
            this.tabPage8.Controls.Add(this.groupBox1);
            this.groupBox1.Controls.Add(this.m_dtpWorkDate);
            this.groupBox1.Controls.Add(this.m_txtPostalCode);
            this.groupBox1.Controls.Add(this.label121);
            this.groupBox1.Controls.Add(this.m_txtListFamilyCode);
            this.groupBox1.Controls.Add(this.label66);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_txtIssueOrgan);
            this.groupBox1.Controls.Add(this.m_txtMotherName);
            this.m_lvResult_Show.ContextMenuStrip = this.contextMenuStrip4;
            this.groupBox1.Controls.Add(this.m_lblMotherName);
            this.groupBox1.Controls.Add(this.m_txtListBideCase);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.m_txtListNativeP);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.m_txtMotherCode);
            this.groupBox1.Controls.Add(this.label69);
            this.groupBox1.Controls.Add(this.m_txtFatherCode);
            this.groupBox1.Controls.Add(this.label67);
            this.groupBox1.Controls.Add(this.m_dtpDeathDate);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_txtHousehold);
            this.groupBox1.Controls.Add(this.m_dtpActiveDate);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.m_dtpLostDate);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.m_lblFatherName);
            this.groupBox1.Controls.Add(this.m_txtOldInhabitantCode);
            this.groupBox1.Controls.Add(this.label89);
            this.groupBox1.Controls.Add(this.m_txtFatherName);
            this.m_txtCheckDate.Name = "m_txtCheckDate";
            this.m_txtTreamment.Name = "m_txtTreamment";
            this.label68.Name = "label68";
            this.label70.Name = "label70";
            this.label71.Name = "label71";
            this.label72.Name = "label72";
            this.label73.Name = "label73";
            this.panel15.Name = "panel15";
            this.panel15.Controls.Add(this.panel48);
            this.panel48.Name = "panel48";
            this.panel48.Controls.Add(this.label134);
            this.label134.Name = "label134";
            this.panel48.Controls.Add(this.pictureBox9);
            this.pictureBox9.Name = "pictureBox9";
            this.panel48.Controls.Add(this.pictureBox7);
            this.pictureBox7.Name = "pictureBox7";
            this.panel48.Controls.Add(this.ctlMaskedDateTimePicker_EnterKeyAsTab1);
            this.ctlMaskedDateTimePicker_EnterKeyAsTab1.Name = "ctlMaskedDateTimePicker_EnterKeyAsTab1";
            this.panel48.Controls.Add(this.label132);
            this.label132.Name = "label132";
            this.panel48.Controls.Add(this.m_txtTreatCode);
            this.m_txtTreatCode.Name = "m_txtTreatCode";
            this.panel48.Controls.Add(this.label131);
            this.label131.Name = "label131";
            this.panel48.Controls.Add(this.label130);
            this.label130.Name = "label130";
            this.panel48.Controls.Add(this.m_txtPhoneNumber);
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.panel48.Controls.Add(this.m_txtIDCard);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.panel48.Controls.Add(this.label129);
            this.label129.Name = "label129";
            this.panel48.Controls.Add(this.m_txtName);
            this.m_txtName.Name = "m_txtName";
            this.panel48.Controls.Add(this.linkLabel2);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "linkLabel2";
            this.panel48.Controls.Add(this.m_chkIsLocal);
            this.m_chkIsLocal.Name = "m_chkIsLocal";
            this.m_chkIsLocal.Text = "m_chkIsLocal";
            this.panel15.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Controls.Add(this.m_txtHomeAddress);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.flowLayoutPanel2.Controls.Add(this.m_chkIsReWihtHIS);
            this.m_chkIsReWihtHIS.Name = "m_chkIsReWihtHIS";
            this.m_chkIsReWihtHIS.Text = "m_chkIsReWihtHIS";
            this.flowLayoutPanel2.Controls.Add(this.m_txtListReHousehold);
            this.m_txtListReHousehold.Name = "m_txtListReHousehold";
            this.flowLayoutPanel2.Controls.Add(this.m_dtpMoveOutDat);
            this.m_dtpMoveOutDat.Name = "m_dtpMoveOutDat";
            this.flowLayoutPanel2.Controls.Add(this.label9);
            this.label9.Name = "label9";
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.m_chkMoveOut);
            this.m_chkMoveOut.Name = "m_chkMoveOut";
            this.m_chkMoveOut.Text = "m_chkMoveOut";
            this.flowLayoutPanel2.Controls.Add(this.m_txtBelongToCS);
            this.m_txtBelongToCS.Name = "m_txtBelongToCS";
            this.flowLayoutPanel2.Controls.Add(this.label6);
            this.label6.Name = "label6";
            this.flowLayoutPanel2.Controls.Add(this.m_txtInhabitantCode);
            this.m_txtInhabitantCode.Name = "m_txtInhabitantCode";
            this.flowLayoutPanel2.Controls.Add(this.xpButton1);
            this.xpButton1.Name = "xpButton1";
            this.xpButton1.Text = "xpButton1";
            this.flowLayoutPanel2.Controls.Add(this.label92);
            this.label92.Name = "label92";
            this.flowLayoutPanel2.Controls.Add(this.m_txtListSex);
            this.m_txtListSex.Name = "m_txtListSex";
            this.flowLayoutPanel2.Controls.Add(this.label93);
            this.label93.Name = "label93";
            this.flowLayoutPanel2.Controls.Add(this.m_dtpBirthDat);
            this.m_dtpBirthDat.Name = "m_dtpBirthDat";
            this.flowLayoutPanel2.Controls.Add(this.label97);
            this.label97.Name = "label97";
            this.flowLayoutPanel2.Controls.Add(this.m_txtResidentCard);
            this.m_txtResidentCard.Name = "m_txtResidentCard";
            this.flowLayoutPanel2.Controls.Add(this.panel_DATJ);
            this.panel_DATJ.Name = "panel_DATJ";
            this.flowLayoutPanel2.Controls.Add(this.panel46);
            this.panel46.Name = "panel46";
            this.panel46.Controls.Add(this.pictureBox8);
            this.pictureBox8.Name = "pictureBox8";
            this.panel46.Controls.Add(this.label13);
            this.label13.Name = "label13";
            this.panel46.Controls.Add(this.labRecordTotal);
            this.labRecordTotal.Name = "labRecordTotal";
            this.panel46.Controls.Add(this.labYJZKRecord);
            this.labYJZKRecord.Name = "labYJZKRecord";
            this.panel46.Controls.Add(this.labEJZKRecord);
            this.labEJZKRecord.Name = "labEJZKRecord";
            this.panel46.Controls.Add(this.labLYL);
            this.labLYL.Name = "labLYL";
            this.panel46.Controls.Add(this.labLRTJCnt);
            this.labLRTJCnt.Name = "labLRTJCnt";
            this.panel46.Controls.Add(this.labGXYRecord);
            this.labGXYRecord.Name = "labGXYRecord";
            this.panel46.Controls.Add(this.labLRRecord);
            this.labLRRecord.Name = "labLRRecord";
            this.panel46.Controls.Add(this.labTNBRecord);
            this.labTNBRecord.Name = "labTNBRecord";
            this.panel46.Controls.Add(this.labTNBTJCnt);
            this.labTNBTJCnt.Name = "labTNBTJCnt";
            this.panel46.Controls.Add(this.labGXYVisitCnt);
            this.labGXYVisitCnt.Name = "labGXYVisitCnt";
            this.panel46.Controls.Add(this.labTNBVisitCnt);
            this.labTNBVisitCnt.Name = "labTNBVisitCnt";
            this.panel46.Controls.Add(this.labGXYTJCnt);
            this.labGXYTJCnt.Name = "labGXYTJCnt";
            this.Controls.Add(this.m_pnlScrollBarBgIn);
            this.m_pnlScrollBarBgIn.Name = "m_pnlScrollBarBgIn";
            this.m_pnlScrollBarBgIn.Controls.Add(this.m_scrobScrollBarin);
            this.m_scrobScrollBarin.Name = "m_scrobScrollBarin";
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Items.Add(this.m_tsmiModify);
            this.m_tsmiModify.Name = "m_tsmiModify";
            this.m_tsmiModify.Text = "m_tsmiModify";
            this.contextMenuStrip3.Items.Add(this.m_tsmiDel);
            this.m_tsmiDel.Name = "m_tsmiDel";
            this.m_tsmiDel.Text = "m_tsmiDel";
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Items.Add(this.m_cmdMianQuestion);
            this.m_cmdMianQuestion.Name = "m_cmdMianQuestion";
            this.m_cmdMianQuestion.Text = "m_cmdMianQuestion";
            this.m_pnlScrollBarBgIn.Controls.Add(this.listView1);
            this.listView1.Name = "listView1";
            this.listView1.Columns.Add(this.columnHeader1);
            this.columnHeader1.Text = "columnHeader1";
            this.columnHeader1.Width = 100;
            this.listView1.Columns.Add(this.columnHeader3);
            this.columnHeader3.Text = "columnHeader3";
            this.columnHeader3.Width = 100;
            this.listView1.Columns.Add(this.columnHeader4);
            this.columnHeader4.Text = "columnHeader4";
            this.columnHeader4.Width = 100;
            this.listView1.Columns.Add(this.columnHeader5);
            this.columnHeader5.Text = "columnHeader5";
            this.columnHeader5.Width = 100;
            this.listView1.Columns.Add(this.columnHeader8);
            this.columnHeader8.Text = "columnHeader8";
            this.columnHeader8.Width = 100;
            this.listView1.Columns.Add(this.columnHeader9);
            this.columnHeader9.Text = "columnHeader9";
            this.columnHeader9.Width = 100;
            this.listView1.Columns.Add(this.columnHeader11);
            this.columnHeader11.Text = "columnHeader11";
            this.columnHeader11.Width = 100;
            this.listView1.Columns.Add(this.columnHeader12);
            this.columnHeader12.Text = "columnHeader12";
            this.columnHeader12.Width = 100;
            this.listView1.Columns.Add(this.columnHeader13);
            this.columnHeader13.Text = "columnHeader13";
            this.columnHeader13.Width = 100;
            this.Controls.Add(this.m_pnlScrollBarBg);
            this.m_pnlScrollBarBg.Name = "m_pnlScrollBarBg";
            this.m_pnlScrollBarBg.Controls.Add(this.m_scrobScrollBar);
            this.m_scrobScrollBar.Name = "m_scrobScrollBar";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            //
            // The list settings of the four txtListView boxes that only this part places (their m_mthInitListView needs the
            // search fields), as the other parts set them for the boxes of the same kind: the dictionary boxes as m_txtListNation,
            // the community box as the level boxes m_txtListAdd, the resident box from what its handlers read.
            //
            this.m_txtListSex.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BeginWith;
            this.m_txtListSex.m_blnFocuseShow = true;
            this.m_txtListSex.m_BlnSendTabSelectOK = true;
            this.m_txtListSex.m_intDelayTime = 100;
            this.m_txtListSex.m_intPageRows = 10;
            this.m_txtListSex.m_listViewSize = new System.Drawing.Point(200, 120);
            this.m_txtListSex.m_strFieldsArr = new string[] { "dictdefinecode_vchr", "dictname_vchr", "pycode_chr" };
            this.m_txtListSex.m_strSaveField = "dictseqid_chr";
            this.m_txtListSex.m_strShowField = "dictname_vchr";
            this.m_txtListSex.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListSex_GetListDataSource);
            this.m_txtListSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtListSex_KeyDown);
            this.m_txtListReHousehold.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.BeginWith;
            this.m_txtListReHousehold.m_blnFocuseShow = true;
            this.m_txtListReHousehold.m_BlnSendTabSelectOK = true;
            this.m_txtListReHousehold.m_intDelayTime = 100;
            this.m_txtListReHousehold.m_intPageRows = 10;
            this.m_txtListReHousehold.m_listViewSize = new System.Drawing.Point(200, 120);
            this.m_txtListReHousehold.m_strFieldsArr = new string[] { "dictdefinecode_vchr", "dictname_vchr", "pycode_chr" };
            this.m_txtListReHousehold.m_strSaveField = "dictseqid_chr";
            this.m_txtListReHousehold.m_strShowField = "dictname_vchr";
            this.m_txtListReHousehold.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListReHousehold_GetListDataSource);
            this.m_txtBelongToCS.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.segmentationLocal;
            this.m_txtBelongToCS.m_blnFocuseShow = true;
            this.m_txtBelongToCS.m_intDelayTime = 100;
            this.m_txtBelongToCS.m_intPageRows = 10;
            this.m_txtBelongToCS.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtBelongToCS.m_strFieldsArr = new string[] { "communityname_vchr" };
            this.m_txtBelongToCS.m_strSaveField = "communitycode_chr";
            this.m_txtBelongToCS.m_strShowField = "communityname_vchr";
            this.m_txtBelongToCS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBelongToCS_GetListDataSource);
            this.m_txtBelongToCS.ItemPreSelected += new jalmeDor.Ehr.Control.txtListView.EventItemPreSelected(this.m_txtList_ItemPreSelected);
            this.m_txtBelongToCS.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListBelongToCS_ItemSelectedOK);
            this.m_txtInhabitantCode.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.segmentationLocal;
            this.m_txtInhabitantCode.m_blnFocuseShow = true;
            this.m_txtInhabitantCode.m_intDelayTime = 100;
            this.m_txtInhabitantCode.m_intPageRows = 10;
            this.m_txtInhabitantCode.m_listViewSize = new System.Drawing.Point(260, 200);
            this.m_txtInhabitantCode.m_strFieldsArr = new string[] { "inhabitantcode_chr", "inhabitantname_vchr" };
            this.m_txtInhabitantCode.m_strSaveField = "inhabitantcode_chr";
            this.m_txtInhabitantCode.m_strShowField = "inhabitantcode_chr";
            this.m_txtInhabitantCode.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMemberCode_GetListDataSource);
            this.m_txtInhabitantCode.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtMemberCode_ItemSelectedOK);
            //
            // The handlers in the page's files that no part hooks up (their controls declared; the part that hooked them is
            // this missing one).
            //
            this.Load += new System.EventHandler(this.ctlInhabitantHealthRecords_Load);
            this.m_chkIsLocal.CheckedChanged += new System.EventHandler(this.m_chkIsLocal_CheckedChanged);
            this.m_chkMoveOut.CheckedChanged += new System.EventHandler(this.m_chkMoveOut_CheckedChanged);
            this.m_chkMoveOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_chkMoveOut_KeyDown);
            this.m_cmdAddAllergic.Click += new System.EventHandler(this.m_cmdAddAllergic_Click);
            this.m_cmdSaveAllergic.Click += new System.EventHandler(this.m_cmdSaveAllergic_Click);
            this.m_cmdMianQuestion.Click += new System.EventHandler(this.m_cmdMianQuestion_Click);
            this.m_dtpBirthDat.Leave += new System.EventHandler(this.m_dtpBirthDat_Leave);
            this.m_dtpBirthDat.TextChanged += new System.EventHandler(this.m_dtpBirthDat_TextChanged);
            this.m_dtpMoveOutDat.TextChanged += new System.EventHandler(this.m_dtpMoveOutDat_TextChanged);
            this.m_dtpYJZK.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpYJZK_MaskInputRejected);
            this.m_dtpEJZK.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpEJZK_MaskInputRejected);
            this.m_listAllergic.DoubleClick += new System.EventHandler(this.m_listAllergic_DoubleClick);
            this.m_listAllergic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listAllergic_MouseClick);
            this.m_txtAddressDoorPlate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtAddressDoorPlate_KeyDown);
            this.m_txtAddressHamlet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtAddressHamlet_KeyDown);
            this.m_txtIDCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtIDCard_KeyPress);
            this.m_txtIDCard.Leave += new System.EventHandler(this.m_txtIDCard_Leave);
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtName_KeyDown);
            this.xpButton1.Click += new System.EventHandler(this.xpButton1_Click);
        }

        private void InitializeComponentPart6()
        {
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            // The resident's basic information (name, card, belong-to community, sex...) heads the page above the tabs (tabControl2 starts at 125).
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Height = 125;
            this.panel48.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel48.Height = 42;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.BringToFront();
            this.panel1.BringToFront();
            // Rows for the controls that no part positions (in declaration order), below what is placed.
            m_mthLayOutUnplaced(new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>[] {
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel12, new System.Windows.Forms.Control[] { this.chkYJZK, this.label14, this.m_dtpYJZK, this.cmbZK1, this.chkEJZK, this.label15, this.m_dtpEJZK, this.cmbZK2 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.flowLayoutPanel1, new System.Windows.Forms.Control[] { this.panel9, this.panel24, this.panel23, this.panel14, this.panel_GMYW, this.panel38, this.panel6, this.panel10, this.panel25, this.panel26, this.panel27, this.panel_JB, this.panel39, this.panel5, this.panel8, this.panel33, this.panel_SS, this.panel41, this.panel40, this.panel28, this.panel34, this.panel_WS, this.panel43, this.panel42 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel9, new System.Windows.Forms.Control[] { this.label48 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel14, new System.Windows.Forms.Control[] { this.pictureBox1, this.label46, this.label38, this.label35 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel6, new System.Windows.Forms.Control[] { this.m_txtAllergicName, this.m_txtRemarkAllergic, this.label80, this.m_dtpAllergicTime, this.label81, this.label82, this.m_cmdAddAllergic, this.m_cmdSaveAllergic }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel25, new System.Windows.Forms.Control[] { this.label85 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel26, new System.Windows.Forms.Control[] { this.label123 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel27, new System.Windows.Forms.Control[] { this.pictureBox2, this.label124, this.label86 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel39, new System.Windows.Forms.Control[] { this.m_lvMemberMR }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel5, new System.Windows.Forms.Control[] { this.m_txtRemark, this.label88, this.m_txtDiseaseCode, this.label79, this.m_cmdAdd, this.m_cboHjalriria, this.cmdSave, this.label78, this.m_txtHeelEffect, this.m_txtDiseaseName, this.label76, this.label74, this.label77, this.label75, this.m_dtpHealDat, this.m_dtpHappenDate }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel8, new System.Windows.Forms.Control[] { this.label125 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel33, new System.Windows.Forms.Control[] { this.pictureBox3, this.label7, this.label90 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel41, new System.Windows.Forms.Control[] { this.label10 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel40, new System.Windows.Forms.Control[] { this.m_lsvOperationHistory }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel28, new System.Windows.Forms.Control[] { this.label127 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel34, new System.Windows.Forms.Control[] { this.pictureBox4, this.label22, this.label94 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel43, new System.Windows.Forms.Control[] { this.label4 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel15, new System.Windows.Forms.Control[] { this.panel48, this.flowLayoutPanel2 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel48, new System.Windows.Forms.Control[] { this.label134, this.pictureBox9, this.pictureBox7, this.ctlMaskedDateTimePicker_EnterKeyAsTab1, this.label132, this.m_txtTreatCode, this.label131, this.label130, this.m_txtPhoneNumber, this.m_txtIDCard, this.label129, this.m_txtName, this.linkLabel2, this.m_chkIsLocal }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.flowLayoutPanel2, new System.Windows.Forms.Control[] { this.m_txtHomeAddress, this.m_chkIsReWihtHIS, this.m_txtListReHousehold, this.m_dtpMoveOutDat, this.label9, this.m_chkMoveOut, this.m_txtBelongToCS, this.label6, this.m_txtInhabitantCode, this.xpButton1, this.label92, this.m_txtListSex, this.label93, this.m_dtpBirthDat, this.label97, this.m_txtResidentCard, this.panel_DATJ, this.panel46 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.panel46, new System.Windows.Forms.Control[] { this.pictureBox8, this.label13, this.labRecordTotal, this.labYJZKRecord, this.labEJZKRecord, this.labLYL, this.labLRTJCnt, this.labGXYRecord, this.labLRRecord, this.labTNBRecord, this.labTNBTJCnt, this.labGXYVisitCnt, this.labTNBVisitCnt, this.labGXYTJCnt }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.m_pnlScrollBarBgIn, new System.Windows.Forms.Control[] { this.m_scrobScrollBarin, this.listView1 }),
                new KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>(this.m_pnlScrollBarBg, new System.Windows.Forms.Control[] { this.m_scrobScrollBar }),
            });
            // The end of InitializeComponent: what it began and suspended is ended and laid out.
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckSchemeHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvCheckResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel_GMYW.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.CMSGM.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel_JB.ResumeLayout(false);
            this.panel39.ResumeLayout(false);
            this.CMSJB.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel_SS.ResumeLayout(false);
            this.panel41.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.CMCSS.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel34.ResumeLayout(false);
            this.panel_WS.ResumeLayout(false);
            this.panel43.ResumeLayout(false);
            this.panel42.ResumeLayout(false);
            this.CMCWS.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.panel35.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel45.ResumeLayout(false);
            this.CMCSX.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel_JZS.ResumeLayout(false);
            this.panel37.ResumeLayout(false);
            this.CMCJZS.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.m_panlPingZhong.ResumeLayout(false);
            this.m_plnComplete.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.TabControl1.ResumeLayout(false);
            this.tabPage16.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel47.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel48.ResumeLayout(false);
            this.panel_DATJ.ResumeLayout(false);
            this.panel46.ResumeLayout(false);
            this.m_pnlScrollBarBgIn.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.m_pnlScrollBarBg.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 未定位控件按行排列: 每个容器中, 从已定位控件的下方开始, 从左到右排成行, 容器随之增高
        /// </summary>
        private void m_mthLayOutUnplaced(KeyValuePair<System.Windows.Forms.Control, System.Windows.Forms.Control[]>[] p_arrUnplaced)
        {
            for (int i = p_arrUnplaced.Length - 1; i >= 0; i--)
            {
                System.Windows.Forms.Control l_ctlParent = p_arrUnplaced[i].Key;
                List<System.Windows.Forms.Control> l_lstRows = new List<System.Windows.Forms.Control>(p_arrUnplaced[i].Value);
                if (l_ctlParent is FlowLayoutPanel) continue;
                int l_intTop = 3;
                foreach (System.Windows.Forms.Control l_ctl in l_ctlParent.Controls)
                {
                    if (!l_lstRows.Contains(l_ctl) && l_ctl.Dock == DockStyle.None) l_intTop = Math.Max(l_intTop, l_ctl.Bottom + 3);
                }
                int l_intWidth = Math.Max(l_ctlParent.Width, 880);
                int l_intX = 3, l_intRowHeight = 0;
                foreach (System.Windows.Forms.Control l_ctl in l_lstRows)
                {
                    if (l_ctl is Label) l_ctl.AutoSize = true;
                    if (l_intX > 3 && l_intX + l_ctl.Width > l_intWidth)
                    {
                        l_intX = 3;
                        l_intTop += l_intRowHeight + 3;
                        l_intRowHeight = 0;
                    }
                    l_ctl.Location = new Point(l_intX, l_intTop);
                    l_intX += l_ctl.Width + 6;
                    l_intRowHeight = Math.Max(l_intRowHeight, l_ctl.Height);
                }
                if (l_ctlParent.Dock == DockStyle.None && !(l_ctlParent is TabPage))
                {
                    int l_intRight = 0, l_intBottom = 0;
                    foreach (System.Windows.Forms.Control l_ctl in l_ctlParent.Controls)
                    {
                        l_intRight = Math.Max(l_intRight, l_ctl.Right + 3);
                        l_intBottom = Math.Max(l_intBottom, l_ctl.Bottom + 3);
                    }
                    l_ctlParent.Size = new Size(Math.Max(l_ctlParent.Width, l_intRight), Math.Max(l_ctlParent.Height, l_intBottom));
                }
            }
        }
    }
}
