namespace jalmeDor.Ris.Opr.US.Gui
{
    partial class frmBultrasoundWorkStation_SZ
    {
               /// <summary>
        /// 初始化组件的核心部分
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBultrasoundWorkStation_SZ));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("");
            this.m_tbpPatientInfo.Text = "人员资料";
            this.m_pnlPatInfo.Controls.Add(this.ckb_AutoSwitched);
            this.m_pnlPatInfo.Controls.Add(this.ckb_AutoSave);
            this.m_pnlPatInfo.Controls.Add(this.btn_OpenDependForm);
            this.m_pnlPatInfo.Controls.Add(this.clsUclCheckPart);
            this.m_pnlPatInfo.Controls.Add(this.clsUclPatientInfo);
            this.m_pnlPatInfo.Controls.Add(this.m_txtRecordDate);
            this.m_pnlPatInfo.Controls.Add(this.m_txtAge);
            this.m_pnlPatInfo.Controls.Add(this.m_dtpBirth);
            this.m_pnlPatInfo.Controls.Add(this.m_cboSex);
            this.m_pnlPatInfo.Controls.Add(this.m_txtIDCard);
            this.m_pnlPatInfo.Controls.Add(this.ctlTextBoxItemSelected2);
            this.m_pnlPatInfo.Controls.Add(this.m_txtApplyDoctor);
            this.m_pnlPatInfo.Controls.Add(this.m_txtInPatientID);
            this.m_pnlPatInfo.Controls.Add(this.m_cboInType);
            this.m_pnlPatInfo.Controls.Add(this.m_txtAddress);
            this.m_pnlPatInfo.Controls.Add(this.m_txtName);
            this.m_pnlPatInfo.Controls.Add(this.m_txtDiagnoseAim);
            this.m_pnlPatInfo.Controls.Add(this.m_txtApplyID);
            this.m_pnlPatInfo.Controls.Add(this.m_txtBultraSoundID);
            this.m_pnlPatInfo.Controls.Add(this.m_dtpRecordDate);
            this.m_pnlPatInfo.Controls.Add(this.m_txtCardID);
            this.m_pnlPatInfo.Controls.Add(this.label15);
            this.m_pnlPatInfo.Controls.Add(this.label9);
            this.m_pnlPatInfo.Controls.Add(this.label4);
            this.m_pnlPatInfo.Controls.Add(this.m_txtChargeDetail);
            this.m_pnlPatInfo.Controls.Add(this.ctlTextBoxItemSelected1);
            this.m_pnlPatInfo.Controls.Add(this.label41);
            this.m_pnlPatInfo.Controls.Add(this.label23);
            this.m_pnlPatInfo.Controls.Add(this.m_lblNewInfo);
            this.m_pnlPatInfo.Controls.Add(this.label19);
            this.m_pnlPatInfo.Controls.Add(this.label42);
            this.m_pnlPatInfo.Controls.Add(this.m_txtEyesSaw);
            this.m_pnlPatInfo.Controls.Add(this.label22);
            this.m_pnlPatInfo.Controls.Add(this.label25);
            this.m_pnlPatInfo.Controls.Add(this.m_txtMedicalRecord);
            this.m_pnlPatInfo.Controls.Add(this.m_txtDept);
            this.m_pnlPatInfo.Controls.Add(this.m_txtRemark);
            this.m_pnlPatInfo.Controls.Add(this.m_txtDeliverOrganism);
            this.m_pnlPatInfo.Controls.Add(this.m_btnCall);
            this.m_pnlPatInfo.Controls.Add(this.m_cboCheckRoomList);
            this.m_pnlPatInfo.Controls.Add(this.label40);
            this.m_pnlPatInfo.Controls.Add(this.label26);
            this.m_pnlPatInfo.Controls.Add(this.m_txtTel);
            this.m_pnlPatInfo.Controls.Add(this.m_txtBedNO);
            this.m_pnlPatInfo.Controls.Add(this.m_txtArea);
            this.m_pnlPatInfo.Controls.Add(this.m_txtBinTime);
            this.m_pnlPatInfo.Controls.Add(this.label24);
            this.m_pnlPatInfo.Controls.Add(this.label20);
            this.m_pnlPatInfo.Controls.Add(this.label18);
            this.m_pnlPatInfo.Controls.Add(this.label16);
            this.m_pnlPatInfo.Controls.Add(this.label14);
            this.m_pnlPatInfo.Controls.Add(this.label13);
            this.m_pnlPatInfo.Controls.Add(this.label12);
            this.m_pnlPatInfo.Controls.Add(this.label11);
            this.m_pnlPatInfo.Controls.Add(this.label7);
            this.m_pnlPatInfo.Controls.Add(this.label6);
            this.m_pnlPatInfo.Controls.Add(this.label5);
            this.m_pnlPatInfo.Controls.Add(this.m_lblIDCard_Normal);
            this.m_pnlPatInfo.Controls.Add(this.label1);
            this.m_pnlPatInfo.Controls.Add(this.label17);
            this.m_pnlPatInfo.Controls.Add(this.label10);
            this.m_pnlPatInfo.Controls.Add(this.label8);
            this.m_pnlPatInfo.Controls.Add(this.label30);
            this.m_pnlPatInfo.Controls.Add(this.m_txtDeliverDate);
            this.m_pnlPatInfo.Controls.Add(this.m_dtpDeliverDate);
            this.m_pnlPatInfo.Controls.Add(this.m_txtCheckPart);
            this.m_pnlPatInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlPatInfo.Location = new System.Drawing.Point(4, 4);
            this.m_pnlPatInfo.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlPatInfo.Name = "m_pnlPatInfo";
            this.m_pnlPatInfo.Size = new System.Drawing.Size(1276, 830);
            this.m_pnlPatInfo.TabIndex = 0;
            // 
            // btn_OpenDependForm
            // 
            this.btn_OpenDependForm.BackColor = System.Drawing.Color.White;
            this.btn_OpenDependForm.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_OpenDependForm.FlatAppearance.BorderSize = 0;
            this.btn_OpenDependForm.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.btn_OpenDependForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_OpenDependForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(255)))));
            this.btn_OpenDependForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_OpenDependForm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OpenDependForm.Image = ((System.Drawing.Image)(resources.GetObject("btn_OpenDependForm.Image")));
            this.btn_OpenDependForm.Location = new System.Drawing.Point(120, 568);
            this.btn_OpenDependForm.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OpenDependForm.Name = "btn_OpenDependForm";
            this.btn_OpenDependForm.Size = new System.Drawing.Size(237, 40);
            this.btn_OpenDependForm.TabIndex = 100;
            this.btn_OpenDependForm.Text = "乳腺癌筛查登记表";
            this.btn_OpenDependForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_OpenDependForm.UseVisualStyleBackColor = false;
            this.btn_OpenDependForm.Click += new System.EventHandler(this.btn_OpenDependForm_Click);
            // 
            // clsUclCheckPart
            // 
            this.clsUclCheckPart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.clsUclCheckPart.DataSource = null;
            this.clsUclCheckPart.FilterColumn = "";
            this.clsUclCheckPart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clsUclCheckPart.Location = new System.Drawing.Point(15, 636);
            this.clsUclCheckPart.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.clsUclCheckPart.Name = "clsUclCheckPart";
            this.clsUclCheckPart.Padding = new System.Windows.Forms.Padding(4);
            this.clsUclCheckPart.Size = new System.Drawing.Size(508, 312);
            this.clsUclCheckPart.TabIndex = 117;
            this.clsUclCheckPart.Visible = false;
            this.clsUclCheckPart.UserControlKeyPress += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_CheckPart.KeyPressHandle(this.clsUclCheckPart_UserControlKeyPress);
            this.clsUclCheckPart.UserControlDoubleClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_CheckPart.DoubleClickHandle(this.clsUclCheckPart_UserControlDoubleClick);
            this.clsUclCheckPart.UserControlButtomClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_CheckPart.ButtomClickHandle(this.clsUclCheckPart_UserControlButtomClick);
            this.clsUclCheckPart.Leave += new System.EventHandler(this.clsUclCheckPart_Leave);
            // 
            // clsUclPatientInfo
            // 
            this.clsUclPatientInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.clsUclPatientInfo.IDCard = "";
            this.clsUclPatientInfo.InPatientID = "";
            this.clsUclPatientInfo.Location = new System.Drawing.Point(419, 578);
            this.clsUclPatientInfo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.clsUclPatientInfo.Name = "clsUclPatientInfo";
            this.clsUclPatientInfo.PatCardID = "";
            this.clsUclPatientInfo.PatMobile = "";
            this.clsUclPatientInfo.PatName = "";
            this.clsUclPatientInfo.Size = new System.Drawing.Size(716, 275);
            this.clsUclPatientInfo.TabIndex = 120;
            this.clsUclPatientInfo.Visible = false;
            this.clsUclPatientInfo.UserControlDataGridViewCellDoubleClick += new jalmeDor.Ris.Base.Utility.Gui.clsUcl_PatientInfoSearch.DataGridViewCellDoubleClick(this.clsUclPatientInfo_UserControlDataGridViewCellDoubleClick);
            this.clsUclPatientInfo.Leave += new System.EventHandler(this.clsUclPatientInfo_Leave);
            // 
            // m_txtRecordDate
            // 
            this.m_txtRecordDate.AccessibleDescription = "检查时间";
            this.m_txtRecordDate.AccessibleName = "0";
            this.m_txtRecordDate.BackColor = System.Drawing.Color.White;
            this.m_txtRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRecordDate.Location = new System.Drawing.Point(341, 5);
            this.m_txtRecordDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtRecordDate.MaxLength = 11;
            this.m_txtRecordDate.Name = "m_txtRecordDate";
            this.m_txtRecordDate.ReadOnly = true;
            this.m_txtRecordDate.Size = new System.Drawing.Size(180, 31);
            this.m_txtRecordDate.TabIndex = 71;
            // 
            // m_txtAge
            // 
            this.m_txtAge.AccessibleDescription = "年龄";
            this.m_txtAge.AccessibleName = "0";
            this.m_txtAge.BackColor = System.Drawing.Color.White;
            this.m_txtAge.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAge.Location = new System.Drawing.Point(743, 40);
            this.m_txtAge.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.Size = new System.Drawing.Size(67, 31);
            this.m_txtAge.TabIndex = 77;
            this.m_txtAge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_txtAge.TextChanged += new System.EventHandler(this.m_txtAge_TextChanged);
            this.m_txtAge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            this.m_txtAge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtAge_KeyPress);
            this.m_txtAge.Leave += new System.EventHandler(this.m_txtAge_Leave);
            // 
            // m_cboSex
            // 
            this.m_cboSex.AccessibleDescription = "性别";
            this.m_cboSex.AccessibleName = "0";
            this.m_cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboSex.Items.AddRange(new object[] {
            "男",
            "女",
            "未知",
            ""});
            this.m_cboSex.Location = new System.Drawing.Point(627, 39);
            this.m_cboSex.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboSex.Name = "m_cboSex";
            this.m_cboSex.Size = new System.Drawing.Size(59, 32);
            this.m_cboSex.TabIndex = 76;
            this.m_cboSex.SelectedIndexChanged += new System.EventHandler(this.m_cboSex_SelectedIndexChanged);
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.AccessibleDescription = "病区";
            this.m_txtIDCard.AccessibleName = "0";
            this.m_txtIDCard.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtIDCard.Location = new System.Drawing.Point(341, 76);
            this.m_txtIDCard.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Size = new System.Drawing.Size(180, 31);
            this.m_txtIDCard.TabIndex = 80;
            this.m_txtIDCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtIDCard_KeyDown);
            this.m_txtIDCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtIDCard_KeyPress);
            this.m_txtIDCard.Leave += new System.EventHandler(this.m_txtIDCard_Leave);
            // 
            // ctlTextBoxItemSelected2
            // 
            this.ctlTextBoxItemSelected2.AccessibleDescription = "申请科室";
            this.ctlTextBoxItemSelected2.AccessibleName = "0";
            this.ctlTextBoxItemSelected2.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTextBoxItemSelected2.blEmptyDefaultString = true;
            this.ctlTextBoxItemSelected2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlTextBoxItemSelected2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlTextBoxItemSelected2.BorderWidth = 1;
            this.ctlTextBoxItemSelected2.DisplayMember = "";
            this.ctlTextBoxItemSelected2.EmptyTextTip = null;
            this.ctlTextBoxItemSelected2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlTextBoxItemSelected2.IsEnterShow = true;
            this.ctlTextBoxItemSelected2.IsNullReturn = false;
            this.ctlTextBoxItemSelected2.Location = new System.Drawing.Point(627, 5);
            this.ctlTextBoxItemSelected2.m_objTag = listViewItem2;
            this.ctlTextBoxItemSelected2.Margin = new System.Windows.Forms.Padding(4);
            this.ctlTextBoxItemSelected2.Name = "ctlTextBoxItemSelected2";
            this.ctlTextBoxItemSelected2.SelectedValue = "";
            this.ctlTextBoxItemSelected2.Size = new System.Drawing.Size(105, 31);
            this.ctlTextBoxItemSelected2.TabIndex = 72;
            this.ctlTextBoxItemSelected2.Tag = listViewItem2;
            this.ctlTextBoxItemSelected2.Text = "B超1室";
            this.ctlTextBoxItemSelected2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtApplyDoctor
            // 
            this.m_txtApplyDoctor.AccessibleDescription = "申请医生";
            this.m_txtApplyDoctor.AccessibleName = "0";
            this.m_txtApplyDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtApplyDoctor.blEmptyDefaultString = true;
            this.m_txtApplyDoctor.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtApplyDoctor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtApplyDoctor.BorderWidth = 1;
            this.m_txtApplyDoctor.DisplayMember = "";
            this.m_txtApplyDoctor.EmptyTextTip = null;
            this.m_txtApplyDoctor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtApplyDoctor.IsEnterShow = true;
            this.m_txtApplyDoctor.IsNullReturn = false;
            this.m_txtApplyDoctor.Location = new System.Drawing.Point(627, 149);
            this.m_txtApplyDoctor.m_objTag = listViewItem3;
            this.m_txtApplyDoctor.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtApplyDoctor.Name = "m_txtApplyDoctor";
            this.m_txtApplyDoctor.SelectedValue = "";
            this.m_txtApplyDoctor.Size = new System.Drawing.Size(105, 31);
            this.m_txtApplyDoctor.TabIndex = 89;
            this.m_txtApplyDoctor.Tag = listViewItem3;
            this.m_txtApplyDoctor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtInPatientID
            // 
            this.m_txtInPatientID.AccessibleDescription = "住院号";
            this.m_txtInPatientID.AccessibleName = "0";
            this.m_txtInPatientID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtInPatientID.Location = new System.Drawing.Point(341, 112);
            this.m_txtInPatientID.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtInPatientID.Name = "m_txtInPatientID";
            this.m_txtInPatientID.Size = new System.Drawing.Size(180, 31);
            this.m_txtInPatientID.TabIndex = 83;
            this.m_txtInPatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInPatientID_KeyDown);
            // 
            // m_cboInType
            // 
            this.m_cboInType.AccessibleDescription = "就诊类型";
            this.m_cboInType.AccessibleName = "0";
            this.m_cboInType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboInType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboInType.Items.AddRange(new object[] {
            "门诊",
            "住院",
            "电子病历",
            "体检",
            "其他",
            ""});
            this.m_cboInType.Location = new System.Drawing.Point(120, 75);
            this.m_cboInType.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboInType.Name = "m_cboInType";
            this.m_cboInType.Size = new System.Drawing.Size(127, 32);
            this.m_cboInType.TabIndex = 79;
            this.m_cboInType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtAddress
            // 
            this.m_txtAddress.AccessibleDescription = "联系地址";
            this.m_txtAddress.AccessibleName = "0";
            this.m_txtAddress.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAddress.Location = new System.Drawing.Point(627, 76);
            this.m_txtAddress.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_txtAddress.Size = new System.Drawing.Size(363, 31);
            this.m_txtAddress.TabIndex = 81;
            this.m_txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            this.m_txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtAddress_KeyPress);
            // 
            // m_txtName
            // 
            this.m_txtName.AccessibleDescription = "姓名";
            this.m_txtName.AccessibleName = "0";
            this.m_txtName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtName.Location = new System.Drawing.Point(120, 40);
            this.m_txtName.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(127, 31);
            this.m_txtName.TabIndex = 74;
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtName_KeyDown);
            // 
            // m_txtDiagnoseAim
            // 
            this.m_txtDiagnoseAim.AccessibleDescription = "申请目的";
            this.m_txtDiagnoseAim.AccessibleName = "0";
            this.m_txtDiagnoseAim.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDiagnoseAim.Location = new System.Drawing.Point(120, 184);
            this.m_txtDiagnoseAim.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtDiagnoseAim.MaxLength = 200;
            this.m_txtDiagnoseAim.MinimumSize = new System.Drawing.Size(399, 26);
            this.m_txtDiagnoseAim.Name = "m_txtDiagnoseAim";
            this.m_txtDiagnoseAim.Size = new System.Drawing.Size(985, 31);
            this.m_txtDiagnoseAim.TabIndex = 91;
            this.m_txtDiagnoseAim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtApplyID
            // 
            this.m_txtApplyID.AccessibleDescription = "申请单号";
            this.m_txtApplyID.AccessibleName = "0";
            this.m_txtApplyID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtApplyID.Location = new System.Drawing.Point(120, 149);
            this.m_txtApplyID.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtApplyID.Name = "m_txtApplyID";
            this.m_txtApplyID.Size = new System.Drawing.Size(127, 31);
            this.m_txtApplyID.TabIndex = 87;
            this.m_txtApplyID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtBultraSoundID
            // 
            this.m_txtBultraSoundID.AccessibleDescription = "超声号";
            this.m_txtBultraSoundID.AccessibleName = "0";
            this.m_txtBultraSoundID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.m_txtBultraSoundID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBultraSoundID.Location = new System.Drawing.Point(120, 5);
            this.m_txtBultraSoundID.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtBultraSoundID.Name = "m_txtBultraSoundID";
            this.m_txtBultraSoundID.ReadOnly = true;
            this.m_txtBultraSoundID.Size = new System.Drawing.Size(127, 31);
            this.m_txtBultraSoundID.TabIndex = 70;
            this.m_txtBultraSoundID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_dtpRecordDate
            // 
            this.m_dtpRecordDate.AccessibleDescription = "检查时间";
            this.m_dtpRecordDate.AccessibleName = "0";
            this.m_dtpRecordDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpRecordDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpRecordDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpRecordDate.Location = new System.Drawing.Point(341, 5);
            this.m_dtpRecordDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_dtpRecordDate.Name = "m_dtpRecordDate";
            this.m_dtpRecordDate.Size = new System.Drawing.Size(180, 31);
            this.m_dtpRecordDate.TabIndex = 71;
            this.m_dtpRecordDate.Visible = false;
            this.m_dtpRecordDate.ValueChanged += new System.EventHandler(this.m_dtpRecordDate_ValueChanged);
            this.m_dtpRecordDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtCardID
            // 
            this.m_txtCardID.AccessibleDescription = "诊疗卡号";
            this.m_txtCardID.AccessibleName = "0";
            this.m_txtCardID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCardID.Location = new System.Drawing.Point(120, 112);
            this.m_txtCardID.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtCardID.MaxLength = 20;
            this.m_txtCardID.Name = "m_txtCardID";
            this.m_txtCardID.Size = new System.Drawing.Size(127, 31);
            this.m_txtCardID.TabIndex = 82;
            this.m_txtCardID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCardID_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(567, 44);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(58, 24);
            this.label15.TabIndex = 95;
            this.label15.Text = "*性别:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(29, 116);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 24);
            this.label9.TabIndex = 83;
            this.label9.Text = "诊疗卡号:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(48, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 24);
            this.label4.TabIndex = 72;
            this.label4.Text = "超声号:";
            // 
            // m_txtChargeDetail
            // 
            this.m_txtChargeDetail.AccessibleDescription = "费用明细";
            this.m_txtChargeDetail.AccessibleName = "0";
            this.m_txtChargeDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtChargeDetail.Location = new System.Drawing.Point(120, 508);
            this.m_txtChargeDetail.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtChargeDetail.MinimumSize = new System.Drawing.Size(599, 59);
            this.m_txtChargeDetail.Multiline = true;
            this.m_txtChargeDetail.Name = "m_txtChargeDetail";
            this.m_txtChargeDetail.ReadOnly = true;
            this.m_txtChargeDetail.Size = new System.Drawing.Size(985, 59);
            this.m_txtChargeDetail.TabIndex = 99;
            // 
            // ctlTextBoxItemSelected1
            // 
            this.ctlTextBoxItemSelected1.AccessibleDescription = "申请科室";
            this.ctlTextBoxItemSelected1.AccessibleName = "0";
            this.ctlTextBoxItemSelected1.BackColor = System.Drawing.SystemColors.Window;
            this.ctlTextBoxItemSelected1.blEmptyDefaultString = true;
            this.ctlTextBoxItemSelected1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlTextBoxItemSelected1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlTextBoxItemSelected1.BorderWidth = 1;
            this.ctlTextBoxItemSelected1.DisplayMember = "";
            this.ctlTextBoxItemSelected1.EmptyTextTip = null;
            this.ctlTextBoxItemSelected1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlTextBoxItemSelected1.IsEnterShow = true;
            this.ctlTextBoxItemSelected1.IsNullReturn = false;
            this.ctlTextBoxItemSelected1.Location = new System.Drawing.Point(829, 5);
            this.ctlTextBoxItemSelected1.m_objTag = listViewItem5;
            this.ctlTextBoxItemSelected1.Margin = new System.Windows.Forms.Padding(4);
            this.ctlTextBoxItemSelected1.Name = "ctlTextBoxItemSelected1";
            this.ctlTextBoxItemSelected1.SelectedValue = "";
            this.ctlTextBoxItemSelected1.Size = new System.Drawing.Size(160, 31);
            this.ctlTextBoxItemSelected1.TabIndex = 73;
            this.ctlTextBoxItemSelected1.Tag = listViewItem5;
            this.ctlTextBoxItemSelected1.Text = "B超";
            this.ctlTextBoxItemSelected1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new System.Drawing.Point(29, 508);
            this.label41.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(86, 24);
            this.label41.TabIndex = 63;
            this.label41.Text = "费用明细:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(29, 256);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(86, 24);
            this.label23.TabIndex = 20;
            this.label23.Text = "既往病史:";
            // 
            // m_lblNewInfo
            // 
            this.m_lblNewInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblNewInfo.ForeColor = System.Drawing.Color.Blue;
            this.m_lblNewInfo.Location = new System.Drawing.Point(-11, 10);
            this.m_lblNewInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblNewInfo.Name = "m_lblNewInfo";
            this.m_lblNewInfo.Size = new System.Drawing.Size(92, 22);
            this.m_lblNewInfo.TabIndex = 54;
            this.m_lblNewInfo.Text = "【新单】";
            this.m_lblNewInfo.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(67, 444);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 24);
            this.label19.TabIndex = 16;
            this.label19.Text = "备注:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(737, 9);
            this.label42.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(86, 24);
            this.label42.TabIndex = 115;
            this.label42.Text = "仪器型号:";
            // 
            // m_txtEyesSaw
            // 
            this.m_txtEyesSaw.AccessibleDescription = "肉眼所见";
            this.m_txtEyesSaw.AccessibleName = "0";
            this.m_txtEyesSaw.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtEyesSaw.Location = new System.Drawing.Point(120, 381);
            this.m_txtEyesSaw.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtEyesSaw.MaxLength = 200;
            this.m_txtEyesSaw.MinimumSize = new System.Drawing.Size(599, 59);
            this.m_txtEyesSaw.Multiline = true;
            this.m_txtEyesSaw.Name = "m_txtEyesSaw";
            this.m_txtEyesSaw.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtEyesSaw.Size = new System.Drawing.Size(985, 59);
            this.m_txtEyesSaw.TabIndex = 97;
            this.m_txtEyesSaw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(29, 319);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(86, 24);
            this.label22.TabIndex = 19;
            this.label22.Text = "临床诊断:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(29, 381);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(86, 24);
            this.label25.TabIndex = 42;
            this.label25.Text = "手术所见:";
            // 
            // m_txtMedicalRecord
            // 
            this.m_txtMedicalRecord.AccessibleDescription = "既往病史";
            this.m_txtMedicalRecord.AccessibleName = "0";
            this.m_txtMedicalRecord.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtMedicalRecord.Location = new System.Drawing.Point(120, 256);
            this.m_txtMedicalRecord.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtMedicalRecord.MaxLength = 200;
            this.m_txtMedicalRecord.MinimumSize = new System.Drawing.Size(599, 59);
            this.m_txtMedicalRecord.Multiline = true;
            this.m_txtMedicalRecord.Name = "m_txtMedicalRecord";
            this.m_txtMedicalRecord.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtMedicalRecord.Size = new System.Drawing.Size(985, 59);
            this.m_txtMedicalRecord.TabIndex = 95;
            this.m_txtMedicalRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtDept
            // 
            this.m_txtDept.AccessibleDescription = "申请科室";
            this.m_txtDept.AccessibleName = "0";
            this.m_txtDept.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDept.blEmptyDefaultString = true;
            this.m_txtDept.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDept.BorderWidth = 1;
            this.m_txtDept.DisplayMember = "";
            this.m_txtDept.EmptyTextTip = null;
            this.m_txtDept.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.IsEnterShow = true;
            this.m_txtDept.IsNullReturn = false;
            this.m_txtDept.Location = new System.Drawing.Point(829, 149);
            this.m_txtDept.m_objTag = listViewItem7;
            this.m_txtDept.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.SelectedValue = "";
            this.m_txtDept.Size = new System.Drawing.Size(160, 31);
            this.m_txtDept.TabIndex = 90;
            this.m_txtDept.Tag = listViewItem7;
            this.m_txtDept.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "备注";
            this.m_txtRemark.AccessibleName = "0";
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.Location = new System.Drawing.Point(120, 444);
            this.m_txtRemark.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.MinimumSize = new System.Drawing.Size(599, 59);
            this.m_txtRemark.Multiline = true;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtRemark.Size = new System.Drawing.Size(985, 59);
            this.m_txtRemark.TabIndex = 98;
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtDeliverOrganism
            // 
            this.m_txtDeliverOrganism.AccessibleDescription = "临床诊断";
            this.m_txtDeliverOrganism.AccessibleName = "0";
            this.m_txtDeliverOrganism.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDeliverOrganism.Location = new System.Drawing.Point(120, 319);
            this.m_txtDeliverOrganism.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtDeliverOrganism.MaxLength = 200;
            this.m_txtDeliverOrganism.MinimumSize = new System.Drawing.Size(599, 59);
            this.m_txtDeliverOrganism.Multiline = true;
            this.m_txtDeliverOrganism.Name = "m_txtDeliverOrganism";
            this.m_txtDeliverOrganism.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtDeliverOrganism.Size = new System.Drawing.Size(985, 59);
            this.m_txtDeliverOrganism.TabIndex = 96;
            this.m_txtDeliverOrganism.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_btnCall
            // 
            this.m_btnCall.BackColor = System.Drawing.SystemColors.Info;
            this.m_btnCall.Enabled = false;
            this.m_btnCall.FlatAppearance.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_btnCall.FlatAppearance.BorderSize = 0;
            this.m_btnCall.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.m_btnCall.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.m_btnCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnCall.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCall.ForeColor = System.Drawing.Color.Black;
            this.m_btnCall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnCall.Location = new System.Drawing.Point(884, 5);
            this.m_btnCall.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnCall.Name = "m_btnCall";
            this.m_btnCall.Size = new System.Drawing.Size(107, 32);
            this.m_btnCall.TabIndex = 77;
            this.m_btnCall.Text = "叫号(&C)";
            this.m_btnCall.UseVisualStyleBackColor = false;
            this.m_btnCall.Visible = false;
            // 
            // m_cboCheckRoomList
            // 
            this.m_cboCheckRoomList.AccessibleName = "0";
            this.m_cboCheckRoomList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCheckRoomList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboCheckRoomList.FormattingEnabled = true;
            this.m_cboCheckRoomList.Location = new System.Drawing.Point(627, 4);
            this.m_cboCheckRoomList.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboCheckRoomList.Name = "m_cboCheckRoomList";
            this.m_cboCheckRoomList.Size = new System.Drawing.Size(105, 32);
            this.m_cboCheckRoomList.TabIndex = 73;
            this.m_cboCheckRoomList.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label40.Location = new System.Drawing.Point(537, 9);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(86, 24);
            this.label40.TabIndex = 111;
            this.label40.Text = "检查科室:";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(29, 80);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(86, 24);
            this.label26.TabIndex = 110;
            this.label26.Text = "就诊类型:";
            // 
            // m_txtTel
            // 
            this.m_txtTel.AccessibleDescription = "联系电话";
            this.m_txtTel.AccessibleName = "0";
            this.m_txtTel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtTel.Location = new System.Drawing.Point(341, 40);
            this.m_txtTel.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtTel.MaxLength = 11;
            this.m_txtTel.Name = "m_txtTel";
            this.m_txtTel.Size = new System.Drawing.Size(180, 31);
            this.m_txtTel.TabIndex = 75;
            this.m_txtTel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtTel_KeyDown);
            this.m_txtTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtTel_KeyPress);
            // 
            // m_txtBedNO
            // 
            this.m_txtBedNO.AccessibleDescription = "病床号";
            this.m_txtBedNO.AccessibleName = "0";
            this.m_txtBedNO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBedNO.Location = new System.Drawing.Point(937, 112);
            this.m_txtBedNO.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtBedNO.Name = "m_txtBedNO";
            this.m_txtBedNO.Size = new System.Drawing.Size(52, 31);
            this.m_txtBedNO.TabIndex = 86;
            this.m_txtBedNO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_txtBedNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            this.m_txtBedNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtBedNO_KeyPress);
            // 
            // m_txtArea
            // 
            this.m_txtArea.AccessibleDescription = "病区";
            this.m_txtArea.AccessibleName = "0";
            this.m_txtArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtArea.Location = new System.Drawing.Point(743, 112);
            this.m_txtArea.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtArea.Name = "m_txtArea";
            this.m_txtArea.Size = new System.Drawing.Size(121, 31);
            this.m_txtArea.TabIndex = 85;
            this.m_txtArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtBinTime
            // 
            this.m_txtBinTime.AccessibleDescription = "住院次数";
            this.m_txtBinTime.AccessibleName = "0";
            this.m_txtBinTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBinTime.Location = new System.Drawing.Point(627, 112);
            this.m_txtBinTime.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtBinTime.Name = "m_txtBinTime";
            this.m_txtBinTime.Size = new System.Drawing.Size(59, 31);
            this.m_txtBinTime.TabIndex = 84;
            this.m_txtBinTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_txtBinTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            this.m_txtBinTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtBinTime_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(29, 188);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(86, 24);
            this.label24.TabIndex = 108;
            this.label24.Text = "申请目的:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(21, 225);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(94, 24);
            this.label20.TabIndex = 103;
            this.label20.Text = "*检查部位:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(537, 80);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(86, 24);
            this.label18.TabIndex = 100;
            this.label18.Text = "联系地址:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(687, 44);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 24);
            this.label16.TabIndex = 97;
            this.label16.Text = "*年龄:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(37, 44);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 24);
            this.label14.TabIndex = 92;
            this.label14.Text = "*姓    名:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(877, 116);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 24);
            this.label13.TabIndex = 90;
            this.label13.Text = "床号:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(692, 116);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 24);
            this.label12.TabIndex = 88;
            this.label12.Text = "病区:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(537, 116);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 24);
            this.label11.TabIndex = 86;
            this.label11.Text = "住院次数:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(529, 152);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 24);
            this.label7.TabIndex = 79;
            this.label7.Text = "*申请医师:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(729, 152);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 24);
            this.label6.TabIndex = 76;
            this.label6.Text = "*申请科室:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(29, 151);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 24);
            this.label5.TabIndex = 74;
            this.label5.Text = "申请单号:";
            // 
            // m_lblIDCard_Normal
            // 
            this.m_lblIDCard_Normal.AutoSize = true;
            this.m_lblIDCard_Normal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblIDCard_Normal.Location = new System.Drawing.Point(252, 80);
            this.m_lblIDCard_Normal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblIDCard_Normal.Name = "m_lblIDCard_Normal";
            this.m_lblIDCard_Normal.Size = new System.Drawing.Size(86, 24);
            this.m_lblIDCard_Normal.TabIndex = 123;
            this.m_lblIDCard_Normal.Text = "身份证号:";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "";
            this.label1.AccessibleName = "";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(252, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 24);
            this.label1.TabIndex = 109;
            this.label1.Text = "检查时间:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(245, 44);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(94, 24);
            this.label17.TabIndex = 99;
            this.label17.Text = "*手机号码:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(271, 116);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 24);
            this.label10.TabIndex = 84;
            this.label10.Text = "住院号:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(252, 151);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 24);
            this.label8.TabIndex = 81;
            this.label8.Text = "申请时间:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(811, 45);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(18, 23);
            this.label30.TabIndex = 124;
            this.label30.Text = "*";
            // 
            // m_txtDeliverDate
            // 
            this.m_txtDeliverDate.AccessibleDescription = "申请时间";
            this.m_txtDeliverDate.AccessibleName = "0";
            this.m_txtDeliverDate.BackColor = System.Drawing.Color.White;
            this.m_txtDeliverDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDeliverDate.Location = new System.Drawing.Point(343, 149);
            this.m_txtDeliverDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtDeliverDate.MaxLength = 11;
            this.m_txtDeliverDate.Name = "m_txtDeliverDate";
            this.m_txtDeliverDate.ReadOnly = true;
            this.m_txtDeliverDate.Size = new System.Drawing.Size(180, 31);
            this.m_txtDeliverDate.TabIndex = 88;
            // 
            // m_dtpDeliverDate
            // 
            this.m_dtpDeliverDate.AccessibleDescription = "申请时间";
            this.m_dtpDeliverDate.AccessibleName = "0";
            this.m_dtpDeliverDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpDeliverDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtpDeliverDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpDeliverDate.Location = new System.Drawing.Point(341, 150);
            this.m_dtpDeliverDate.Margin = new System.Windows.Forms.Padding(4);
            this.m_dtpDeliverDate.Name = "m_dtpDeliverDate";
            this.m_dtpDeliverDate.Size = new System.Drawing.Size(180, 31);
            this.m_dtpDeliverDate.TabIndex = 102;
            this.m_dtpDeliverDate.Visible = false;
            this.m_dtpDeliverDate.ValueChanged += new System.EventHandler(this.m_dtpDeliverDate_ValueChanged);
            this.m_dtpDeliverDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPathologyID_KeyDown);
            // 
            // m_txtCheckPart
            // 
            this.m_txtCheckPart.AccessibleDescription = "送检标本";
            this.m_txtCheckPart.AccessibleName = "0";
            this.m_txtCheckPart.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtCheckPart.Location = new System.Drawing.Point(120, 221);
            this.m_txtCheckPart.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtCheckPart.MaxLength = 200;
            this.m_txtCheckPart.MinimumSize = new System.Drawing.Size(611, 26);
            this.m_txtCheckPart.Name = "m_txtCheckPart";
            this.m_txtCheckPart.Size = new System.Drawing.Size(744, 31);
            this.m_txtCheckPart.TabIndex = 92;
            this.m_txtCheckPart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtCheckPart_KeyDown);
            // 
            // m_tbpUltrasonicResults
            // 
            this.m_tbpUltrasonicResults.BackColor = System.Drawing.Color.White;
            this.m_tbpUltrasonicResults.Controls.Add(this.m_tlpResult);
            this.m_tbpUltrasonicResults.Controls.Add(this.m_cboFilter);
            this.m_tbpUltrasonicResults.Controls.Add(this.panel2);
            this.m_tbpUltrasonicResults.Controls.Add(this.m_pnlDocTool);
            this.m_tbpUltrasonicResults.Controls.Add(this.flowLayoutPanel1);
            this.m_tbpUltrasonicResults.Controls.Add(this.m_pnlBI_RADS);
            this.m_tbpUltrasonicResults.Controls.Add(this.m_pnlResultInfo);
            this.m_tbpUltrasonicResults.Location = new System.Drawing.Point(4, 30);
            this.m_tbpUltrasonicResults.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpUltrasonicResults.Name = "m_tbpUltrasonicResults";
            this.m_tbpUltrasonicResults.Padding = new System.Windows.Forms.Padding(4);
            this.m_tbpUltrasonicResults.Size = new System.Drawing.Size(1284, 838);
            this.m_tbpUltrasonicResults.TabIndex = 2;
            this.m_tbpUltrasonicResults.Text = "超声结果";
            // 
            // m_tlpResult
            // 
            this.m_tlpResult.ColumnCount = 2;
            this.m_tlpResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpResult.Controls.Add(this.panel3, 1, 0);
            this.m_tlpResult.Controls.Add(this.m_txtPatholoySaw, 0, 1);
            this.m_tlpResult.Controls.Add(this.m_txtPatholoyDiagnoses, 1, 1);
            this.m_tlpResult.Controls.Add(this.panel1, 0, 0);
            this.m_tlpResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpResult.Location = new System.Drawing.Point(4, 274);
            this.m_tlpResult.Margin = new System.Windows.Forms.Padding(4);
            this.m_tlpResult.Name = "m_tlpResult";
            this.m_tlpResult.RowCount = 2;
            this.m_tlpResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.m_tlpResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpResult.Size = new System.Drawing.Size(1276, 520);
            this.m_tlpResult.TabIndex = 98;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(642, 4);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(4);
            this.panel3.Size = new System.Drawing.Size(630, 37);
            this.panel3.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Left;
            this.label29.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(15, 4);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(97, 29);
            this.label29.TabIndex = 5;
            this.label29.Text = "超声提示:";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Orange;
            this.label27.Dock = System.Windows.Forms.DockStyle.Left;
            this.label27.Location = new System.Drawing.Point(4, 4);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(11, 29);
            this.label27.TabIndex = 4;
            // 
            // m_txtPatholoySaw
            // 
            this.m_txtPatholoySaw.AccessibleDescription = "大体所见";
            this.m_txtPatholoySaw.AccessibleName = "0";
            this.m_txtPatholoySaw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtPatholoySaw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtPatholoySaw.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txtPatholoySaw.Location = new System.Drawing.Point(4, 49);
        }
    }
}
