namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class UCYBCustomerList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCYBCustomerList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.dvgJSQD = new jalmeDor.Base.Control.UCDataGridViewEx();
            this.Colsel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Comdtrt_sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_setl_lv = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Comedcasno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codcla_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copsn_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cogend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobrdy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Contly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Conaty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cocertno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coprfs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cocurr_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coemp_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coposcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Copatn_rlts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coconer_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cohi_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coinsuplc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cosp_psn_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coopsp_diag_caty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coopsp_mdtrt_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_way = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cotrt_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coadm_caty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Coldscg_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cobill_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnModify = new jalmeDor.Base.Control.UCButtonEx();
            this.txtJBBM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.ucButtonEx6 = new jalmeDor.Base.Control.UCButtonEx();
            this.dateStart = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.dateEnd = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDownload = new jalmeDor.Base.Control.UCButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgJSQD)).BeginInit();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.chkAll);
            this.panel1.Controls.Add(this.dvgJSQD);
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1254, 528);
            this.panel1.TabIndex = 0;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(12, 64);
            this.chkAll.Margin = new System.Windows.Forms.Padding(2);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 257;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // dvgJSQD
            // 
            this.dvgJSQD.AllowUserToAddRows = false;
            this.dvgJSQD.AllowUserToDeleteRows = false;
            this.dvgJSQD.AllowUserToResizeRows = false;
            this.dvgJSQD.BackgroundColor = System.Drawing.Color.White;
            this.dvgJSQD.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvgJSQD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dvgJSQD.ColumnHeadersHeight = 30;
            this.dvgJSQD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvgJSQD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Colsel,
            this.Comdtrt_sn,
            this.Cohi_setl_lv,
            this.TYPE,
            this.Cohi_no,
            this.Comedcasno,
            this.Codcla_time,
            this.Copsn_name,
            this.Cogend,
            this.Cobrdy,
            this.Coage,
            this.Contly,
            this.Conaty,
            this.Cocertno,
            this.Coprfs,
            this.Cocurr_addr,
            this.Coemp_name,
            this.Coemp_addr,
            this.Coemp_tel,
            this.Coposcode,
            this.Coconer_name,
            this.Copatn_rlts,
            this.Coconer_addr,
            this.Coconer_tel,
            this.Cohi_type,
            this.Coinsuplc,
            this.Cosp_psn_type,
            this.Coopsp_diag_caty,
            this.Coopsp_mdtrt_date,
            this.Coadm_way,
            this.Cotrt_type,
            this.Coadm_time,
            this.Coadm_caty,
            this.Coldscg_time,
            this.Cobill_no});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dvgJSQD.DefaultCellStyle = dataGridViewCellStyle2;
            this.dvgJSQD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dvgJSQD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dvgJSQD.EnableHeadersVisualStyles = false;
            this.dvgJSQD.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dvgJSQD.Location = new System.Drawing.Point(0, 54);
            this.dvgJSQD.Margin = new System.Windows.Forms.Padding(2);
            this.dvgJSQD.Name = "dvgJSQD";
            this.dvgJSQD.OutSideBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dvgJSQD.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvgJSQD.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dvgJSQD.RowHeadersVisible = false;
            this.dvgJSQD.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(246)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dvgJSQD.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dvgJSQD.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dvgJSQD.RowTemplate.Height = 27;
            this.dvgJSQD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvgJSQD.Size = new System.Drawing.Size(1254, 474);
            this.dvgJSQD.TabIndex = 256;
            this.dvgJSQD.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvgJSQD_CellClick);
            // 
            // Colsel
            // 
            this.Colsel.FalseValue = "F";
            this.Colsel.HeaderText = "     ";
            this.Colsel.MinimumWidth = 30;
            this.Colsel.Name = "Colsel";
            this.Colsel.TrueValue = "T";
            this.Colsel.Width = 35;
            // 
            // Comdtrt_sn
            // 
            this.Comdtrt_sn.DataPropertyName = "mdtrt_id";
            this.Comdtrt_sn.HeaderText = "就医流水号";
            this.Comdtrt_sn.Name = "Comdtrt_sn";
            // 
            // Cohi_setl_lv
            // 
            this.Cohi_setl_lv.DataPropertyName = "hi_setl_lv";
            this.Cohi_setl_lv.HeaderText = "医保结算等级 ";
            this.Cohi_setl_lv.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级"});
            this.Cohi_setl_lv.Name = "Cohi_setl_lv";
            this.Cohi_setl_lv.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cohi_setl_lv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Cohi_setl_lv.Visible = false;
            this.Cohi_setl_lv.Width = 110;
            // 
            // TYPE
            // 
            this.TYPE.DataPropertyName = "TYPE";
            this.TYPE.HeaderText = "门诊/住院";
            this.TYPE.Name = "TYPE";
            this.TYPE.Width = 80;
            // 
            // Cohi_no
            // 
            this.Cohi_no.DataPropertyName = "hi_no";
            this.Cohi_no.HeaderText = "医保编号";
            this.Cohi_no.Name = "Cohi_no";
            this.Cohi_no.Visible = false;
            // 
            // Comedcasno
            // 
            this.Comedcasno.DataPropertyName = "medcasno";
            this.Comedcasno.HeaderText = "病案号";
            this.Comedcasno.Name = "Comedcasno";
            // 
            // Codcla_time
            // 
            this.Codcla_time.DataPropertyName = "dcla_time";
            this.Codcla_time.HeaderText = "申报时间";
            this.Codcla_time.Name = "Codcla_time";
            this.Codcla_time.Width = 120;
            // 
            // Copsn_name
            // 
            this.Copsn_name.DataPropertyName = "psn_name";
            this.Copsn_name.HeaderText = "人员姓名";
            this.Copsn_name.Name = "Copsn_name";
            this.Copsn_name.Width = 80;
            // 
            // Cogend
            // 
            this.Cogend.DataPropertyName = "gend";
            this.Cogend.HeaderText = "性别";
            this.Cogend.Name = "Cogend";
            this.Cogend.Width = 70;
            // 
            // Cobrdy
            // 
            this.Cobrdy.DataPropertyName = "brdy";
            this.Cobrdy.HeaderText = "出生日期";
            this.Cobrdy.Name = "Cobrdy";
            // 
            // Coage
            // 
            this.Coage.DataPropertyName = "age";
            this.Coage.HeaderText = "年龄";
            this.Coage.Name = "Coage";
            this.Coage.Width = 80;
            // 
            // Contly
            // 
            this.Contly.DataPropertyName = "ntly";
            this.Contly.HeaderText = "国籍";
            this.Contly.Name = "Contly";
            this.Contly.Visible = false;
            // 
            // Conaty
            // 
            this.Conaty.DataPropertyName = "naty";
            this.Conaty.HeaderText = "民族";
            this.Conaty.Name = "Conaty";
            this.Conaty.Width = 80;
            // 
            // Cocertno
            // 
            this.Cocertno.DataPropertyName = "certno";
            this.Cocertno.HeaderText = "证件号码";
            this.Cocertno.Name = "Cocertno";
            // 
            // Coprfs
            // 
            this.Coprfs.DataPropertyName = "prfs";
            this.Coprfs.HeaderText = "职业";
            this.Coprfs.Name = "Coprfs";
            this.Coprfs.Visible = false;
            // 
            // Cocurr_addr
            // 
            this.Cocurr_addr.DataPropertyName = "curr_addr";
            this.Cocurr_addr.HeaderText = "现住址";
            this.Cocurr_addr.Name = "Cocurr_addr";
            this.Cocurr_addr.Visible = false;
            // 
            // Coemp_name
            // 
            this.Coemp_name.DataPropertyName = "emp_name";
            this.Coemp_name.HeaderText = "单位名称";
            this.Coemp_name.Name = "Coemp_name";
            this.Coemp_name.Visible = false;
            // 
            // Coemp_addr
            // 
            this.Coemp_addr.DataPropertyName = "emp_addr";
            this.Coemp_addr.HeaderText = "单位地址";
            this.Coemp_addr.Name = "Coemp_addr";
            this.Coemp_addr.Visible = false;
            // 
            // Coemp_tel
            // 
            this.Coemp_tel.DataPropertyName = "emp_tel";
            this.Coemp_tel.HeaderText = "单位电话";
            this.Coemp_tel.Name = "Coemp_tel";
            this.Coemp_tel.Visible = false;
            // 
            // Coposcode
            // 
            this.Coposcode.DataPropertyName = "poscode";
            this.Coposcode.HeaderText = "邮编";
            this.Coposcode.Name = "Coposcode";
            this.Coposcode.Visible = false;
            // 
            // Coconer_name
            // 
            this.Coconer_name.DataPropertyName = "coner_name";
            this.Coconer_name.HeaderText = "联系人姓名";
            this.Coconer_name.Name = "Coconer_name";
            this.Coconer_name.Visible = false;
            // 
            // Copatn_rlts
            // 
            this.Copatn_rlts.DataPropertyName = "patn_rlts";
            this.Copatn_rlts.HeaderText = "与患者关系";
            this.Copatn_rlts.Name = "Copatn_rlts";
            this.Copatn_rlts.Visible = false;
            // 
            // Coconer_addr
            // 
            this.Coconer_addr.DataPropertyName = "coner_addr";
            this.Coconer_addr.HeaderText = "联系人地址";
            this.Coconer_addr.Name = "Coconer_addr";
            this.Coconer_addr.Visible = false;
            // 
            // Coconer_tel
            // 
            this.Coconer_tel.DataPropertyName = "coner_tel";
            this.Coconer_tel.HeaderText = "联系人电话";
            this.Coconer_tel.Name = "Coconer_tel";
            this.Coconer_tel.Visible = false;
            // 
            // Cohi_type
            // 
            this.Cohi_type.DataPropertyName = "paytypename_vchr";
            this.Cohi_type.HeaderText = "医保类型";
            this.Cohi_type.Name = "Cohi_type";
            // 
            // Coinsuplc
            // 
            this.Coinsuplc.DataPropertyName = "insuplc";
            this.Coinsuplc.HeaderText = "参保地";
            this.Coinsuplc.Name = "Coinsuplc";
            this.Coinsuplc.Visible = false;
            // 
            // Cosp_psn_type
            // 
            this.Cosp_psn_type.DataPropertyName = "sp_psn_type";
            this.Cosp_psn_type.HeaderText = "特殊人员类型";
            this.Cosp_psn_type.Name = "Cosp_psn_type";
            this.Cosp_psn_type.Visible = false;
            // 
            // Coopsp_diag_caty
            // 
            this.Coopsp_diag_caty.DataPropertyName = "opsp_diag_caty";
            this.Coopsp_diag_caty.HeaderText = "门诊慢特病诊断";
            this.Coopsp_diag_caty.Name = "Coopsp_diag_caty";
            this.Coopsp_diag_caty.Visible = false;
            // 
            // Coopsp_mdtrt_date
            // 
            this.Coopsp_mdtrt_date.DataPropertyName = "opsp_mdtrt_date";
            this.Coopsp_mdtrt_date.HeaderText = "门诊慢特病就诊日期";
            this.Coopsp_mdtrt_date.Name = "Coopsp_mdtrt_date";
            this.Coopsp_mdtrt_date.Visible = false;
            // 
            // Coadm_way
            // 
            this.Coadm_way.DataPropertyName = "adm_way";
            this.Coadm_way.HeaderText = "入院途径";
            this.Coadm_way.Name = "Coadm_way";
            this.Coadm_way.Visible = false;
            // 
            // Cotrt_type
            // 
            this.Cotrt_type.DataPropertyName = "trt_type";
            this.Cotrt_type.HeaderText = "治疗类别";
            this.Cotrt_type.Name = "Cotrt_type";
            this.Cotrt_type.Visible = false;
            // 
            // Coadm_time
            // 
            this.Coadm_time.DataPropertyName = "adm_time";
            this.Coadm_time.HeaderText = "入院时间";
            this.Coadm_time.Name = "Coadm_time";
            this.Coadm_time.Width = 120;
            // 
            // Coadm_caty
            // 
            this.Coadm_caty.DataPropertyName = "adm_caty";
            this.Coadm_caty.HeaderText = "入院科别";
            this.Coadm_caty.Name = "Coadm_caty";
            this.Coadm_caty.Visible = false;
            // 
            // Coldscg_time
            // 
            this.Coldscg_time.DataPropertyName = "dscg_time";
            this.Coldscg_time.HeaderText = "出院时间";
            this.Coldscg_time.Name = "Coldscg_time";
            this.Coldscg_time.Width = 120;
            // 
            // Cobill_no
            // 
            this.Cobill_no.DataPropertyName = "bill_no";
            this.Cobill_no.HeaderText = "票据号码";
            this.Cobill_no.Name = "Cobill_no";
            this.Cobill_no.Visible = false;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.btnModify);
            this.ucPanelEx1.Controls.Add(this.txtJBBM);
            this.ucPanelEx1.Controls.Add(this.linkLabel1);
            this.ucPanelEx1.Controls.Add(this.ucButtonEx6);
            this.ucPanelEx1.Controls.Add(this.dateStart);
            this.ucPanelEx1.Controls.Add(this.dateEnd);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.btnDownload);
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPanelEx1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Margin = new System.Windows.Forms.Padding(2);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(1254, 54);
            this.ucPanelEx1.TabIndex = 16;
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnModify.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.btnModify.ConerRadius = 5;
            this.btnModify.FlatAppearance.BorderSize = 0;
            this.btnModify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.btnModify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.ImageNameDefalut = "修改";
            this.btnModify.ImageNameMouseMove = "修改";
            this.btnModify.IsRadius = true;
            this.btnModify.IsShowRect = false;
            this.btnModify.Location = new System.Drawing.Point(478, 12);
            this.btnModify.Margin = new System.Windows.Forms.Padding(2);
            this.btnModify.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btnModify.Name = "btnModify";
            this.btnModify.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnModify.RectWidth = 1;
            this.btnModify.Size = new System.Drawing.Size(70, 32);
            this.btnModify.TabIndex = 227;
            this.btnModify.Text = "修改";
            this.btnModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // txtJBBM
            // 
            this.txtJBBM.BackColor = System.Drawing.Color.White;
            this.txtJBBM.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.txtJBBM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJBBM.BorderWidth = 1;
            this.txtJBBM.EmptyTextTip = null;
            this.txtJBBM.Enabled = false;
            this.txtJBBM.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtJBBM.Location = new System.Drawing.Point(639, 18);
            this.txtJBBM.Margin = new System.Windows.Forms.Padding(2);
            this.txtJBBM.Name = "txtJBBM";
            this.txtJBBM.ReadOnly = true;
            this.txtJBBM.Size = new System.Drawing.Size(110, 23);
            this.txtJBBM.TabIndex = 226;
            this.txtJBBM.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(570, 21);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(68, 17);
            this.linkLabel1.TabIndex = 225;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "手术编码：";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ucButtonEx6
            // 
            this.ucButtonEx6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucButtonEx6.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.White;
            this.ucButtonEx6.ConerRadius = 5;
            this.ucButtonEx6.FlatAppearance.BorderSize = 0;
            this.ucButtonEx6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ucButtonEx6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucButtonEx6.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.ucButtonEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.ucButtonEx6.Image = ((System.Drawing.Image)(resources.GetObject("ucButtonEx6.Image")));
            this.ucButtonEx6.ImageNameDefalut = "上传";
            this.ucButtonEx6.ImageNameMouseMove = "上传";
            this.ucButtonEx6.IsRadius = true;
            this.ucButtonEx6.IsShowRect = false;
            this.ucButtonEx6.Location = new System.Drawing.Point(402, 12);
            this.ucButtonEx6.Margin = new System.Windows.Forms.Padding(2);
            this.ucButtonEx6.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.ucButtonEx6.Name = "ucButtonEx6";
            this.ucButtonEx6.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucButtonEx6.RectWidth = 1;
            this.ucButtonEx6.Size = new System.Drawing.Size(70, 32);
            this.ucButtonEx6.TabIndex = 67;
            this.ucButtonEx6.Text = "上传";
            this.ucButtonEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ucButtonEx6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ucButtonEx6.UseVisualStyleBackColor = false;
            this.ucButtonEx6.Click += new System.EventHandler(this.ucButtonEx6_Click);
            // 
            // dateStart
            // 
            this.dateStart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dateStart.CustomFormat = "yyyy-MM-dd";
            this.dateStart.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateStart.Location = new System.Drawing.Point(68, 14);
            this.dateStart.Margin = new System.Windows.Forms.Padding(2);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(116, 25);
            this.dateStart.TabIndex = 11;
            // 
            // dateEnd
            // 
            this.dateEnd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.dateEnd.CustomFormat = "yyyy-MM-dd";
            this.dateEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateEnd.Location = new System.Drawing.Point(199, 14);
            this.dateEnd.Margin = new System.Windows.Forms.Padding(2);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(117, 25);
            this.dateEnd.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(185, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "-";
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDownload.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.btnDownload.ConerRadius = 5;
            this.btnDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.btnDownload.ForeColor = System.Drawing.Color.White;
            this.btnDownload.Image = ((System.Drawing.Image)(resources.GetObject("btnDownload.Image")));
            this.btnDownload.ImageNameDefalut = "查询_白色";
            this.btnDownload.ImageNameMouseMove = "查询_白色";
            this.btnDownload.IsRadius = true;
            this.btnDownload.IsShowRect = true;
            this.btnDownload.Location = new System.Drawing.Point(326, 12);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(2);
            this.btnDownload.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnDownload.RectWidth = 1;
            this.btnDownload.Size = new System.Drawing.Size(70, 32);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "查询";
            this.btnDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 19);
            this.label3.TabIndex = 5;
            this.label3.Text = "查询时间:";
            // 
            // UCYBCustomerList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UCYBCustomerList";
            this.Size = new System.Drawing.Size(1254, 528);
            this.Load += new System.EventHandler(this.UCYBCustomerList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dvgJSQD)).EndInit();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCDateTimePickerEx dateStart;
        private jalmeDor.Base.Control.UCDateTimePickerEx dateEnd;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCButtonEx btnDownload;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCDataGridViewEx dvgJSQD;
        internal jalmeDor.Base.Control.UCButtonEx ucButtonEx6;
        internal System.Windows.Forms.CheckBox chkAll;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJBBM;
        private System.Windows.Forms.LinkLabel linkLabel1;
        internal jalmeDor.Base.Control.UCButtonEx btnModify;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Colsel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comdtrt_sn;
        private System.Windows.Forms.DataGridViewComboBoxColumn Cohi_setl_lv;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cohi_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn Comedcasno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codcla_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copsn_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cogend;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobrdy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Contly;
        private System.Windows.Forms.DataGridViewTextBoxColumn Conaty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cocertno;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coprfs;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cocurr_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coemp_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coposcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Copatn_rlts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coconer_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cohi_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coinsuplc;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cosp_psn_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coopsp_diag_caty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coopsp_mdtrt_date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_way;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cotrt_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coadm_caty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Coldscg_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cobill_no;
    }
}
