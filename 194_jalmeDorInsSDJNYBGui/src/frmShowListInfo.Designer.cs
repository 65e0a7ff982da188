namespace jalmeDor.Ins.SDJNYB.Gui {
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmShowListInfo {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new Panel();
            tabControl1 = new Base.Control.UCTabControlEx();
            tabPage1 = new TabPage();
            panel2 = new Panel();
            txtdays_rinp_flag_31 = new Base.Control.UCTextBoxEx();
            txtdays_rinp_pup_31 = new Base.Control.UCTextBoxEx();
            txtresp_nurs_name = new Base.Control.UCTextBoxEx();
            txtchfpdr_name = new Base.Control.UCTextBoxEx();
            label39 = new Label();
            label40 = new Label();
            label41 = new Label();
            label42 = new Label();
            txtlv1_nurscare_days = new Base.Control.UCTextBoxEx();
            txtlv3_nurscare_days = new Base.Control.UCTextBoxEx();
            txtscd_nurscare_days = new Base.Control.UCTextBoxEx();
            label33 = new Label();
            label35 = new Label();
            label37 = new Label();
            txtspga_nurscar = new Base.Control.UCTextBoxEx();
            label38 = new Label();
            txtotp_tcm_dise = new Base.Control.UCTextBoxEx();
            linkLabel2 = new System.Windows.Forms.LinkLabel();
            txtotp_wm_dise = new Base.Control.UCTextBoxEx();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            txtdscg_caty = new Base.Control.UCTextBoxEx();
            label34 = new Label();
            txtdscg_time = new Base.Control.UCTextBoxEx();
            label36 = new Label();
            cmbtrt_type = new Base.Control.UCComboBoxEx();
            txtadm_caty = new Base.Control.UCTextBoxEx();
            txtact_ipt_days = new Base.Control.UCTextBoxEx();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            txtadm_time = new Base.Control.UCTextBoxEx();
            label32 = new Label();
            txtinsuplc = new Base.Control.UCTextBoxEx();
            txtopsp_mdtrt_date = new Base.Control.UCTextBoxEx();
            txtopsp_diag_ca = new Base.Control.UCTextBoxEx();
            label25 = new Label();
            label26 = new Label();
            label27 = new Label();
            txthi_type = new Base.Control.UCTextBoxEx();
            label28 = new Label();
            txtpatn_rlts = new Base.Control.UCTextBoxEx();
            txtconer_tel = new Base.Control.UCTextBoxEx();
            txtconer_addr = new Base.Control.UCTextBoxEx();
            label21 = new Label();
            label22 = new Label();
            label23 = new Label();
            txtconer_name = new Base.Control.UCTextBoxEx();
            label24 = new Label();
            txtemp_addr = new Base.Control.UCTextBoxEx();
            txtposcode = new Base.Control.UCTextBoxEx();
            txtemp_tel = new Base.Control.UCTextBoxEx();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            txtemp_name = new Base.Control.UCTextBoxEx();
            label20 = new Label();
            txtcurr_addr_provcode = new Base.Control.UCTextBoxEx();
            txtcurr_addr_cotycode = new Base.Control.UCTextBoxEx();
            txtcurr_addr_rdgncode = new Base.Control.UCTextBoxEx();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            txtcurr_addr = new Base.Control.UCTextBoxEx();
            label16 = new Label();
            txtntly = new Base.Control.UCTextBoxEx();
            txtprfs = new Base.Control.UCTextBoxEx();
            label9 = new Label();
            txtcertno = new Base.Control.UCTextBoxEx();
            label10 = new Label();
            label11 = new Label();
            txtnaty = new Base.Control.UCTextBoxEx();
            label12 = new Label();
            txtage = new Base.Control.UCTextBoxEx();
            txtbrdy = new Base.Control.UCTextBoxEx();
            label5 = new Label();
            txtgend = new Base.Control.UCTextBoxEx();
            label6 = new Label();
            label7 = new Label();
            txtpsn_name = new Base.Control.UCTextBoxEx();
            label8 = new Label();
            txtmedcasno = new Base.Control.UCTextBoxEx();
            label4 = new Label();
            txthi_no = new Base.Control.UCTextBoxEx();
            label3 = new Label();
            cmbhi_setl_lv = new Base.Control.UCComboBoxEx();
            label2 = new Label();
            txtmdtrt_sn = new Base.Control.UCTextBoxEx();
            label1 = new Label();
            tabPage3 = new TabPage();
            panel10 = new Panel();
            ucPanelEx1 = new Base.Control.UCPanelEx();
            btnDel = new Base.Control.UCButtonEx();
            ucButtonEx2 = new Base.Control.UCButtonEx();
            button1 = new Base.Control.UCButtonEx();
            label51 = new Label();
            label52 = new Label();
            gridopspdiseinfo = new Base.Control.UCDataGridViewEx();
            opdiag_name = new DataGridViewTextBoxColumn();
            opdiag_code = new DataGridViewTextBoxColumn();
            opoprn_oprt_name = new DataGridViewTextBoxColumn();
            opoprn_oprt_code = new DataGridViewTextBoxColumn();
            panel7 = new Base.Control.UCPanelEx();
            ucButtonEx3 = new Base.Control.UCButtonEx();
            label49 = new Label();
            ucButtonEx4 = new Base.Control.UCButtonEx();
            label50 = new Label();
            gridDiseinfo = new Base.Control.UCDataGridViewEx();
            diag_type = new DataGridViewTextBoxColumn();
            diag_code = new DataGridViewTextBoxColumn();
            diag_name = new DataGridViewTextBoxColumn();
            adm_cond_type = new DataGridViewTextBoxColumn();
            maindiag_flag = new DataGridViewTextBoxColumn();
            tcm_dise_flag = new DataGridViewTextBoxColumn();
            tabPage2 = new TabPage();
            panel3 = new Panel();
            panel4 = new Base.Control.UCPanelEx();
            label44 = new Label();
            label43 = new Label();
            gridicuinfo = new Base.Control.UCDataGridViewEx();
            scs_cutd_ward_type = new DataGridViewTextBoxColumn();
            scs_cutd_inpool_time = new DataGridViewTextBoxColumn();
            scs_cutd_exit_time = new DataGridViewTextBoxColumn();
            scs_cutd_sum_dura = new DataGridViewTextBoxColumn();
            panel5 = new Base.Control.UCPanelEx();
            label45 = new Label();
            label46 = new Label();
            gridoprninfo = new Base.Control.UCDataGridViewEx();
            oprn_oprt_type = new DataGridViewTextBoxColumn();
            oprn_oprt_name = new DataGridViewTextBoxColumn();
            oprn_oprt_code = new DataGridViewTextBoxColumn();
            oprn_oprt_date = new DataGridViewTextBoxColumn();
            oprn_oprt_begn_date = new DataGridViewTextBoxColumn();
            oprn_oprt_end_date = new DataGridViewTextBoxColumn();
            anst_way = new DataGridViewTextBoxColumn();
            oper_dr_name = new DataGridViewTextBoxColumn();
            anst_dr_name = new DataGridViewTextBoxColumn();
            anst_begn_date = new DataGridViewTextBoxColumn();
            anst_end_date = new DataGridViewTextBoxColumn();
            panel6 = new Base.Control.UCPanelEx();
            label47 = new Label();
            label48 = new Label();
            gridFee = new Base.Control.UCDataGridViewEx();
            med_chrgitm = new DataGridViewTextBoxColumn();
            amt = new DataGridViewTextBoxColumn();
            claa_sumfee = new DataGridViewTextBoxColumn();
            clab_amt = new DataGridViewTextBoxColumn();
            fulamt_ownpay_amt = new DataGridViewTextBoxColumn();
            oth_amt = new DataGridViewTextBoxColumn();
            panel9 = new Base.Control.UCPanelEx();
            ucButtonEx1 = new Base.Control.UCButtonEx();
            btnOK = new Base.Control.UCButtonEx();
            ucButtonEx5 = new Base.Control.UCButtonEx();
            ucButtonEx6 = new Base.Control.UCButtonEx();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel2.SuspendLayout();
            tabPage3.SuspendLayout();
            panel10.SuspendLayout();
            ucPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridopspdiseinfo).BeginInit();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDiseinfo).BeginInit();
            tabPage2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridicuinfo).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridoprninfo).BeginInit();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridFee).BeginInit();
            panel9.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(tabControl1);
            panel1.Controls.Add(panel9);
            panel1.Dock = DockStyle.Fill;
            panel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            panel1.Location = new System.Drawing.Point(1, 33);
            panel1.Margin = new Padding(2, 2, 2, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(776, 548);
            panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            tabControl1.ItemSize = new System.Drawing.Size(0, 30);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Margin = new Padding(0, 0, 0, 0);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(776, 503);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(panel2);
            tabPage1.Location = new System.Drawing.Point(4, 34);
            tabPage1.Margin = new Padding(0, 0, 0, 0);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(768, 465);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "基本信息";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            panel2.Controls.Add(txtdays_rinp_flag_31);
            panel2.Controls.Add(txtdays_rinp_pup_31);
            panel2.Controls.Add(txtresp_nurs_name);
            panel2.Controls.Add(txtchfpdr_name);
            panel2.Controls.Add(label39);
            panel2.Controls.Add(label40);
            panel2.Controls.Add(label41);
            panel2.Controls.Add(label42);
            panel2.Controls.Add(txtlv1_nurscare_days);
            panel2.Controls.Add(txtlv3_nurscare_days);
            panel2.Controls.Add(txtscd_nurscare_days);
            panel2.Controls.Add(label33);
            panel2.Controls.Add(label35);
            panel2.Controls.Add(label37);
            panel2.Controls.Add(txtspga_nurscar);
            panel2.Controls.Add(label38);
            panel2.Controls.Add(txtotp_tcm_dise);
            panel2.Controls.Add(linkLabel2);
            panel2.Controls.Add(txtotp_wm_dise);
            panel2.Controls.Add(linkLabel1);
            panel2.Controls.Add(txtdscg_caty);
            panel2.Controls.Add(label34);
            panel2.Controls.Add(txtdscg_time);
            panel2.Controls.Add(label36);
            panel2.Controls.Add(cmbtrt_type);
            panel2.Controls.Add(txtadm_caty);
            panel2.Controls.Add(txtact_ipt_days);
            panel2.Controls.Add(label29);
            panel2.Controls.Add(label30);
            panel2.Controls.Add(label31);
            panel2.Controls.Add(txtadm_time);
            panel2.Controls.Add(label32);
            panel2.Controls.Add(txtinsuplc);
            panel2.Controls.Add(txtopsp_mdtrt_date);
            panel2.Controls.Add(txtopsp_diag_ca);
            panel2.Controls.Add(label25);
            panel2.Controls.Add(label26);
            panel2.Controls.Add(label27);
            panel2.Controls.Add(txthi_type);
            panel2.Controls.Add(label28);
            panel2.Controls.Add(txtpatn_rlts);
            panel2.Controls.Add(txtconer_tel);
            panel2.Controls.Add(txtconer_addr);
            panel2.Controls.Add(label21);
            panel2.Controls.Add(label22);
            panel2.Controls.Add(label23);
            panel2.Controls.Add(txtconer_name);
            panel2.Controls.Add(label24);
            panel2.Controls.Add(txtemp_addr);
            panel2.Controls.Add(txtposcode);
            panel2.Controls.Add(txtemp_tel);
            panel2.Controls.Add(label17);
            panel2.Controls.Add(label18);
            panel2.Controls.Add(label19);
            panel2.Controls.Add(txtemp_name);
            panel2.Controls.Add(label20);
            panel2.Controls.Add(txtcurr_addr_provcode);
            panel2.Controls.Add(txtcurr_addr_cotycode);
            panel2.Controls.Add(txtcurr_addr_rdgncode);
            panel2.Controls.Add(label13);
            panel2.Controls.Add(label14);
            panel2.Controls.Add(label15);
            panel2.Controls.Add(txtcurr_addr);
            panel2.Controls.Add(label16);
            panel2.Controls.Add(txtntly);
            panel2.Controls.Add(txtprfs);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(txtcertno);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(txtnaty);
            panel2.Controls.Add(label12);
            panel2.Controls.Add(txtage);
            panel2.Controls.Add(txtbrdy);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(txtgend);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(txtpsn_name);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(txtmedcasno);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(txthi_no);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmbhi_setl_lv);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(txtmdtrt_sn);
            panel2.Controls.Add(label1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new Padding(2, 2, 2, 2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(768, 465);
            panel2.TabIndex = 2;
            // 
            // txtdays_rinp_flag_31
            // 
            txtdays_rinp_flag_31.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtdays_rinp_flag_31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtdays_rinp_flag_31.BorderWidth = 1;
            txtdays_rinp_flag_31.EmptyTextTip = null;
            txtdays_rinp_flag_31.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtdays_rinp_flag_31.Location = new System.Drawing.Point(88, 352);
            txtdays_rinp_flag_31.Margin = new Padding(2, 2, 2, 2);
            txtdays_rinp_flag_31.Name = "txtdays_rinp_flag_31";
            txtdays_rinp_flag_31.Size = new System.Drawing.Size(78, 25);
            txtdays_rinp_flag_31.TabIndex = 83;
            // 
            // txtdays_rinp_pup_31
            // 
            txtdays_rinp_pup_31.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtdays_rinp_pup_31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtdays_rinp_pup_31.BorderWidth = 1;
            txtdays_rinp_pup_31.EmptyTextTip = null;
            txtdays_rinp_pup_31.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtdays_rinp_pup_31.Location = new System.Drawing.Point(254, 351);
            txtdays_rinp_pup_31.Margin = new Padding(2, 2, 2, 2);
            txtdays_rinp_pup_31.Name = "txtdays_rinp_pup_31";
            txtdays_rinp_pup_31.Size = new System.Drawing.Size(110, 25);
            txtdays_rinp_pup_31.TabIndex = 86;
            // 
            // txtresp_nurs_name
            // 
            txtresp_nurs_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtresp_nurs_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtresp_nurs_name.BorderWidth = 1;
            txtresp_nurs_name.EmptyTextTip = null;
            txtresp_nurs_name.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtresp_nurs_name.Location = new System.Drawing.Point(662, 351);
            txtresp_nurs_name.Margin = new Padding(2, 2, 2, 2);
            txtresp_nurs_name.Name = "txtresp_nurs_name";
            txtresp_nurs_name.ReadOnly = true;
            txtresp_nurs_name.Size = new System.Drawing.Size(92, 25);
            txtresp_nurs_name.TabIndex = 89;
            // 
            // txtchfpdr_name
            // 
            txtchfpdr_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtchfpdr_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtchfpdr_name.BorderWidth = 1;
            txtchfpdr_name.EmptyTextTip = null;
            txtchfpdr_name.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtchfpdr_name.Location = new System.Drawing.Point(454, 351);
            txtchfpdr_name.Margin = new Padding(2, 2, 2, 2);
            txtchfpdr_name.Name = "txtchfpdr_name";
            txtchfpdr_name.ReadOnly = true;
            txtchfpdr_name.Size = new System.Drawing.Size(107, 25);
            txtchfpdr_name.TabIndex = 88;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(386, 354);
            label39.Margin = new Padding(2, 0, 2, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(64, 19);
            label39.TabIndex = 87;
            label39.Text = "主诊医师:";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(172, 354);
            label40.Margin = new Padding(2, 0, 2, 0);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(77, 19);
            label40.TabIndex = 85;
            label40.Text = "再住院目的:";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(598, 354);
            label41.Margin = new Padding(2, 0, 2, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(64, 19);
            label41.TabIndex = 84;
            label41.Text = "责任护士:";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(4, 354);
            label42.Margin = new Padding(2, 0, 2, 0);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(80, 19);
            label42.TabIndex = 82;
            label42.Text = "31天再住院:";
            // 
            // txtlv1_nurscare_days
            // 
            txtlv1_nurscare_days.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtlv1_nurscare_days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtlv1_nurscare_days.BorderWidth = 1;
            txtlv1_nurscare_days.EmptyTextTip = null;
            txtlv1_nurscare_days.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtlv1_nurscare_days.Location = new System.Drawing.Point(254, 320);
            txtlv1_nurscare_days.Margin = new Padding(2, 2, 2, 2);
            txtlv1_nurscare_days.Name = "txtlv1_nurscare_days";
            txtlv1_nurscare_days.Size = new System.Drawing.Size(110, 25);
            txtlv1_nurscare_days.TabIndex = 78;
            // 
            // txtlv3_nurscare_days
            // 
            txtlv3_nurscare_days.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtlv3_nurscare_days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtlv3_nurscare_days.BorderWidth = 1;
            txtlv3_nurscare_days.EmptyTextTip = null;
            txtlv3_nurscare_days.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtlv3_nurscare_days.Location = new System.Drawing.Point(662, 320);
            txtlv3_nurscare_days.Margin = new Padding(2, 2, 2, 2);
            txtlv3_nurscare_days.Name = "txtlv3_nurscare_days";
            txtlv3_nurscare_days.Size = new System.Drawing.Size(92, 25);
            txtlv3_nurscare_days.TabIndex = 81;
            // 
            // txtscd_nurscare_days
            // 
            txtscd_nurscare_days.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtscd_nurscare_days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtscd_nurscare_days.BorderWidth = 1;
            txtscd_nurscare_days.EmptyTextTip = null;
            txtscd_nurscare_days.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtscd_nurscare_days.Location = new System.Drawing.Point(454, 320);
            txtscd_nurscare_days.Margin = new Padding(2, 2, 2, 2);
            txtscd_nurscare_days.Name = "txtscd_nurscare_days";
            txtscd_nurscare_days.Size = new System.Drawing.Size(107, 25);
            txtscd_nurscare_days.TabIndex = 80;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(386, 322);
            label33.Margin = new Padding(2, 0, 2, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(64, 19);
            label33.TabIndex = 79;
            label33.Text = "二级护理:";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(184, 322);
            label35.Margin = new Padding(2, 0, 2, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(64, 19);
            label35.TabIndex = 77;
            label35.Text = "一级护理:";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(598, 322);
            label37.Margin = new Padding(2, 0, 2, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(64, 19);
            label37.TabIndex = 76;
            label37.Text = "三级护理:";
            // 
            // txtspga_nurscar
            // 
            txtspga_nurscar.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtspga_nurscar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtspga_nurscar.BorderWidth = 1;
            txtspga_nurscar.EmptyTextTip = null;
            txtspga_nurscar.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtspga_nurscar.Location = new System.Drawing.Point(72, 321);
            txtspga_nurscar.Margin = new Padding(2, 2, 2, 2);
            txtspga_nurscar.Name = "txtspga_nurscar";
            txtspga_nurscar.Size = new System.Drawing.Size(94, 25);
            txtspga_nurscar.TabIndex = 75;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(3, 322);
            label38.Margin = new Padding(2, 0, 2, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(64, 19);
            label38.TabIndex = 74;
            label38.Text = "特级护理:";
            // 
            // txtotp_tcm_dise
            // 
            txtotp_tcm_dise.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtotp_tcm_dise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtotp_tcm_dise.BorderWidth = 1;
            txtotp_tcm_dise.EmptyTextTip = null;
            txtotp_tcm_dise.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtotp_tcm_dise.Location = new System.Drawing.Point(662, 286);
            txtotp_tcm_dise.Margin = new Padding(2, 2, 2, 2);
            txtotp_tcm_dise.Name = "txtotp_tcm_dise";
            txtotp_tcm_dise.Size = new System.Drawing.Size(92, 25);
            txtotp_tcm_dise.TabIndex = 71;
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Location = new System.Drawing.Point(573, 290);
            linkLabel2.Margin = new Padding(2, 0, 2, 0);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new System.Drawing.Size(90, 19);
            linkLabel2.TabIndex = 73;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "门诊中医诊断:";
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // txtotp_wm_dise
            // 
            txtotp_wm_dise.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtotp_wm_dise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtotp_wm_dise.BorderWidth = 1;
            txtotp_wm_dise.EmptyTextTip = null;
            txtotp_wm_dise.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtotp_wm_dise.Location = new System.Drawing.Point(454, 286);
            txtotp_wm_dise.Margin = new Padding(2, 2, 2, 2);
            txtotp_wm_dise.Name = "txtotp_wm_dise";
            txtotp_wm_dise.Size = new System.Drawing.Size(107, 25);
            txtotp_wm_dise.TabIndex = 70;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(362, 290);
            linkLabel1.Margin = new Padding(2, 0, 2, 0);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(90, 19);
            linkLabel1.TabIndex = 72;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "门诊西医诊断:";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // txtdscg_caty
            // 
            txtdscg_caty.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtdscg_caty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtdscg_caty.BorderWidth = 1;
            txtdscg_caty.EmptyTextTip = null;
            txtdscg_caty.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtdscg_caty.Location = new System.Drawing.Point(253, 286);
            txtdscg_caty.Margin = new Padding(2, 2, 2, 2);
            txtdscg_caty.Name = "txtdscg_caty";
            txtdscg_caty.ReadOnly = true;
            txtdscg_caty.Size = new System.Drawing.Size(110, 25);
            txtdscg_caty.TabIndex = 68;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(182, 289);
            label34.Margin = new Padding(2, 0, 2, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(64, 19);
            label34.TabIndex = 67;
            label34.Text = "出院科别:";
            // 
            // txtdscg_time
            // 
            txtdscg_time.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtdscg_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtdscg_time.BorderWidth = 1;
            txtdscg_time.EmptyTextTip = null;
            txtdscg_time.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtdscg_time.Location = new System.Drawing.Point(71, 287);
            txtdscg_time.Margin = new Padding(2, 2, 2, 2);
            txtdscg_time.Name = "txtdscg_time";
            txtdscg_time.ReadOnly = true;
            txtdscg_time.Size = new System.Drawing.Size(94, 25);
            txtdscg_time.TabIndex = 65;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(2, 289);
            label36.Margin = new Padding(2, 0, 2, 0);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(64, 19);
            label36.TabIndex = 64;
            label36.Text = "出院时间:";
            // 
            // cmbtrt_type
            // 
            cmbtrt_type.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            cmbtrt_type.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            cmbtrt_type.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            cmbtrt_type.DrawMode = DrawMode.OwnerDrawVariable;
            cmbtrt_type.Font = new System.Drawing.Font("微软雅黑", 10F);
            cmbtrt_type.FormattingEnabled = true;
            cmbtrt_type.Items.AddRange(new object[] { "西医", "中医", "中西医" });
            cmbtrt_type.Location = new System.Drawing.Point(662, 250);
            cmbtrt_type.Margin = new Padding(2, 2, 2, 2);
            cmbtrt_type.Name = "cmbtrt_type";
            cmbtrt_type.Size = new System.Drawing.Size(92, 26);
            cmbtrt_type.TabIndex = 63;
            // 
            // txtadm_caty
            // 
            txtadm_caty.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtadm_caty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtadm_caty.BorderWidth = 1;
            txtadm_caty.EmptyTextTip = null;
            txtadm_caty.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtadm_caty.Location = new System.Drawing.Point(253, 251);
            txtadm_caty.Margin = new Padding(2, 2, 2, 2);
            txtadm_caty.Name = "txtadm_caty";
            txtadm_caty.ReadOnly = true;
            txtadm_caty.Size = new System.Drawing.Size(110, 25);
            txtadm_caty.TabIndex = 60;
            // 
            // txtact_ipt_days
            // 
            txtact_ipt_days.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtact_ipt_days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtact_ipt_days.BorderWidth = 1;
            txtact_ipt_days.EmptyTextTip = null;
            txtact_ipt_days.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtact_ipt_days.Location = new System.Drawing.Point(454, 251);
            txtact_ipt_days.Margin = new Padding(2, 2, 2, 2);
            txtact_ipt_days.Name = "txtact_ipt_days";
            txtact_ipt_days.Size = new System.Drawing.Size(107, 25);
            txtact_ipt_days.TabIndex = 62;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(363, 254);
            label29.Margin = new Padding(2, 0, 2, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(90, 19);
            label29.TabIndex = 61;
            label29.Text = "实际住院天数:";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(182, 254);
            label30.Margin = new Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(64, 19);
            label30.TabIndex = 59;
            label30.Text = "入院科别:";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(597, 254);
            label31.Margin = new Padding(2, 0, 2, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(64, 19);
            label31.TabIndex = 58;
            label31.Text = "治疗类别:";
            // 
            // txtadm_time
            // 
            txtadm_time.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtadm_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtadm_time.BorderWidth = 1;
            txtadm_time.EmptyTextTip = null;
            txtadm_time.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtadm_time.Location = new System.Drawing.Point(71, 252);
            txtadm_time.Margin = new Padding(2, 2, 2, 2);
            txtadm_time.Name = "txtadm_time";
            txtadm_time.ReadOnly = true;
            txtadm_time.Size = new System.Drawing.Size(94, 25);
            txtadm_time.TabIndex = 57;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(2, 254);
            label32.Margin = new Padding(2, 0, 2, 0);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(64, 19);
            label32.TabIndex = 56;
            label32.Text = "入院时间:";
            // 
            // txtinsuplc
            // 
            txtinsuplc.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtinsuplc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtinsuplc.BorderWidth = 1;
            txtinsuplc.EmptyTextTip = null;
            txtinsuplc.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtinsuplc.Location = new System.Drawing.Point(253, 217);
            txtinsuplc.Margin = new Padding(2, 2, 2, 2);
            txtinsuplc.Name = "txtinsuplc";
            txtinsuplc.Size = new System.Drawing.Size(110, 25);
            txtinsuplc.TabIndex = 52;
            // 
            // txtopsp_mdtrt_date
            // 
            txtopsp_mdtrt_date.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtopsp_mdtrt_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtopsp_mdtrt_date.BorderWidth = 1;
            txtopsp_mdtrt_date.EmptyTextTip = null;
            txtopsp_mdtrt_date.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtopsp_mdtrt_date.Location = new System.Drawing.Point(662, 217);
            txtopsp_mdtrt_date.Margin = new Padding(2, 2, 2, 2);
            txtopsp_mdtrt_date.Name = "txtopsp_mdtrt_date";
            txtopsp_mdtrt_date.Size = new System.Drawing.Size(92, 25);
            txtopsp_mdtrt_date.TabIndex = 55;
            // 
            // txtopsp_diag_ca
            // 
            txtopsp_diag_ca.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtopsp_diag_ca.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtopsp_diag_ca.BorderWidth = 1;
            txtopsp_diag_ca.EmptyTextTip = null;
            txtopsp_diag_ca.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtopsp_diag_ca.Location = new System.Drawing.Point(454, 217);
            txtopsp_diag_ca.Margin = new Padding(2, 2, 2, 2);
            txtopsp_diag_ca.Name = "txtopsp_diag_ca";
            txtopsp_diag_ca.Size = new System.Drawing.Size(107, 25);
            txtopsp_diag_ca.TabIndex = 54;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(384, 219);
            label25.Margin = new Padding(2, 0, 2, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(64, 19);
            label25.TabIndex = 53;
            label25.Text = "门慢科别:";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(195, 219);
            label26.Margin = new Padding(2, 0, 2, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(51, 19);
            label26.TabIndex = 51;
            label26.Text = "参保地:";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(572, 219);
            label27.Margin = new Padding(2, 0, 2, 0);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(90, 19);
            label27.TabIndex = 50;
            label27.Text = "门慢就诊日期:";
            // 
            // txthi_type
            // 
            txthi_type.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txthi_type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txthi_type.BorderWidth = 1;
            txthi_type.EmptyTextTip = null;
            txthi_type.Font = new System.Drawing.Font("微软雅黑", 10F);
            txthi_type.Location = new System.Drawing.Point(71, 218);
            txthi_type.Margin = new Padding(2, 2, 2, 2);
            txthi_type.Name = "txthi_type";
            txthi_type.ReadOnly = true;
            txthi_type.Size = new System.Drawing.Size(94, 25);
            txthi_type.TabIndex = 49;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(2, 219);
            label28.Margin = new Padding(2, 0, 2, 0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(64, 19);
            label28.TabIndex = 48;
            label28.Text = "医保类型:";
            // 
            // txtpatn_rlts
            // 
            txtpatn_rlts.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtpatn_rlts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtpatn_rlts.BorderWidth = 1;
            txtpatn_rlts.EmptyTextTip = null;
            txtpatn_rlts.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtpatn_rlts.Location = new System.Drawing.Point(252, 184);
            txtpatn_rlts.Margin = new Padding(2, 2, 2, 2);
            txtpatn_rlts.Name = "txtpatn_rlts";
            txtpatn_rlts.Size = new System.Drawing.Size(110, 25);
            txtpatn_rlts.TabIndex = 44;
            // 
            // txtconer_tel
            // 
            txtconer_tel.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtconer_tel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtconer_tel.BorderWidth = 1;
            txtconer_tel.EmptyTextTip = null;
            txtconer_tel.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtconer_tel.Location = new System.Drawing.Point(661, 184);
            txtconer_tel.Margin = new Padding(2, 2, 2, 2);
            txtconer_tel.Name = "txtconer_tel";
            txtconer_tel.Size = new System.Drawing.Size(92, 25);
            txtconer_tel.TabIndex = 47;
            // 
            // txtconer_addr
            // 
            txtconer_addr.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtconer_addr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtconer_addr.BorderWidth = 1;
            txtconer_addr.EmptyTextTip = null;
            txtconer_addr.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtconer_addr.Location = new System.Drawing.Point(453, 184);
            txtconer_addr.Margin = new Padding(2, 2, 2, 2);
            txtconer_addr.Name = "txtconer_addr";
            txtconer_addr.Size = new System.Drawing.Size(107, 25);
            txtconer_addr.TabIndex = 46;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(371, 186);
            label21.Margin = new Padding(2, 0, 2, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(77, 19);
            label21.TabIndex = 45;
            label21.Text = "联系人地址:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(207, 186);
            label22.Margin = new Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(38, 19);
            label22.TabIndex = 43;
            label22.Text = "关系:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(584, 186);
            label23.Margin = new Padding(2, 0, 2, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(77, 19);
            label23.TabIndex = 42;
            label23.Text = "联系人电话:";
            // 
            // txtconer_name
            // 
            txtconer_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtconer_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtconer_name.BorderWidth = 1;
            txtconer_name.EmptyTextTip = null;
            txtconer_name.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtconer_name.Location = new System.Drawing.Point(70, 185);
            txtconer_name.Margin = new Padding(2, 2, 2, 2);
            txtconer_name.Name = "txtconer_name";
            txtconer_name.Size = new System.Drawing.Size(94, 25);
            txtconer_name.TabIndex = 41;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(14, 186);
            label24.Margin = new Padding(2, 0, 2, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(51, 19);
            label24.TabIndex = 40;
            label24.Text = "联系人:";
            // 
            // txtemp_addr
            // 
            txtemp_addr.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtemp_addr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtemp_addr.BorderWidth = 1;
            txtemp_addr.EmptyTextTip = null;
            txtemp_addr.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtemp_addr.Location = new System.Drawing.Point(252, 150);
            txtemp_addr.Margin = new Padding(2, 2, 2, 2);
            txtemp_addr.Name = "txtemp_addr";
            txtemp_addr.Size = new System.Drawing.Size(110, 25);
            txtemp_addr.TabIndex = 36;
            // 
            // txtposcode
            // 
            txtposcode.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtposcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtposcode.BorderWidth = 1;
            txtposcode.EmptyTextTip = null;
            txtposcode.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtposcode.Location = new System.Drawing.Point(661, 150);
            txtposcode.Margin = new Padding(2, 2, 2, 2);
            txtposcode.Name = "txtposcode";
            txtposcode.Size = new System.Drawing.Size(92, 25);
            txtposcode.TabIndex = 39;
            // 
            // txtemp_tel
            // 
            txtemp_tel.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtemp_tel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtemp_tel.BorderWidth = 1;
            txtemp_tel.EmptyTextTip = null;
            txtemp_tel.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtemp_tel.Location = new System.Drawing.Point(453, 150);
            txtemp_tel.Margin = new Padding(2, 2, 2, 2);
            txtemp_tel.Name = "txtemp_tel";
            txtemp_tel.Size = new System.Drawing.Size(107, 25);
            txtemp_tel.TabIndex = 38;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(383, 153);
            label17.Margin = new Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(64, 19);
            label17.TabIndex = 37;
            label17.Text = "单位电话:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(182, 153);
            label18.Margin = new Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(64, 19);
            label18.TabIndex = 35;
            label18.Text = "单位地址:";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(621, 153);
            label19.Margin = new Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(38, 19);
            label19.TabIndex = 34;
            label19.Text = "邮编:";
            // 
            // txtemp_name
            // 
            txtemp_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtemp_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtemp_name.BorderWidth = 1;
            txtemp_name.EmptyTextTip = null;
            txtemp_name.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtemp_name.Location = new System.Drawing.Point(70, 151);
            txtemp_name.Margin = new Padding(2, 2, 2, 2);
            txtemp_name.Name = "txtemp_name";
            txtemp_name.Size = new System.Drawing.Size(94, 25);
            txtemp_name.TabIndex = 33;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(2, 153);
            label20.Margin = new Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(64, 19);
            label20.TabIndex = 32;
            label20.Text = "单位名称:";
            // 
            // txtcurr_addr_provcode
            // 
            txtcurr_addr_provcode.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtcurr_addr_provcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtcurr_addr_provcode.BorderWidth = 1;
            txtcurr_addr_provcode.EmptyTextTip = null;
            txtcurr_addr_provcode.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtcurr_addr_provcode.Location = new System.Drawing.Point(251, 117);
            txtcurr_addr_provcode.Margin = new Padding(2, 2, 2, 2);
            txtcurr_addr_provcode.Name = "txtcurr_addr_provcode";
            txtcurr_addr_provcode.Size = new System.Drawing.Size(110, 25);
            txtcurr_addr_provcode.TabIndex = 28;
            // 
            // txtcurr_addr_cotycode
            // 
            txtcurr_addr_cotycode.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtcurr_addr_cotycode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtcurr_addr_cotycode.BorderWidth = 1;
            txtcurr_addr_cotycode.EmptyTextTip = null;
            txtcurr_addr_cotycode.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtcurr_addr_cotycode.Location = new System.Drawing.Point(660, 117);
            txtcurr_addr_cotycode.Margin = new Padding(2, 2, 2, 2);
            txtcurr_addr_cotycode.Name = "txtcurr_addr_cotycode";
            txtcurr_addr_cotycode.Size = new System.Drawing.Size(92, 25);
            txtcurr_addr_cotycode.TabIndex = 31;
            // 
            // txtcurr_addr_rdgncode
            // 
            txtcurr_addr_rdgncode.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtcurr_addr_rdgncode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtcurr_addr_rdgncode.BorderWidth = 1;
            txtcurr_addr_rdgncode.EmptyTextTip = null;
            txtcurr_addr_rdgncode.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtcurr_addr_rdgncode.Location = new System.Drawing.Point(452, 117);
            txtcurr_addr_rdgncode.Margin = new Padding(2, 2, 2, 2);
            txtcurr_addr_rdgncode.Name = "txtcurr_addr_rdgncode";
            txtcurr_addr_rdgncode.Size = new System.Drawing.Size(107, 25);
            txtcurr_addr_rdgncode.TabIndex = 30;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(365, 119);
            label13.Margin = new Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(83, 19);
            label13.TabIndex = 29;
            label13.Text = "住址_市代码:";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(165, 119);
            label14.Margin = new Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(83, 19);
            label14.TabIndex = 27;
            label14.Text = "住址_省代码:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(564, 119);
            label15.Margin = new Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(96, 19);
            label15.TabIndex = 26;
            label15.Text = "住址_县区代码:";
            // 
            // txtcurr_addr
            // 
            txtcurr_addr.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtcurr_addr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtcurr_addr.BorderWidth = 1;
            txtcurr_addr.EmptyTextTip = null;
            txtcurr_addr.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtcurr_addr.Location = new System.Drawing.Point(70, 118);
            txtcurr_addr.Margin = new Padding(2, 2, 2, 2);
            txtcurr_addr.Name = "txtcurr_addr";
            txtcurr_addr.Size = new System.Drawing.Size(94, 25);
            txtcurr_addr.TabIndex = 25;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(15, 119);
            label16.Margin = new Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(51, 19);
            label16.TabIndex = 24;
            label16.Text = "现住址:";
            // 
            // txtntly
            // 
            txtntly.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtntly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtntly.BorderWidth = 1;
            txtntly.EmptyTextTip = null;
            txtntly.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtntly.Location = new System.Drawing.Point(661, 82);
            txtntly.Margin = new Padding(2, 2, 2, 2);
            txtntly.Name = "txtntly";
            txtntly.Size = new System.Drawing.Size(92, 25);
            txtntly.TabIndex = 23;
            // 
            // txtprfs
            // 
            txtprfs.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtprfs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtprfs.BorderWidth = 1;
            txtprfs.EmptyTextTip = null;
            txtprfs.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtprfs.Location = new System.Drawing.Point(453, 82);
            txtprfs.Margin = new Padding(2, 2, 2, 2);
            txtprfs.Name = "txtprfs";
            txtprfs.Size = new System.Drawing.Size(107, 25);
            txtprfs.TabIndex = 22;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(408, 85);
            label9.Margin = new Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(38, 19);
            label9.TabIndex = 21;
            label9.Text = "职业:";
            // 
            // txtcertno
            // 
            txtcertno.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtcertno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtcertno.BorderWidth = 1;
            txtcertno.EmptyTextTip = null;
            txtcertno.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtcertno.Location = new System.Drawing.Point(252, 82);
            txtcertno.Margin = new Padding(2, 2, 2, 2);
            txtcertno.Name = "txtcertno";
            txtcertno.ReadOnly = true;
            txtcertno.Size = new System.Drawing.Size(110, 25);
            txtcertno.TabIndex = 20;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(184, 85);
            label10.Margin = new Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(64, 19);
            label10.TabIndex = 19;
            label10.Text = "证件号码:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(619, 85);
            label11.Margin = new Padding(2, 0, 2, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(38, 19);
            label11.TabIndex = 18;
            label11.Text = "国籍:";
            // 
            // txtnaty
            // 
            txtnaty.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtnaty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtnaty.BorderWidth = 1;
            txtnaty.EmptyTextTip = null;
            txtnaty.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtnaty.Location = new System.Drawing.Point(70, 83);
            txtnaty.Margin = new Padding(2, 2, 2, 2);
            txtnaty.Name = "txtnaty";
            txtnaty.Size = new System.Drawing.Size(94, 25);
            txtnaty.TabIndex = 17;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(28, 85);
            label12.Margin = new Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(38, 19);
            label12.TabIndex = 16;
            label12.Text = "民族:";
            // 
            // txtage
            // 
            txtage.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtage.BorderWidth = 1;
            txtage.EmptyTextTip = null;
            txtage.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtage.Location = new System.Drawing.Point(660, 50);
            txtage.Margin = new Padding(2, 2, 2, 2);
            txtage.Name = "txtage";
            txtage.ReadOnly = true;
            txtage.Size = new System.Drawing.Size(92, 25);
            txtage.TabIndex = 15;
            // 
            // txtbrdy
            // 
            txtbrdy.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtbrdy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtbrdy.BorderWidth = 1;
            txtbrdy.EmptyTextTip = null;
            txtbrdy.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtbrdy.Location = new System.Drawing.Point(452, 50);
            txtbrdy.Margin = new Padding(2, 2, 2, 2);
            txtbrdy.Name = "txtbrdy";
            txtbrdy.ReadOnly = true;
            txtbrdy.Size = new System.Drawing.Size(107, 25);
            txtbrdy.TabIndex = 14;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(382, 52);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(64, 19);
            label5.TabIndex = 13;
            label5.Text = "出生日期:";
            // 
            // txtgend
            // 
            txtgend.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtgend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtgend.BorderWidth = 1;
            txtgend.EmptyTextTip = null;
            txtgend.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtgend.Location = new System.Drawing.Point(251, 50);
            txtgend.Margin = new Padding(2, 2, 2, 2);
            txtgend.Name = "txtgend";
            txtgend.ReadOnly = true;
            txtgend.Size = new System.Drawing.Size(110, 25);
            txtgend.TabIndex = 12;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(208, 52);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(38, 19);
            label6.TabIndex = 11;
            label6.Text = "性别:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(618, 52);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(38, 19);
            label7.TabIndex = 10;
            label7.Text = "年龄:";
            // 
            // txtpsn_name
            // 
            txtpsn_name.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtpsn_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtpsn_name.BorderWidth = 1;
            txtpsn_name.EmptyTextTip = null;
            txtpsn_name.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtpsn_name.Location = new System.Drawing.Point(70, 50);
            txtpsn_name.Margin = new Padding(2, 2, 2, 2);
            txtpsn_name.Name = "txtpsn_name";
            txtpsn_name.ReadOnly = true;
            txtpsn_name.Size = new System.Drawing.Size(94, 25);
            txtpsn_name.TabIndex = 9;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(28, 52);
            label8.Margin = new Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(38, 19);
            label8.TabIndex = 8;
            label8.Text = "姓名:";
            // 
            // txtmedcasno
            // 
            txtmedcasno.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtmedcasno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtmedcasno.BorderWidth = 1;
            txtmedcasno.EmptyTextTip = null;
            txtmedcasno.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtmedcasno.Location = new System.Drawing.Point(452, 15);
            txtmedcasno.Margin = new Padding(2, 2, 2, 2);
            txtmedcasno.Name = "txtmedcasno";
            txtmedcasno.ReadOnly = true;
            txtmedcasno.Size = new System.Drawing.Size(107, 25);
            txtmedcasno.TabIndex = 7;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(394, 18);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(51, 19);
            label4.TabIndex = 6;
            label4.Text = "病案号:";
            // 
            // txthi_no
            // 
            txthi_no.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txthi_no.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txthi_no.BorderWidth = 1;
            txthi_no.EmptyTextTip = null;
            txthi_no.Font = new System.Drawing.Font("微软雅黑", 10F);
            txthi_no.Location = new System.Drawing.Point(251, 15);
            txthi_no.Margin = new Padding(2, 2, 2, 2);
            txthi_no.Name = "txthi_no";
            txthi_no.ReadOnly = true;
            txthi_no.Size = new System.Drawing.Size(110, 25);
            txthi_no.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(184, 18);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(64, 19);
            label3.TabIndex = 4;
            label3.Text = "医保编号:";
            // 
            // cmbhi_setl_lv
            // 
            cmbhi_setl_lv.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            cmbhi_setl_lv.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            cmbhi_setl_lv.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            cmbhi_setl_lv.DrawMode = DrawMode.OwnerDrawVariable;
            cmbhi_setl_lv.Font = new System.Drawing.Font("微软雅黑", 10F);
            cmbhi_setl_lv.FormattingEnabled = true;
            cmbhi_setl_lv.Items.AddRange(new object[] { "一级", "二级", "三级" });
            cmbhi_setl_lv.Location = new System.Drawing.Point(660, 15);
            cmbhi_setl_lv.Margin = new Padding(2, 2, 2, 2);
            cmbhi_setl_lv.Name = "cmbhi_setl_lv";
            cmbhi_setl_lv.Size = new System.Drawing.Size(92, 26);
            cmbhi_setl_lv.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(568, 18);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 19);
            label2.TabIndex = 2;
            label2.Text = "医保结算等级:";
            // 
            // txtmdtrt_sn
            // 
            txtmdtrt_sn.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtmdtrt_sn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtmdtrt_sn.BorderWidth = 1;
            txtmdtrt_sn.EmptyTextTip = null;
            txtmdtrt_sn.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtmdtrt_sn.Location = new System.Drawing.Point(70, 15);
            txtmdtrt_sn.Margin = new Padding(2, 2, 2, 2);
            txtmdtrt_sn.Name = "txtmdtrt_sn";
            txtmdtrt_sn.ReadOnly = true;
            txtmdtrt_sn.Size = new System.Drawing.Size(94, 25);
            txtmdtrt_sn.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 18);
            label1.Margin = new Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(64, 19);
            label1.TabIndex = 0;
            label1.Text = "就医流水:";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(panel10);
            tabPage3.Location = new System.Drawing.Point(4, 34);
            tabPage3.Margin = new Padding(2, 2, 2, 2);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(768, 465);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "诊断信息";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            panel10.Controls.Add(ucPanelEx1);
            panel10.Controls.Add(panel7);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new System.Drawing.Point(0, 0);
            panel10.Margin = new Padding(2, 2, 2, 2);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(768, 465);
            panel10.TabIndex = 0;
            // 
            // ucPanelEx1
            // 
            ucPanelEx1.BackColor = System.Drawing.Color.White;
            ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucPanelEx1.BorderSide = ToolStripStatusLabelBorderSides.All;
            ucPanelEx1.Controls.Add(btnDel);
            ucPanelEx1.Controls.Add(ucButtonEx2);
            ucPanelEx1.Controls.Add(button1);
            ucPanelEx1.Controls.Add(label51);
            ucPanelEx1.Controls.Add(label52);
            ucPanelEx1.Controls.Add(gridopspdiseinfo);
            ucPanelEx1.Dock = DockStyle.Fill;
            ucPanelEx1.Location = new System.Drawing.Point(0, 216);
            ucPanelEx1.Margin = new Padding(2, 2, 2, 2);
            ucPanelEx1.Name = "ucPanelEx1";
            ucPanelEx1.Size = new System.Drawing.Size(768, 249);
            ucPanelEx1.TabIndex = 262;
            // 
            // btnDel
            // 
            btnDel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            btnDel.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            btnDel.ConerRadius = 5;
            btnDel.FlatAppearance.BorderSize = 0;
            btnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            btnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            btnDel.FlatStyle = FlatStyle.Flat;
            btnDel.Font = new System.Drawing.Font("微软雅黑", 9F);
            btnDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            btnDel.ImageNameDefalut = "";
            btnDel.ImageNameMouseMove = "";
            btnDel.IsRadius = true;
            btnDel.IsShowRect = true;
            btnDel.Location = new System.Drawing.Point(692, 5);
            btnDel.Margin = new Padding(2, 2, 2, 2);
            btnDel.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            btnDel.Name = "btnDel";
            btnDel.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            btnDel.RectWidth = 1;
            btnDel.Size = new System.Drawing.Size(70, 26);
            btnDel.TabIndex = 260;
            btnDel.Text = "删除行";
            btnDel.UseVisualStyleBackColor = false;
            btnDel.Click += btnDel_Click;
            // 
            // ucButtonEx2
            // 
            ucButtonEx2.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx2.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            ucButtonEx2.ConerRadius = 5;
            ucButtonEx2.FlatAppearance.BorderSize = 0;
            ucButtonEx2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx2.FlatStyle = FlatStyle.Flat;
            ucButtonEx2.Font = new System.Drawing.Font("微软雅黑", 9F);
            ucButtonEx2.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx2.ImageNameDefalut = "";
            ucButtonEx2.ImageNameMouseMove = "";
            ucButtonEx2.IsRadius = true;
            ucButtonEx2.IsShowRect = true;
            ucButtonEx2.Location = new System.Drawing.Point(616, 5);
            ucButtonEx2.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx2.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx2.Name = "ucButtonEx2";
            ucButtonEx2.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx2.RectWidth = 1;
            ucButtonEx2.Size = new System.Drawing.Size(70, 26);
            ucButtonEx2.TabIndex = 259;
            ucButtonEx2.Text = "录入手术";
            ucButtonEx2.UseVisualStyleBackColor = false;
            ucButtonEx2.Click += ucButtonEx2_Click;
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            button1.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            button1.ConerRadius = 5;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new System.Drawing.Font("微软雅黑", 9F);
            button1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            button1.ImageNameDefalut = "";
            button1.ImageNameMouseMove = "";
            button1.IsRadius = true;
            button1.IsShowRect = true;
            button1.Location = new System.Drawing.Point(534, 5);
            button1.Margin = new Padding(2, 2, 2, 2);
            button1.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            button1.Name = "button1";
            button1.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            button1.RectWidth = 1;
            button1.Size = new System.Drawing.Size(70, 26);
            button1.TabIndex = 258;
            button1.Text = "录入诊断";
            button1.UseVisualStyleBackColor = false;
            button1.Click += button1_Click;
            // 
            // label51
            // 
            label51.Image = Properties.Resources.橙色方块___8X16px;
            label51.Location = new System.Drawing.Point(4, 11);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(9, 11);
            label51.TabIndex = 257;
            label51.Text = " ";
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(13, 7);
            label52.Margin = new Padding(2, 0, 2, 0);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(87, 19);
            label52.TabIndex = 256;
            label52.Text = "门诊慢特诊断";
            // 
            // gridopspdiseinfo
            // 
            gridopspdiseinfo.BackgroundColor = System.Drawing.Color.White;
            gridopspdiseinfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            gridopspdiseinfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            gridopspdiseinfo.ColumnHeadersHeight = 28;
            gridopspdiseinfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridopspdiseinfo.Columns.AddRange(new DataGridViewColumn[] { opdiag_name, opdiag_code, opoprn_oprt_name, opoprn_oprt_code });
            gridopspdiseinfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            gridopspdiseinfo.DefaultCellStyle = dataGridViewCellStyle2;
            gridopspdiseinfo.EnableHeadersVisualStyles = false;
            gridopspdiseinfo.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridopspdiseinfo.Location = new System.Drawing.Point(2, 34);
            gridopspdiseinfo.Margin = new Padding(2, 2, 2, 2);
            gridopspdiseinfo.Name = "gridopspdiseinfo";
            gridopspdiseinfo.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridopspdiseinfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            gridopspdiseinfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            gridopspdiseinfo.RowHeadersVisible = false;
            gridopspdiseinfo.RowHeadersWidth = 46;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            gridopspdiseinfo.RowsDefaultCellStyle = dataGridViewCellStyle4;
            gridopspdiseinfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            gridopspdiseinfo.RowTemplate.Height = 26;
            gridopspdiseinfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridopspdiseinfo.Size = new System.Drawing.Size(765, 211);
            gridopspdiseinfo.TabIndex = 255;
            // 
            // opdiag_name
            // 
            opdiag_name.DataPropertyName = "diag_name";
            opdiag_name.HeaderText = "诊断名称";
            opdiag_name.Name = "opdiag_name";
            opdiag_name.Width = 150;
            // 
            // opdiag_code
            // 
            opdiag_code.DataPropertyName = "diag_code";
            opdiag_code.HeaderText = "诊断代码";
            opdiag_code.Name = "opdiag_code";
            opdiag_code.Width = 150;
            // 
            // opoprn_oprt_name
            // 
            opoprn_oprt_name.DataPropertyName = "oprn_oprt_name";
            opoprn_oprt_name.HeaderText = "手术操作名称";
            opoprn_oprt_name.Name = "opoprn_oprt_name";
            opoprn_oprt_name.Width = 200;
            // 
            // opoprn_oprt_code
            // 
            opoprn_oprt_code.DataPropertyName = "oprn_oprt_code";
            opoprn_oprt_code.HeaderText = "手术操作代码";
            opoprn_oprt_code.Name = "opoprn_oprt_code";
            opoprn_oprt_code.Width = 200;
            // 
            // panel7
            // 
            panel7.BackColor = System.Drawing.Color.White;
            panel7.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel7.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel7.Controls.Add(ucButtonEx3);
            panel7.Controls.Add(label49);
            panel7.Controls.Add(ucButtonEx4);
            panel7.Controls.Add(label50);
            panel7.Controls.Add(gridDiseinfo);
            panel7.Dock = DockStyle.Top;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Margin = new Padding(2, 2, 2, 2);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(768, 216);
            panel7.TabIndex = 261;
            // 
            // ucButtonEx3
            // 
            ucButtonEx3.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx3.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            ucButtonEx3.ConerRadius = 5;
            ucButtonEx3.FlatAppearance.BorderSize = 0;
            ucButtonEx3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx3.FlatStyle = FlatStyle.Flat;
            ucButtonEx3.Font = new System.Drawing.Font("微软雅黑", 9F);
            ucButtonEx3.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx3.ImageNameDefalut = "";
            ucButtonEx3.ImageNameMouseMove = "";
            ucButtonEx3.IsRadius = true;
            ucButtonEx3.IsShowRect = true;
            ucButtonEx3.Location = new System.Drawing.Point(694, 4);
            ucButtonEx3.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx3.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx3.Name = "ucButtonEx3";
            ucButtonEx3.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx3.RectWidth = 1;
            ucButtonEx3.Size = new System.Drawing.Size(70, 26);
            ucButtonEx3.TabIndex = 262;
            ucButtonEx3.Text = "删除行";
            ucButtonEx3.UseVisualStyleBackColor = false;
            ucButtonEx3.Click += ucButtonEx3_Click;
            // 
            // label49
            // 
            label49.Image = Properties.Resources.橙色方块___8X16px;
            label49.Location = new System.Drawing.Point(4, 12);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(9, 11);
            label49.TabIndex = 257;
            label49.Text = " ";
            // 
            // ucButtonEx4
            // 
            ucButtonEx4.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx4.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            ucButtonEx4.ConerRadius = 5;
            ucButtonEx4.FlatAppearance.BorderSize = 0;
            ucButtonEx4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx4.FlatStyle = FlatStyle.Flat;
            ucButtonEx4.Font = new System.Drawing.Font("微软雅黑", 9F);
            ucButtonEx4.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx4.ImageNameDefalut = "";
            ucButtonEx4.ImageNameMouseMove = "";
            ucButtonEx4.IsRadius = true;
            ucButtonEx4.IsShowRect = true;
            ucButtonEx4.Location = new System.Drawing.Point(616, 4);
            ucButtonEx4.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx4.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx4.Name = "ucButtonEx4";
            ucButtonEx4.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx4.RectWidth = 1;
            ucButtonEx4.Size = new System.Drawing.Size(70, 26);
            ucButtonEx4.TabIndex = 261;
            ucButtonEx4.Text = "录入诊断";
            ucButtonEx4.UseVisualStyleBackColor = false;
            ucButtonEx4.Click += ucButtonEx4_Click;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(13, 7);
            label50.Margin = new Padding(2, 0, 2, 0);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(61, 19);
            label50.TabIndex = 256;
            label50.Text = "住院诊断";
            // 
            // gridDiseinfo
            // 
            gridDiseinfo.BackgroundColor = System.Drawing.Color.White;
            gridDiseinfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            gridDiseinfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            gridDiseinfo.ColumnHeadersHeight = 28;
            gridDiseinfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridDiseinfo.Columns.AddRange(new DataGridViewColumn[] { diag_type, diag_code, diag_name, adm_cond_type, maindiag_flag, tcm_dise_flag });
            gridDiseinfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            gridDiseinfo.DefaultCellStyle = dataGridViewCellStyle6;
            gridDiseinfo.EnableHeadersVisualStyles = false;
            gridDiseinfo.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridDiseinfo.Location = new System.Drawing.Point(2, 34);
            gridDiseinfo.Margin = new Padding(2, 2, 2, 2);
            gridDiseinfo.Name = "gridDiseinfo";
            gridDiseinfo.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridDiseinfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            gridDiseinfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            gridDiseinfo.RowHeadersVisible = false;
            gridDiseinfo.RowHeadersWidth = 46;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            gridDiseinfo.RowsDefaultCellStyle = dataGridViewCellStyle8;
            gridDiseinfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            gridDiseinfo.RowTemplate.Height = 26;
            gridDiseinfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDiseinfo.Size = new System.Drawing.Size(765, 179);
            gridDiseinfo.TabIndex = 255;
            // 
            // diag_type
            // 
            diag_type.DataPropertyName = "diag_type";
            diag_type.HeaderText = "诊断类别";
            diag_type.Name = "diag_type";
            diag_type.Width = 150;
            // 
            // diag_code
            // 
            diag_code.DataPropertyName = "diag_code";
            diag_code.HeaderText = "诊断代码";
            diag_code.Name = "diag_code";
            diag_code.Width = 150;
            // 
            // diag_name
            // 
            diag_name.DataPropertyName = "diag_name";
            diag_name.HeaderText = "诊断名称";
            diag_name.Name = "diag_name";
            diag_name.Width = 150;
            // 
            // adm_cond_type
            // 
            adm_cond_type.DataPropertyName = "adm_cond_type";
            adm_cond_type.HeaderText = "入院病情";
            adm_cond_type.Name = "adm_cond_type";
            adm_cond_type.Width = 150;
            // 
            // maindiag_flag
            // 
            maindiag_flag.DataPropertyName = "maindiag_flag";
            maindiag_flag.HeaderText = "主诊断标志";
            maindiag_flag.Name = "maindiag_flag";
            maindiag_flag.Width = 150;
            // 
            // tcm_dise_flag
            // 
            tcm_dise_flag.DataPropertyName = "tcm_dise_flag";
            tcm_dise_flag.HeaderText = "中医诊断标志";
            tcm_dise_flag.Name = "tcm_dise_flag";
            tcm_dise_flag.Width = 150;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel3);
            tabPage2.Location = new System.Drawing.Point(4, 34);
            tabPage2.Margin = new Padding(2, 2, 2, 2);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(2, 2, 2, 2);
            tabPage2.Size = new System.Drawing.Size(768, 465);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "其他信息";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel4);
            panel3.Controls.Add(panel5);
            panel3.Controls.Add(panel6);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(2, 2);
            panel3.Margin = new Padding(2, 2, 2, 2);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(764, 461);
            panel3.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.White;
            panel4.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel4.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel4.Controls.Add(label44);
            panel4.Controls.Add(label43);
            panel4.Controls.Add(gridicuinfo);
            panel4.Location = new System.Drawing.Point(0, 310);
            panel4.Margin = new Padding(2, 2, 2, 2);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(764, 151);
            panel4.TabIndex = 0;
            // 
            // label44
            // 
            label44.Image = Properties.Resources.橙色方块___8X16px;
            label44.Location = new System.Drawing.Point(4, 12);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(9, 11);
            label44.TabIndex = 257;
            label44.Text = " ";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(13, 7);
            label43.Margin = new Padding(2, 0, 2, 0);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(87, 19);
            label43.TabIndex = 256;
            label43.Text = "重症监护信息";
            // 
            // gridicuinfo
            // 
            gridicuinfo.BackgroundColor = System.Drawing.Color.White;
            gridicuinfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            gridicuinfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            gridicuinfo.ColumnHeadersHeight = 28;
            gridicuinfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridicuinfo.Columns.AddRange(new DataGridViewColumn[] { scs_cutd_ward_type, scs_cutd_inpool_time, scs_cutd_exit_time, scs_cutd_sum_dura });
            gridicuinfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            gridicuinfo.DefaultCellStyle = dataGridViewCellStyle10;
            gridicuinfo.EnableHeadersVisualStyles = false;
            gridicuinfo.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridicuinfo.Location = new System.Drawing.Point(2, 34);
            gridicuinfo.Margin = new Padding(2, 2, 2, 2);
            gridicuinfo.Name = "gridicuinfo";
            gridicuinfo.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridicuinfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            gridicuinfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            gridicuinfo.RowHeadersVisible = false;
            gridicuinfo.RowHeadersWidth = 46;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            gridicuinfo.RowsDefaultCellStyle = dataGridViewCellStyle12;
            gridicuinfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            gridicuinfo.RowTemplate.Height = 26;
            gridicuinfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridicuinfo.Size = new System.Drawing.Size(761, 115);
            gridicuinfo.TabIndex = 255;
            // 
            // scs_cutd_ward_type
            // 
            scs_cutd_ward_type.DataPropertyName = "scs_cutd_ward_type";
            scs_cutd_ward_type.HeaderText = "重症监护病房类型";
            scs_cutd_ward_type.Name = "scs_cutd_ward_type";
            scs_cutd_ward_type.Width = 200;
            // 
            // scs_cutd_inpool_time
            // 
            scs_cutd_inpool_time.DataPropertyName = "scs_cutd_inpool_time";
            scs_cutd_inpool_time.HeaderText = "进重症监护时间";
            scs_cutd_inpool_time.Name = "scs_cutd_inpool_time";
            scs_cutd_inpool_time.Width = 200;
            // 
            // scs_cutd_exit_time
            // 
            scs_cutd_exit_time.DataPropertyName = "scs_cutd_exit_time";
            scs_cutd_exit_time.HeaderText = "出重症监护时间";
            scs_cutd_exit_time.Name = "scs_cutd_exit_time";
            scs_cutd_exit_time.Width = 200;
            // 
            // scs_cutd_sum_dura
            // 
            scs_cutd_sum_dura.DataPropertyName = "scs_cutd_sum_dura";
            scs_cutd_sum_dura.HeaderText = "重症监护时长";
            scs_cutd_sum_dura.Name = "scs_cutd_sum_dura";
            scs_cutd_sum_dura.Width = 150;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.White;
            panel5.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel5.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel5.Controls.Add(ucButtonEx5);
            panel5.Controls.Add(ucButtonEx6);
            panel5.Controls.Add(label45);
            panel5.Controls.Add(label46);
            panel5.Controls.Add(gridoprninfo);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 155);
            panel5.Margin = new Padding(2, 2, 2, 2);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(764, 155);
            panel5.TabIndex = 258;
            // 
            // label45
            // 
            label45.Image = Properties.Resources.橙色方块___8X16px;
            label45.Location = new System.Drawing.Point(4, 12);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(9, 11);
            label45.TabIndex = 257;
            label45.Text = " ";
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(13, 7);
            label46.Margin = new Padding(2, 0, 2, 0);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(61, 19);
            label46.TabIndex = 256;
            label46.Text = "手术信息";
            // 
            // gridoprninfo
            // 
            gridoprninfo.BackgroundColor = System.Drawing.Color.White;
            gridoprninfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            gridoprninfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            gridoprninfo.ColumnHeadersHeight = 28;
            gridoprninfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridoprninfo.Columns.AddRange(new DataGridViewColumn[] { oprn_oprt_type, oprn_oprt_name, oprn_oprt_code, oprn_oprt_date, oprn_oprt_begn_date, oprn_oprt_end_date, anst_way, oper_dr_name, anst_dr_name, anst_begn_date, anst_end_date });
            gridoprninfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.False;
            gridoprninfo.DefaultCellStyle = dataGridViewCellStyle14;
            gridoprninfo.EnableHeadersVisualStyles = false;
            gridoprninfo.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridoprninfo.Location = new System.Drawing.Point(2, 34);
            gridoprninfo.Margin = new Padding(2, 2, 2, 2);
            gridoprninfo.Name = "gridoprninfo";
            gridoprninfo.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridoprninfo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle15.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            gridoprninfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            gridoprninfo.RowHeadersVisible = false;
            gridoprninfo.RowHeadersWidth = 46;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            gridoprninfo.RowsDefaultCellStyle = dataGridViewCellStyle16;
            gridoprninfo.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            gridoprninfo.RowTemplate.Height = 26;
            gridoprninfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridoprninfo.Size = new System.Drawing.Size(761, 118);
            gridoprninfo.TabIndex = 255;
            // 
            // oprn_oprt_type
            // 
            oprn_oprt_type.DataPropertyName = "oprn_oprt_type";
            oprn_oprt_type.HeaderText = "手术类别";
            oprn_oprt_type.Name = "oprn_oprt_type";
            oprn_oprt_type.Width = 120;
            // 
            // oprn_oprt_name
            // 
            oprn_oprt_name.DataPropertyName = "oprn_oprt_name";
            oprn_oprt_name.HeaderText = "手术名称";
            oprn_oprt_name.Name = "oprn_oprt_name";
            oprn_oprt_name.Width = 200;
            // 
            // oprn_oprt_code
            // 
            oprn_oprt_code.DataPropertyName = "oprn_oprt_code";
            oprn_oprt_code.HeaderText = "手术代码";
            oprn_oprt_code.Name = "oprn_oprt_code";
            oprn_oprt_code.Width = 120;
            // 
            // oprn_oprt_date
            // 
            oprn_oprt_date.DataPropertyName = "oprn_oprt_date";
            oprn_oprt_date.HeaderText = "操作日期";
            oprn_oprt_date.Name = "oprn_oprt_date";
            oprn_oprt_date.Width = 120;
            // 
            // oprn_oprt_begn_date
            // 
            oprn_oprt_begn_date.DataPropertyName = "oprn_oprt_begn_date";
            oprn_oprt_begn_date.HeaderText = "开始时间";
            oprn_oprt_begn_date.Name = "oprn_oprt_begn_date";
            oprn_oprt_begn_date.Width = 120;
            // 
            // oprn_oprt_end_date
            // 
            oprn_oprt_end_date.DataPropertyName = "oprn_oprt_end_date";
            oprn_oprt_end_date.HeaderText = "结束时间";
            oprn_oprt_end_date.Name = "oprn_oprt_end_date";
            oprn_oprt_end_date.Width = 120;
            // 
            // anst_way
            // 
            anst_way.DataPropertyName = "anst_way";
            anst_way.HeaderText = "麻醉方式";
            anst_way.Name = "anst_way";
            // 
            // oper_dr_name
            // 
            oper_dr_name.DataPropertyName = "oper_dr_name";
            oper_dr_name.HeaderText = "术者";
            oper_dr_name.Name = "oper_dr_name";
            // 
            // anst_dr_name
            // 
            anst_dr_name.DataPropertyName = "anst_dr_name";
            anst_dr_name.HeaderText = "麻醉医师";
            anst_dr_name.Name = "anst_dr_name";
            // 
            // anst_begn_date
            // 
            anst_begn_date.DataPropertyName = "anst_begn_date";
            anst_begn_date.HeaderText = "麻醉开始时间";
            anst_begn_date.Name = "anst_begn_date";
            anst_begn_date.Width = 120;
            // 
            // anst_end_date
            // 
            anst_end_date.DataPropertyName = "anst_end_date";
            anst_end_date.HeaderText = "麻醉结束时间";
            anst_end_date.Name = "anst_end_date";
            anst_end_date.Width = 120;
            // 
            // panel6
            // 
            panel6.BackColor = System.Drawing.Color.White;
            panel6.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel6.BorderSide = ToolStripStatusLabelBorderSides.All;
            panel6.Controls.Add(label47);
            panel6.Controls.Add(label48);
            panel6.Controls.Add(gridFee);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Margin = new Padding(2, 2, 2, 2);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(764, 155);
            panel6.TabIndex = 259;
            // 
            // label47
            // 
            label47.Image = Properties.Resources.橙色方块___8X16px;
            label47.Location = new System.Drawing.Point(4, 12);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(9, 11);
            label47.TabIndex = 257;
            label47.Text = " ";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(13, 7);
            label48.Margin = new Padding(2, 0, 2, 0);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(61, 19);
            label48.TabIndex = 256;
            label48.Text = "费用信息";
            // 
            // gridFee
            // 
            gridFee.BackgroundColor = System.Drawing.Color.White;
            gridFee.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            gridFee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            gridFee.ColumnHeadersHeight = 28;
            gridFee.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridFee.Columns.AddRange(new DataGridViewColumn[] { med_chrgitm, amt, claa_sumfee, clab_amt, fulamt_ownpay_amt, oth_amt });
            gridFee.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle18.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
            gridFee.DefaultCellStyle = dataGridViewCellStyle18;
            gridFee.EnableHeadersVisualStyles = false;
            gridFee.GridColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridFee.Location = new System.Drawing.Point(2, 34);
            gridFee.Margin = new Padding(2, 2, 2, 2);
            gridFee.Name = "gridFee";
            gridFee.OutSideBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            gridFee.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle19.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            gridFee.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            gridFee.RowHeadersVisible = false;
            gridFee.RowHeadersWidth = 46;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(233, 239, 246);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            gridFee.RowsDefaultCellStyle = dataGridViewCellStyle20;
            gridFee.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            gridFee.RowTemplate.Height = 26;
            gridFee.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridFee.Size = new System.Drawing.Size(761, 120);
            gridFee.TabIndex = 255;
            // 
            // med_chrgitm
            // 
            med_chrgitm.DataPropertyName = "med_chrgitm";
            med_chrgitm.HeaderText = "医疗收费项目";
            med_chrgitm.Name = "med_chrgitm";
            med_chrgitm.Width = 150;
            // 
            // amt
            // 
            amt.DataPropertyName = "amt";
            amt.HeaderText = "金额";
            amt.Name = "amt";
            amt.Width = 150;
            // 
            // claa_sumfee
            // 
            claa_sumfee.DataPropertyName = "claa_sumfee";
            claa_sumfee.HeaderText = "甲类金额";
            claa_sumfee.Name = "claa_sumfee";
            claa_sumfee.Width = 150;
            // 
            // clab_amt
            // 
            clab_amt.DataPropertyName = "clab_amt";
            clab_amt.HeaderText = "乙类金额";
            clab_amt.Name = "clab_amt";
            clab_amt.Width = 150;
            // 
            // fulamt_ownpay_amt
            // 
            fulamt_ownpay_amt.DataPropertyName = "fulamt_ownpay_amt";
            fulamt_ownpay_amt.HeaderText = "全自费金额";
            fulamt_ownpay_amt.Name = "fulamt_ownpay_amt";
            fulamt_ownpay_amt.Width = 150;
            // 
            // oth_amt
            // 
            oth_amt.DataPropertyName = "oth_amt";
            oth_amt.HeaderText = "其他金额";
            oth_amt.Name = "oth_amt";
            oth_amt.Width = 150;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            panel9.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            panel9.BorderSide = ToolStripStatusLabelBorderSides.Top;
            panel9.Controls.Add(ucButtonEx1);
            panel9.Controls.Add(btnOK);
            panel9.Dock = DockStyle.Bottom;
            panel9.Location = new System.Drawing.Point(0, 503);
            panel9.Margin = new Padding(2, 2, 2, 2);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(776, 45);
            panel9.TabIndex = 1;
            // 
            // ucButtonEx1
            // 
            ucButtonEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx1.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.ClickChangeColor;
            ucButtonEx1.ConerRadius = 5;
            ucButtonEx1.DialogResult = DialogResult.Cancel;
            ucButtonEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            ucButtonEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            ucButtonEx1.FlatStyle = FlatStyle.Flat;
            ucButtonEx1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            ucButtonEx1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx1.ImageNameDefalut = "";
            ucButtonEx1.ImageNameMouseMove = "";
            ucButtonEx1.IsRadius = true;
            ucButtonEx1.IsShowRect = true;
            ucButtonEx1.Location = new System.Drawing.Point(420, 6);
            ucButtonEx1.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx1.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            ucButtonEx1.Name = "ucButtonEx1";
            ucButtonEx1.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            ucButtonEx1.RectWidth = 1;
            ucButtonEx1.Size = new System.Drawing.Size(80, 32);
            ucButtonEx1.TabIndex = 1;
            ucButtonEx1.Text = "取消";
            ucButtonEx1.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnOK.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            btnOK.ConerRadius = 5;
            btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.ImageNameDefalut = "";
            btnOK.ImageNameMouseMove = "";
            btnOK.IsRadius = true;
            btnOK.IsShowRect = true;
            btnOK.Location = new System.Drawing.Point(300, 6);
            btnOK.Margin = new Padding(2, 2, 2, 2);
            btnOK.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            btnOK.Name = "btnOK";
            btnOK.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            btnOK.RectWidth = 1;
            btnOK.Size = new System.Drawing.Size(80, 32);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定上传";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // ucButtonEx5
            // 
            ucButtonEx5.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx5.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            ucButtonEx5.ConerRadius = 5;
            ucButtonEx5.FlatAppearance.BorderSize = 0;
            ucButtonEx5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx5.FlatStyle = FlatStyle.Flat;
            ucButtonEx5.Font = new System.Drawing.Font("微软雅黑", 9F);
            ucButtonEx5.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx5.ImageNameDefalut = "";
            ucButtonEx5.ImageNameMouseMove = "";
            ucButtonEx5.IsRadius = true;
            ucButtonEx5.IsShowRect = true;
            ucButtonEx5.Location = new System.Drawing.Point(682, 4);
            ucButtonEx5.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx5.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx5.Name = "ucButtonEx5";
            ucButtonEx5.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx5.RectWidth = 1;
            ucButtonEx5.Size = new System.Drawing.Size(70, 26);
            ucButtonEx5.TabIndex = 264;
            ucButtonEx5.Text = "删除行";
            ucButtonEx5.UseVisualStyleBackColor = false;
            // 
            // ucButtonEx6
            // 
            ucButtonEx6.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            ucButtonEx6.ButtonStyle = Base.Control.UCButtonEx.ButtonStyleMenu.NoClickStyle;
            ucButtonEx6.ConerRadius = 5;
            ucButtonEx6.FlatAppearance.BorderSize = 0;
            ucButtonEx6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx6.FlatStyle = FlatStyle.Flat;
            ucButtonEx6.Font = new System.Drawing.Font("微软雅黑", 9F);
            ucButtonEx6.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            ucButtonEx6.ImageNameDefalut = "";
            ucButtonEx6.ImageNameMouseMove = "";
            ucButtonEx6.IsRadius = true;
            ucButtonEx6.IsShowRect = true;
            ucButtonEx6.Location = new System.Drawing.Point(604, 4);
            ucButtonEx6.Margin = new Padding(2, 2, 2, 2);
            ucButtonEx6.MouthMoveColor = System.Drawing.Color.FromArgb(242, 242, 242);
            ucButtonEx6.Name = "ucButtonEx6";
            ucButtonEx6.RectColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ucButtonEx6.RectWidth = 1;
            ucButtonEx6.Size = new System.Drawing.Size(70, 26);
            ucButtonEx6.TabIndex = 263;
            ucButtonEx6.Text = "录入手术";
            ucButtonEx6.UseVisualStyleBackColor = false;
            // 
            // frmShowListInfo
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(778, 582);
            Controls.Add(panel1);
            Margin = new Padding(2, 2, 2, 2);
            MaximumSize = new System.Drawing.Size(1440, 824);
            MinimumSize = new System.Drawing.Size(24, 40);
            Name = "frmShowListInfo";
            Padding = new Padding(0, 32, 0, 0);
            Text = "基金清单信息";
            Load += frmShowListInfo_Load;
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            tabPage3.ResumeLayout(false);
            panel10.ResumeLayout(false);
            ucPanelEx1.ResumeLayout(false);
            ucPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridopspdiseinfo).EndInit();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridDiseinfo).EndInit();
            tabPage2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridicuinfo).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridoprninfo).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridFee).EndInit();
            panel9.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
