namespace jalmeDor.Emr.Doctor.FirstPage.Gui {
    public partial class frmInHjalririaMainRecord_lormedex : jalmeDor.Emr.Base.Gui.frmHRPBaseForm, jalmeDor.Emr.Base.Gui.PublicFunction {
        private void InitializeComponentPart6() {
            this.rdbBUKENDING.AccessibleDescription = "";
            this.rdbBUKENDING.AutoSize = true;
            this.rdbBUKENDING.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbBUKENDING.Location = new System.Drawing.Point(209, 5);
            this.rdbBUKENDING.Name = "rdbBUKENDING";
            this.rdbBUKENDING.Size = new System.Drawing.Size(67, 18);
            this.rdbBUKENDING.TabIndex = 1;
            this.rdbBUKENDING.Text = "不肯定";
            this.rdbBUKENDING.UseVisualStyleBackColor = true;
            this.rdbBUKENDING.CheckedChanged += new System.EventHandler(this.rdbFUHE_CheckedChanged);
            // 
            // rdbBUFUHE
            // 
            this.rdbBUFUHE.AccessibleDescription = "";
            this.rdbBUFUHE.AutoSize = true;
            this.rdbBUFUHE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbBUFUHE.Location = new System.Drawing.Point(141, 4);
            this.rdbBUFUHE.Name = "rdbBUFUHE";
            this.rdbBUFUHE.Size = new System.Drawing.Size(67, 18);
            this.rdbBUFUHE.TabIndex = 1;
            this.rdbBUFUHE.Text = "不符合";
            this.rdbBUFUHE.UseVisualStyleBackColor = true;
            this.rdbBUFUHE.CheckedChanged += new System.EventHandler(this.rdbFUHE_CheckedChanged);
            // 
            // rdbFUHE
            // 
            this.rdbFUHE.AccessibleDescription = "";
            this.rdbFUHE.AutoSize = true;
            this.rdbFUHE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbFUHE.Location = new System.Drawing.Point(87, 4);
            this.rdbFUHE.Name = "rdbFUHE";
            this.rdbFUHE.Size = new System.Drawing.Size(53, 18);
            this.rdbFUHE.TabIndex = 1;
            this.rdbFUHE.Text = "符合";
            this.rdbFUHE.UseVisualStyleBackColor = true;
            this.rdbFUHE.CheckedChanged += new System.EventHandler(this.rdbFUHE_CheckedChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label44.Location = new System.Drawing.Point(3, 6);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(84, 14);
            this.label44.TabIndex = 12;
            this.label44.Text = "门诊与出院:";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label100.Location = new System.Drawing.Point(339, 20);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(49, 14);
            this.label100.TabIndex = 10;
            this.label100.Text = "西医: ";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label101.Location = new System.Drawing.Point(1, 22);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(49, 14);
            this.label101.TabIndex = 10;
            this.label101.Text = "中医: ";
            // 
            // gpbChemotherapyRule
            // 
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapyOther);
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapySpinal);
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapyAbdomen);
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapyThorax);
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapyIntubate);
            this.gpbChemotherapyRule.Controls.Add(this.chkChemotherapyWholeBody);
            this.gpbChemotherapyRule.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbChemotherapyRule.Location = new System.Drawing.Point(6, 283);
            this.gpbChemotherapyRule.Name = "gpbChemotherapyRule";
            this.gpbChemotherapyRule.Size = new System.Drawing.Size(493, 33);
            this.gpbChemotherapyRule.TabIndex = 1000000012;
            this.gpbChemotherapyRule.TabStop = false;
            this.gpbChemotherapyRule.Text = "化疗方法";
            // 
            // chkChemotherapyOther
            // 
            this.chkChemotherapyOther.AccessibleDescription = "化疗方法>>其他";
            this.chkChemotherapyOther.Location = new System.Drawing.Point(370, 12);
            this.chkChemotherapyOther.Name = "chkChemotherapyOther";
            this.chkChemotherapyOther.Size = new System.Drawing.Size(56, 24);
            this.chkChemotherapyOther.TabIndex = 7;
            this.chkChemotherapyOther.Text = "其他";
            // 
            // chkChemotherapySpinal
            // 
            this.chkChemotherapySpinal.AccessibleDescription = "髓注)";
            this.chkChemotherapySpinal.Location = new System.Drawing.Point(296, 12);
            this.chkChemotherapySpinal.Name = "chkChemotherapySpinal";
            this.chkChemotherapySpinal.Size = new System.Drawing.Size(72, 24);
            this.chkChemotherapySpinal.TabIndex = 5;
            this.chkChemotherapySpinal.Text = "髓注";
            // 
            // chkChemotherapyAbdomen
            // 
            this.chkChemotherapyAbdomen.AccessibleDescription = "腹腔注";
            this.chkChemotherapyAbdomen.Location = new System.Drawing.Point(222, 12);
            this.chkChemotherapyAbdomen.Name = "chkChemotherapyAbdomen";
            this.chkChemotherapyAbdomen.Size = new System.Drawing.Size(72, 24);
            this.chkChemotherapyAbdomen.TabIndex = 4;
            this.chkChemotherapyAbdomen.Text = "腹腔注";
            // 
            // chkChemotherapyThorax
            // 
            this.chkChemotherapyThorax.AccessibleDescription = "胸腔注";
            this.chkChemotherapyThorax.Location = new System.Drawing.Point(148, 12);
            this.chkChemotherapyThorax.Name = "chkChemotherapyThorax";
            this.chkChemotherapyThorax.Size = new System.Drawing.Size(72, 24);
            this.chkChemotherapyThorax.TabIndex = 3;
            this.chkChemotherapyThorax.Text = "胸腔注";
            // 
            // chkChemotherapyIntubate
            // 
            this.chkChemotherapyIntubate.AccessibleDescription = "动脉插管";
            this.chkChemotherapyIntubate.Location = new System.Drawing.Point(64, 12);
            this.chkChemotherapyIntubate.Name = "chkChemotherapyIntubate";
            this.chkChemotherapyIntubate.Size = new System.Drawing.Size(82, 24);
            this.chkChemotherapyIntubate.TabIndex = 2;
            this.chkChemotherapyIntubate.Text = "动脉插管";
            // 
            // chkChemotherapyWholeBody
            // 
            this.chkChemotherapyWholeBody.AccessibleDescription = "全化";
            this.chkChemotherapyWholeBody.Location = new System.Drawing.Point(6, 12);
            this.chkChemotherapyWholeBody.Name = "chkChemotherapyWholeBody";
            this.chkChemotherapyWholeBody.Size = new System.Drawing.Size(56, 24);
            this.chkChemotherapyWholeBody.TabIndex = 0;
            this.chkChemotherapyWholeBody.Text = "全化";
            // 
            // gpbChemotherapyMode
            // 
            this.gpbChemotherapyMode.Controls.Add(this.m_rdbOther);
            this.gpbChemotherapyMode.Controls.Add(this.rdbChemotherapyNewMedicine);
            this.gpbChemotherapyMode.Controls.Add(this.rdbChemotherapyAssistant);
            this.gpbChemotherapyMode.Controls.Add(this.rdbChemotherapyAssisantNew);
            this.gpbChemotherapyMode.Controls.Add(this.rdbChemotherapyAppeasement);
            this.gpbChemotherapyMode.Controls.Add(this.rdbChemotherapyCure);
            this.gpbChemotherapyMode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gpbChemotherapyMode.Location = new System.Drawing.Point(82, 250);
            this.gpbChemotherapyMode.Name = "gpbChemotherapyMode";
            this.gpbChemotherapyMode.Size = new System.Drawing.Size(417, 32);
            this.gpbChemotherapyMode.TabIndex = 1000000011;
            this.gpbChemotherapyMode.TabStop = false;
            this.gpbChemotherapyMode.Text = "方式";
            // 
            // m_rdbOther
            // 
            this.m_rdbOther.AccessibleDescription = "化疗>>其他";
            this.m_rdbOther.BackColor = System.Drawing.Color.Transparent;
            this.m_rdbOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_rdbOther.ForeColor = System.Drawing.Color.Black;
            this.m_rdbOther.Location = new System.Drawing.Point(363, 13);
            this.m_rdbOther.Name = "m_rdbOther";
            this.m_rdbOther.Size = new System.Drawing.Size(85, 24);
            this.m_rdbOther.TabIndex = 5;
            this.m_rdbOther.Text = "其他";
            this.m_rdbOther.UseVisualStyleBackColor = false;
            this.m_rdbOther.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // rdbChemotherapyNewMedicine
            // 
            this.rdbChemotherapyNewMedicine.AccessibleDescription = "新药试用";
            this.rdbChemotherapyNewMedicine.BackColor = System.Drawing.Color.Transparent;
            this.rdbChemotherapyNewMedicine.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbChemotherapyNewMedicine.ForeColor = System.Drawing.Color.Black;
            this.rdbChemotherapyNewMedicine.Location = new System.Drawing.Point(282, 13);
            this.rdbChemotherapyNewMedicine.Name = "rdbChemotherapyNewMedicine";
            this.rdbChemotherapyNewMedicine.Size = new System.Drawing.Size(85, 24);
            this.rdbChemotherapyNewMedicine.TabIndex = 4;
            this.rdbChemotherapyNewMedicine.Text = "新药试用";
            this.rdbChemotherapyNewMedicine.UseVisualStyleBackColor = false;
            this.rdbChemotherapyNewMedicine.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // rdbChemotherapyAssistant
            // 
            this.rdbChemotherapyAssistant.AccessibleDescription = "辅助性";
            this.rdbChemotherapyAssistant.BackColor = System.Drawing.Color.Transparent;
            this.rdbChemotherapyAssistant.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbChemotherapyAssistant.ForeColor = System.Drawing.Color.Black;
            this.rdbChemotherapyAssistant.Location = new System.Drawing.Point(217, 13);
            this.rdbChemotherapyAssistant.Name = "rdbChemotherapyAssistant";
            this.rdbChemotherapyAssistant.Size = new System.Drawing.Size(72, 24);
            this.rdbChemotherapyAssistant.TabIndex = 3;
            this.rdbChemotherapyAssistant.Text = "辅助性";
            this.rdbChemotherapyAssistant.UseVisualStyleBackColor = false;
            this.rdbChemotherapyAssistant.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // rdbChemotherapyAssisantNew
            // 
            this.rdbChemotherapyAssisantNew.AccessibleDescription = "新辅助性";
            this.rdbChemotherapyAssisantNew.BackColor = System.Drawing.Color.Transparent;
            this.rdbChemotherapyAssisantNew.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbChemotherapyAssisantNew.ForeColor = System.Drawing.Color.Black;
            this.rdbChemotherapyAssisantNew.Location = new System.Drawing.Point(137, 12);
            this.rdbChemotherapyAssisantNew.Name = "rdbChemotherapyAssisantNew";
            this.rdbChemotherapyAssisantNew.Size = new System.Drawing.Size(92, 24);
            this.rdbChemotherapyAssisantNew.TabIndex = 2;
            this.rdbChemotherapyAssisantNew.Text = "新辅助性";
            this.rdbChemotherapyAssisantNew.UseVisualStyleBackColor = false;
            this.rdbChemotherapyAssisantNew.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // rdbChemotherapyAppeasement
            // 
            this.rdbChemotherapyAppeasement.AccessibleDescription = "姑息性";
            this.rdbChemotherapyAppeasement.BackColor = System.Drawing.Color.Transparent;
            this.rdbChemotherapyAppeasement.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbChemotherapyAppeasement.ForeColor = System.Drawing.Color.Black;
            this.rdbChemotherapyAppeasement.Location = new System.Drawing.Point(70, 11);
            this.rdbChemotherapyAppeasement.Name = "rdbChemotherapyAppeasement";
            this.rdbChemotherapyAppeasement.Size = new System.Drawing.Size(72, 24);
            this.rdbChemotherapyAppeasement.TabIndex = 1;
            this.rdbChemotherapyAppeasement.Text = "姑息性";
            this.rdbChemotherapyAppeasement.UseVisualStyleBackColor = false;
            this.rdbChemotherapyAppeasement.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // rdbChemotherapyCure
            // 
            this.rdbChemotherapyCure.AccessibleDescription = "根治性";
            this.rdbChemotherapyCure.Location = new System.Drawing.Point(4, 11);
            this.rdbChemotherapyCure.Name = "rdbChemotherapyCure";
            this.rdbChemotherapyCure.Size = new System.Drawing.Size(76, 24);
            this.rdbChemotherapyCure.TabIndex = 0;
            this.rdbChemotherapyCure.Text = "根治性";
            this.rdbChemotherapyCure.CheckedChanged += new System.EventHandler(this.ChemotherapyMode_CheckedChanged);
            // 
            // lblChemotherapyTitle
            // 
            this.lblChemotherapyTitle.AutoSize = true;
            this.lblChemotherapyTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChemotherapyTitle.Location = new System.Drawing.Point(5, 238);
            this.lblChemotherapyTitle.Name = "lblChemotherapyTitle";
            this.lblChemotherapyTitle.Size = new System.Drawing.Size(61, 14);
            this.lblChemotherapyTitle.TabIndex = 1000000014;
            this.lblChemotherapyTitle.Text = "II 化疗";
            // 
            // m_txtInstallments
            // 
            this.m_txtInstallments.AccessibleDescription = "分期";
            this.m_txtInstallments.BackColor = System.Drawing.Color.White;
            this.m_txtInstallments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtInstallments.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInstallments.ForeColor = System.Drawing.Color.Black;
            this.m_txtInstallments.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtInstallments.Location = new System.Drawing.Point(708, 214);
            this.m_txtInstallments.m_BlnIgnoreUserInfo = true;
            this.m_txtInstallments.m_BlnPartControl = false;
            this.m_txtInstallments.m_BlnReadOnly = false;
            this.m_txtInstallments.m_BlnUnderLineDST = false;
            this.m_txtInstallments.m_ClrDST = System.Drawing.Color.Red;
            this.m_txtInstallments.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txtInstallments.m_IntCanModifyTime = 6;
            this.m_txtInstallments.m_IntPartControlLength = 0;
            this.m_txtInstallments.m_IntPartControlStartIndex = 0;
            this.m_txtInstallments.m_StrUserID = "";
            this.m_txtInstallments.m_StrUserName = "";
            this.m_txtInstallments.MaxLength = 8000;
            this.m_txtInstallments.Multiline = false;
            this.m_txtInstallments.Name = "m_txtInstallments";
            this.m_txtInstallments.Size = new System.Drawing.Size(78, 21);
            this.m_txtInstallments.TabIndex = 1000000009;
            this.m_txtInstallments.Text = "";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.Location = new System.Drawing.Point(711, 198);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(42, 14);
            this.label34.TabIndex = 1000000008;
            this.label34.Text = "分期:";
            // 
            // m_gbM
            // 
            this.m_gbM.Controls.Add(this.rbdM1);
            this.m_gbM.Controls.Add(this.rbdM0);
            this.m_gbM.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gbM.Location = new System.Drawing.Point(616, 201);
            this.m_gbM.Name = "m_gbM";
            this.m_gbM.Size = new System.Drawing.Size(86, 36);
            this.m_gbM.TabIndex = 1000000007;
            this.m_gbM.TabStop = false;
            this.m_gbM.Text = "M";
            // 
            // rbdM1
            // 
            this.rbdM1.AccessibleDescription = "M1";
            this.rbdM1.Location = new System.Drawing.Point(45, 13);
            this.rbdM1.Name = "rbdM1";
            this.rbdM1.Size = new System.Drawing.Size(28, 24);
            this.rbdM1.TabIndex = 1;
            this.rbdM1.Text = "1";
            this.rbdM1.CheckedChanged += new System.EventHandler(this.m_gbM_CheckedChanged);
            // 
            // rbdM0
            // 
            this.rbdM0.AccessibleDescription = "M0";
            this.rbdM0.Location = new System.Drawing.Point(8, 14);
            this.rbdM0.Name = "rbdM0";
            this.rbdM0.Size = new System.Drawing.Size(31, 24);
            this.rbdM0.TabIndex = 0;
            this.rbdM0.Text = "0";
            this.rbdM0.CheckedChanged += new System.EventHandler(this.m_gbM_CheckedChanged);
            // 
            // m_gbN
            // 
            this.m_gbN.Controls.Add(this.rbdN3);
            this.m_gbN.Controls.Add(this.rbdN2);
            this.m_gbN.Controls.Add(this.rbdN1);
            this.m_gbN.Controls.Add(this.rbdN0);
            this.m_gbN.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gbN.Location = new System.Drawing.Point(460, 201);
            this.m_gbN.Name = "m_gbN";
            this.m_gbN.Size = new System.Drawing.Size(151, 36);
            this.m_gbN.TabIndex = 1000000006;
            this.m_gbN.TabStop = false;
            this.m_gbN.Text = "N";
            // 
            // rbdN3
            // 
            this.rbdN3.AccessibleDescription = "N3";
            this.rbdN3.Location = new System.Drawing.Point(112, 14);
            this.rbdN3.Name = "rbdN3";
            this.rbdN3.Size = new System.Drawing.Size(28, 24);
            this.rbdN3.TabIndex = 3;
            this.rbdN3.Text = "3";
            this.rbdN3.CheckedChanged += new System.EventHandler(this.rbdN0_CheckedChanged);
            // 
            // rbdN2
            // 
            this.rbdN2.AccessibleDescription = "N2";
            this.rbdN2.Location = new System.Drawing.Point(77, 14);
            this.rbdN2.Name = "rbdN2";
            this.rbdN2.Size = new System.Drawing.Size(28, 24);
            this.rbdN2.TabIndex = 2;
            this.rbdN2.Text = "2";
            this.rbdN2.CheckedChanged += new System.EventHandler(this.rbdN0_CheckedChanged);
            // 
            // rbdN1
            // 
            this.rbdN1.AccessibleDescription = "N1";
            this.rbdN1.Location = new System.Drawing.Point(43, 14);
            this.rbdN1.Name = "rbdN1";
            this.rbdN1.Size = new System.Drawing.Size(28, 24);
            this.rbdN1.TabIndex = 1;
            this.rbdN1.Text = "1";
            this.rbdN1.CheckedChanged += new System.EventHandler(this.rbdN0_CheckedChanged);
            // 
            // rbdN0
            // 
            this.rbdN0.AccessibleDescription = "N0";
            this.rbdN0.Location = new System.Drawing.Point(8, 14);
            this.rbdN0.Name = "rbdN0";
            this.rbdN0.Size = new System.Drawing.Size(31, 24);
            this.rbdN0.TabIndex = 0;
            this.rbdN0.Text = "0";
            this.rbdN0.CheckedChanged += new System.EventHandler(this.rbdN0_CheckedChanged);
            // 
            // m_gbT
            // 
            this.m_gbT.Controls.Add(this.rbdt2);
            this.m_gbT.Controls.Add(this.rbdt4);
            this.m_gbT.Controls.Add(this.rbdt3);
            this.m_gbT.Controls.Add(this.rbdt1);
            this.m_gbT.Controls.Add(this.rbdt0);
            this.m_gbT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gbT.Location = new System.Drawing.Point(278, 201);
            this.m_gbT.Name = "m_gbT";
            this.m_gbT.Size = new System.Drawing.Size(176, 36);
            this.m_gbT.TabIndex = 1000000005;
            this.m_gbT.TabStop = false;
            this.m_gbT.Text = "T";
            // 
            // rbdt2
            // 
            this.rbdt2.AccessibleDescription = "T2";
            this.rbdt2.Location = new System.Drawing.Point(75, 15);
            this.rbdt2.Name = "rbdt2";
            this.rbdt2.Size = new System.Drawing.Size(28, 24);
            this.rbdt2.TabIndex = 4;
            this.rbdt2.Text = "2";
            this.rbdt2.CheckedChanged += new System.EventHandler(this.rbdt0_CheckedChanged);
            // 
            // rbdt4
            // 
            this.rbdt4.AccessibleDescription = "T4";
            this.rbdt4.Location = new System.Drawing.Point(144, 14);
            this.rbdt4.Name = "rbdt4";
            this.rbdt4.Size = new System.Drawing.Size(28, 24);
            this.rbdt4.TabIndex = 3;
            this.rbdt4.Text = "4";
            this.rbdt4.CheckedChanged += new System.EventHandler(this.rbdt0_CheckedChanged);
            // 
            // rbdt3
            // 
            this.rbdt3.AccessibleDescription = "T3";
            this.rbdt3.Location = new System.Drawing.Point(109, 15);
            this.rbdt3.Name = "rbdt3";
            this.rbdt3.Size = new System.Drawing.Size(28, 24);
            this.rbdt3.TabIndex = 2;
            this.rbdt3.Text = "3";
            this.rbdt3.CheckedChanged += new System.EventHandler(this.rbdt0_CheckedChanged);
            // 
            // rbdt1
            // 
            this.rbdt1.AccessibleDescription = "T1";
            this.rbdt1.Location = new System.Drawing.Point(41, 15);
            this.rbdt1.Name = "rbdt1";
            this.rbdt1.Size = new System.Drawing.Size(28, 24);
            this.rbdt1.TabIndex = 1;
            this.rbdt1.Text = "1";
            this.rbdt1.CheckedChanged += new System.EventHandler(this.rbdt0_CheckedChanged);
            // 
            // rbdt0
            // 
            this.rbdt0.AccessibleDescription = "T0";
            this.rbdt0.Location = new System.Drawing.Point(6, 14);
            this.rbdt0.Name = "rbdt0";
            this.rbdt0.Size = new System.Drawing.Size(32, 24);
            this.rbdt0.TabIndex = 0;
            this.rbdt0.Text = "0";
            this.rbdt0.CheckedChanged += new System.EventHandler(this.rbdt0_CheckedChanged);
            // 
            // m_gbZhongliu
            // 
            this.m_gbZhongliu.Controls.Add(this.rdblc);
            this.m_gbZhongliu.Controls.Add(this.rdbbl);
            this.m_gbZhongliu.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gbZhongliu.Location = new System.Drawing.Point(101, 201);
            this.m_gbZhongliu.Name = "m_gbZhongliu";
            this.m_gbZhongliu.Size = new System.Drawing.Size(165, 36);
            this.m_gbZhongliu.TabIndex = 1000000004;
            this.m_gbZhongliu.TabStop = false;
            // 
            // rdblc
            // 
            this.rdblc.AccessibleDescription = "肿瘤>>临床";
            this.rdblc.Location = new System.Drawing.Point(84, 14);
            this.rdblc.Name = "rdblc";
            this.rdblc.Size = new System.Drawing.Size(77, 24);
            this.rdblc.TabIndex = 1;
            this.rdblc.Text = "2.C临床";
            this.rdblc.CheckedChanged += new System.EventHandler(this.rdbbl_CheckedChanged);
            // 
            // rdbbl
            // 
            this.rdbbl.AccessibleDescription = "肿瘤>>P病理";
            this.rdbbl.Location = new System.Drawing.Point(4, 14);
            this.rdbbl.Name = "rdbbl";
            this.rdbbl.Size = new System.Drawing.Size(76, 24);
            this.rdbbl.TabIndex = 0;
            this.rdbbl.Text = "1.P病理";
            this.rdbbl.CheckedChanged += new System.EventHandler(this.rdbbl_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(4, 219);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(97, 14);
            this.label35.TabIndex = 1000000003;
            this.label35.Text = "肿瘤分期类型";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel5.Controls.Add(this.radioButton2);
            this.panel5.Controls.Add(this.radioButton1);
            this.panel5.Location = new System.Drawing.Point(79, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 22);
            this.panel5.TabIndex = 30005;
            // 
            // radioButton2
            // 
            this.radioButton2.AccessibleDescription = "手术情况>>无";
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(50, 1);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(40, 18);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "无";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AccessibleDescription = "手术情况>>有";
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(6, 1);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 18);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "有";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.txtZYOther);
            this.tabPage10.Controls.Add(this.label113);
            this.tabPage10.Controls.Add(this.txtZYZLamt);
            this.tabPage10.Controls.Add(this.label92);
            this.tabPage10.Controls.Add(this.lblPatientHistoryNO);
            this.tabPage10.Controls.Add(this.txtZYBZLZHZamt);
            this.tabPage10.Controls.Add(this.txtPatientHistoryNO);
            this.tabPage10.Controls.Add(this.label89);
            this.tabPage10.Controls.Add(this.txtZYBZLAmt);
            this.tabPage10.Controls.Add(this.label88);
            this.tabPage10.Controls.Add(this.txtOtherAmt2);
            this.tabPage10.Controls.Add(this.label19);
            this.tabPage10.Controls.Add(this.txtSurgeonDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.label20);
            this.tabPage10.Controls.Add(this.txtZhongcaoyaoAmt);
            this.tabPage10.Controls.Add(this.txtCheatDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCheckDisposableMaterialPay);
            this.tabPage10.Controls.Add(this.txtCytokinesPay);
            this.tabPage10.Controls.Add(this.txtClottingPay);
            this.tabPage10.Controls.Add(this.txtGlobulinPay);
            this.tabPage10.Controls.Add(this.txtAlbuminsProductPay);
            this.tabPage10.Controls.Add(this.txtAntimicrobialDrugPay);
            this.tabPage10.Controls.Add(this.txtMedicinePay);
            this.tabPage10.Controls.Add(this.txtZYZJ);
            this.tabPage10.Controls.Add(this.txtProprietaryChiMediPay);
            this.tabPage10.Controls.Add(this.label21);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Controls.Add(this.label78);
            this.tabPage10.Controls.Add(this.label99);
            this.tabPage10.Controls.Add(this.label79);
            this.tabPage10.Controls.Add(this.label80);
            this.tabPage10.Controls.Add(this.txtBloodPay);
            this.tabPage10.Controls.Add(this.label81);
            this.tabPage10.Controls.Add(this.label82);
            this.tabPage10.Controls.Add(this.txtPathologicalDiagPay);
            this.tabPage10.Controls.Add(this.label83);
            this.tabPage10.Controls.Add(this.label84);
            this.tabPage10.Controls.Add(this.label85);
            this.tabPage10.Controls.Add(this.label86);
            this.tabPage10.Controls.Add(this.label87);
            this.tabPage10.Controls.Add(this.txtLinchuangzhenduan);
            this.tabPage10.Controls.Add(this.txtImageDiagPay);
            this.tabPage10.Controls.Add(this.txtRecoveredPay);
            this.tabPage10.Controls.Add(this.txtSurgeonPay);
            this.tabPage10.Controls.Add(this.txtAnesthesia);
            this.tabPage10.Controls.Add(this.txtSurgeonTreatPay);
            this.tabPage10.Controls.Add(this.txtLabDiagPay);
            this.tabPage10.Controls.Add(this.label23);
            this.tabPage10.Controls.Add(this.label24);
            this.tabPage10.Controls.Add(this.label25);
            this.tabPage10.Controls.Add(this.label26);
            this.tabPage10.Controls.Add(this.txtBZSS);
            this.tabPage10.Controls.Add(this.txtZYTSTP);
            this.tabPage10.Controls.Add(this.txtZYTSZL);
            this.tabPage10.Controls.Add(this.txtZYGC);
            this.tabPage10.Controls.Add(this.txtZYTN);
            this.tabPage10.Controls.Add(this.txtZYZC);
            this.tabPage10.Controls.Add(this.txtZYGS);
            this.tabPage10.Controls.Add(this.txtZYZD);
            this.tabPage10.Controls.Add(this.txtZYWZ);
            this.tabPage10.Controls.Add(this.label98);
            this.tabPage10.Controls.Add(this.label97);
            this.tabPage10.Controls.Add(this.label96);
            this.tabPage10.Controls.Add(this.label94);
            this.tabPage10.Controls.Add(this.label95);
            this.tabPage10.Controls.Add(this.label93);
            this.tabPage10.Controls.Add(this.label27);
            this.tabPage10.Controls.Add(this.label91);
            this.tabPage10.Controls.Add(this.label28);
            this.tabPage10.Controls.Add(this.label90);
            this.tabPage10.Controls.Add(this.label43);
            this.tabPage10.Controls.Add(this.label29);
            this.tabPage10.Controls.Add(this.txtSelfPay);
            this.tabPage10.Controls.Add(this.txtNormalServPay);
            this.tabPage10.Controls.Add(this.txtNormalOprationPay);
            this.tabPage10.Controls.Add(this.label30);
            this.tabPage10.Controls.Add(this.label31);
            this.tabPage10.Controls.Add(this.txtTotalAmt);
            this.tabPage10.Controls.Add(this.txtPhysicalTherapyPay);
            this.tabPage10.Controls.Add(this.txtNonSurgTreatPay);
            this.tabPage10.Controls.Add(this.txtOtherAmt1);
            this.tabPage10.Controls.Add(this.label32);
            this.tabPage10.Controls.Add(this.label33);
            this.tabPage10.Controls.Add(this.lblTotalAmt);
            this.tabPage10.Controls.Add(this.lblOtherAmt1);
            this.tabPage10.Controls.Add(this.txtNurseAmt);
            this.tabPage10.Controls.Add(this.lblSelfPay);
            this.tabPage10.Controls.Add(this.lblNurseAmt);
            this.tabPage10.Controls.Add(this.gpbLine3);
            this.tabPage10.ImageIndex = 5;
            this.tabPage10.Location = new System.Drawing.Point(4, 23);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(789, 620);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "住院费用";
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Click += new System.EventHandler(this.tabPage10_Click);
            // 
            // txtZYOther
            // 
            this.txtZYOther.AccessibleDescription = "中医其他";
            this.txtZYOther.BackColor = System.Drawing.Color.White;
            this.txtZYOther.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYOther.ForeColor = System.Drawing.Color.Black;
            this.txtZYOther.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYOther.Location = new System.Drawing.Point(534, 120);
            this.txtZYOther.m_BlnIgnoreUserInfo = false;
            this.txtZYOther.m_BlnPartControl = false;
            this.txtZYOther.m_BlnReadOnly = false;
            this.txtZYOther.m_BlnUnderLineDST = false;
            this.txtZYOther.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYOther.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYOther.m_IntCanModifyTime = 6;
            this.txtZYOther.m_IntPartControlLength = 0;
            this.txtZYOther.m_IntPartControlStartIndex = 0;
            this.txtZYOther.m_StrUserID = "";
            this.txtZYOther.m_StrUserName = "";
            this.txtZYOther.MaxLength = 50;
            this.txtZYOther.Multiline = false;
            this.txtZYOther.Name = "txtZYOther";
            this.txtZYOther.Size = new System.Drawing.Size(64, 20);
            this.txtZYOther.TabIndex = 10000232;
            this.txtZYOther.Text = "";
            this.txtZYOther.Visible = false;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(472, 125);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(63, 14);
            this.label113.TabIndex = 10000231;
            this.label113.Text = "中医其他";
            this.label113.Visible = false;
            // 
            // txtZYZLamt
            // 
            this.txtZYZLamt.AccessibleDescription = "中医治疗";
            this.txtZYZLamt.BackColor = System.Drawing.Color.White;
            this.txtZYZLamt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYZLamt.ForeColor = System.Drawing.Color.Black;
            this.txtZYZLamt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYZLamt.Location = new System.Drawing.Point(712, 80);
            this.txtZYZLamt.m_BlnIgnoreUserInfo = false;
            this.txtZYZLamt.m_BlnPartControl = false;
            this.txtZYZLamt.m_BlnReadOnly = false;
            this.txtZYZLamt.m_BlnUnderLineDST = false;
            this.txtZYZLamt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYZLamt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYZLamt.m_IntCanModifyTime = 6;
            this.txtZYZLamt.m_IntPartControlLength = 0;
            this.txtZYZLamt.m_IntPartControlStartIndex = 0;
            this.txtZYZLamt.m_StrUserID = "";
            this.txtZYZLamt.m_StrUserName = "";
            this.txtZYZLamt.MaxLength = 50;
            this.txtZYZLamt.Multiline = false;
            this.txtZYZLamt.Name = "txtZYZLamt";
            this.txtZYZLamt.Size = new System.Drawing.Size(64, 20);
            this.txtZYZLamt.TabIndex = 10000230;
            this.txtZYZLamt.Text = "";
            this.txtZYZLamt.Visible = false;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(650, 83);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(63, 14);
            this.label92.TabIndex = 10000229;
            this.label92.Text = "中医治疗";
            this.label92.Visible = false;
            // 
            // txtZYBZLZHZamt
            // 
            this.txtZYBZLZHZamt.BackColor = System.Drawing.Color.White;
            this.txtZYBZLZHZamt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYBZLZHZamt.ForeColor = System.Drawing.Color.Black;
            this.txtZYBZLZHZamt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYBZLZHZamt.Location = new System.Drawing.Point(164, 19);
            this.txtZYBZLZHZamt.m_BlnIgnoreUserInfo = false;
            this.txtZYBZLZHZamt.m_BlnPartControl = false;
            this.txtZYBZLZHZamt.m_BlnReadOnly = false;
            this.txtZYBZLZHZamt.m_BlnUnderLineDST = false;
            this.txtZYBZLZHZamt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYBZLZHZamt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYBZLZHZamt.m_IntCanModifyTime = 6;
            this.txtZYBZLZHZamt.m_IntPartControlLength = 0;
            this.txtZYBZLZHZamt.m_IntPartControlStartIndex = 0;
            this.txtZYBZLZHZamt.m_StrUserID = "";
            this.txtZYBZLZHZamt.m_StrUserName = "";
            this.txtZYBZLZHZamt.MaxLength = 50;
            this.txtZYBZLZHZamt.Multiline = false;
            this.txtZYBZLZHZamt.Name = "txtZYBZLZHZamt";
            this.txtZYBZLZHZamt.Size = new System.Drawing.Size(64, 20);
            this.txtZYBZLZHZamt.TabIndex = 10000228;
            this.txtZYBZLZHZamt.Text = "";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(29, 22);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(140, 14);
            this.label89.TabIndex = 10000227;
            this.label89.Text = "中医辨证论治会诊费)";
            // 
            // txtZYBZLAmt
            // 
            this.txtZYBZLAmt.BackColor = System.Drawing.Color.White;
            this.txtZYBZLAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZYBZLAmt.ForeColor = System.Drawing.Color.Black;
            this.txtZYBZLAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZYBZLAmt.Location = new System.Drawing.Point(712, -1);
            this.txtZYBZLAmt.m_BlnIgnoreUserInfo = false;
            this.txtZYBZLAmt.m_BlnPartControl = false;
            this.txtZYBZLAmt.m_BlnReadOnly = false;
            this.txtZYBZLAmt.m_BlnUnderLineDST = false;
            this.txtZYBZLAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZYBZLAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZYBZLAmt.m_IntCanModifyTime = 6;
            this.txtZYBZLAmt.m_IntPartControlLength = 0;
            this.txtZYBZLAmt.m_IntPartControlStartIndex = 0;
            this.txtZYBZLAmt.m_StrUserID = "";
            this.txtZYBZLAmt.m_StrUserName = "";
            this.txtZYBZLAmt.MaxLength = 50;
            this.txtZYBZLAmt.Multiline = false;
            this.txtZYBZLAmt.Name = "txtZYBZLAmt";
            this.txtZYBZLAmt.Size = new System.Drawing.Size(64, 20);
            this.txtZYBZLAmt.TabIndex = 10000226;
            this.txtZYBZLAmt.Text = "";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(602, 2);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(112, 14);
            this.label88.TabIndex = 10000225;
            this.label88.Text = "(中医辨证论治费";
            // 
            // txtOtherAmt2
            // 
            this.txtOtherAmt2.BackColor = System.Drawing.Color.White;
            this.txtOtherAmt2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtOtherAmt2.ForeColor = System.Drawing.Color.Black;
            this.txtOtherAmt2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtOtherAmt2.Location = new System.Drawing.Point(712, 199);
            this.txtOtherAmt2.m_BlnIgnoreUserInfo = false;
            this.txtOtherAmt2.m_BlnPartControl = false;
            this.txtOtherAmt2.m_BlnReadOnly = false;
            this.txtOtherAmt2.m_BlnUnderLineDST = false;
            this.txtOtherAmt2.m_ClrDST = System.Drawing.Color.Red;
            this.txtOtherAmt2.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtOtherAmt2.m_IntCanModifyTime = 6;
            this.txtOtherAmt2.m_IntPartControlLength = 0;
            this.txtOtherAmt2.m_IntPartControlStartIndex = 0;
            this.txtOtherAmt2.m_StrUserID = "";
            this.txtOtherAmt2.m_StrUserName = "";
            this.txtOtherAmt2.MaxLength = 50;
            this.txtOtherAmt2.Multiline = false;
            this.txtOtherAmt2.Name = "txtOtherAmt2";
            this.txtOtherAmt2.Size = new System.Drawing.Size(64, 20);
            this.txtOtherAmt2.TabIndex = 10000224;
            this.txtOtherAmt2.Text = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(666, 202);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(49, 14);
            this.label19.TabIndex = 10000223;
            this.label19.Text = "其他费";
            // 
            // txtSurgeonDisposableMaterialPay
            // 
            this.txtSurgeonDisposableMaterialPay.AccessibleDescription = "手术用一次性医用材料费";
            this.txtSurgeonDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtSurgeonDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSurgeonDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtSurgeonDisposableMaterialPay.Location = new System.Drawing.Point(535, 199);
            this.txtSurgeonDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnPartControl = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtSurgeonDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtSurgeonDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtSurgeonDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtSurgeonDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtSurgeonDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtSurgeonDisposableMaterialPay.m_StrUserID = "";
            this.txtSurgeonDisposableMaterialPay.m_StrUserName = "";
            this.txtSurgeonDisposableMaterialPay.MaxLength = 50;
            this.txtSurgeonDisposableMaterialPay.Multiline = false;
            this.txtSurgeonDisposableMaterialPay.Name = "txtSurgeonDisposableMaterialPay";
            this.txtSurgeonDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtSurgeonDisposableMaterialPay.TabIndex = 10000213;
            this.txtSurgeonDisposableMaterialPay.Text = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(365, 183);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 14);
            this.label20.TabIndex = 10000209;
            this.label20.Text = "细胞因子类制品费";
            // 
            // txtZhongcaoyaoAmt
            // 
            this.txtZhongcaoyaoAmt.AccessibleDescription = "中草药费";
            this.txtZhongcaoyaoAmt.BackColor = System.Drawing.Color.White;
            this.txtZhongcaoyaoAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtZhongcaoyaoAmt.ForeColor = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtZhongcaoyaoAmt.Location = new System.Drawing.Point(356, 161);
            this.txtZhongcaoyaoAmt.m_BlnIgnoreUserInfo = false;
            this.txtZhongcaoyaoAmt.m_BlnPartControl = false;
            this.txtZhongcaoyaoAmt.m_BlnReadOnly = false;
            this.txtZhongcaoyaoAmt.m_BlnUnderLineDST = false;
            this.txtZhongcaoyaoAmt.m_ClrDST = System.Drawing.Color.Red;
            this.txtZhongcaoyaoAmt.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtZhongcaoyaoAmt.m_IntCanModifyTime = 6;
            this.txtZhongcaoyaoAmt.m_IntPartControlLength = 0;
            this.txtZhongcaoyaoAmt.m_IntPartControlStartIndex = 0;
            this.txtZhongcaoyaoAmt.m_StrUserID = "";
            this.txtZhongcaoyaoAmt.m_StrUserName = "";
            this.txtZhongcaoyaoAmt.MaxLength = 50;
            this.txtZhongcaoyaoAmt.Multiline = false;
            this.txtZhongcaoyaoAmt.Name = "txtZhongcaoyaoAmt";
            this.txtZhongcaoyaoAmt.Size = new System.Drawing.Size(64, 20);
            this.txtZhongcaoyaoAmt.TabIndex = 10000195;
            this.txtZhongcaoyaoAmt.Text = "";
            // 
            // txtCheatDisposableMaterialPay
            // 
            this.txtCheatDisposableMaterialPay.AccessibleDescription = "治疗用一次性医用材料费";
            this.txtCheatDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheatDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheatDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheatDisposableMaterialPay.Location = new System.Drawing.Point(163, 200);
            this.txtCheatDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtCheatDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheatDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtCheatDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheatDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheatDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheatDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheatDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheatDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheatDisposableMaterialPay.m_StrUserID = "";
            this.txtCheatDisposableMaterialPay.m_StrUserName = "";
            this.txtCheatDisposableMaterialPay.MaxLength = 50;
            this.txtCheatDisposableMaterialPay.Multiline = false;
            this.txtCheatDisposableMaterialPay.Name = "txtCheatDisposableMaterialPay";
            this.txtCheatDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheatDisposableMaterialPay.TabIndex = 10000214;
            this.txtCheatDisposableMaterialPay.Text = "";
            // 
            // txtCheckDisposableMaterialPay
            // 
            this.txtCheckDisposableMaterialPay.AccessibleDescription = "检查用一次性医用材料费";
            this.txtCheckDisposableMaterialPay.BackColor = System.Drawing.Color.White;
            this.txtCheckDisposableMaterialPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheckDisposableMaterialPay.ForeColor = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCheckDisposableMaterialPay.Location = new System.Drawing.Point(712, 177);
            this.txtCheckDisposableMaterialPay.m_BlnIgnoreUserInfo = false;
            this.txtCheckDisposableMaterialPay.m_BlnPartControl = false;
            this.txtCheckDisposableMaterialPay.m_BlnReadOnly = false;
            this.txtCheckDisposableMaterialPay.m_BlnUnderLineDST = false;
            this.txtCheckDisposableMaterialPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCheckDisposableMaterialPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCheckDisposableMaterialPay.m_IntCanModifyTime = 6;
            this.txtCheckDisposableMaterialPay.m_IntPartControlLength = 0;
            this.txtCheckDisposableMaterialPay.m_IntPartControlStartIndex = 0;
            this.txtCheckDisposableMaterialPay.m_StrUserID = "";
            this.txtCheckDisposableMaterialPay.m_StrUserName = "";
            this.txtCheckDisposableMaterialPay.MaxLength = 50;
            this.txtCheckDisposableMaterialPay.Multiline = false;
            this.txtCheckDisposableMaterialPay.Name = "txtCheckDisposableMaterialPay";
            this.txtCheckDisposableMaterialPay.Size = new System.Drawing.Size(64, 20);
            this.txtCheckDisposableMaterialPay.TabIndex = 10000215;
            this.txtCheckDisposableMaterialPay.Text = "";
            // 
            // txtCytokinesPay
            // 
            this.txtCytokinesPay.AccessibleDescription = "细胞因子类制品费";
            this.txtCytokinesPay.BackColor = System.Drawing.Color.White;
            this.txtCytokinesPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCytokinesPay.ForeColor = System.Drawing.Color.Black;
            this.txtCytokinesPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtCytokinesPay.Location = new System.Drawing.Point(485, 180);
            this.txtCytokinesPay.m_BlnIgnoreUserInfo = false;
            this.txtCytokinesPay.m_BlnPartControl = false;
            this.txtCytokinesPay.m_BlnReadOnly = false;
            this.txtCytokinesPay.m_BlnUnderLineDST = false;
            this.txtCytokinesPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtCytokinesPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtCytokinesPay.m_IntCanModifyTime = 6;
            this.txtCytokinesPay.m_IntPartControlLength = 0;
            this.txtCytokinesPay.m_IntPartControlStartIndex = 0;
            this.txtCytokinesPay.m_StrUserID = "";
            this.txtCytokinesPay.m_StrUserName = "";
            this.txtCytokinesPay.MaxLength = 50;
            this.txtCytokinesPay.Multiline = false;
            this.txtCytokinesPay.Name = "txtCytokinesPay";
            this.txtCytokinesPay.Size = new System.Drawing.Size(64, 20);
            this.txtCytokinesPay.TabIndex = 10000212;
            this.txtCytokinesPay.Text = "";
            // 
            // txtClottingPay
            // 
            this.txtClottingPay.AccessibleDescription = "凝血因子类制品费";
            this.txtClottingPay.BackColor = System.Drawing.Color.White;
            this.txtClottingPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtClottingPay.ForeColor = System.Drawing.Color.Black;
            this.txtClottingPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtClottingPay.Location = new System.Drawing.Point(298, 180);
            this.txtClottingPay.m_BlnIgnoreUserInfo = false;
            this.txtClottingPay.m_BlnPartControl = false;
            this.txtClottingPay.m_BlnReadOnly = false;
            this.txtClottingPay.m_BlnUnderLineDST = false;
            this.txtClottingPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtClottingPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtClottingPay.m_IntCanModifyTime = 6;
            this.txtClottingPay.m_IntPartControlLength = 0;
            this.txtClottingPay.m_IntPartControlStartIndex = 0;
            this.txtClottingPay.m_StrUserID = "";
            this.txtClottingPay.m_StrUserName = "";
            this.txtClottingPay.MaxLength = 50;
            this.txtClottingPay.Multiline = false;
            this.txtClottingPay.Name = "txtClottingPay";
            this.txtClottingPay.Size = new System.Drawing.Size(64, 20);
            this.txtClottingPay.TabIndex = 10000220;
            this.txtClottingPay.Text = "";
            // 
            // txtGlobulinPay
            // 
            this.txtGlobulinPay.AccessibleDescription = "球蛋白类制品费";
            this.txtGlobulinPay.BackColor = System.Drawing.Color.White;
            this.txtGlobulinPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGlobulinPay.ForeColor = System.Drawing.Color.Black;
            this.txtGlobulinPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtGlobulinPay.Location = new System.Drawing.Point(114, 180);
            this.txtGlobulinPay.m_BlnIgnoreUserInfo = false;
            this.txtGlobulinPay.m_BlnPartControl = false;
            this.txtGlobulinPay.m_BlnReadOnly = false;
            this.txtGlobulinPay.m_BlnUnderLineDST = false;
            this.txtGlobulinPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtGlobulinPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtGlobulinPay.m_IntCanModifyTime = 6;
            this.txtGlobulinPay.m_IntPartControlLength = 0;
            this.txtGlobulinPay.m_IntPartControlStartIndex = 0;
            this.txtGlobulinPay.m_StrUserID = "";
            this.txtGlobulinPay.m_StrUserName = "";
            this.txtGlobulinPay.MaxLength = 50;
            this.txtGlobulinPay.Multiline = false;
            this.txtGlobulinPay.Name = "txtGlobulinPay";
            this.txtGlobulinPay.Size = new System.Drawing.Size(64, 20);
            this.txtGlobulinPay.TabIndex = 10000221;
            this.txtGlobulinPay.Text = "";
            // 
            // txtAlbuminsProductPay
            // 
            this.txtAlbuminsProductPay.AccessibleDescription = "白蛋白类制品费";
            this.txtAlbuminsProductPay.BackColor = System.Drawing.Color.White;
            this.txtAlbuminsProductPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAlbuminsProductPay.ForeColor = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAlbuminsProductPay.Location = new System.Drawing.Point(713, 160);
            this.txtAlbuminsProductPay.m_BlnIgnoreUserInfo = false;
            this.txtAlbuminsProductPay.m_BlnPartControl = false;
            this.txtAlbuminsProductPay.m_BlnReadOnly = false;
            this.txtAlbuminsProductPay.m_BlnUnderLineDST = false;
            this.txtAlbuminsProductPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAlbuminsProductPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAlbuminsProductPay.m_IntCanModifyTime = 6;
            this.txtAlbuminsProductPay.m_IntPartControlLength = 0;
            this.txtAlbuminsProductPay.m_IntPartControlStartIndex = 0;
            this.txtAlbuminsProductPay.m_StrUserID = "";
            this.txtAlbuminsProductPay.m_StrUserName = "";
            this.txtAlbuminsProductPay.MaxLength = 50;
            this.txtAlbuminsProductPay.Multiline = false;
            this.txtAlbuminsProductPay.Name = "txtAlbuminsProductPay";
            this.txtAlbuminsProductPay.Size = new System.Drawing.Size(64, 20);
            this.txtAlbuminsProductPay.TabIndex = 10000222;
            this.txtAlbuminsProductPay.Text = "";
            // 
            // txtAntimicrobialDrugPay
            // 
            this.txtAntimicrobialDrugPay.AccessibleDescription = "抗菌药物费用";
            this.txtAntimicrobialDrugPay.BackColor = System.Drawing.Color.White;
            this.txtAntimicrobialDrugPay.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAntimicrobialDrugPay.ForeColor = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtAntimicrobialDrugPay.Location = new System.Drawing.Point(534, 141);
            this.txtAntimicrobialDrugPay.m_BlnIgnoreUserInfo = false;
            this.txtAntimicrobialDrugPay.m_BlnPartControl = false;
            this.txtAntimicrobialDrugPay.m_BlnReadOnly = false;
            this.txtAntimicrobialDrugPay.m_BlnUnderLineDST = false;
            this.txtAntimicrobialDrugPay.m_ClrDST = System.Drawing.Color.Red;
            this.txtAntimicrobialDrugPay.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.txtAntimicrobialDrugPay.m_IntCanModifyTime = 6;
            this.txtAntimicrobialDrugPay.m_IntPartControlLength = 0;
            this.txtAntimicrobialDrugPay.m_IntPartControlStartIndex = 0;
            this.txtAntimicrobialDrugPay.m_StrUserID = "";
            this.txtAntimicrobialDrugPay.m_StrUserName = "";
            this.txtAntimicrobialDrugPay.MaxLength = 50;
            this.txtAntimicrobialDrugPay.Multiline = false;
            this.txtAntimicrobialDrugPay.Name = "txtAntimicrobialDrugPay";
            this.txtAntimicrobialDrugPay.Size = new System.Drawing.Size(64, 20);
            this.txtAntimicrobialDrugPay.TabIndex = 10000216;
        }
    }
}
