/*
 * Lays out the patient fields, operation-room panels and main tabs of the anaesthesia record form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 麻醉记录
    /// </summary>
    public partial class frmAnaesthesiaRecord : jalmeDor.Ana.Base.Gui.frmAneViewBase
    {
        #region 控件声明

        /// <summary>
        /// Ends with ResumeLayout and EndInit calls that finish the form's batched layout and
        /// initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.m_txtPateintQueryCard.Size = new System.Drawing.Size(141, 26);
            this.m_txtPateintQueryCard.TabIndex = 5;
            this.m_txtPateintQueryCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPateintQueryCard_KeyDown);
            // 
            // m_txtQueryPatientName
            // 
            this.m_txtQueryPatientName.Location = new System.Drawing.Point(77, 200);
            this.m_txtQueryPatientName.Name = "m_txtQueryPatientName";
            this.m_txtQueryPatientName.Size = new System.Drawing.Size(141, 26);
            this.m_txtQueryPatientName.TabIndex = 9;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(24, 168);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(51, 20);
            this.label31.TabIndex = 6;
            this.label31.Text = "住院号";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 201);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 20);
            this.label32.TabIndex = 8;
            this.label32.Text = "病人姓名";
            // 
            // m_txtInHjalririaNO
            // 
            this.m_txtInHjalririaNO.Location = new System.Drawing.Point(77, 166);
            this.m_txtInHjalririaNO.Name = "m_txtInHjalririaNO";
            this.m_txtInHjalririaNO.Size = new System.Drawing.Size(141, 26);
            this.m_txtInHjalririaNO.TabIndex = 7;
            //
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panel5.Controls.Add(this.m_txtPatientCard);
            this.panel5.Controls.Add(this.m_chkEmergency);
            this.panel5.Controls.Add(this.m_txtTerracre);
            this.panel5.Controls.Add(this.label35);
            this.panel5.Controls.Add(this.m_txtPatientName);
            this.panel5.Controls.Add(this.m_cboMonitor);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.m_cboOperRoom);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.m_txtAppDoct);
            this.panel5.Controls.Add(this.lblBedNo);
            this.panel5.Controls.Add(this.lbApplEmp);
            this.panel5.Controls.Add(this.m_txtBedNO);
            this.panel5.Controls.Add(this.m_txtAppDept);
            this.panel5.Controls.Add(this.lbApplDept);
            this.panel5.Controls.Add(this.m_lblAgeTitle);
            this.panel5.Controls.Add(this.m_txtAge);
            this.panel5.Controls.Add(this.m_cboSex);
            this.panel5.Controls.Add(this.lbSex);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.m_ctlInPatientNO);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";  
            this.panel5.Size = new System.Drawing.Size(216, 668);
            this.panel5.TabIndex = 0;
            // 
            // m_txtPatientCard
            // 
            this.m_txtPatientCard.Location = new System.Drawing.Point(70, 13);
            this.m_txtPatientCard.Name = "m_txtPatientCard";
            this.m_txtPatientCard.Size = new System.Drawing.Size(140, 26);
            this.m_txtPatientCard.TabIndex = 1;
            this.m_txtPatientCard.EventCardSelect += new jalmeDor.Ana.Control.Gui.ItemCardSelectHandler(this.m_txtPatientCard_EventSelect);
            this.m_txtPatientCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPatientCard_KeyDown);
            //
            //m_chkEmergency
            //
            this.m_chkEmergency.AutoSize = true;
            this.m_chkEmergency.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_chkEmergency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_chkEmergency.Location = new System.Drawing.Point(4, 427);
            this.m_chkEmergency.Name = "m_chkEmergency";
            this.m_chkEmergency.Size = new System.Drawing.Size(56, 24);
            this.m_chkEmergency.TabIndex = 22;
            this.m_chkEmergency.Text = "急诊";
            this.m_chkEmergency.UseVisualStyleBackColor = true;
            // 
            // m_txtTerracre
            // 
            this.m_txtTerracre.Location = new System.Drawing.Point(70, 380);
            this.m_txtTerracre.Name = "m_txtTerracre";
            this.m_txtTerracre.Size = new System.Drawing.Size(140, 26);
            this.m_txtTerracre.TabIndex = 21;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label35.Location = new System.Drawing.Point(1, 381);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 20);
            this.label35.TabIndex = 20;
            this.label35.Text = "台  次";
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.Location = new System.Drawing.Point(70, 81);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.Size = new System.Drawing.Size(140, 26);
            this.m_txtPatientName.TabIndex = 5;
            // 
            // m_cboMonitor
            // 
            this.m_cboMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboMonitor.Enabled = false;
            this.m_cboMonitor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboMonitor.Location = new System.Drawing.Point(70, 338);
            this.m_cboMonitor.Name = "m_cboMonitor";
            this.m_cboMonitor.Size = new System.Drawing.Size(140, 28);
            this.m_cboMonitor.TabIndex = 19;
            this.m_cboMonitor.SelectedIndexChanged += new System.EventHandler(this.m_cboMonitor_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label21.Location = new System.Drawing.Point(1, 337);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(59, 20);
            this.label21.TabIndex = 18;
            this.label21.Text = "监 护 仪";
            // 
            // m_cboOperRoom
            // 
            this.m_cboOperRoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboOperRoom.Enabled = false;
            this.m_cboOperRoom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboOperRoom.Items.AddRange(new object[] { " " });
            this.m_cboOperRoom.Location = new System.Drawing.Point(70, 298);
            this.m_cboOperRoom.Name = "m_cboOperRoom";
            this.m_cboOperRoom.Size = new System.Drawing.Size(140, 28);
            this.m_cboOperRoom.TabIndex = 17;
            this.m_cboOperRoom.SelectedIndexChanged += new System.EventHandler(this.m_cboOperRoom_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label20.Location = new System.Drawing.Point(1, 301);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 20);
            this.label20.TabIndex = 16;
            this.label20.Text = "手 术 室";
            // 
            // m_txtAppDoct
            // 
            this.m_txtAppDoct.DisplayMember = "";
            this.m_txtAppDoct.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAppDoct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAppDoct.IsEnterShow = true;
            this.m_txtAppDoct.Location = new System.Drawing.Point(70, 266);
            this.m_txtAppDoct.m_objTag = listViewItem1;
            this.m_txtAppDoct.MaxLength = 20;
            this.m_txtAppDoct.Name = "m_txtAppDoct";
            this.m_txtAppDoct.SelectedValue = "";
            this.m_txtAppDoct.Size = new System.Drawing.Size(140, 23);
            this.m_txtAppDoct.TabIndex = 15;
            this.m_txtAppDoct.Tag = listViewItem1;
            // 
            // lblBedNo
            // 
            this.lblBedNo.AutoSize = true;
            this.lblBedNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblBedNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lblBedNo.Location = new System.Drawing.Point(1, 193);
            this.lblBedNo.Name = "lblBedNo";
            this.lblBedNo.Size = new System.Drawing.Size(53, 20);
            this.lblBedNo.TabIndex = 10;
            this.lblBedNo.Text = "床    号";
            // 
            // lbApplEmp
            // 
            this.lbApplEmp.AutoSize = true;
            this.lbApplEmp.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbApplEmp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbApplEmp.Location = new System.Drawing.Point(1, 265);
            this.lbApplEmp.Name = "lbApplEmp";
            this.lbApplEmp.Size = new System.Drawing.Size(65, 20);
            this.lbApplEmp.TabIndex = 14;
            this.lbApplEmp.Text = "申请医生";
            // 
            // m_txtBedNO
            // 
            this.m_txtBedNO.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtBedNO.ImeMode = ImeMode.NoControl;
            this.m_txtBedNO.Location = new System.Drawing.Point(70, 192);
            this.m_txtBedNO.MaxLength = 4;
            this.m_txtBedNO.Name = "m_txtBedNO";
            this.m_txtBedNO.Size = new System.Drawing.Size(140, 26);
            this.m_txtBedNO.TabIndex = 11;
            // 
            // m_txtAppDept
            // 
            this.m_txtAppDept.DisplayMember = "";
            this.m_txtAppDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtAppDept.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtAppDept.IsEnterShow = true;
            this.m_txtAppDept.Location = new System.Drawing.Point(70, 228);
            this.m_txtAppDept.m_objTag = listViewItem2;
            this.m_txtAppDept.MaxLength = 20;
            this.m_txtAppDept.Name = "m_txtAppDept";
            this.m_txtAppDept.SelectedValue = "";
            this.m_txtAppDept.Size = new System.Drawing.Size(140, 23);
            this.m_txtAppDept.TabIndex = 13;
            this.m_txtAppDept.Tag = listViewItem2;
            // 
            // lbApplDept
            // 
            this.lbApplDept.AutoSize = true;
            this.lbApplDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbApplDept.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbApplDept.Location = new System.Drawing.Point(1, 229);
            this.lbApplDept.Name = "lbApplDept";
            this.lbApplDept.Size = new System.Drawing.Size(65, 20);
            this.lbApplDept.TabIndex = 12;
            this.lbApplDept.Text = "申请科室";
            // 
            // m_lblAgeTitle
            // 
            this.m_lblAgeTitle.AutoSize = true;
            this.m_lblAgeTitle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lblAgeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.m_lblAgeTitle.Location = new System.Drawing.Point(1, 157);
            this.m_lblAgeTitle.Name = "m_lblAgeTitle";
            this.m_lblAgeTitle.Size = new System.Drawing.Size(53, 20);
            this.m_lblAgeTitle.TabIndex = 8;
            this.m_lblAgeTitle.Text = "年    龄";
            // 
            // m_txtAge
            // 
            this.m_txtAge.Location = new System.Drawing.Point(70, 156);
            this.m_txtAge.Name = "m_txtAge";
            this.m_txtAge.Size = new System.Drawing.Size(140, 26);
            this.m_txtAge.TabIndex = 9;
            // 
            // m_cboSex
            // 
            this.m_cboSex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboSex.Items.AddRange(new object[] { "男", "女", "未知", "未明" });
            this.m_cboSex.Location = new System.Drawing.Point(70, 118);
            this.m_cboSex.Name = "m_cboSex";
            this.m_cboSex.Size = new System.Drawing.Size(140, 28);
            this.m_cboSex.TabIndex = 7;
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbSex.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.lbSex.Location = new System.Drawing.Point(1, 121);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(53, 20);
            this.lbSex.TabIndex = 6;
            this.lbSex.Text = "性    别";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label19.Location = new System.Drawing.Point(1, 85);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 20);
            this.label19.TabIndex = 4;
            this.label19.Text = "病人姓名";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label18.Location = new System.Drawing.Point(1, 49);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 20);
            this.label18.TabIndex = 2;
            this.label18.Text = "住 院 号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.label8.Location = new System.Drawing.Point(1, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "诊疗卡号";
            // 
            // m_ctlInPatientNO
            // 
            this.m_ctlInPatientNO.Location = new System.Drawing.Point(70, 46);
            this.m_ctlInPatientNO.Name = "m_ctlInPatientNO";
            this.m_ctlInPatientNO.Size = new System.Drawing.Size(140, 26);
            this.m_ctlInPatientNO.TabIndex = 3;
            this.m_ctlInPatientNO.EventSelect += new jalmeDor.Ana.Control.Gui.ItemSelectHandler(this.m_ctlInPatientNO_EventSelect);
            this.m_ctlInPatientNO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ctlInPatientNO_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox10);
            this.panel3.Controls.Add(this.groupBox9);
            this.panel3.Controls.Add(this.groupBox8);
            this.panel3.Location = new System.Drawing.Point(8, 637);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(79, 42);
            this.panel3.TabIndex = 10000025;
            this.panel3.Visible = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox10.Controls.Add(this.m_cmdRefreshOperation);
            this.groupBox10.Controls.Add(this.label11);
            this.groupBox10.Controls.Add(this.m_cboOperationRoom);
            this.groupBox10.Controls.Add(this.m_dtpOperationDate);
            this.groupBox10.Controls.Add(this.m_lsvOperation);
            this.groupBox10.Location = new System.Drawing.Point(27, 18);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(0, 0);
            this.groupBox10.TabIndex = 10000024;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "当天手术";
            //
            //m_cmdRefreshOperation
            //
            this.m_cmdRefreshOperation.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdRefreshOperation.DefaultScheme = true;
            this.m_cmdRefreshOperation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdRefreshOperation.Hint = "";
            this.m_cmdRefreshOperation.Location = new System.Drawing.Point(465, 25);
            this.m_cmdRefreshOperation.Name = "m_cmdRefreshOperation";
            this.m_cmdRefreshOperation.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdRefreshOperation.Size = new System.Drawing.Size(66, 26);
            this.m_cmdRefreshOperation.TabIndex = 10000126;
            this.m_cmdRefreshOperation.Text = "刷新";
            this.m_cmdRefreshOperation.Click += new System.EventHandler(this.m_cmdRefreshOperation_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "手术室：";
            // 
            // m_cboOperationRoom
            // 
            this.m_cboOperationRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboOperationRoom.FormattingEnabled = true;
            this.m_cboOperationRoom.Location = new System.Drawing.Point(85, 25);
            this.m_cboOperationRoom.Name = "m_cboOperationRoom";
            this.m_cboOperationRoom.Size = new System.Drawing.Size(119, 28);
            this.m_cboOperationRoom.TabIndex = 0;
            // 
            // m_dtpOperationDate
            // 
            this.m_dtpOperationDate.Location = new System.Drawing.Point(225, 25);
            this.m_dtpOperationDate.Name = "m_dtpOperationDate";
            this.m_dtpOperationDate.Size = new System.Drawing.Size(175, 26);
            this.m_dtpOperationDate.TabIndex = 480;
            this.m_dtpOperationDate.ValueChanged += new System.EventHandler(this.m_dtpOperationDate_ValueChanged);
            // 
            // m_lsvOperation
            // 
            this.m_lsvOperation.AllowDrop = true;
            this.m_lsvOperation.Anchor =(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_lsvOperation.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvOperation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader46,
            this.columnHeader47,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50});
            this.m_lsvOperation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.m_lsvOperation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvOperation.FullRowSelect = true;
            this.m_lsvOperation.GridLines = true;
            this.m_lsvOperation.HideSelection = false;
            this.m_lsvOperation.Location = new System.Drawing.Point(12, 59);
            this.m_lsvOperation.MultiSelect = false;
            this.m_lsvOperation.Name = "m_lsvOperation";
            this.m_lsvOperation.ShowItemToolTips = true;
            this.m_lsvOperation.Size = new System.Drawing.Size(0, 0);
            this.m_lsvOperation.TabIndex = 479;
            this.m_lsvOperation.UseCompatibleStateImageBehavior = false;
            this.m_lsvOperation.View = System.Windows.Forms.View.Details;
            this.m_lsvOperation.SelectedIndexChanged += new System.EventHandler(this.m_lsvOperation_SelectedIndexChanged);
            this.m_lsvOperation.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvOperation_MouseDoubleClick);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "时间";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "手术间";
            this.columnHeader8.Width = 61;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "台次";
            this.columnHeader27.Width = 50;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "麻醉方法";
            this.columnHeader28.Width = 100;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "麻醉医生";
            this.columnHeader29.Width = 81;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "洗手护士";
            this.columnHeader30.Width = 102;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "巡回护士";
            this.columnHeader39.Width = 94;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "病区";
            this.columnHeader40.Width = 108;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "床号";
            this.columnHeader41.Width = 54;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "姓名";
            this.columnHeader42.Width = 84;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "性别";
            this.columnHeader43.Width = 50;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "年龄";
            this.columnHeader44.Width = 52;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "病人ID";
            this.columnHeader46.Width = 114;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "主要诊断";
            this.columnHeader47.Width = 154;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "手术内容";
            this.columnHeader48.Width = 162;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "主刀医生";
            this.columnHeader49.Width = 92;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "助手";
            this.columnHeader50.Width = 188;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor =(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox9.Controls.Add(this.m_cmdSetOperationRoom);
            this.groupBox9.Controls.Add(this.m_lblOperationRoom);
            this.groupBox9.Controls.Add(this.label7);
            this.groupBox9.Controls.Add(this.m_lblMonitorStatus);
            this.groupBox9.Controls.Add(this.m_chkIsAutoCollect);
            this.groupBox9.Controls.Add(this.lblEquipmentModel1);
            this.groupBox9.Controls.Add(this.lblEquipmentName2);
            this.groupBox9.Controls.Add(this.lblEquipmentModel2);
            this.groupBox9.Controls.Add(this.lblEquipmentName1);
            this.groupBox9.Location = new System.Drawing.Point(69, 63);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(0, 31);
            this.groupBox9.TabIndex = 10000023;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "手术室信息";
            // 
            // m_cmdSetOperationRoom
            // 
            this.m_cmdSetOperationRoom.BackColor = System.Drawing.Color.FromArgb(0, 240, 240, 240);
            this.m_cmdSetOperationRoom.DefaultScheme = true;
            this.m_cmdSetOperationRoom.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSetOperationRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.m_cmdSetOperationRoom.Hint = "";
            this.m_cmdSetOperationRoom.Location = new System.Drawing.Point(28, 20);
            this.m_cmdSetOperationRoom.Name = "m_cmdSetOperationRoom";
            this.m_cmdSetOperationRoom.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSetOperationRoom.Size = new System.Drawing.Size(76, 34);
            this.m_cmdSetOperationRoom.TabIndex = 10000025;
            this.m_cmdSetOperationRoom.Text = "手术室";
            this.m_cmdSetOperationRoom.Click += new System.EventHandler(this.m_cmdSetOperationRoom_Click);
            // 
            // m_lblOperationRoom
            // 
            this.m_lblOperationRoom.AutoSize = true;
            this.m_lblOperationRoom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.m_lblOperationRoom.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_lblOperationRoom.Location = new System.Drawing.Point(129, 29);
            this.m_lblOperationRoom.Name = "m_lblOperationRoom";
            this.m_lblOperationRoom.Size = new System.Drawing.Size(0, 17);
            this.m_lblOperationRoom.TabIndex = 10000024;
            this.m_lblOperationRoom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label7.Location = new System.Drawing.Point(374, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 10000003;
            this.label7.Text = "监护状态：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Visible = false;
            // 
            // m_lblMonitorStatus
            // 
            this.m_lblMonitorStatus.AutoSize = true;
            this.m_lblMonitorStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.m_lblMonitorStatus.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_lblMonitorStatus.Location = new System.Drawing.Point(465, 29);
            this.m_lblMonitorStatus.Name = "m_lblMonitorStatus";
            this.m_lblMonitorStatus.Size = new System.Drawing.Size(0, 17);
            this.m_lblMonitorStatus.TabIndex = 10000022;
            this.m_lblMonitorStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblMonitorStatus.Visible = false;
            // 
            // m_chkIsAutoCollect
            // 
            this.m_chkIsAutoCollect.AutoSize = true;
            this.m_chkIsAutoCollect.Checked = true;
            this.m_chkIsAutoCollect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_chkIsAutoCollect.Enabled = false;
            this.m_chkIsAutoCollect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.m_chkIsAutoCollect.Location = new System.Drawing.Point(29, 111);
            this.m_chkIsAutoCollect.Name = "m_chkIsAutoCollect";
            this.m_chkIsAutoCollect.Size = new System.Drawing.Size(147, 21);
            this.m_chkIsAutoCollect.TabIndex = 10000013;
            this.m_chkIsAutoCollect.Text = "是否自动采集波形参数";
            this.m_chkIsAutoCollect.UseVisualStyleBackColor = true;
            // 
            // lblEquipmentModel1
            // 
            this.lblEquipmentModel1.AutoSize = true;
            this.lblEquipmentModel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblEquipmentModel1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblEquipmentModel1.Location = new System.Drawing.Point(129, 71);
            this.lblEquipmentModel1.Name = "lblEquipmentModel1";
            this.lblEquipmentModel1.Size = new System.Drawing.Size(0, 17);
            this.lblEquipmentModel1.TabIndex = 10000011;
            this.lblEquipmentModel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEquipmentName2
            // 
            this.lblEquipmentName2.AutoSize = true;
            this.lblEquipmentName2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblEquipmentName2.Location = new System.Drawing.Point(374, 71);
            this.lblEquipmentName2.Name = "lblEquipmentName2";
            this.lblEquipmentName2.Size = new System.Drawing.Size(80, 17);
            this.lblEquipmentName2.TabIndex = 10000009;
            this.lblEquipmentName2.Text = "呼吸机型号：";
            this.lblEquipmentName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEquipmentModel2
            // 
            this.lblEquipmentModel2.AutoSize = true;
            this.lblEquipmentModel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblEquipmentModel2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblEquipmentModel2.Location = new System.Drawing.Point(465, 71);
            this.lblEquipmentModel2.Name = "lblEquipmentModel2";
            this.lblEquipmentModel2.Size = new System.Drawing.Size(0, 17);
            this.lblEquipmentModel2.TabIndex = 10000010;
            this.lblEquipmentModel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEquipmentName1
            // 
            this.lblEquipmentName1.AutoSize = true;
            this.lblEquipmentName1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblEquipmentName1.Location = new System.Drawing.Point(29, 71);
            this.lblEquipmentName1.Name = "lblEquipmentName1";
            this.lblEquipmentName1.Size = new System.Drawing.Size(80, 17);
            this.lblEquipmentName1.TabIndex = 10000008;
            this.lblEquipmentName1.Text = "监护仪型号：";
            this.lblEquipmentName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor =(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox8.Controls.Add(this.m_rdbAutoType);
            this.groupBox8.Controls.Add(this.m_rdbDefaultType);
            this.groupBox8.Location = new System.Drawing.Point(104, 17);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(0, 40);
            this.groupBox8.TabIndex = 10000022;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "通气采集方式";
            // 
            // m_rdbAutoType
            // 
            this.m_rdbAutoType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbAutoType.Location = new System.Drawing.Point(29, 29);
            this.m_rdbAutoType.Name = "m_rdbAutoType";
            this.m_rdbAutoType.Size = new System.Drawing.Size(219, 29);
            this.m_rdbAutoType.TabIndex = 10000021;
            this.m_rdbAutoType.Text = "自动方式：自动从监护仪器采集病人呼吸频率数据。";
            // 
            // m_rdbDefaultType
            // 
            this.m_rdbDefaultType.Checked = true;
            this.m_rdbDefaultType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbDefaultType.Location = new System.Drawing.Point(29, 77);
            this.m_rdbDefaultType.Name = "m_rdbDefaultType";
            this.m_rdbDefaultType.Size = new System.Drawing.Size(158, 29);
            this.m_rdbDefaultType.TabIndex = 10000022;
            this.m_rdbDefaultType.TabStop = true;
            this.m_rdbDefaultType.Text = "默认方式：1岁以内 30次,1-3岁 26次,3-8岁 24次,8-14岁 22次,14岁以上 20次.";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPage0);
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Controls.Add(this.tabPage9);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabMain.Location = new System.Drawing.Point(0, 26);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(986, 707);
            this.tabMain.TabIndex = 2;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // frmAnaesthesiaRecord
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(986, 733);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.m_ctlMainStrip);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KeyPreview = true;
            this.Name = "frmAnaesthesiaRecord";
            this.Text = "麻醉记录";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAnaesthesiaRecord_Closing);
            this.Load += new System.EventHandler(this.frmAnaesthesiaRecord_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAnaesthesiaRecord_KeyDown);
            this.Controls.SetChildIndex(this.m_pnlNewBase, 0);
            this.Controls.SetChildIndex(this.m_ctlMainStrip, 0);
            this.Controls.SetChildIndex(this.tabMain, 0);
            this.m_pnlNewBase.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton4)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton3)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton2)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAnaSummary)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdScrubNurse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdCirculatingNurse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAnator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton7)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdOperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton5)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgSelectParm)).EndInit();
            this.m_pnlShowModeSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdModifyStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdStartEmergency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdEmergencySetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdShowGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmdAddParam)).EndInit();
            this.m_gpbParamSelect.ResumeLayout(false);
            this.m_gpbSelectedChangeParams.ResumeLayout(false);
            this.m_gpbSelectedChangeParams.PerformLayout();
            this.m_tbcAnaItem.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_ctlMainStrip.ResumeLayout(false);
            this.m_ctlMainStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlWaveDrawer)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAnaApplInfo)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlImageButton14)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnQuery)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
