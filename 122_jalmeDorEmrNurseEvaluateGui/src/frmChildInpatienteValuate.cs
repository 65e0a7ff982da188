/*
 * Builds a two-page child admission assessment form, with several inputs starting disabled and
 * choice events wired to handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using MagicLibrary;

namespace jalmeDor.Emr.Nurse.Evaluate.Gui
{
    /// <summary>
    /// 普儿科入院评估单Form界面
    /// </summary>
    public partial class frmChildInpatienteValuate : frmDiseaseTrackBase
    {
        /// <summary>
        /// Layout stays suspended while controls are configured and resumes at the end, so
        /// positions are computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_txtInHjalririaDiagnose = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.m_rdbInfoSource3 = new System.Windows.Forms.RadioButton();
            this.m_rdbInfoSource4 = new System.Windows.Forms.RadioButton();
            this.m_rdbInfoSource2 = new System.Windows.Forms.RadioButton();
            this.m_txtInfoSourceOther = new System.Windows.Forms.TextBox();
            this.m_rdbInfoSource1 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_chkInHjalririaMethod1 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod2 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod3 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod4 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod5 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod6 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod7 = new System.Windows.Forms.CheckBox();
            this.m_chkInHjalririaMethod8 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_rdbEducationDegree3 = new System.Windows.Forms.RadioButton();
            this.m_rdbEducationDegree2 = new System.Windows.Forms.RadioButton();
            this.m_rdbEducationDegree1 = new System.Windows.Forms.RadioButton();
            this.m_chkSymptomN = new System.Windows.Forms.CheckBox();
            this.m_txtSymptom = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtSensitiveBy = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_rdbSensitiveHistory2 = new System.Windows.Forms.RadioButton();
            this.m_rdbSensitiveHistory1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.m_txtPhlegmcolor = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.m_rdbPhlegmisWatery2 = new System.Windows.Forms.RadioButton();
            this.m_rdbPhlegmisWatery1 = new System.Windows.Forms.RadioButton();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.m_rdbPhlegm2 = new System.Windows.Forms.RadioButton();
            this.m_rdbPhlegm1 = new System.Windows.Forms.RadioButton();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.m_rdbPhlegm_yes = new System.Windows.Forms.RadioButton();
            this.m_rdbPhlegm_no = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.m_rdbThreeDepressionsSign2 = new System.Windows.Forms.RadioButton();
            this.m_rdbThreeDepressionsSign1 = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.m_rdbSnuffle2 = new System.Windows.Forms.RadioButton();
            this.m_rdbSnuffle1 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.m_rdbRuningNose2 = new System.Windows.Forms.RadioButton();
            this.m_rdbRuningNose1 = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.m_rdbCoughAche2 = new System.Windows.Forms.RadioButton();
            this.m_rdbCoughAche1 = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.m_txtDrainPosition = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_txtDrainType = new System.Windows.Forms.TextBox();
            this.m_rdbDrainType2 = new System.Windows.Forms.RadioButton();
            this.m_rdbDrainType1 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.m_txtBedsoreRange = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.m_txtBedsorePosition = new System.Windows.Forms.TextBox();
            this.m_rdbBedsord = new System.Windows.Forms.CheckBox();
            this.m_txtWoundRang = new System.Windows.Forms.TextBox();
            this.m_txtWoundPosition = new System.Windows.Forms.TextBox();
            this.m_rdbWound = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.m_chkSkin1 = new System.Windows.Forms.CheckBox();
            this.m_txtSkin_Ohter = new System.Windows.Forms.TextBox();
            this.m_chkSkin12 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin11 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin10 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin9 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin8 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin7 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin6 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin5 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin4 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin3 = new System.Windows.Forms.CheckBox();
            this.m_chkSkin2 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.m_rdbOralMucosa4 = new System.Windows.Forms.RadioButton();
            this.m_rdbOralMucosa3 = new System.Windows.Forms.RadioButton();
            this.m_rdbOralMucosa2 = new System.Windows.Forms.RadioButton();
            this.m_rdbOralMucosa1 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.m_rdbDeglutitionDiff2 = new System.Windows.Forms.RadioButton();
            this.m_rdbDeglutitionDiff1 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.m_rdbManduCationDiff2 = new System.Windows.Forms.RadioButton();
            this.m_rdbManduCationDiff1 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.m_rdbAppetite3 = new System.Windows.Forms.RadioButton();
            this.m_rdbAppetite2 = new System.Windows.Forms.RadioButton();
            this.m_rdbAppetite1 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.m_chkBitesup1 = new System.Windows.Forms.CheckBox();
            this.m_chkBitesup6 = new System.Windows.Forms.CheckBox();
            this.m_chkBitesup2 = new System.Windows.Forms.CheckBox();
            this.m_chkBitesup3 = new System.Windows.Forms.CheckBox();
            this.m_chkBitesup5 = new System.Windows.Forms.CheckBox();
            this.m_chkBitesup4 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_txtMasterNurse = new System.Windows.Forms.TextBox();
            this.m_dtmMasterNurseSignDate = new System.Windows.Forms.DateTimePicker();
            this.label47 = new System.Windows.Forms.Label();
            this.m_cmdMasterNurse = new System.Windows.Forms.Button();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.m_txtOther = new System.Windows.Forms.TextBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.m_rdbTwitch2 = new System.Windows.Forms.RadioButton();
            this.m_rdbTwitch1 = new System.Windows.Forms.RadioButton();
            this.m_txtTwitchPosition = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.m_txtAchePosition = new System.Windows.Forms.TextBox();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.m_rdbAcheLong2 = new System.Windows.Forms.RadioButton();
            this.m_rdbAcheLong1 = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.m_rdbAche2 = new System.Windows.Forms.RadioButton();
            this.m_rdbAche1 = new System.Windows.Forms.RadioButton();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.m_rdbConsciousness2 = new System.Windows.Forms.RadioButton();
            this.m_rdbConsciousness1 = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.m_txtHeight = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.m_txtWeight = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.m_rdbSleep3 = new System.Windows.Forms.RadioButton();
            this.m_rdbSleep2 = new System.Windows.Forms.RadioButton();
            this.m_rdbSleep1 = new System.Windows.Forms.RadioButton();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.m_chkLimbsactivity1 = new System.Windows.Forms.CheckBox();
            this.m_txtLimbsactivity_Position = new System.Windows.Forms.TextBox();
            this.m_chkLimbsactivity6 = new System.Windows.Forms.CheckBox();
            this.m_chkLimbsactivity5 = new System.Windows.Forms.CheckBox();
            this.m_chkLimbsactivity4 = new System.Windows.Forms.CheckBox();
            this.m_chkLimbsactivity3 = new System.Windows.Forms.CheckBox();
            this.m_chkLimbsactivity2 = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.m_rdbLanguor2 = new System.Windows.Forms.RadioButton();
            this.m_rdbLanguor1 = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.m_rdbAnhelationAfterSport2 = new System.Windows.Forms.RadioButton();
            this.m_rdbAnhelationAfterSport1 = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.m_rdbSelfSolve3 = new System.Windows.Forms.RadioButton();
            this.m_rdbSelfSolve2 = new System.Windows.Forms.RadioButton();
            this.m_rdbSelfSolve1 = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.m_rdbDejecType2 = new System.Windows.Forms.RadioButton();
            this.m_rdbDejecType1 = new System.Windows.Forms.RadioButton();
            this.m_txtDejectaquale = new System.Windows.Forms.TextBox();
            this.m_txtDefecateByDays = new System.Windows.Forms.TextBox();
            this.m_txtDefecateByTimes = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.m_txtDefecateTimes = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.m_chkMicturate1 = new System.Windows.Forms.CheckBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.MictuarteMeasure3 = new System.Windows.Forms.RadioButton();
            this.MictuarteMeasure2 = new System.Windows.Forms.RadioButton();
            this.MictuarteMeasure1 = new System.Windows.Forms.RadioButton();
            this.m_txtMicturateOther = new System.Windows.Forms.TextBox();
            this.m_chkMicturate9 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate8 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate7 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate6 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate5 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate4 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate3 = new System.Windows.Forms.CheckBox();
            this.m_chkMicturate2 = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.m_cmdSign = new System.Windows.Forms.Button();
            this.m_txtNurseSign = new System.Windows.Forms.TextBox();
            this.m_pnlNewBase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvCreateDate
            // 
            this.m_trvCreateDate.LineColor = System.Drawing.Color.Black;
            this.m_trvCreateDate.Location = new System.Drawing.Point(9, 38);
            this.m_trvCreateDate.Size = new System.Drawing.Size(180, 58);
            // 
            // lblCreateDateTitle
            // 
            this.lblCreateDateTitle.Location = new System.Drawing.Point(373, 73);
            // 
            // m_dtpCreateDate
            // 
            this.m_dtpCreateDate.Location = new System.Drawing.Point(445, 70);
            this.m_dtpCreateDate.TabIndex = 10001247;
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(691, 172);
            this.chkModifyWithoutMatk.Visible = true;
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(721, 36);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(800, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.m_ctlEmrPatientInfo.Location = new System.Drawing.Point(185, 29);
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowRelationPhone = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(598, 29);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_txtInHjalririaDiagnose);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.m_chkSymptomN);
            this.groupBox1.Controls.Add(this.m_txtSymptom);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_txtSensitiveBy);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(766, 135);
            this.groupBox1.TabIndex = 10000006;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本资料";
            // 
            // m_txtInHjalririaDiagnose
            // 
            this.m_txtInHjalririaDiagnose.AccessibleDescription = "入院诊断";
            this.m_txtInHjalririaDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtInHjalririaDiagnose.Location = new System.Drawing.Point(71, 18);
            this.m_txtInHjalririaDiagnose.Name = "m_txtInHjalririaDiagnose";
            this.m_txtInHjalririaDiagnose.Size = new System.Drawing.Size(557, 23);
            this.m_txtInHjalririaDiagnose.TabIndex = 10000007;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_rdbInfoSource3);
            this.groupBox5.Controls.Add(this.m_rdbInfoSource4);
            this.groupBox5.Controls.Add(this.m_rdbInfoSource2);
            this.groupBox5.Controls.Add(this.m_txtInfoSourceOther);
            this.groupBox5.Controls.Add(this.m_rdbInfoSource1);
            this.groupBox5.Location = new System.Drawing.Point(329, 87);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(299, 37);
            this.groupBox5.TabIndex = 10000007;
            this.groupBox5.TabStop = false;
            // 
            // m_rdbInfoSource3
            // 
            this.m_rdbInfoSource3.AccessibleDescription = "资料来源>>朋友";
            this.m_rdbInfoSource3.AutoSize = true;
            this.m_rdbInfoSource3.Location = new System.Drawing.Point(110, 13);
            this.m_rdbInfoSource3.Name = "m_rdbInfoSource3";
            this.m_rdbInfoSource3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbInfoSource3.TabIndex = 10000117;
            this.m_rdbInfoSource3.TabStop = true;
            this.m_rdbInfoSource3.Text = "朋友";
            this.m_rdbInfoSource3.UseVisualStyleBackColor = true;
            // 
            // m_rdbInfoSource4
            // 
            this.m_rdbInfoSource4.AccessibleDescription = "资料来源>>其他";
            this.m_rdbInfoSource4.AutoSize = true;
            this.m_rdbInfoSource4.Location = new System.Drawing.Point(165, 13);
            this.m_rdbInfoSource4.Name = "m_rdbInfoSource4";
            this.m_rdbInfoSource4.Size = new System.Drawing.Size(53, 18);
            this.m_rdbInfoSource4.TabIndex = 10000029;
            this.m_rdbInfoSource4.TabStop = true;
            this.m_rdbInfoSource4.Text = "其他";
            this.m_rdbInfoSource4.UseVisualStyleBackColor = true;
            this.m_rdbInfoSource4.CheckedChanged += new System.EventHandler(this.m_rdbInfoSource4_CheckedChanged);
            // 
            // m_rdbInfoSource2
            // 
            this.m_rdbInfoSource2.AccessibleDescription = "资料来源>>亲属";
            this.m_rdbInfoSource2.AutoSize = true;
            this.m_rdbInfoSource2.Location = new System.Drawing.Point(59, 13);
            this.m_rdbInfoSource2.Name = "m_rdbInfoSource2";
            this.m_rdbInfoSource2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbInfoSource2.TabIndex = 10000107;
            this.m_rdbInfoSource2.TabStop = true;
            this.m_rdbInfoSource2.Text = "亲属";
            this.m_rdbInfoSource2.UseVisualStyleBackColor = true;
            // 
            // m_txtInfoSourceOther
            // 
            this.m_txtInfoSourceOther.AccessibleDescription = "资料来源>>其他";
            this.m_txtInfoSourceOther.Enabled = false;
            this.m_txtInfoSourceOther.Location = new System.Drawing.Point(219, 11);
            this.m_txtInfoSourceOther.Name = "m_txtInfoSourceOther";
            this.m_txtInfoSourceOther.Size = new System.Drawing.Size(74, 23);
            this.m_txtInfoSourceOther.TabIndex = 10000127;
            // 
            // m_rdbInfoSource1
            // 
            this.m_rdbInfoSource1.AccessibleDescription = "资料来源>>病人";
            this.m_rdbInfoSource1.AutoSize = true;
            this.m_rdbInfoSource1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbInfoSource1.Name = "m_rdbInfoSource1";
            this.m_rdbInfoSource1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbInfoSource1.TabIndex = 10000097;
            this.m_rdbInfoSource1.TabStop = true;
            this.m_rdbInfoSource1.Text = "病人";
            this.m_rdbInfoSource1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 102);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 10000023;
            this.label6.Text = "资料来源：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod1);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod2);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod3);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod4);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod5);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod6);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod7);
            this.groupBox3.Controls.Add(this.m_chkInHjalririaMethod8);
            this.groupBox3.Location = new System.Drawing.Point(634, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(128, 117);
            this.groupBox3.TabIndex = 10000007;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "入院方式";
            // 
            // m_chkInHjalririaMethod1
            // 
            this.m_chkInHjalririaMethod1.AccessibleDescription = "入院方式>>步行";
            this.m_chkInHjalririaMethod1.AutoSize = true;
            this.m_chkInHjalririaMethod1.Location = new System.Drawing.Point(8, 19);
            this.m_chkInHjalririaMethod1.Name = "m_chkInHjalririaMethod1";
            this.m_chkInHjalririaMethod1.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod1.TabIndex = 10000137;
            this.m_chkInHjalririaMethod1.Text = "步行";
            this.m_chkInHjalririaMethod1.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod2
            // 
            this.m_chkInHjalririaMethod2.AccessibleDescription = "入院方式>>扶行";
            this.m_chkInHjalririaMethod2.AutoSize = true;
            this.m_chkInHjalririaMethod2.Location = new System.Drawing.Point(70, 19);
            this.m_chkInHjalririaMethod2.Name = "m_chkInHjalririaMethod2";
            this.m_chkInHjalririaMethod2.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod2.TabIndex = 10000147;
            this.m_chkInHjalririaMethod2.Text = "扶行";
            this.m_chkInHjalririaMethod2.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod3
            // 
            this.m_chkInHjalririaMethod3.AccessibleDescription = "入院方式>>轮椅";
            this.m_chkInHjalririaMethod3.AutoSize = true;
            this.m_chkInHjalririaMethod3.Location = new System.Drawing.Point(8, 43);
            this.m_chkInHjalririaMethod3.Name = "m_chkInHjalririaMethod3";
            this.m_chkInHjalririaMethod3.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod3.TabIndex = 10000157;
            this.m_chkInHjalririaMethod3.Text = "轮椅";
            this.m_chkInHjalririaMethod3.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod4
            // 
            this.m_chkInHjalririaMethod4.AccessibleDescription = "入院方式>>车床";
            this.m_chkInHjalririaMethod4.AutoSize = true;
            this.m_chkInHjalririaMethod4.Location = new System.Drawing.Point(70, 43);
            this.m_chkInHjalririaMethod4.Name = "m_chkInHjalririaMethod4";
            this.m_chkInHjalririaMethod4.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod4.TabIndex = 10000167;
            this.m_chkInHjalririaMethod4.Text = "车床";
            this.m_chkInHjalririaMethod4.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod5
            // 
            this.m_chkInHjalririaMethod5.AccessibleDescription = "入院方式>>抱入";
            this.m_chkInHjalririaMethod5.AutoSize = true;
            this.m_chkInHjalririaMethod5.Location = new System.Drawing.Point(8, 67);
            this.m_chkInHjalririaMethod5.Name = "m_chkInHjalririaMethod5";
            this.m_chkInHjalririaMethod5.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod5.TabIndex = 10000177;
            this.m_chkInHjalririaMethod5.Text = "抱入";
            this.m_chkInHjalririaMethod5.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod6
            // 
            this.m_chkInHjalririaMethod6.AccessibleDescription = "入院方式>>背入";
            this.m_chkInHjalririaMethod6.AutoSize = true;
            this.m_chkInHjalririaMethod6.Location = new System.Drawing.Point(70, 67);
            this.m_chkInHjalririaMethod6.Name = "m_chkInHjalririaMethod6";
            this.m_chkInHjalririaMethod6.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod6.TabIndex = 10000187;
            this.m_chkInHjalririaMethod6.Text = "背入";
            this.m_chkInHjalririaMethod6.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod7
            // 
            this.m_chkInHjalririaMethod7.AccessibleDescription = "入院方式>>输液";
            this.m_chkInHjalririaMethod7.AutoSize = true;
            this.m_chkInHjalririaMethod7.Location = new System.Drawing.Point(8, 92);
            this.m_chkInHjalririaMethod7.Name = "m_chkInHjalririaMethod7";
            this.m_chkInHjalririaMethod7.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod7.TabIndex = 10000197;
            this.m_chkInHjalririaMethod7.Text = "输液";
            this.m_chkInHjalririaMethod7.UseVisualStyleBackColor = true;
            // 
            // m_chkInHjalririaMethod8
            // 
            this.m_chkInHjalririaMethod8.AccessibleDescription = "入院方式>>吸氧";
            this.m_chkInHjalririaMethod8.AutoSize = true;
            this.m_chkInHjalririaMethod8.Location = new System.Drawing.Point(70, 92);
            this.m_chkInHjalririaMethod8.Name = "m_chkInHjalririaMethod8";
            this.m_chkInHjalririaMethod8.Size = new System.Drawing.Size(54, 18);
            this.m_chkInHjalririaMethod8.TabIndex = 10000207;
            this.m_chkInHjalririaMethod8.Text = "吸氧";
            this.m_chkInHjalririaMethod8.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_rdbEducationDegree3);
            this.groupBox4.Controls.Add(this.m_rdbEducationDegree2);
            this.groupBox4.Controls.Add(this.m_rdbEducationDegree1);
            this.groupBox4.Location = new System.Drawing.Point(71, 87);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(188, 37);
            this.groupBox4.TabIndex = 10000007;
            this.groupBox4.TabStop = false;
            // 
            // m_rdbEducationDegree3
            // 
            this.m_rdbEducationDegree3.AccessibleDescription = "教育程度>>中学";
            this.m_rdbEducationDegree3.AutoSize = true;
            this.m_rdbEducationDegree3.Location = new System.Drawing.Point(130, 13);
            this.m_rdbEducationDegree3.Name = "m_rdbEducationDegree3";
            this.m_rdbEducationDegree3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbEducationDegree3.TabIndex = 10000087;
            this.m_rdbEducationDegree3.TabStop = true;
            this.m_rdbEducationDegree3.Text = "中学";
            this.m_rdbEducationDegree3.UseVisualStyleBackColor = true;
            // 
            // m_rdbEducationDegree2
            // 
            this.m_rdbEducationDegree2.AccessibleDescription = "教育程度>>小学";
            this.m_rdbEducationDegree2.AutoSize = true;
            this.m_rdbEducationDegree2.Location = new System.Drawing.Point(72, 13);
            this.m_rdbEducationDegree2.Name = "m_rdbEducationDegree2";
            this.m_rdbEducationDegree2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbEducationDegree2.TabIndex = 10000077;
            this.m_rdbEducationDegree2.TabStop = true;
            this.m_rdbEducationDegree2.Text = "小学";
            this.m_rdbEducationDegree2.UseVisualStyleBackColor = true;
            // 
            // m_rdbEducationDegree1
            // 
            this.m_rdbEducationDegree1.AccessibleDescription = "教育程度>>未上学";
            this.m_rdbEducationDegree1.AutoSize = true;
            this.m_rdbEducationDegree1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbEducationDegree1.Name = "m_rdbEducationDegree1";
            this.m_rdbEducationDegree1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbEducationDegree1.TabIndex = 10000067;
            this.m_rdbEducationDegree1.TabStop = true;
            this.m_rdbEducationDegree1.Text = "未上学";
            this.m_rdbEducationDegree1.UseVisualStyleBackColor = true;
            // 
            // m_chkSymptomN
            // 
            this.m_chkSymptomN.AccessibleDescription = "症状>>不明确";
            this.m_chkSymptomN.AutoSize = true;
            this.m_chkSymptomN.Enabled = false;
            this.m_chkSymptomN.Location = new System.Drawing.Point(567, 58);
            this.m_chkSymptomN.Name = "m_chkSymptomN";
            this.m_chkSymptomN.Size = new System.Drawing.Size(68, 18);
            this.m_chkSymptomN.TabIndex = 10000057;
            this.m_chkSymptomN.Text = "不明确";
            this.m_chkSymptomN.UseVisualStyleBackColor = true;
            this.m_chkSymptomN.CheckedChanged += new System.EventHandler(this.m_chkSymptomN_CheckedChanged);
            // 
            // m_txtSymptom
            // 
            this.m_txtSymptom.AccessibleDescription = "症状";
            this.m_txtSymptom.Enabled = false;
            this.m_txtSymptom.Location = new System.Drawing.Point(397, 56);
            this.m_txtSymptom.Name = "m_txtSymptom";
            this.m_txtSymptom.Size = new System.Drawing.Size(167, 23);
            this.m_txtSymptom.TabIndex = 10000047;
            this.m_txtSymptom.TextChanged += new System.EventHandler(this.m_txtSymptom_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(360, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 10000020;
            this.label5.Text = "症状：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 10000007;
            this.label2.Text = "教育程度：";
            // 
            // m_txtSensitiveBy
            // 
            this.m_txtSensitiveBy.AccessibleDescription = "过敏源";
            this.m_txtSensitiveBy.Enabled = false;
            this.m_txtSensitiveBy.Location = new System.Drawing.Point(218, 56);
            this.m_txtSensitiveBy.Name = "m_txtSensitiveBy";
            this.m_txtSensitiveBy.Size = new System.Drawing.Size(139, 23);
            this.m_txtSensitiveBy.TabIndex = 10000037;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 10000018;
            this.label4.Text = "过敏源：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_rdbSensitiveHistory2);
            this.groupBox2.Controls.Add(this.m_rdbSensitiveHistory1);
            this.groupBox2.Location = new System.Drawing.Point(71, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(91, 37);
            this.groupBox2.TabIndex = 10000008;
            this.groupBox2.TabStop = false;
            // 
            // m_rdbSensitiveHistory2
            // 
            this.m_rdbSensitiveHistory2.AccessibleDescription = "过敏病史>>有";
            this.m_rdbSensitiveHistory2.AutoSize = true;
            this.m_rdbSensitiveHistory2.Location = new System.Drawing.Point(48, 13);
            this.m_rdbSensitiveHistory2.Name = "m_rdbSensitiveHistory2";
            this.m_rdbSensitiveHistory2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSensitiveHistory2.TabIndex = 10000027;
            this.m_rdbSensitiveHistory2.TabStop = true;
            this.m_rdbSensitiveHistory2.Text = "有";
            this.m_rdbSensitiveHistory2.UseVisualStyleBackColor = true;
            this.m_rdbSensitiveHistory2.CheckedChanged += new System.EventHandler(this.m_rdbSensitiveHistory2_CheckedChanged);
            // 
            // m_rdbSensitiveHistory1
            // 
            this.m_rdbSensitiveHistory1.AccessibleDescription = "过敏病史>>无";
            this.m_rdbSensitiveHistory1.AutoSize = true;
            this.m_rdbSensitiveHistory1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbSensitiveHistory1.Name = "m_rdbSensitiveHistory1";
            this.m_rdbSensitiveHistory1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSensitiveHistory1.TabIndex = 10000017;
            this.m_rdbSensitiveHistory1.TabStop = true;
            this.m_rdbSensitiveHistory1.Text = "无";
            this.m_rdbSensitiveHistory1.UseVisualStyleBackColor = true;
            this.m_rdbSensitiveHistory1.CheckedChanged += new System.EventHandler(this.m_rdbSensitiveHistory1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 10000017;
            this.label3.Text = "过敏病史：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 10000007;
            this.label1.Text = "入院诊断：";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 98);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(786, 494);
            this.tabControl1.TabIndex = 10000007;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox15);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(778, 467);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第一页";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.m_txtPhlegmcolor);
            this.groupBox15.Controls.Add(this.label25);
            this.groupBox15.Controls.Add(this.groupBox22);
            this.groupBox15.Controls.Add(this.groupBox21);
            this.groupBox15.Controls.Add(this.groupBox20);
            this.groupBox15.Controls.Add(this.label24);
            this.groupBox15.Controls.Add(this.groupBox19);
            this.groupBox15.Controls.Add(this.label23);
            this.groupBox15.Controls.Add(this.groupBox18);
            this.groupBox15.Controls.Add(this.label22);
            this.groupBox15.Controls.Add(this.groupBox17);
            this.groupBox15.Controls.Add(this.label21);
            this.groupBox15.Controls.Add(this.groupBox16);
            this.groupBox15.Controls.Add(this.label20);
            this.groupBox15.Location = new System.Drawing.Point(6, 371);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(766, 90);
            this.groupBox15.TabIndex = 10000008;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "呼    吸";
            // 
            // m_txtPhlegmcolor
            // 
            this.m_txtPhlegmcolor.AccessibleDescription = "痰液>>痰颜色";
            this.m_txtPhlegmcolor.Enabled = false;
            this.m_txtPhlegmcolor.Location = new System.Drawing.Point(577, 62);
            this.m_txtPhlegmcolor.Name = "m_txtPhlegmcolor";
            this.m_txtPhlegmcolor.Size = new System.Drawing.Size(179, 23);
            this.m_txtPhlegmcolor.TabIndex = 10000717;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(508, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(77, 14);
            this.label25.TabIndex = 10000032;
            this.label25.Text = "颜    色：";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.m_rdbPhlegmisWatery2);
            this.groupBox22.Controls.Add(this.m_rdbPhlegmisWatery1);
            this.groupBox22.Location = new System.Drawing.Point(401, 50);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(99, 37);
            this.groupBox22.TabIndex = 10000030;
            this.groupBox22.TabStop = false;
            // 
            // m_rdbPhlegmisWatery2
            // 
            this.m_rdbPhlegmisWatery2.AccessibleDescription = "痰液>>稠";
            this.m_rdbPhlegmisWatery2.AutoSize = true;
            this.m_rdbPhlegmisWatery2.Enabled = false;
            this.m_rdbPhlegmisWatery2.Location = new System.Drawing.Point(50, 13);
            this.m_rdbPhlegmisWatery2.Name = "m_rdbPhlegmisWatery2";
            this.m_rdbPhlegmisWatery2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPhlegmisWatery2.TabIndex = 10000707;
            this.m_rdbPhlegmisWatery2.TabStop = true;
            this.m_rdbPhlegmisWatery2.Text = "稠";
            this.m_rdbPhlegmisWatery2.UseVisualStyleBackColor = true;
            // 
            // m_rdbPhlegmisWatery1
            // 
            this.m_rdbPhlegmisWatery1.AccessibleDescription = "痰液>>稀";
            this.m_rdbPhlegmisWatery1.AutoSize = true;
            this.m_rdbPhlegmisWatery1.Enabled = false;
            this.m_rdbPhlegmisWatery1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbPhlegmisWatery1.Name = "m_rdbPhlegmisWatery1";
            this.m_rdbPhlegmisWatery1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPhlegmisWatery1.TabIndex = 10000697;
            this.m_rdbPhlegmisWatery1.TabStop = true;
            this.m_rdbPhlegmisWatery1.Text = "稀";
            this.m_rdbPhlegmisWatery1.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.m_rdbPhlegm2);
            this.groupBox21.Controls.Add(this.m_rdbPhlegm1);
            this.groupBox21.Location = new System.Drawing.Point(208, 50);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(159, 37);
            this.groupBox21.TabIndex = 10000029;
            this.groupBox21.TabStop = false;
            // 
            // m_rdbPhlegm2
            // 
            this.m_rdbPhlegm2.AccessibleDescription = "痰液>>不易咳出";
            this.m_rdbPhlegm2.AutoSize = true;
            this.m_rdbPhlegm2.Enabled = false;
            this.m_rdbPhlegm2.Location = new System.Drawing.Point(76, 13);
            this.m_rdbPhlegm2.Name = "m_rdbPhlegm2";
            this.m_rdbPhlegm2.Size = new System.Drawing.Size(81, 18);
            this.m_rdbPhlegm2.TabIndex = 10000687;
            this.m_rdbPhlegm2.TabStop = true;
            this.m_rdbPhlegm2.Text = "不易咳出";
            this.m_rdbPhlegm2.UseVisualStyleBackColor = true;
            // 
            // m_rdbPhlegm1
            // 
            this.m_rdbPhlegm1.AccessibleDescription = "痰液>>易咳出";
            this.m_rdbPhlegm1.AutoSize = true;
            this.m_rdbPhlegm1.Enabled = false;
            this.m_rdbPhlegm1.Location = new System.Drawing.Point(3, 13);
            this.m_rdbPhlegm1.Name = "m_rdbPhlegm1";
            this.m_rdbPhlegm1.Size = new System.Drawing.Size(67, 18);
            this.m_rdbPhlegm1.TabIndex = 10000677;
            this.m_rdbPhlegm1.TabStop = true;
            this.m_rdbPhlegm1.Text = "易咳出";
            this.m_rdbPhlegm1.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.m_rdbPhlegm_yes);
            this.groupBox20.Controls.Add(this.m_rdbPhlegm_no);
            this.groupBox20.Location = new System.Drawing.Point(71, 50);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(106, 37);
            this.groupBox20.TabIndex = 10000028;
            this.groupBox20.TabStop = false;
            // 
            // m_rdbPhlegm_yes
            // 
            this.m_rdbPhlegm_yes.AccessibleDescription = "痰液>>有";
            this.m_rdbPhlegm_yes.AutoSize = true;
            this.m_rdbPhlegm_yes.Location = new System.Drawing.Point(66, 13);
            this.m_rdbPhlegm_yes.Name = "m_rdbPhlegm_yes";
            this.m_rdbPhlegm_yes.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPhlegm_yes.TabIndex = 10000667;
            this.m_rdbPhlegm_yes.TabStop = true;
            this.m_rdbPhlegm_yes.Text = "有";
            this.m_rdbPhlegm_yes.UseVisualStyleBackColor = true;
            this.m_rdbPhlegm_yes.CheckedChanged += new System.EventHandler(this.m_rdbPhlegm_yes_CheckedChanged);
            // 
            // m_rdbPhlegm_no
            // 
            this.m_rdbPhlegm_no.AccessibleDescription = "痰液>>无";
            this.m_rdbPhlegm_no.AutoSize = true;
            this.m_rdbPhlegm_no.Location = new System.Drawing.Point(4, 13);
            this.m_rdbPhlegm_no.Name = "m_rdbPhlegm_no";
            this.m_rdbPhlegm_no.Size = new System.Drawing.Size(39, 18);
            this.m_rdbPhlegm_no.TabIndex = 10000657;
            this.m_rdbPhlegm_no.TabStop = true;
            this.m_rdbPhlegm_no.Text = "无";
            this.m_rdbPhlegm_no.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 63);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 14);
            this.label24.TabIndex = 10000027;
            this.label24.Text = "痰    液：";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.m_rdbThreeDepressionsSign2);
            this.groupBox19.Controls.Add(this.m_rdbThreeDepressionsSign1);
            this.groupBox19.Location = new System.Drawing.Point(648, 11);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(108, 37);
            this.groupBox19.TabIndex = 10000026;
            this.groupBox19.TabStop = false;
            // 
            // m_rdbThreeDepressionsSign2
            // 
            this.m_rdbThreeDepressionsSign2.AccessibleDescription = "三凹征>>有";
            this.m_rdbThreeDepressionsSign2.AutoSize = true;
            this.m_rdbThreeDepressionsSign2.Location = new System.Drawing.Point(65, 13);
            this.m_rdbThreeDepressionsSign2.Name = "m_rdbThreeDepressionsSign2";
            this.m_rdbThreeDepressionsSign2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbThreeDepressionsSign2.TabIndex = 10000647;
            this.m_rdbThreeDepressionsSign2.TabStop = true;
            this.m_rdbThreeDepressionsSign2.Text = "有";
            this.m_rdbThreeDepressionsSign2.UseVisualStyleBackColor = true;
            // 
            // m_rdbThreeDepressionsSign1
            // 
            this.m_rdbThreeDepressionsSign1.AccessibleDescription = "三凹征>>无";
            this.m_rdbThreeDepressionsSign1.AutoSize = true;
            this.m_rdbThreeDepressionsSign1.Location = new System.Drawing.Point(7, 13);
            this.m_rdbThreeDepressionsSign1.Name = "m_rdbThreeDepressionsSign1";
            this.m_rdbThreeDepressionsSign1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbThreeDepressionsSign1.TabIndex = 10000637;
            this.m_rdbThreeDepressionsSign1.TabStop = true;
            this.m_rdbThreeDepressionsSign1.Text = "无";
            this.m_rdbThreeDepressionsSign1.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(591, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 14);
            this.label23.TabIndex = 10000025;
            this.label23.Text = "三凹征：";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.m_rdbSnuffle2);
            this.groupBox18.Controls.Add(this.m_rdbSnuffle1);
            this.groupBox18.Location = new System.Drawing.Point(442, 11);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(125, 37);
            this.groupBox18.TabIndex = 10000024;
            this.groupBox18.TabStop = false;
            // 
            // m_rdbSnuffle2
            // 
            this.m_rdbSnuffle2.AccessibleDescription = "鼻塞>>有";
            this.m_rdbSnuffle2.AutoSize = true;
            this.m_rdbSnuffle2.Location = new System.Drawing.Point(79, 13);
            this.m_rdbSnuffle2.Name = "m_rdbSnuffle2";
            this.m_rdbSnuffle2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSnuffle2.TabIndex = 10000627;
            this.m_rdbSnuffle2.TabStop = true;
            this.m_rdbSnuffle2.Text = "有";
            this.m_rdbSnuffle2.UseVisualStyleBackColor = true;
            // 
            // m_rdbSnuffle1
            // 
            this.m_rdbSnuffle1.AccessibleDescription = "鼻塞>>无";
            this.m_rdbSnuffle1.AutoSize = true;
            this.m_rdbSnuffle1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbSnuffle1.Name = "m_rdbSnuffle1";
            this.m_rdbSnuffle1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbSnuffle1.TabIndex = 10000617;
            this.m_rdbSnuffle1.TabStop = true;
            this.m_rdbSnuffle1.Text = "无";
            this.m_rdbSnuffle1.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(398, 27);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 14);
            this.label22.TabIndex = 10000023;
            this.label22.Text = "鼻塞：";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.m_rdbRuningNose2);
            this.groupBox17.Controls.Add(this.m_rdbRuningNose1);
            this.groupBox17.Location = new System.Drawing.Point(249, 11);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(119, 37);
            this.groupBox17.TabIndex = 10000022;
            this.groupBox17.TabStop = false;
            // 
            // m_rdbRuningNose2
            // 
            this.m_rdbRuningNose2.AccessibleDescription = "流涕>>有";
            this.m_rdbRuningNose2.AutoSize = true;
            this.m_rdbRuningNose2.Location = new System.Drawing.Point(74, 13);
            this.m_rdbRuningNose2.Name = "m_rdbRuningNose2";
            this.m_rdbRuningNose2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbRuningNose2.TabIndex = 10000607;
            this.m_rdbRuningNose2.TabStop = true;
            this.m_rdbRuningNose2.Text = "有";
            this.m_rdbRuningNose2.UseVisualStyleBackColor = true;
            // 
            // m_rdbRuningNose1
            // 
            this.m_rdbRuningNose1.AccessibleDescription = "流涕>>无";
            this.m_rdbRuningNose1.AutoSize = true;
            this.m_rdbRuningNose1.Location = new System.Drawing.Point(3, 13);
            this.m_rdbRuningNose1.Name = "m_rdbRuningNose1";
            this.m_rdbRuningNose1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbRuningNose1.TabIndex = 10000597;
            this.m_rdbRuningNose1.TabStop = true;
            this.m_rdbRuningNose1.Text = "无";
            this.m_rdbRuningNose1.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(208, 27);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 14);
            this.label21.TabIndex = 10000021;
            this.label21.Text = "流涕：";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.m_rdbCoughAche2);
            this.groupBox16.Controls.Add(this.m_rdbCoughAche1);
            this.groupBox16.Location = new System.Drawing.Point(71, 11);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(106, 37);
            this.groupBox16.TabIndex = 10000020;
            this.groupBox16.TabStop = false;
            // 
            // m_rdbCoughAche2
            // 
            this.m_rdbCoughAche2.AccessibleDescription = "咳嗽>>有";
            this.m_rdbCoughAche2.AutoSize = true;
            this.m_rdbCoughAche2.Location = new System.Drawing.Point(66, 13);
            this.m_rdbCoughAche2.Name = "m_rdbCoughAche2";
            this.m_rdbCoughAche2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCoughAche2.TabIndex = 10000587;
            this.m_rdbCoughAche2.TabStop = true;
            this.m_rdbCoughAche2.Text = "有";
            this.m_rdbCoughAche2.UseVisualStyleBackColor = true;
            // 
            // m_rdbCoughAche1
            // 
            this.m_rdbCoughAche1.AccessibleDescription = "咳嗽>>无";
            this.m_rdbCoughAche1.AutoSize = true;
            this.m_rdbCoughAche1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbCoughAche1.Name = "m_rdbCoughAche1";
            this.m_rdbCoughAche1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbCoughAche1.TabIndex = 10000577;
            this.m_rdbCoughAche1.TabStop = true;
            this.m_rdbCoughAche1.Text = "无";
            this.m_rdbCoughAche1.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 26);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 14);
            this.label20.TabIndex = 10000019;
            this.label20.Text = "咳    嗽：";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox14);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.groupBox13);
            this.groupBox6.Controls.Add(this.groupBox12);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.groupBox11);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Location = new System.Drawing.Point(6, 144);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(766, 224);
            this.groupBox6.TabIndex = 10000007;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "营养代谢";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.m_txtDrainPosition);
            this.groupBox14.Controls.Add(this.label19);
            this.groupBox14.Controls.Add(this.m_txtDrainType);
            this.groupBox14.Controls.Add(this.m_rdbDrainType2);
            this.groupBox14.Controls.Add(this.m_rdbDrainType1);
            this.groupBox14.Location = new System.Drawing.Point(71, 184);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(685, 37);
            this.groupBox14.TabIndex = 10000022;
            this.groupBox14.TabStop = false;
            // 
            // m_txtDrainPosition
            // 
            this.m_txtDrainPosition.AccessibleDescription = "引流位置";
            this.m_txtDrainPosition.Enabled = false;
            this.m_txtDrainPosition.Location = new System.Drawing.Point(398, 11);
            this.m_txtDrainPosition.Name = "m_txtDrainPosition";
            this.m_txtDrainPosition.Size = new System.Drawing.Size(267, 23);
            this.m_txtDrainPosition.TabIndex = 10000028;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(357, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 14);
            this.label19.TabIndex = 10000023;
            this.label19.Text = "位置：";
            // 
            // m_txtDrainType
            // 
            this.m_txtDrainType.AccessibleDescription = "引流类型";
            this.m_txtDrainType.Enabled = false;
            this.m_txtDrainType.Location = new System.Drawing.Point(147, 11);
            this.m_txtDrainType.Name = "m_txtDrainType";
            this.m_txtDrainType.Size = new System.Drawing.Size(196, 23);
            this.m_txtDrainType.TabIndex = 10000027;
            // 
            // m_rdbDrainType2
            // 
            this.m_rdbDrainType2.AccessibleDescription = "引流类型>>有";
            this.m_rdbDrainType2.AutoSize = true;
            this.m_rdbDrainType2.Location = new System.Drawing.Point(66, 13);
            this.m_rdbDrainType2.Name = "m_rdbDrainType2";
            this.m_rdbDrainType2.Size = new System.Drawing.Size(95, 18);
            this.m_rdbDrainType2.TabIndex = 10000038;
            this.m_rdbDrainType2.TabStop = true;
            this.m_rdbDrainType2.Text = "有  类型：";
            this.m_rdbDrainType2.UseVisualStyleBackColor = true;
            this.m_rdbDrainType2.CheckedChanged += new System.EventHandler(this.m_rdbDrainType2_CheckedChanged);
            // 
            // m_rdbDrainType1
            // 
            this.m_rdbDrainType1.AccessibleDescription = "引流类型>>无";
            this.m_rdbDrainType1.AutoSize = true;
            this.m_rdbDrainType1.Location = new System.Drawing.Point(4, 12);
            this.m_rdbDrainType1.Name = "m_rdbDrainType1";
            this.m_rdbDrainType1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbDrainType1.TabIndex = 10000037;
            this.m_rdbDrainType1.TabStop = true;
            this.m_rdbDrainType1.Text = "无";
            this.m_rdbDrainType1.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(2, 199);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 14);
            this.label18.TabIndex = 10000021;
            this.label18.Text = "引    流：";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.m_txtBedsoreRange);
            this.groupBox13.Controls.Add(this.label17);
            this.groupBox13.Controls.Add(this.label14);
            this.groupBox13.Controls.Add(this.m_txtBedsorePosition);
            this.groupBox13.Controls.Add(this.m_rdbBedsord);
            this.groupBox13.Controls.Add(this.m_txtWoundRang);
            this.groupBox13.Controls.Add(this.m_txtWoundPosition);
            this.groupBox13.Controls.Add(this.m_rdbWound);
            this.groupBox13.Controls.Add(this.label16);
            this.groupBox13.Controls.Add(this.label15);
            this.groupBox13.Location = new System.Drawing.Point(399, 95);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(357, 86);
            this.groupBox13.TabIndex = 10000020;
            this.groupBox13.TabStop = false;
            // 
            // m_txtBedsoreRange
            // 
            this.m_txtBedsoreRange.AccessibleDescription = "褥疮范围";
            this.m_txtBedsoreRange.Enabled = false;
            this.m_txtBedsoreRange.Location = new System.Drawing.Point(295, 51);
            this.m_txtBedsoreRange.Name = "m_txtBedsoreRange";
            this.m_txtBedsoreRange.Size = new System.Drawing.Size(40, 23);
            this.m_txtBedsoreRange.TabIndex = 10000567;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(333, 56);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(21, 14);
            this.label17.TabIndex = 10000035;
            this.label17.Text = "cm";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(255, 57);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 14);
            this.label14.TabIndex = 10000034;
            this.label14.Text = "范围：";
            // 
            // m_txtBedsorePosition
            // 
            this.m_txtBedsorePosition.AccessibleDescription = "褥疮部位";
            this.m_txtBedsorePosition.Enabled = false;
            this.m_txtBedsorePosition.Location = new System.Drawing.Point(95, 52);
            this.m_txtBedsorePosition.Name = "m_txtBedsorePosition";
            this.m_txtBedsorePosition.Size = new System.Drawing.Size(157, 23);
            this.m_txtBedsorePosition.TabIndex = 10000557;
            // 
            // m_rdbBedsord
            // 
            this.m_rdbBedsord.AccessibleDescription = "褥疮";
            this.m_rdbBedsord.AutoSize = true;
            this.m_rdbBedsord.Location = new System.Drawing.Point(5, 56);
            this.m_rdbBedsord.Name = "m_rdbBedsord";
            this.m_rdbBedsord.Size = new System.Drawing.Size(96, 18);
            this.m_rdbBedsord.TabIndex = 10000547;
            this.m_rdbBedsord.Text = "褥疮：部位";
            this.m_rdbBedsord.UseVisualStyleBackColor = true;
            this.m_rdbBedsord.CheckedChanged += new System.EventHandler(this.m_rdbBedsord_CheckedChanged);
            // 
            // m_txtWoundRang
            // 
            this.m_txtWoundRang.AccessibleDescription = "伤口范围";
            this.m_txtWoundRang.Enabled = false;
            this.m_txtWoundRang.Location = new System.Drawing.Point(295, 18);
            this.m_txtWoundRang.Name = "m_txtWoundRang";
            this.m_txtWoundRang.Size = new System.Drawing.Size(40, 23);
            this.m_txtWoundRang.TabIndex = 10000537;
            // 
            // m_txtWoundPosition
            // 
            this.m_txtWoundPosition.AccessibleDescription = "伤口部位";
            this.m_txtWoundPosition.Enabled = false;
            this.m_txtWoundPosition.Location = new System.Drawing.Point(95, 18);
            this.m_txtWoundPosition.Name = "m_txtWoundPosition";
            this.m_txtWoundPosition.Size = new System.Drawing.Size(157, 23);
            this.m_txtWoundPosition.TabIndex = 10000527;
            // 
            // m_rdbWound
            // 
            this.m_rdbWound.AccessibleDescription = "伤口";
            this.m_rdbWound.AutoSize = true;
            this.m_rdbWound.Location = new System.Drawing.Point(5, 21);
            this.m_rdbWound.Name = "m_rdbWound";
            this.m_rdbWound.Size = new System.Drawing.Size(96, 18);
            this.m_rdbWound.TabIndex = 10000517;
            this.m_rdbWound.Text = "伤口：部位";
            this.m_rdbWound.UseVisualStyleBackColor = true;
            this.m_rdbWound.CheckedChanged += new System.EventHandler(this.m_rdbWound_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(333, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 10000030;
            this.label16.Text = "cm";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(255, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 14);
            this.label15.TabIndex = 10000028;
            this.label15.Text = "范围：";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.m_chkSkin1);
            this.groupBox12.Controls.Add(this.m_txtSkin_Ohter);
            this.groupBox12.Controls.Add(this.m_chkSkin12);
            this.groupBox12.Controls.Add(this.m_chkSkin11);
            this.groupBox12.Controls.Add(this.m_chkSkin10);
            this.groupBox12.Controls.Add(this.m_chkSkin9);
            this.groupBox12.Controls.Add(this.m_chkSkin8);
            this.groupBox12.Controls.Add(this.m_chkSkin7);
            this.groupBox12.Controls.Add(this.m_chkSkin6);
            this.groupBox12.Controls.Add(this.m_chkSkin5);
            this.groupBox12.Controls.Add(this.m_chkSkin4);
            this.groupBox12.Controls.Add(this.m_chkSkin3);
            this.groupBox12.Controls.Add(this.m_chkSkin2);
            this.groupBox12.Location = new System.Drawing.Point(71, 94);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(315, 87);
            this.groupBox12.TabIndex = 10000019;
            this.groupBox12.TabStop = false;
            // 
            // m_chkSkin1
            // 
            this.m_chkSkin1.AccessibleDescription = "皮肤>>完整";
            this.m_chkSkin1.AutoSize = true;
            this.m_chkSkin1.Location = new System.Drawing.Point(4, 15);
            this.m_chkSkin1.Name = "m_chkSkin1";
            this.m_chkSkin1.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin1.TabIndex = 10000387;
            this.m_chkSkin1.Text = "完整";
            this.m_chkSkin1.UseVisualStyleBackColor = true;
            this.m_chkSkin1.CheckedChanged += new System.EventHandler(this.m_chkSkin1_CheckedChanged);
            // 
            // m_txtSkin_Ohter
            // 
            this.m_txtSkin_Ohter.AccessibleDescription = "皮肤>>其他";
            this.m_txtSkin_Ohter.Enabled = false;
            this.m_txtSkin_Ohter.Location = new System.Drawing.Point(126, 60);
            this.m_txtSkin_Ohter.Name = "m_txtSkin_Ohter";
            this.m_txtSkin_Ohter.Size = new System.Drawing.Size(177, 23);
            this.m_txtSkin_Ohter.TabIndex = 10000507;
            // 
            // m_chkSkin12
            // 
            this.m_chkSkin12.AccessibleDescription = "皮肤>>其他";
            this.m_chkSkin12.AutoSize = true;
            this.m_chkSkin12.Location = new System.Drawing.Point(67, 63);
            this.m_chkSkin12.Name = "m_chkSkin12";
            this.m_chkSkin12.Size = new System.Drawing.Size(68, 18);
            this.m_chkSkin12.TabIndex = 10000497;
            this.m_chkSkin12.Text = "其他：";
            this.m_chkSkin12.UseVisualStyleBackColor = true;
            this.m_chkSkin12.CheckedChanged += new System.EventHandler(this.m_chkSkin12_CheckedChanged);
            // 
            // m_chkSkin11
            // 
            this.m_chkSkin11.AccessibleDescription = "皮肤>>脱屑";
            this.m_chkSkin11.AutoSize = true;
            this.m_chkSkin11.Location = new System.Drawing.Point(4, 62);
            this.m_chkSkin11.Name = "m_chkSkin11";
            this.m_chkSkin11.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin11.TabIndex = 10000487;
            this.m_chkSkin11.Text = "脱屑";
            this.m_chkSkin11.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin10
            // 
            this.m_chkSkin10.AccessibleDescription = "皮肤>>水肿";
            this.m_chkSkin10.AutoSize = true;
            this.m_chkSkin10.Location = new System.Drawing.Point(256, 37);
            this.m_chkSkin10.Name = "m_chkSkin10";
            this.m_chkSkin10.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin10.TabIndex = 10000477;
            this.m_chkSkin10.Text = "水肿";
            this.m_chkSkin10.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin9
            // 
            this.m_chkSkin9.AccessibleDescription = "皮肤>>脱水";
            this.m_chkSkin9.AutoSize = true;
            this.m_chkSkin9.Location = new System.Drawing.Point(197, 37);
            this.m_chkSkin9.Name = "m_chkSkin9";
            this.m_chkSkin9.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin9.TabIndex = 10000467;
            this.m_chkSkin9.Text = "脱水";
            this.m_chkSkin9.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin8
            // 
            this.m_chkSkin8.AccessibleDescription = "皮肤>>黄疸";
            this.m_chkSkin8.AutoSize = true;
            this.m_chkSkin8.Location = new System.Drawing.Point(130, 37);
            this.m_chkSkin8.Name = "m_chkSkin8";
            this.m_chkSkin8.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin8.TabIndex = 10000457;
            this.m_chkSkin8.Text = "黄疸";
            this.m_chkSkin8.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin7
            // 
            this.m_chkSkin7.AccessibleDescription = "皮肤>>瘀斑";
            this.m_chkSkin7.AutoSize = true;
            this.m_chkSkin7.Location = new System.Drawing.Point(67, 37);
            this.m_chkSkin7.Name = "m_chkSkin7";
            this.m_chkSkin7.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin7.TabIndex = 10000447;
            this.m_chkSkin7.Text = "瘀斑";
            this.m_chkSkin7.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin6
            // 
            this.m_chkSkin6.AccessibleDescription = "皮肤>>出血点";
            this.m_chkSkin6.AutoSize = true;
            this.m_chkSkin6.Location = new System.Drawing.Point(4, 37);
            this.m_chkSkin6.Name = "m_chkSkin6";
            this.m_chkSkin6.Size = new System.Drawing.Size(68, 18);
            this.m_chkSkin6.TabIndex = 10000437;
            this.m_chkSkin6.Text = "出血点";
            this.m_chkSkin6.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin5
            // 
            this.m_chkSkin5.AccessibleDescription = "皮肤>>皮疹";
            this.m_chkSkin5.AutoSize = true;
            this.m_chkSkin5.Location = new System.Drawing.Point(256, 14);
            this.m_chkSkin5.Name = "m_chkSkin5";
            this.m_chkSkin5.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin5.TabIndex = 10000427;
            this.m_chkSkin5.Text = "皮疹";
            this.m_chkSkin5.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin4
            // 
            this.m_chkSkin4.AccessibleDescription = "皮肤>>发绀";
            this.m_chkSkin4.AutoSize = true;
            this.m_chkSkin4.Location = new System.Drawing.Point(198, 14);
            this.m_chkSkin4.Name = "m_chkSkin4";
            this.m_chkSkin4.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin4.TabIndex = 10000417;
            this.m_chkSkin4.Text = "发绀";
            this.m_chkSkin4.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin3
            // 
            this.m_chkSkin3.AccessibleDescription = "皮肤>>潮红";
            this.m_chkSkin3.AutoSize = true;
            this.m_chkSkin3.Location = new System.Drawing.Point(130, 14);
            this.m_chkSkin3.Name = "m_chkSkin3";
            this.m_chkSkin3.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin3.TabIndex = 10000407;
            this.m_chkSkin3.Text = "潮红";
            this.m_chkSkin3.UseVisualStyleBackColor = true;
            // 
            // m_chkSkin2
            // 
            this.m_chkSkin2.AccessibleDescription = "皮肤>>苍白";
            this.m_chkSkin2.AutoSize = true;
            this.m_chkSkin2.Location = new System.Drawing.Point(67, 15);
            this.m_chkSkin2.Name = "m_chkSkin2";
            this.m_chkSkin2.Size = new System.Drawing.Size(54, 18);
            this.m_chkSkin2.TabIndex = 10000397;
            this.m_chkSkin2.Text = "苍白";
            this.m_chkSkin2.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(2, 109);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 14);
            this.label13.TabIndex = 10000018;
            this.label13.Text = "皮    肤：";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.m_rdbOralMucosa4);
            this.groupBox11.Controls.Add(this.m_rdbOralMucosa3);
            this.groupBox11.Controls.Add(this.m_rdbOralMucosa2);
            this.groupBox11.Controls.Add(this.m_rdbOralMucosa1);
            this.groupBox11.Location = new System.Drawing.Point(336, 52);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(255, 37);
            this.groupBox11.TabIndex = 10000017;
            this.groupBox11.TabStop = false;
            // 
            // m_rdbOralMucosa4
            // 
            this.m_rdbOralMucosa4.AccessibleDescription = "口腔粘膜>>脓点";
            this.m_rdbOralMucosa4.AutoSize = true;
            this.m_rdbOralMucosa4.Location = new System.Drawing.Point(196, 13);
            this.m_rdbOralMucosa4.Name = "m_rdbOralMucosa4";
            this.m_rdbOralMucosa4.Size = new System.Drawing.Size(53, 18);
            this.m_rdbOralMucosa4.TabIndex = 10000357;
            this.m_rdbOralMucosa4.TabStop = true;
            this.m_rdbOralMucosa4.Text = "脓点";
            this.m_rdbOralMucosa4.UseVisualStyleBackColor = true;
            // 
            // m_rdbOralMucosa3
            // 
            this.m_rdbOralMucosa3.AccessibleDescription = "口腔粘膜>>红肿";
            this.m_rdbOralMucosa3.AutoSize = true;
            this.m_rdbOralMucosa3.Location = new System.Drawing.Point(133, 13);
            this.m_rdbOralMucosa3.Name = "m_rdbOralMucosa3";
            this.m_rdbOralMucosa3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbOralMucosa3.TabIndex = 10000347;
            this.m_rdbOralMucosa3.TabStop = true;
            this.m_rdbOralMucosa3.Text = "红肿";
            this.m_rdbOralMucosa3.UseVisualStyleBackColor = true;
            // 
            // m_rdbOralMucosa2
            // 
            this.m_rdbOralMucosa2.AccessibleDescription = "口腔粘膜>>溃疡";
            this.m_rdbOralMucosa2.AutoSize = true;
            this.m_rdbOralMucosa2.Location = new System.Drawing.Point(68, 13);
            this.m_rdbOralMucosa2.Name = "m_rdbOralMucosa2";
            this.m_rdbOralMucosa2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbOralMucosa2.TabIndex = 10000337;
            this.m_rdbOralMucosa2.TabStop = true;
            this.m_rdbOralMucosa2.Text = "溃疡";
            this.m_rdbOralMucosa2.UseVisualStyleBackColor = true;
            // 
            // m_rdbOralMucosa1
            // 
            this.m_rdbOralMucosa1.AccessibleDescription = "口腔粘膜>>完整";
            this.m_rdbOralMucosa1.AutoSize = true;
            this.m_rdbOralMucosa1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbOralMucosa1.Name = "m_rdbOralMucosa1";
            this.m_rdbOralMucosa1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbOralMucosa1.TabIndex = 10000327;
            this.m_rdbOralMucosa1.TabStop = true;
            this.m_rdbOralMucosa1.Text = "完整";
            this.m_rdbOralMucosa1.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(265, 67);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 14);
            this.label12.TabIndex = 10000016;
            this.label12.Text = "口腔粘膜：";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.m_rdbDeglutitionDiff2);
            this.groupBox10.Controls.Add(this.m_rdbDeglutitionDiff1);
            this.groupBox10.Location = new System.Drawing.Point(664, 50);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(92, 37);
            this.groupBox10.TabIndex = 10000015;
            this.groupBox10.TabStop = false;
            // 
            // m_rdbDeglutitionDiff2
            // 
            this.m_rdbDeglutitionDiff2.AccessibleDescription = "吞咽困难>>有";
            this.m_rdbDeglutitionDiff2.AutoSize = true;
            this.m_rdbDeglutitionDiff2.Location = new System.Drawing.Point(46, 13);
            this.m_rdbDeglutitionDiff2.Name = "m_rdbDeglutitionDiff2";
            this.m_rdbDeglutitionDiff2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbDeglutitionDiff2.TabIndex = 10000377;
            this.m_rdbDeglutitionDiff2.TabStop = true;
            this.m_rdbDeglutitionDiff2.Text = "有";
            this.m_rdbDeglutitionDiff2.UseVisualStyleBackColor = true;
            // 
            // m_rdbDeglutitionDiff1
            // 
            this.m_rdbDeglutitionDiff1.AccessibleDescription = "吞咽困难>>无";
            this.m_rdbDeglutitionDiff1.AutoSize = true;
            this.m_rdbDeglutitionDiff1.Location = new System.Drawing.Point(5, 13);
            this.m_rdbDeglutitionDiff1.Name = "m_rdbDeglutitionDiff1";
            this.m_rdbDeglutitionDiff1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbDeglutitionDiff1.TabIndex = 10000367;
            this.m_rdbDeglutitionDiff1.TabStop = true;
            this.m_rdbDeglutitionDiff1.Text = "无";
            this.m_rdbDeglutitionDiff1.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(597, 66);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 14);
            this.label11.TabIndex = 10000014;
            this.label11.Text = "吞咽困难：";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.m_rdbManduCationDiff2);
            this.groupBox9.Controls.Add(this.m_rdbManduCationDiff1);
            this.groupBox9.Location = new System.Drawing.Point(663, 11);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(93, 37);
            this.groupBox9.TabIndex = 10000013;
            this.groupBox9.TabStop = false;
            // 
            // m_rdbManduCationDiff2
            // 
            this.m_rdbManduCationDiff2.AccessibleDescription = "咀嚼困难>>有";
            this.m_rdbManduCationDiff2.AutoSize = true;
            this.m_rdbManduCationDiff2.Location = new System.Drawing.Point(46, 13);
            this.m_rdbManduCationDiff2.Name = "m_rdbManduCationDiff2";
            this.m_rdbManduCationDiff2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbManduCationDiff2.TabIndex = 10000287;
            this.m_rdbManduCationDiff2.TabStop = true;
            this.m_rdbManduCationDiff2.Text = "有";
            this.m_rdbManduCationDiff2.UseVisualStyleBackColor = true;
            // 
            // m_rdbManduCationDiff1
            // 
            this.m_rdbManduCationDiff1.AccessibleDescription = "咀嚼困难>>无";
            this.m_rdbManduCationDiff1.AutoSize = true;
            this.m_rdbManduCationDiff1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbManduCationDiff1.Name = "m_rdbManduCationDiff1";
            this.m_rdbManduCationDiff1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbManduCationDiff1.TabIndex = 10000277;
            this.m_rdbManduCationDiff1.TabStop = true;
            this.m_rdbManduCationDiff1.Text = "无";
            this.m_rdbManduCationDiff1.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(597, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 14);
            this.label10.TabIndex = 10000012;
            this.label10.Text = "咀嚼困难：";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.m_rdbAppetite3);
            this.groupBox8.Controls.Add(this.m_rdbAppetite2);
            this.groupBox8.Controls.Add(this.m_rdbAppetite1);
            this.groupBox8.Location = new System.Drawing.Point(71, 52);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(188, 37);
            this.groupBox8.TabIndex = 10000011;
            this.groupBox8.TabStop = false;
            // 
            // m_rdbAppetite3
            // 
            this.m_rdbAppetite3.AccessibleDescription = "食欲>>下降";
            this.m_rdbAppetite3.AutoSize = true;
            this.m_rdbAppetite3.Location = new System.Drawing.Point(130, 13);
            this.m_rdbAppetite3.Name = "m_rdbAppetite3";
            this.m_rdbAppetite3.Size = new System.Drawing.Size(53, 18);
            this.m_rdbAppetite3.TabIndex = 10000317;
            this.m_rdbAppetite3.TabStop = true;
            this.m_rdbAppetite3.Text = "下降";
            this.m_rdbAppetite3.UseVisualStyleBackColor = true;
            // 
            // m_rdbAppetite2
            // 
            this.m_rdbAppetite2.AccessibleDescription = "食欲>>增加";
            this.m_rdbAppetite2.AutoSize = true;
            this.m_rdbAppetite2.Location = new System.Drawing.Point(66, 13);
            this.m_rdbAppetite2.Name = "m_rdbAppetite2";
            this.m_rdbAppetite2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbAppetite2.TabIndex = 10000307;
            this.m_rdbAppetite2.TabStop = true;
            this.m_rdbAppetite2.Text = "增加";
            this.m_rdbAppetite2.UseVisualStyleBackColor = true;
            // 
            // m_rdbAppetite1
            // 
            this.m_rdbAppetite1.AccessibleDescription = "食欲>>正常";
            this.m_rdbAppetite1.AutoSize = true;
            this.m_rdbAppetite1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbAppetite1.Name = "m_rdbAppetite1";
            this.m_rdbAppetite1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbAppetite1.TabIndex = 10000297;
            this.m_rdbAppetite1.TabStop = true;
            this.m_rdbAppetite1.Text = "正常";
            this.m_rdbAppetite1.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 10000010;
            this.label9.Text = "食    欲：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.m_chkBitesup1);
            this.groupBox7.Controls.Add(this.m_chkBitesup6);
            this.groupBox7.Controls.Add(this.m_chkBitesup2);
            this.groupBox7.Controls.Add(this.m_chkBitesup3);
            this.groupBox7.Controls.Add(this.m_chkBitesup5);
            this.groupBox7.Controls.Add(this.m_chkBitesup4);
            this.groupBox7.Location = new System.Drawing.Point(71, 11);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(520, 37);
            this.groupBox7.TabIndex = 10000009;
            this.groupBox7.TabStop = false;
            // 
            // m_chkBitesup1
            // 
            this.m_chkBitesup1.AccessibleDescription = "饮食形态>>普食";
            this.m_chkBitesup1.AutoSize = true;
            this.m_chkBitesup1.Location = new System.Drawing.Point(4, 12);
            this.m_chkBitesup1.Name = "m_chkBitesup1";
            this.m_chkBitesup1.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup1.TabIndex = 10000217;
            this.m_chkBitesup1.Text = "普食";
            this.m_chkBitesup1.UseVisualStyleBackColor = true;
            // 
            // m_chkBitesup6
            // 
            this.m_chkBitesup6.AccessibleDescription = "饮食形态>>母乳";
            this.m_chkBitesup6.AutoSize = true;
            this.m_chkBitesup6.Location = new System.Drawing.Point(333, 12);
            this.m_chkBitesup6.Name = "m_chkBitesup6";
            this.m_chkBitesup6.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup6.TabIndex = 10000267;
            this.m_chkBitesup6.Text = "母乳";
            this.m_chkBitesup6.UseVisualStyleBackColor = true;
            // 
            // m_chkBitesup2
            // 
            this.m_chkBitesup2.AccessibleDescription = "饮食形态>>软饭";
            this.m_chkBitesup2.AutoSize = true;
            this.m_chkBitesup2.Location = new System.Drawing.Point(66, 12);
            this.m_chkBitesup2.Name = "m_chkBitesup2";
            this.m_chkBitesup2.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup2.TabIndex = 10000227;
            this.m_chkBitesup2.Text = "软饭";
            this.m_chkBitesup2.UseVisualStyleBackColor = true;
            // 
            // m_chkBitesup3
            // 
            this.m_chkBitesup3.AccessibleDescription = "饮食形态>>半流";
            this.m_chkBitesup3.AutoSize = true;
            this.m_chkBitesup3.Location = new System.Drawing.Point(130, 12);
            this.m_chkBitesup3.Name = "m_chkBitesup3";
            this.m_chkBitesup3.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup3.TabIndex = 10000237;
            this.m_chkBitesup3.Text = "半流";
            this.m_chkBitesup3.UseVisualStyleBackColor = true;
            // 
            // m_chkBitesup5
            // 
            this.m_chkBitesup5.AccessibleDescription = "饮食形态>>牛乳";
            this.m_chkBitesup5.AutoSize = true;
            this.m_chkBitesup5.Location = new System.Drawing.Point(268, 12);
            this.m_chkBitesup5.Name = "m_chkBitesup5";
            this.m_chkBitesup5.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup5.TabIndex = 10000257;
            this.m_chkBitesup5.Text = "牛乳";
            this.m_chkBitesup5.UseVisualStyleBackColor = true;
            // 
            // m_chkBitesup4
            // 
            this.m_chkBitesup4.AccessibleDescription = "饮食形态>>米糊";
            this.m_chkBitesup4.AutoSize = true;
            this.m_chkBitesup4.Location = new System.Drawing.Point(197, 12);
            this.m_chkBitesup4.Name = "m_chkBitesup4";
            this.m_chkBitesup4.Size = new System.Drawing.Size(54, 18);
            this.m_chkBitesup4.TabIndex = 10000247;
            this.m_chkBitesup4.Text = "米糊";
            this.m_chkBitesup4.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 14);
            this.label8.TabIndex = 10000008;
            this.label8.Text = "饮食形态：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.m_txtMasterNurse);
            this.tabPage2.Controls.Add(this.m_dtmMasterNurseSignDate);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.m_cmdMasterNurse);
            this.tabPage2.Controls.Add(this.groupBox37);
            this.tabPage2.Controls.Add(this.groupBox33);
            this.tabPage2.Controls.Add(this.groupBox27);
            this.tabPage2.Controls.Add(this.groupBox23);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(778, 467);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "第二页";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // m_txtMasterNurse
            // 
            this.m_txtMasterNurse.Location = new System.Drawing.Point(464, 402);
            this.m_txtMasterNurse.Name = "m_txtMasterNurse";
            this.m_txtMasterNurse.Size = new System.Drawing.Size(100, 23);
            this.m_txtMasterNurse.TabIndex = 10000035;
            // 
            // m_dtmMasterNurseSignDate
            // 
            this.m_dtmMasterNurseSignDate.AccessibleDescription = "护长审阅时间";
            this.m_dtmMasterNurseSignDate.CustomFormat = "yyyy年MM月dd日";
            this.m_dtmMasterNurseSignDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtmMasterNurseSignDate.Location = new System.Drawing.Point(647, 402);
            this.m_dtmMasterNurseSignDate.Name = "m_dtmMasterNurseSignDate";
            this.m_dtmMasterNurseSignDate.Size = new System.Drawing.Size(124, 23);
            this.m_dtmMasterNurseSignDate.TabIndex = 10001227;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(576, 407);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(70, 14);
            this.label47.TabIndex = 5204;
            this.label47.Text = "审阅时间:";
            // 
            // m_cmdMasterNurse
            // 
            this.m_cmdMasterNurse.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdMasterNurse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdMasterNurse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdMasterNurse.Location = new System.Drawing.Point(389, 402);
            this.m_cmdMasterNurse.Name = "m_cmdMasterNurse";
            this.m_cmdMasterNurse.Size = new System.Drawing.Size(76, 25);
            this.m_cmdMasterNurse.TabIndex = 10001217;
            this.m_cmdMasterNurse.Tag = "1";
            this.m_cmdMasterNurse.Text = "护  长";
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.m_txtOther);
            this.groupBox37.Location = new System.Drawing.Point(7, 358);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(766, 39);
            this.groupBox37.TabIndex = 3;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "其他补充";
            // 
            // m_txtOther
            // 
            this.m_txtOther.AccessibleDescription = "其他补充";
            this.m_txtOther.Location = new System.Drawing.Point(74, 12);
            this.m_txtOther.Name = "m_txtOther";
            this.m_txtOther.Size = new System.Drawing.Size(686, 23);
            this.m_txtOther.TabIndex = 10001207;
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.groupBox38);
            this.groupBox33.Controls.Add(this.label45);
            this.groupBox33.Controls.Add(this.groupBox35);
            this.groupBox33.Controls.Add(this.label43);
            this.groupBox33.Controls.Add(this.groupBox34);
            this.groupBox33.Controls.Add(this.label41);
            this.groupBox33.Location = new System.Drawing.Point(6, 258);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(766, 97);
            this.groupBox33.TabIndex = 2;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "认    识";
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.label46);
            this.groupBox38.Controls.Add(this.m_rdbTwitch2);
            this.groupBox38.Controls.Add(this.m_rdbTwitch1);
            this.groupBox38.Controls.Add(this.m_txtTwitchPosition);
            this.groupBox38.Location = new System.Drawing.Point(75, 54);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(685, 37);
            this.groupBox38.TabIndex = 4;
            this.groupBox38.TabStop = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(161, 14);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(77, 14);
            this.label46.TabIndex = 17;
            this.label46.Text = "抽搐部位：";
            // 
            // m_rdbTwitch2
            // 
            this.m_rdbTwitch2.AccessibleDescription = "抽搐>>有";
            this.m_rdbTwitch2.AutoSize = true;
            this.m_rdbTwitch2.Location = new System.Drawing.Point(72, 13);
            this.m_rdbTwitch2.Name = "m_rdbTwitch2";
            this.m_rdbTwitch2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTwitch2.TabIndex = 10001187;
            this.m_rdbTwitch2.TabStop = true;
            this.m_rdbTwitch2.Text = "有";
            this.m_rdbTwitch2.UseVisualStyleBackColor = true;
            this.m_rdbTwitch2.CheckedChanged += new System.EventHandler(this.m_rdbTwitch2_CheckedChanged);
            // 
            // m_rdbTwitch1
            // 
            this.m_rdbTwitch1.AccessibleDescription = "抽搐>>无";
            this.m_rdbTwitch1.AutoSize = true;
            this.m_rdbTwitch1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbTwitch1.Name = "m_rdbTwitch1";
            this.m_rdbTwitch1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbTwitch1.TabIndex = 10001177;
            this.m_rdbTwitch1.TabStop = true;
            this.m_rdbTwitch1.Text = "无";
            this.m_rdbTwitch1.UseVisualStyleBackColor = true;
            // 
            // m_txtTwitchPosition
            // 
            this.m_txtTwitchPosition.AccessibleDescription = "抽搐部位";
            this.m_txtTwitchPosition.Location = new System.Drawing.Point(238, 11);
            this.m_txtTwitchPosition.Name = "m_txtTwitchPosition";
            this.m_txtTwitchPosition.Size = new System.Drawing.Size(442, 23);
            this.m_txtTwitchPosition.TabIndex = 10001197;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 69);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(77, 14);
            this.label45.TabIndex = 12;
            this.label45.Text = "抽    搐：";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.m_txtAchePosition);
            this.groupBox35.Controls.Add(this.groupBox36);
            this.groupBox35.Controls.Add(this.label44);
            this.groupBox35.Controls.Add(this.m_rdbAche2);
            this.groupBox35.Controls.Add(this.m_rdbAche1);
            this.groupBox35.Location = new System.Drawing.Point(324, 9);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(436, 37);
            this.groupBox35.TabIndex = 11;
            this.groupBox35.TabStop = false;
            // 
            // m_txtAchePosition
            // 
            this.m_txtAchePosition.AccessibleDescription = "疼痛部位";
            this.m_txtAchePosition.Location = new System.Drawing.Point(155, 11);
            this.m_txtAchePosition.Name = "m_txtAchePosition";
            this.m_txtAchePosition.Size = new System.Drawing.Size(131, 23);
            this.m_txtAchePosition.TabIndex = 10001147;
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.m_rdbAcheLong2);
            this.groupBox36.Controls.Add(this.m_rdbAcheLong1);
            this.groupBox36.Location = new System.Drawing.Point(273, 0);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(163, 37);
            this.groupBox36.TabIndex = 12;
            this.groupBox36.TabStop = false;
            // 
            // m_rdbAcheLong2
            // 
            this.m_rdbAcheLong2.AccessibleDescription = "疼痛>>间歇";
            this.m_rdbAcheLong2.AutoSize = true;
            this.m_rdbAcheLong2.Location = new System.Drawing.Point(96, 13);
            this.m_rdbAcheLong2.Name = "m_rdbAcheLong2";
            this.m_rdbAcheLong2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbAcheLong2.TabIndex = 10001167;
            this.m_rdbAcheLong2.TabStop = true;
            this.m_rdbAcheLong2.Text = "间歇";
            this.m_rdbAcheLong2.UseVisualStyleBackColor = true;
            // 
            // m_rdbAcheLong1
            // 
            this.m_rdbAcheLong1.AccessibleDescription = "疼痛>>持续";
            this.m_rdbAcheLong1.AutoSize = true;
            this.m_rdbAcheLong1.Location = new System.Drawing.Point(28, 13);
            this.m_rdbAcheLong1.Name = "m_rdbAcheLong1";
            this.m_rdbAcheLong1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbAcheLong1.TabIndex = 10001157;
            this.m_rdbAcheLong1.TabStop = true;
            this.m_rdbAcheLong1.Text = "持续";
            this.m_rdbAcheLong1.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(115, 14);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 14);
            this.label44.TabIndex = 14;
            this.label44.Text = "部位：";
            // 
            // m_rdbAche2
            // 
            this.m_rdbAche2.AccessibleDescription = "疼痛>>有";
            this.m_rdbAche2.AutoSize = true;
            this.m_rdbAche2.Location = new System.Drawing.Point(55, 13);
            this.m_rdbAche2.Name = "m_rdbAche2";
            this.m_rdbAche2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbAche2.TabIndex = 10001137;
            this.m_rdbAche2.TabStop = true;
            this.m_rdbAche2.Text = "有";
            this.m_rdbAche2.UseVisualStyleBackColor = true;
            this.m_rdbAche2.CheckedChanged += new System.EventHandler(this.m_rdbAche2_CheckedChanged);
            // 
            // m_rdbAche1
            // 
            this.m_rdbAche1.AccessibleDescription = "疼痛>>无";
            this.m_rdbAche1.AutoSize = true;
            this.m_rdbAche1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbAche1.Name = "m_rdbAche1";
            this.m_rdbAche1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbAche1.TabIndex = 10001127;
            this.m_rdbAche1.TabStop = true;
            this.m_rdbAche1.Text = "无";
            this.m_rdbAche1.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(264, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 14);
            this.label43.TabIndex = 10;
            this.label43.Text = "疼   痛：";
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.m_rdbConsciousness2);
            this.groupBox34.Controls.Add(this.m_rdbConsciousness1);
            this.groupBox34.Controls.Add(this.label42);
            this.groupBox34.Location = new System.Drawing.Point(75, 9);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(169, 37);
            this.groupBox34.TabIndex = 9;
            this.groupBox34.TabStop = false;
            // 
            // m_rdbConsciousness2
            // 
            this.m_rdbConsciousness2.AccessibleDescription = "意识状态-呼之>>不应";
            this.m_rdbConsciousness2.AutoSize = true;
            this.m_rdbConsciousness2.Location = new System.Drawing.Point(104, 13);
            this.m_rdbConsciousness2.Name = "m_rdbConsciousness2";
            this.m_rdbConsciousness2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbConsciousness2.TabIndex = 10001117;
            this.m_rdbConsciousness2.TabStop = true;
            this.m_rdbConsciousness2.Text = "不应";
            this.m_rdbConsciousness2.UseVisualStyleBackColor = true;
            // 
            // m_rdbConsciousness1
            // 
            this.m_rdbConsciousness1.AccessibleDescription = "意识状态-呼之>>能应";
            this.m_rdbConsciousness1.AutoSize = true;
            this.m_rdbConsciousness1.Location = new System.Drawing.Point(45, 13);
            this.m_rdbConsciousness1.Name = "m_rdbConsciousness1";
            this.m_rdbConsciousness1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbConsciousness1.TabIndex = 10001107;
            this.m_rdbConsciousness1.TabStop = true;
            this.m_rdbConsciousness1.Text = "能应";
            this.m_rdbConsciousness1.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(4, 14);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(35, 14);
            this.label42.TabIndex = 10;
            this.label42.Text = "呼之";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 25);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(77, 14);
            this.label41.TabIndex = 8;
            this.label41.Text = "意识状态：";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.m_txtHeight);
            this.groupBox27.Controls.Add(this.label40);
            this.groupBox27.Controls.Add(this.m_txtWeight);
            this.groupBox27.Controls.Add(this.label39);
            this.groupBox27.Controls.Add(this.groupBox32);
            this.groupBox27.Controls.Add(this.label38);
            this.groupBox27.Controls.Add(this.groupBox31);
            this.groupBox27.Controls.Add(this.label37);
            this.groupBox27.Controls.Add(this.groupBox30);
            this.groupBox27.Controls.Add(this.label36);
            this.groupBox27.Controls.Add(this.groupBox29);
            this.groupBox27.Controls.Add(this.label35);
            this.groupBox27.Controls.Add(this.groupBox28);
            this.groupBox27.Controls.Add(this.label34);
            this.groupBox27.Location = new System.Drawing.Point(6, 126);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(766, 130);
            this.groupBox27.TabIndex = 1;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "活动睡眠";
            // 
            // m_txtHeight
            // 
            this.m_txtHeight.AccessibleDescription = "身高";
            this.m_txtHeight.Location = new System.Drawing.Point(540, 98);
            this.m_txtHeight.Name = "m_txtHeight";
            this.m_txtHeight.Size = new System.Drawing.Size(83, 23);
            this.m_txtHeight.TabIndex = 10001097;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(478, 104);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(70, 14);
            this.label40.TabIndex = 13;
            this.label40.Text = "身   高：";
            // 
            // m_txtWeight
            // 
            this.m_txtWeight.AccessibleDescription = "体重";
            this.m_txtWeight.Location = new System.Drawing.Point(379, 99);
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.Size = new System.Drawing.Size(76, 23);
            this.m_txtWeight.TabIndex = 10001087;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(317, 104);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 14);
            this.label39.TabIndex = 11;
            this.label39.Text = "体   重：";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.m_rdbSleep3);
            this.groupBox32.Controls.Add(this.m_rdbSleep2);
            this.groupBox32.Controls.Add(this.m_rdbSleep1);
            this.groupBox32.Location = new System.Drawing.Point(75, 89);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(210, 37);
            this.groupBox32.TabIndex = 10;
            this.groupBox32.TabStop = false;
            // 
            // m_rdbSleep3
            // 
            this.m_rdbSleep3.AccessibleDescription = "睡眠>>难入睡";
            this.m_rdbSleep3.AutoSize = true;
            this.m_rdbSleep3.Location = new System.Drawing.Point(133, 13);
            this.m_rdbSleep3.Name = "m_rdbSleep3";
            this.m_rdbSleep3.Size = new System.Drawing.Size(67, 18);
            this.m_rdbSleep3.TabIndex = 10001077;
            this.m_rdbSleep3.TabStop = true;
            this.m_rdbSleep3.Text = "难入睡";
            this.m_rdbSleep3.UseVisualStyleBackColor = true;
            // 
            // m_rdbSleep2
            // 
            this.m_rdbSleep2.AccessibleDescription = "睡眠>>紊乱";
            this.m_rdbSleep2.AutoSize = true;
            this.m_rdbSleep2.Location = new System.Drawing.Point(72, 13);
            this.m_rdbSleep2.Name = "m_rdbSleep2";
            this.m_rdbSleep2.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSleep2.TabIndex = 10001067;
            this.m_rdbSleep2.TabStop = true;
            this.m_rdbSleep2.Text = "紊乱";
            this.m_rdbSleep2.UseVisualStyleBackColor = true;
            // 
            // m_rdbSleep1
            // 
            this.m_rdbSleep1.AccessibleDescription = "睡眠>>正常";
            this.m_rdbSleep1.AutoSize = true;
            this.m_rdbSleep1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbSleep1.Name = "m_rdbSleep1";
            this.m_rdbSleep1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbSleep1.TabIndex = 10001057;
            this.m_rdbSleep1.TabStop = true;
            this.m_rdbSleep1.Text = "正常";
            this.m_rdbSleep1.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 104);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 14);
            this.label38.TabIndex = 9;
            this.label38.Text = "睡    眠：";
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity1);
            this.groupBox31.Controls.Add(this.m_txtLimbsactivity_Position);
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity6);
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity5);
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity4);
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity3);
            this.groupBox31.Controls.Add(this.m_chkLimbsactivity2);
            this.groupBox31.Location = new System.Drawing.Point(75, 50);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(685, 37);
            this.groupBox31.TabIndex = 8;
            this.groupBox31.TabStop = false;
            // 
            // m_chkLimbsactivity1
            // 
            this.m_chkLimbsactivity1.AccessibleDescription = "四肢活动>>自如";
            this.m_chkLimbsactivity1.AutoSize = true;
            this.m_chkLimbsactivity1.Location = new System.Drawing.Point(7, 13);
            this.m_chkLimbsactivity1.Name = "m_chkLimbsactivity1";
            this.m_chkLimbsactivity1.Size = new System.Drawing.Size(54, 18);
            this.m_chkLimbsactivity1.TabIndex = 10000987;
            this.m_chkLimbsactivity1.Text = "自如";
            this.m_chkLimbsactivity1.UseVisualStyleBackColor = true;
            this.m_chkLimbsactivity1.CheckedChanged += new System.EventHandler(this.m_chkLimbsactivity1_CheckedChanged);
            // 
            // m_txtLimbsactivity_Position
            // 
            this.m_txtLimbsactivity_Position.AccessibleDescription = "四肢活动>>瘫疾部位";
            this.m_txtLimbsactivity_Position.Location = new System.Drawing.Point(465, 12);
            this.m_txtLimbsactivity_Position.Name = "m_txtLimbsactivity_Position";
            this.m_txtLimbsactivity_Position.Size = new System.Drawing.Size(214, 23);
            this.m_txtLimbsactivity_Position.TabIndex = 10001047;
            // 
            // m_chkLimbsactivity6
            // 
            this.m_chkLimbsactivity6.AccessibleDescription = "四肢活动>>截瘫";
            this.m_chkLimbsactivity6.AutoSize = true;
            this.m_chkLimbsactivity6.Location = new System.Drawing.Point(333, 13);
            this.m_chkLimbsactivity6.Name = "m_chkLimbsactivity6";
            this.m_chkLimbsactivity6.Size = new System.Drawing.Size(145, 18);
            this.m_chkLimbsactivity6.TabIndex = 10001037;
            this.m_chkLimbsactivity6.Text = "截瘫   瘫痪部位：";
            this.m_chkLimbsactivity6.UseVisualStyleBackColor = true;
            // 
            // m_chkLimbsactivity5
            // 
            this.m_chkLimbsactivity5.AccessibleDescription = "四肢活动>>全瘫";
            this.m_chkLimbsactivity5.AutoSize = true;
            this.m_chkLimbsactivity5.Location = new System.Drawing.Point(269, 13);
            this.m_chkLimbsactivity5.Name = "m_chkLimbsactivity5";
            this.m_chkLimbsactivity5.Size = new System.Drawing.Size(54, 18);
            this.m_chkLimbsactivity5.TabIndex = 10001027;
            this.m_chkLimbsactivity5.Text = "全瘫";
            this.m_chkLimbsactivity5.UseVisualStyleBackColor = true;
            // 
            // m_chkLimbsactivity4
            // 
            this.m_chkLimbsactivity4.AccessibleDescription = "四肢活动>>偏瘫";
            this.m_chkLimbsactivity4.AutoSize = true;
            this.m_chkLimbsactivity4.Location = new System.Drawing.Point(209, 13);
            this.m_chkLimbsactivity4.Name = "m_chkLimbsactivity4";
            this.m_chkLimbsactivity4.Size = new System.Drawing.Size(54, 18);
            this.m_chkLimbsactivity4.TabIndex = 10001017;
            this.m_chkLimbsactivity4.Text = "偏瘫";
            this.m_chkLimbsactivity4.UseVisualStyleBackColor = true;
            // 
            // m_chkLimbsactivity3
            // 
            this.m_chkLimbsactivity3.AccessibleDescription = "四肢活动>>不协调";
            this.m_chkLimbsactivity3.AutoSize = true;
            this.m_chkLimbsactivity3.Location = new System.Drawing.Point(135, 14);
            this.m_chkLimbsactivity3.Name = "m_chkLimbsactivity3";
            this.m_chkLimbsactivity3.Size = new System.Drawing.Size(68, 18);
            this.m_chkLimbsactivity3.TabIndex = 10001007;
            this.m_chkLimbsactivity3.Text = "不协调";
            this.m_chkLimbsactivity3.UseVisualStyleBackColor = true;
            // 
            // m_chkLimbsactivity2
            // 
            this.m_chkLimbsactivity2.AccessibleDescription = "四肢活动>>无力";
            this.m_chkLimbsactivity2.AutoSize = true;
            this.m_chkLimbsactivity2.Location = new System.Drawing.Point(74, 13);
            this.m_chkLimbsactivity2.Name = "m_chkLimbsactivity2";
            this.m_chkLimbsactivity2.Size = new System.Drawing.Size(54, 18);
            this.m_chkLimbsactivity2.TabIndex = 10000997;
            this.m_chkLimbsactivity2.Text = "无力";
            this.m_chkLimbsactivity2.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 64);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 14);
            this.label37.TabIndex = 7;
            this.label37.Text = "四肢活动：";
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.m_rdbLanguor2);
            this.groupBox30.Controls.Add(this.m_rdbLanguor1);
            this.groupBox30.Location = new System.Drawing.Point(660, 9);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(100, 37);
            this.groupBox30.TabIndex = 6;
            this.groupBox30.TabStop = false;
            // 
            // m_rdbLanguor2
            // 
            this.m_rdbLanguor2.AccessibleDescription = "疲劳>>有";
            this.m_rdbLanguor2.AutoSize = true;
            this.m_rdbLanguor2.Location = new System.Drawing.Point(56, 13);
            this.m_rdbLanguor2.Name = "m_rdbLanguor2";
            this.m_rdbLanguor2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbLanguor2.TabIndex = 10000977;
            this.m_rdbLanguor2.TabStop = true;
            this.m_rdbLanguor2.Text = "有";
            this.m_rdbLanguor2.UseVisualStyleBackColor = true;
            // 
            // m_rdbLanguor1
            // 
            this.m_rdbLanguor1.AccessibleDescription = "疲劳>>无";
            this.m_rdbLanguor1.AutoSize = true;
            this.m_rdbLanguor1.Location = new System.Drawing.Point(4, 13);
            this.m_rdbLanguor1.Name = "m_rdbLanguor1";
            this.m_rdbLanguor1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbLanguor1.TabIndex = 10000967;
            this.m_rdbLanguor1.TabStop = true;
            this.m_rdbLanguor1.Text = "无";
            this.m_rdbLanguor1.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(606, 25);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(63, 14);
            this.label36.TabIndex = 5;
            this.label36.Text = "疲  劳：";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.m_rdbAnhelationAfterSport2);
            this.groupBox29.Controls.Add(this.m_rdbAnhelationAfterSport1);
            this.groupBox29.Location = new System.Drawing.Point(479, 9);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(100, 37);
            this.groupBox29.TabIndex = 4;
            this.groupBox29.TabStop = false;
            // 
            // m_rdbAnhelationAfterSport2
            // 
            this.m_rdbAnhelationAfterSport2.AccessibleDescription = "活动后气促>>有";
            this.m_rdbAnhelationAfterSport2.AutoSize = true;
            this.m_rdbAnhelationAfterSport2.Location = new System.Drawing.Point(51, 13);
            this.m_rdbAnhelationAfterSport2.Name = "m_rdbAnhelationAfterSport2";
            this.m_rdbAnhelationAfterSport2.Size = new System.Drawing.Size(39, 18);
            this.m_rdbAnhelationAfterSport2.TabIndex = 10000957;
            this.m_rdbAnhelationAfterSport2.TabStop = true;
            this.m_rdbAnhelationAfterSport2.Text = "有";
            this.m_rdbAnhelationAfterSport2.UseVisualStyleBackColor = true;
            // 
            // m_rdbAnhelationAfterSport1
            // 
            this.m_rdbAnhelationAfterSport1.AccessibleDescription = "活动后气促>>无";
            this.m_rdbAnhelationAfterSport1.AutoSize = true;
            this.m_rdbAnhelationAfterSport1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbAnhelationAfterSport1.Name = "m_rdbAnhelationAfterSport1";
            this.m_rdbAnhelationAfterSport1.Size = new System.Drawing.Size(39, 18);
            this.m_rdbAnhelationAfterSport1.TabIndex = 10000947;
            this.m_rdbAnhelationAfterSport1.TabStop = true;
            this.m_rdbAnhelationAfterSport1.Text = "无";
            this.m_rdbAnhelationAfterSport1.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(397, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(91, 14);
            this.label35.TabIndex = 3;
            this.label35.Text = "活动后气促：";
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.m_rdbSelfSolve3);
            this.groupBox28.Controls.Add(this.m_rdbSelfSolve2);
            this.groupBox28.Controls.Add(this.m_rdbSelfSolve1);
            this.groupBox28.Location = new System.Drawing.Point(75, 9);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(292, 37);
            this.groupBox28.TabIndex = 2;
            this.groupBox28.TabStop = false;
            // 
            // m_rdbSelfSolve3
            // 
            this.m_rdbSelfSolve3.AccessibleDescription = "自理能力>>完全依赖";
            this.m_rdbSelfSolve3.AutoSize = true;
            this.m_rdbSelfSolve3.Location = new System.Drawing.Point(206, 13);
            this.m_rdbSelfSolve3.Name = "m_rdbSelfSolve3";
            this.m_rdbSelfSolve3.Size = new System.Drawing.Size(81, 18);
            this.m_rdbSelfSolve3.TabIndex = 10000937;
            this.m_rdbSelfSolve3.TabStop = true;
            this.m_rdbSelfSolve3.Text = "完全依赖";
            this.m_rdbSelfSolve3.UseVisualStyleBackColor = true;
            // 
            // m_rdbSelfSolve2
            // 
            this.m_rdbSelfSolve2.AccessibleDescription = "自理能力>>需要协助";
            this.m_rdbSelfSolve2.AutoSize = true;
            this.m_rdbSelfSolve2.Location = new System.Drawing.Point(110, 13);
            this.m_rdbSelfSolve2.Name = "m_rdbSelfSolve2";
            this.m_rdbSelfSolve2.Size = new System.Drawing.Size(81, 18);
            this.m_rdbSelfSolve2.TabIndex = 10000927;
            this.m_rdbSelfSolve2.TabStop = true;
            this.m_rdbSelfSolve2.Text = "需要协助";
            this.m_rdbSelfSolve2.UseVisualStyleBackColor = true;
            // 
            // m_rdbSelfSolve1
            // 
            this.m_rdbSelfSolve1.AccessibleDescription = "自理能力>>自我照顾";
            this.m_rdbSelfSolve1.AutoSize = true;
            this.m_rdbSelfSolve1.Location = new System.Drawing.Point(6, 13);
            this.m_rdbSelfSolve1.Name = "m_rdbSelfSolve1";
            this.m_rdbSelfSolve1.Size = new System.Drawing.Size(81, 18);
            this.m_rdbSelfSolve1.TabIndex = 10000917;
            this.m_rdbSelfSolve1.TabStop = true;
            this.m_rdbSelfSolve1.Text = "自我照顾";
            this.m_rdbSelfSolve1.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 24);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 14);
            this.label34.TabIndex = 2;
            this.label34.Text = "自理能力：";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.groupBox26);
            this.groupBox23.Controls.Add(this.label27);
            this.groupBox23.Controls.Add(this.groupBox24);
            this.groupBox23.Controls.Add(this.label26);
            this.groupBox23.Location = new System.Drawing.Point(6, 6);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(766, 118);
            this.groupBox23.TabIndex = 0;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "排    泄";
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.m_rdbDejecType2);
            this.groupBox26.Controls.Add(this.m_rdbDejecType1);
            this.groupBox26.Controls.Add(this.m_txtDejectaquale);
            this.groupBox26.Controls.Add(this.m_txtDefecateByDays);
            this.groupBox26.Controls.Add(this.m_txtDefecateByTimes);
            this.groupBox26.Controls.Add(this.label33);
            this.groupBox26.Controls.Add(this.label32);
            this.groupBox26.Controls.Add(this.label31);
            this.groupBox26.Controls.Add(this.label30);
            this.groupBox26.Controls.Add(this.m_txtDefecateTimes);
            this.groupBox26.Controls.Add(this.label29);
            this.groupBox26.Location = new System.Drawing.Point(75, 77);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(685, 37);
            this.groupBox26.TabIndex = 3;
            this.groupBox26.TabStop = false;
            // 
            // m_rdbDejecType2
            // 
            this.m_rdbDejecType2.AccessibleDescription = "粪便性状>>造屡口";
            this.m_rdbDejecType2.AutoSize = true;
            this.m_rdbDejecType2.Location = new System.Drawing.Point(618, 13);
            this.m_rdbDejecType2.Name = "m_rdbDejecType2";
            this.m_rdbDejecType2.Size = new System.Drawing.Size(67, 18);
            this.m_rdbDejecType2.TabIndex = 10000907;
            this.m_rdbDejecType2.TabStop = true;
            this.m_rdbDejecType2.Text = "造屡口";
            this.m_rdbDejecType2.UseVisualStyleBackColor = true;
            // 
            // m_rdbDejecType1
            // 
            this.m_rdbDejecType1.AccessibleDescription = "粪便性状>>失禁";
            this.m_rdbDejecType1.AutoSize = true;
            this.m_rdbDejecType1.Location = new System.Drawing.Point(541, 13);
            this.m_rdbDejecType1.Name = "m_rdbDejecType1";
            this.m_rdbDejecType1.Size = new System.Drawing.Size(53, 18);
            this.m_rdbDejecType1.TabIndex = 10000897;
            this.m_rdbDejecType1.TabStop = true;
            this.m_rdbDejecType1.Text = "失禁";
            this.m_rdbDejecType1.UseVisualStyleBackColor = true;
            // 
            // m_txtDejectaquale
            // 
            this.m_txtDejectaquale.AccessibleDescription = "粪便性状";
            this.m_txtDejectaquale.Location = new System.Drawing.Point(388, 11);
            this.m_txtDejectaquale.Name = "m_txtDejectaquale";
            this.m_txtDejectaquale.Size = new System.Drawing.Size(147, 23);
            this.m_txtDejectaquale.TabIndex = 10000887;
            // 
            // m_txtDefecateByDays
            // 
            this.m_txtDefecateByDays.AccessibleDescription = "排便 次/日>>日";
            this.m_txtDefecateByDays.Location = new System.Drawing.Point(238, 11);
            this.m_txtDefecateByDays.Name = "m_txtDefecateByDays";
            this.m_txtDefecateByDays.Size = new System.Drawing.Size(54, 23);
            this.m_txtDefecateByDays.TabIndex = 10000877;
            // 
            // m_txtDefecateByTimes
            // 
            this.m_txtDefecateByTimes.AccessibleDescription = "排便 次/日>>次";
            this.m_txtDefecateByTimes.Location = new System.Drawing.Point(162, 11);
            this.m_txtDefecateByTimes.Name = "m_txtDefecateByTimes";
            this.m_txtDefecateByTimes.Size = new System.Drawing.Size(54, 23);
            this.m_txtDefecateByTimes.TabIndex = 10000867;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(322, 14);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 14);
            this.label33.TabIndex = 11;
            this.label33.Text = "粪便性状:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(291, 14);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(21, 14);
            this.label32.TabIndex = 10;
            this.label32.Text = "日";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(217, 14);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(21, 14);
            this.label31.TabIndex = 8;
            this.label31.Text = "次";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(112, 14);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(49, 14);
            this.label30.TabIndex = 6;
            this.label30.Text = "次/日:";
            // 
            // m_txtDefecateTimes
            // 
            this.m_txtDefecateTimes.AccessibleDescription = "排便次数";
            this.m_txtDefecateTimes.Location = new System.Drawing.Point(47, 11);
            this.m_txtDefecateTimes.Name = "m_txtDefecateTimes";
            this.m_txtDefecateTimes.Size = new System.Drawing.Size(47, 23);
            this.m_txtDefecateTimes.TabIndex = 10000857;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(5, 14);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(42, 14);
            this.label29.TabIndex = 4;
            this.label29.Text = "次数:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 89);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 14);
            this.label27.TabIndex = 2;
            this.label27.Text = "排    便：";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.m_chkMicturate1);
            this.groupBox24.Controls.Add(this.groupBox25);
            this.groupBox24.Controls.Add(this.m_txtMicturateOther);
            this.groupBox24.Controls.Add(this.m_chkMicturate9);
            this.groupBox24.Controls.Add(this.m_chkMicturate8);
            this.groupBox24.Controls.Add(this.m_chkMicturate7);
            this.groupBox24.Controls.Add(this.m_chkMicturate6);
            this.groupBox24.Controls.Add(this.m_chkMicturate5);
            this.groupBox24.Controls.Add(this.m_chkMicturate4);
            this.groupBox24.Controls.Add(this.m_chkMicturate3);
            this.groupBox24.Controls.Add(this.m_chkMicturate2);
            this.groupBox24.Location = new System.Drawing.Point(75, 10);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(685, 65);
            this.groupBox24.TabIndex = 1;
            this.groupBox24.TabStop = false;
            // 
            // m_chkMicturate1
            // 
            this.m_chkMicturate1.AccessibleDescription = "排尿>>正常";
            this.m_chkMicturate1.AutoSize = true;
            this.m_chkMicturate1.Location = new System.Drawing.Point(8, 13);
            this.m_chkMicturate1.Name = "m_chkMicturate1";
            this.m_chkMicturate1.Size = new System.Drawing.Size(54, 18);
            this.m_chkMicturate1.TabIndex = 10000727;
            this.m_chkMicturate1.Text = "正常";
            this.m_chkMicturate1.UseVisualStyleBackColor = true;
            this.m_chkMicturate1.CheckedChanged += new System.EventHandler(this.m_chkMicturate1_CheckedChanged);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.MictuarteMeasure3);
            this.groupBox25.Controls.Add(this.MictuarteMeasure2);
            this.groupBox25.Controls.Add(this.MictuarteMeasure1);
            this.groupBox25.Location = new System.Drawing.Point(460, 12);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(220, 45);
            this.groupBox25.TabIndex = 9;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "尿    量";
            // 
            // MictuarteMeasure3
            // 
            this.MictuarteMeasure3.AccessibleDescription = "尿量>>无尿";
            this.MictuarteMeasure3.AutoSize = true;
            this.MictuarteMeasure3.Location = new System.Drawing.Point(158, 21);
            this.MictuarteMeasure3.Name = "MictuarteMeasure3";
            this.MictuarteMeasure3.Size = new System.Drawing.Size(53, 18);
            this.MictuarteMeasure3.TabIndex = 10000847;
            this.MictuarteMeasure3.TabStop = true;
            this.MictuarteMeasure3.Text = "无尿";
            this.MictuarteMeasure3.UseVisualStyleBackColor = true;
            // 
            // MictuarteMeasure2
            // 
            this.MictuarteMeasure2.AccessibleDescription = "尿量>>减少";
            this.MictuarteMeasure2.AutoSize = true;
            this.MictuarteMeasure2.Location = new System.Drawing.Point(81, 21);
            this.MictuarteMeasure2.Name = "MictuarteMeasure2";
            this.MictuarteMeasure2.Size = new System.Drawing.Size(53, 18);
            this.MictuarteMeasure2.TabIndex = 10000837;
            this.MictuarteMeasure2.TabStop = true;
            this.MictuarteMeasure2.Text = "减少";
            this.MictuarteMeasure2.UseVisualStyleBackColor = true;
            // 
            // MictuarteMeasure1
            // 
            this.MictuarteMeasure1.AccessibleDescription = "尿量>>增多";
            this.MictuarteMeasure1.AutoSize = true;
            this.MictuarteMeasure1.Location = new System.Drawing.Point(5, 21);
            this.MictuarteMeasure1.Name = "MictuarteMeasure1";
            this.MictuarteMeasure1.Size = new System.Drawing.Size(53, 18);
            this.MictuarteMeasure1.TabIndex = 10000827;
            this.MictuarteMeasure1.TabStop = true;
            this.MictuarteMeasure1.Text = "增多";
            this.MictuarteMeasure1.UseVisualStyleBackColor = true;
            // 
            // m_txtMicturateOther
            // 
            this.m_txtMicturateOther.AccessibleDescription = "排尿>>其他";
            this.m_txtMicturateOther.Location = new System.Drawing.Point(294, 34);
            this.m_txtMicturateOther.Name = "m_txtMicturateOther";
            this.m_txtMicturateOther.Size = new System.Drawing.Size(161, 23);
            this.m_txtMicturateOther.TabIndex = 10000817;
            // 
            // m_chkMicturate9
            // 
            this.m_chkMicturate9.AccessibleDescription = "排尿>>其他";
            this.m_chkMicturate9.AutoSize = true;
            this.m_chkMicturate9.Location = new System.Drawing.Point(237, 37);
            this.m_chkMicturate9.Name = "m_chkMicturate9";
            this.m_chkMicturate9.Size = new System.Drawing.Size(68, 18);
            this.m_chkMicturate9.TabIndex = 10000807;
            this.m_chkMicturate9.Text = "其他：";
            this.m_chkMicturate9.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate8
            // 
            this.m_chkMicturate8.AccessibleDescription = "排尿>>膀胱造痿";
            this.m_chkMicturate8.AutoSize = true;
            this.m_chkMicturate8.Location = new System.Drawing.Point(154, 37);
            this.m_chkMicturate8.Name = "m_chkMicturate8";
            this.m_chkMicturate8.Size = new System.Drawing.Size(82, 18);
            this.m_chkMicturate8.TabIndex = 10000797;
            this.m_chkMicturate8.Text = "膀胱造痿";
            this.m_chkMicturate8.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate7
            // 
            this.m_chkMicturate7.AccessibleDescription = "排尿>>置尿管";
            this.m_chkMicturate7.AutoSize = true;
            this.m_chkMicturate7.Location = new System.Drawing.Point(80, 38);
            this.m_chkMicturate7.Name = "m_chkMicturate7";
            this.m_chkMicturate7.Size = new System.Drawing.Size(68, 18);
            this.m_chkMicturate7.TabIndex = 10000787;
            this.m_chkMicturate7.Text = "置尿管";
            this.m_chkMicturate7.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate6
            // 
            this.m_chkMicturate6.AccessibleDescription = "排尿>>尿潴留";
            this.m_chkMicturate6.AutoSize = true;
            this.m_chkMicturate6.Location = new System.Drawing.Point(391, 13);
            this.m_chkMicturate6.Name = "m_chkMicturate6";
            this.m_chkMicturate6.Size = new System.Drawing.Size(68, 18);
            this.m_chkMicturate6.TabIndex = 10000777;
            this.m_chkMicturate6.Text = "尿潴留";
            this.m_chkMicturate6.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate5
            // 
            this.m_chkMicturate5.AccessibleDescription = "排尿>>尿失禁";
            this.m_chkMicturate5.AutoSize = true;
            this.m_chkMicturate5.Location = new System.Drawing.Point(317, 13);
            this.m_chkMicturate5.Name = "m_chkMicturate5";
            this.m_chkMicturate5.Size = new System.Drawing.Size(68, 18);
            this.m_chkMicturate5.TabIndex = 10000767;
            this.m_chkMicturate5.Text = "尿失禁";
            this.m_chkMicturate5.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate4
            // 
            this.m_chkMicturate4.AccessibleDescription = "排尿>>血尿";
            this.m_chkMicturate4.AutoSize = true;
            this.m_chkMicturate4.Location = new System.Drawing.Point(237, 13);
            this.m_chkMicturate4.Name = "m_chkMicturate4";
            this.m_chkMicturate4.Size = new System.Drawing.Size(54, 18);
            this.m_chkMicturate4.TabIndex = 10000757;
            this.m_chkMicturate4.Text = "血尿";
            this.m_chkMicturate4.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate3
            // 
            this.m_chkMicturate3.AccessibleDescription = "排尿>>尿痛";
            this.m_chkMicturate3.AutoSize = true;
            this.m_chkMicturate3.Location = new System.Drawing.Point(156, 13);
            this.m_chkMicturate3.Name = "m_chkMicturate3";
            this.m_chkMicturate3.Size = new System.Drawing.Size(54, 18);
            this.m_chkMicturate3.TabIndex = 10000747;
            this.m_chkMicturate3.Text = "尿痛";
            this.m_chkMicturate3.UseVisualStyleBackColor = true;
            // 
            // m_chkMicturate2
            // 
            this.m_chkMicturate2.AccessibleDescription = "排尿>>尿频";
            this.m_chkMicturate2.AutoSize = true;
            this.m_chkMicturate2.Location = new System.Drawing.Point(80, 13);
            this.m_chkMicturate2.Name = "m_chkMicturate2";
            this.m_chkMicturate2.Size = new System.Drawing.Size(54, 18);
            this.m_chkMicturate2.TabIndex = 10000737;
            this.m_chkMicturate2.Text = "尿频";
            this.m_chkMicturate2.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 14);
            this.label26.TabIndex = 1;
            this.label26.Text = "排    尿：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(798, 578);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(91, 14);
            this.label28.TabIndex = 10000033;
            this.label28.Text = "——————";
            this.label28.Visible = false;
            // 
            // m_cmdSign
            // 
            this.m_cmdSign.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdSign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSign.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSign.Location = new System.Drawing.Point(193, 69);
            this.m_cmdSign.Name = "m_cmdSign";
            this.m_cmdSign.Size = new System.Drawing.Size(76, 25);
            this.m_cmdSign.TabIndex = 10001237;
            this.m_cmdSign.Tag = "1";
            this.m_cmdSign.Text = "记录护士";
            // 
            // m_txtNurseSign
            // 
            this.m_txtNurseSign.Location = new System.Drawing.Point(267, 70);
            this.m_txtNurseSign.Name = "m_txtNurseSign";
            this.m_txtNurseSign.Size = new System.Drawing.Size(100, 23);
            this.m_txtNurseSign.TabIndex = 10000036;
            // 
            // frmChildInpatienteValuate
            // 
            this.AccessibleDescription = "普儿科入院评估表";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 869);
            this.Controls.Add(this.m_txtNurseSign);
            this.Controls.Add(this.m_cmdSign);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmChildInpatienteValuate";
            this.Text = "普儿科入院评估表";
            this.Controls.SetChildIndex(this.chkModifyWithoutMatk, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.m_cmdModifyPatientInfo, 0);
            this.Controls.SetChildIndex(this.lblCreateDateTitle, 0);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.label28, 0);
            this.Controls.SetChildIndex(this.m_dtpCreateDate, 0);
            this.Controls.SetChildIndex(this.m_cmdSign, 0);
            this.Controls.SetChildIndex(this.m_txtNurseSign, 0);
            this.Controls.SetChildIndex(this.m_trvCreateDate, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox36.ResumeLayout(false);
            this.groupBox36.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox31.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox28.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
