namespace jalmeDor.Ris.Opr.Confim.Gui
{
    partial class frmPreRegistration
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreRegistration));
            this.m_txtChargeDetail = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.m_txtResult = new System.Windows.Forms.TextBox();
            this.m_txtClinicDianose = new System.Windows.Forms.TextBox();
            this.m_txtRemark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRegisterDate = new System.Windows.Forms.Label();
            this.m_dtpRegisterDate = new System.Windows.Forms.DateTimePicker();
            this.m_txtCheckNo = new System.Windows.Forms.TextBox();
            this.lblCheckNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboMachine = new System.Windows.Forms.ComboBox();
            this.lblCheckPart = new System.Windows.Forms.Label();
            this.m_txtBedNo = new System.Windows.Forms.TextBox();
            this.lblBedNO = new System.Windows.Forms.Label();
            this.m_cmdBook = new PinkieControls.ButtonXP();
            this.m_cmdAlter = new PinkieControls.ButtonXP();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.m_cmdClose = new PinkieControls.ButtonXP();
            this.m_cmdConfirm = new PinkieControls.ButtonXP();
            this.m_dgvLocation = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_txtDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.m_txtLocation = new jalmeDor.Ris.Control.ListViewBox();
            this.m_ctlPatientInfo = new jalmeDor.Ris.Control.ctlPatientInfo();
            this.m_ctlPatientSelector = new jalmeDor.Ris.Control.ctlPatientSelector();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLocation)).BeginInit();
            this.SuspendLayout();
            // 
            // m_txtChargeDetail
            // 
            this.m_txtChargeDetail.AcceptsReturn = true;
            this.m_txtChargeDetail.AccessibleName = "0";
            this.m_txtChargeDetail.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtChargeDetail.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtChargeDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_txtChargeDetail.Location = new System.Drawing.Point(87, 171);
            this.m_txtChargeDetail.MaxLength = 200;
            this.m_txtChargeDetail.Multiline = true;
            this.m_txtChargeDetail.Name = "m_txtChargeDetail";
            this.m_txtChargeDetail.ReadOnly = true;
            this.m_txtChargeDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtChargeDetail.Size = new System.Drawing.Size(783, 62);
            this.m_txtChargeDetail.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(7, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 2074;
            this.label9.Text = "收费信息：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtResult
            // 
            this.m_txtResult.AcceptsReturn = true;
            this.m_txtResult.AccessibleName = "0";
            this.m_txtResult.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_txtResult.Location = new System.Drawing.Point(87, 241);
            this.m_txtResult.MaxLength = 200;
            this.m_txtResult.Multiline = true;
            this.m_txtResult.Name = "m_txtResult";
            this.m_txtResult.ReadOnly = true;
            this.m_txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtResult.Size = new System.Drawing.Size(783, 53);
            this.m_txtResult.TabIndex = 11;
            // 
            // m_txtClinicDianose
            // 
            this.m_txtClinicDianose.AcceptsReturn = true;
            this.m_txtClinicDianose.AccessibleName = "0";
            this.m_txtClinicDianose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtClinicDianose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_txtClinicDianose.Location = new System.Drawing.Point(87, 92);
            this.m_txtClinicDianose.MaxLength = 100;
            this.m_txtClinicDianose.Multiline = true;
            this.m_txtClinicDianose.Name = "m_txtClinicDianose";
            this.m_txtClinicDianose.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtClinicDianose.Size = new System.Drawing.Size(533, 73);
            this.m_txtClinicDianose.TabIndex = 9;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleName = "0";
            this.m_txtRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_txtRemark.Location = new System.Drawing.Point(87, 300);
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.Multiline = true;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_txtRemark.Size = new System.Drawing.Size(783, 65);
            this.m_txtRemark.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(7, 244);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 2072;
            this.label7.Text = "结果诊断：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(7, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 2071;
            this.label4.Text = "临床诊断：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRemark.Location = new System.Drawing.Point(7, 303);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(77, 14);
            this.lblRemark.TabIndex = 2070;
            this.lblRemark.Text = "备    注：";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(7, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 2068;
            this.label1.Text = "送检部门：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(211, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 2069;
            this.label2.Text = "送检医生：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRegisterDate
            // 
            this.lblRegisterDate.AutoSize = true;
            this.lblRegisterDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblRegisterDate.Location = new System.Drawing.Point(385, 67);
            this.lblRegisterDate.Name = "lblRegisterDate";
            this.lblRegisterDate.Size = new System.Drawing.Size(77, 14);
            this.lblRegisterDate.TabIndex = 2067;
            this.lblRegisterDate.Text = "登记时间：";
            this.lblRegisterDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dtpRegisterDate
            // 
            this.m_dtpRegisterDate.AccessibleName = "0";
            this.m_dtpRegisterDate.CustomFormat = "yyyy年MM月dd日 HH:mm";
            this.m_dtpRegisterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpRegisterDate.Location = new System.Drawing.Point(451, 63);
            this.m_dtpRegisterDate.Name = "m_dtpRegisterDate";
            this.m_dtpRegisterDate.Size = new System.Drawing.Size(168, 23);
            this.m_dtpRegisterDate.TabIndex = 8;
            // 
            // m_txtCheckNo
            // 
            this.m_txtCheckNo.AccessibleName = "0";
            this.m_txtCheckNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txtCheckNo.Location = new System.Drawing.Point(87, 64);
            this.m_txtCheckNo.MaxLength = 7;
            this.m_txtCheckNo.Name = "m_txtCheckNo";
            this.m_txtCheckNo.Size = new System.Drawing.Size(119, 23);
            this.m_txtCheckNo.TabIndex = 6;
            this.m_txtCheckNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCheckNo
            // 
            this.lblCheckNo.AutoSize = true;
            this.lblCheckNo.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCheckNo.Location = new System.Drawing.Point(7, 67);
            this.lblCheckNo.Name = "lblCheckNo";
            this.lblCheckNo.Size = new System.Drawing.Size(77, 14);
            this.lblCheckNo.TabIndex = 2066;
            this.lblCheckNo.Text = "检 查 号：";
            this.lblCheckNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label3.Location = new System.Drawing.Point(211, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 2065;
            this.label3.Text = "仪  器：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cboMachine
            // 
            this.m_cboMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMachine.Location = new System.Drawing.Point(278, 64);
            this.m_cboMachine.Name = "m_cboMachine";
            this.m_cboMachine.Size = new System.Drawing.Size(101, 22);
            this.m_cboMachine.TabIndex = 7;
            this.m_cboMachine.SelectedIndexChanged += new System.EventHandler(this.m_cboMachine_SelectedIndexChanged);
            // 
            // lblCheckPart
            // 
            this.lblCheckPart.AutoSize = true;
            this.lblCheckPart.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCheckPart.Location = new System.Drawing.Point(528, 39);
            this.lblCheckPart.Name = "lblCheckPart";
            this.lblCheckPart.Size = new System.Drawing.Size(77, 14);
            this.lblCheckPart.TabIndex = 2064;
            this.lblCheckPart.Text = "检查部位：";
            this.lblCheckPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtBedNo
            // 
            this.m_txtBedNo.AccessibleName = "0";
            this.m_txtBedNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtBedNo.Location = new System.Drawing.Point(451, 35);
            this.m_txtBedNo.Name = "m_txtBedNo";
            this.m_txtBedNo.Size = new System.Drawing.Size(64, 23);
            this.m_txtBedNo.TabIndex = 4;
            // 
            // lblBedNO
            // 
            this.lblBedNO.AutoSize = true;
            this.lblBedNO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBedNO.Location = new System.Drawing.Point(385, 39);
            this.lblBedNO.Name = "lblBedNO";
            this.lblBedNO.Size = new System.Drawing.Size(49, 14);
            this.lblBedNO.TabIndex = 2062;
            this.lblBedNO.Text = "床号：";
            this.lblBedNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmdBook
            // 
            this.m_cmdBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdBook.DefaultScheme = true;
            this.m_cmdBook.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdBook.Enabled = false;
            this.m_cmdBook.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdBook.Hint = "";
            this.m_cmdBook.Location = new System.Drawing.Point(285, 377);
            this.m_cmdBook.Name = "m_cmdBook";
            this.m_cmdBook.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdBook.Size = new System.Drawing.Size(84, 24);
            this.m_cmdBook.TabIndex = 14;
            this.m_cmdBook.Text = "登记(&S)";
            this.m_cmdBook.Click += new System.EventHandler(this.m_cmdBook_Click);
            // 
            // m_cmdAlter
            // 
            this.m_cmdAlter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdAlter.DefaultScheme = true;
            this.m_cmdAlter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdAlter.Enabled = false;
            this.m_cmdAlter.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAlter.Hint = "";
            this.m_cmdAlter.Location = new System.Drawing.Point(398, 377);
            this.m_cmdAlter.Name = "m_cmdAlter";
            this.m_cmdAlter.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdAlter.Size = new System.Drawing.Size(84, 24);
            this.m_cmdAlter.TabIndex = 15;
            this.m_cmdAlter.Text = "修改(&U)";
            this.m_cmdAlter.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdDelete.Enabled = false;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(511, 377);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(84, 24);
            this.m_cmdDelete.TabIndex = 16;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdClose.DefaultScheme = true;
            this.m_cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdClose.Hint = "";
            this.m_cmdClose.Location = new System.Drawing.Point(624, 377);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdClose.Size = new System.Drawing.Size(84, 24);
            this.m_cmdClose.TabIndex = 17;
            this.m_cmdClose.Text = "退出(&Q)";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdConfirm
            // 
            this.m_cmdConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdConfirm.DefaultScheme = true;
            this.m_cmdConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdConfirm.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdConfirm.Hint = "";
            this.m_cmdConfirm.Location = new System.Drawing.Point(172, 377);
            this.m_cmdConfirm.Name = "m_cmdConfirm";
            this.m_cmdConfirm.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdConfirm.Size = new System.Drawing.Size(84, 24);
            this.m_cmdConfirm.TabIndex = 13;
            this.m_cmdConfirm.Text = "申请确认";
            this.m_cmdConfirm.Click += new System.EventHandler(this.m_cmdConfirm_Click);
            // 
            // m_dgvLocation
            // 
            this.m_dgvLocation.AllowUserToAddRows = false;
            this.m_dgvLocation.AllowUserToDeleteRows = false;
            this.m_dgvLocation.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvLocation.ColumnHeadersHeight = 4;
            this.m_dgvLocation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.m_dgvLocation.Location = new System.Drawing.Point(626, 35);
            this.m_dgvLocation.MultiSelect = false;
            this.m_dgvLocation.Name = "m_dgvLocation";
            this.m_dgvLocation.RowTemplate.Height = 23;
            this.m_dgvLocation.Size = new System.Drawing.Size(244, 130);
            this.m_dgvLocation.TabIndex = 5;
            this.m_dgvLocation.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvLocation_CellClick);
            this.m_dgvLocation.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvLocation_CellDoubleClick);
            this.m_dgvLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvLocation_KeyDown);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "部位名称";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_txtDoctor
            // 
            this.m_txtDoctor.AccessibleName = "0";
            this.m_txtDoctor.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDoctor.DisplayMember = "";
            this.m_txtDoctor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDoctor.IsEnterShow = true;
            this.m_txtDoctor.Location = new System.Drawing.Point(278, 35);
            this.m_txtDoctor.m_objTag = listViewItem1;
            this.m_txtDoctor.Name = "m_txtDoctor";
            this.m_txtDoctor.SelectedValue = "";
            this.m_txtDoctor.Size = new System.Drawing.Size(101, 23);
            this.m_txtDoctor.TabIndex = 3;
            this.m_txtDoctor.Tag = listViewItem1;
            // 
            // m_txtDept
            // 
            this.m_txtDept.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtDept.DisplayMember = "";
            this.m_txtDept.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtDept.IsEnterShow = true;
            this.m_txtDept.Location = new System.Drawing.Point(87, 35);
            this.m_txtDept.m_objTag = listViewItem2;
            this.m_txtDept.Name = "m_txtDept";
            this.m_txtDept.SelectedValue = "";
            this.m_txtDept.Size = new System.Drawing.Size(119, 23);
            this.m_txtDept.TabIndex = 2;
            this.m_txtDept.Tag = listViewItem2;
            // 
            // m_txtLocation
            // 
            this.m_txtLocation.AccessibleName = "0";
            this.m_txtLocation.BackColor = System.Drawing.SystemColors.Window;
            this.m_txtLocation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtLocation.intHeight = 200;
            this.m_txtLocation.IsEnterShow = false;
            this.m_txtLocation.isHide = 5;
            this.m_txtLocation.IsTextChangeHideListView = false;
            this.m_txtLocation.isTxt = 0;
            this.m_txtLocation.isUpOrDn = 0;
            this.m_txtLocation.isValuse = 4;
            this.m_txtLocation.Location = new System.Drawing.Point(626, 35);
            this.m_txtLocation.m_IntMaxListLength = 0;
            this.m_txtLocation.m_IsHaveParent = false;
            this.m_txtLocation.m_strParentName = "";
            this.m_txtLocation.Name = "m_txtLocation";
            this.m_txtLocation.SelectedItemBackColor = System.Drawing.Color.ForestGreen;
            this.m_txtLocation.SelectedItemForeColor = System.Drawing.Color.White;
            this.m_txtLocation.Size = new System.Drawing.Size(244, 23);
            this.m_txtLocation.TabIndex = 8;
            this.m_txtLocation.txtValuse = "";
            this.m_txtLocation.VsLeftOrRight = 0;
            this.m_txtLocation.Leave += new System.EventHandler(this.m_txtLocation_Leave);
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlPatientInfo.Location = new System.Drawing.Point(519, 0);
            this.m_ctlPatientInfo.m_BlnAutoQuery = true;
            this.m_ctlPatientInfo.m_BlnPatientSelectable = true;
            this.m_ctlPatientInfo.m_objSetPatientInfoArr = null;
            this.m_ctlPatientInfo.m_strAge = "年龄：";
            this.m_ctlPatientInfo.m_strName = "";
            this.m_ctlPatientInfo.m_strSex = "性别：";
            this.m_ctlPatientInfo.Name = "m_ctlPatientInfo";
            this.m_ctlPatientInfo.Size = new System.Drawing.Size(361, 30);
            this.m_ctlPatientInfo.TabIndex = 1;
            this.m_ctlPatientInfo.PatientNameKeyDownEven += new jalmeDor.Ris.Control.PatientNameKeyDownHandler(this.m_ctlPatientInfo_PatientNameKeyDownEven);
            this.m_ctlPatientInfo.PatientSelected += new jalmeDor.Ris.Control.PatientSelectedHandler(this.m_ctlPatientInfo_PatientSelected);
            // 
            // m_ctlPatientSelector
            // 
            this.m_ctlPatientSelector.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlPatientSelector.Location = new System.Drawing.Point(0, 0);
            this.m_ctlPatientSelector.m_BlnAutoQuery = true;
            this.m_ctlPatientSelector.m_BlnPatientSelectable = true;
            this.m_ctlPatientSelector.m_ObjCurrentPatient = null;
            this.m_ctlPatientSelector.m_strDepartmentName = "";
            this.m_ctlPatientSelector.m_strInPatientID = "";
            this.m_ctlPatientSelector.m_strPatientCardID = "";
            this.m_ctlPatientSelector.Name = "m_ctlPatientSelector";
            this.m_ctlPatientSelector.Size = new System.Drawing.Size(523, 30);
            this.m_ctlPatientSelector.TabIndex = 0;
            this.m_ctlPatientSelector.PatientCardKeyDown += new jalmeDor.Ris.Control.PatitntCardKeyDownHandler(this.m_ctlPatientSelector_PatientCardKeyDown);
            this.m_ctlPatientSelector.InPatientIDKeyDown += new jalmeDor.Ris.Control.InPatientIDKeyDownHandler(this.m_ctlPatientSelector_InPatientIDKeyDown);
            this.m_ctlPatientSelector.PatientSelected += new jalmeDor.Ris.Control.PatientSelectedHandler(this.m_ctlPatientSelector_PatientSelected);
            // 
            // frmPreRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(881, 411);
            this.Controls.Add(this.m_dgvLocation);
            this.Controls.Add(this.m_txtLocation);
            this.Controls.Add(this.m_cmdConfirm);
            this.Controls.Add(this.m_dtpRegisterDate);
            this.Controls.Add(this.m_cmdBook);
            this.Controls.Add(this.m_cmdAlter);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_txtChargeDetail);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.m_txtResult);
            this.Controls.Add(this.m_txtClinicDianose);
            this.Controls.Add(this.m_txtRemark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.m_txtDoctor);
            this.Controls.Add(this.m_txtDept);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblRegisterDate);
            this.Controls.Add(this.m_txtCheckNo);
            this.Controls.Add(this.lblCheckNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_cboMachine);
            this.Controls.Add(this.lblCheckPart);
            this.Controls.Add(this.m_txtBedNo);
            this.Controls.Add(this.lblBedNO);
            this.Controls.Add(this.m_ctlPatientInfo);
            this.Controls.Add(this.m_ctlPatientSelector);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreRegistration";
            this.Text = "预约登记";
            this.Load += new System.EventHandler(this.frmPreRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLocation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Label lblBedNO;
        protected jalmeDor.Ris.Control.ctlPatientSelector m_ctlPatientSelector;
        protected jalmeDor.Ris.Control.ctlPatientInfo m_ctlPatientInfo;
        protected jalmeDor.Ris.Control.ListViewBox m_txtLocation;
        protected System.Windows.Forms.TextBox m_txtChargeDetail;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.TextBox m_txtResult;
        protected System.Windows.Forms.TextBox m_txtClinicDianose;
        protected System.Windows.Forms.TextBox m_txtRemark;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label lblRemark;
        protected jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDoctor;
        protected jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtDept;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label lblRegisterDate;
        protected System.Windows.Forms.DateTimePicker m_dtpRegisterDate;
        protected System.Windows.Forms.TextBox m_txtCheckNo;
        protected System.Windows.Forms.Label lblCheckNo;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.ComboBox m_cboMachine;
        protected System.Windows.Forms.Label lblCheckPart;
        protected System.Windows.Forms.TextBox m_txtBedNo;
        protected PinkieControls.ButtonXP m_cmdBook;
        protected PinkieControls.ButtonXP m_cmdAlter;
        protected PinkieControls.ButtonXP m_cmdDelete;
        protected PinkieControls.ButtonXP m_cmdClose;
        protected PinkieControls.ButtonXP m_cmdConfirm;
        private System.Windows.Forms.DataGridView m_dgvLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
