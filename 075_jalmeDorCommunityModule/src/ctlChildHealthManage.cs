using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童保健系统管理手册: 出生儿童情况、儿童健康检查记录。控制器为 clsCtl_ChildHealthManage。
    /// (no file held this view; written plainly from its controller: the controls it reads and writes, a header with the
    /// child's base information and tabControl1 with the two pages the controller's save/delete switch on)
    /// </summary>
    public class ctlChildHealthManage : ctlCSBaseControl, IWorkItem
    {
        private System.ComponentModel.IContainer components = null;
        private clsCtl_ChildHealthManage m_objController;
        private bool m_blnIsFirstInit = true;
        private System.Windows.Forms.ToolStrip m_tsMain;

        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage m_tabBirthInfo;
        internal System.Windows.Forms.TabPage m_tabCheckRecord;
        internal System.Windows.Forms.FlowLayoutPanel m_flpBaseInfo;
        internal System.Windows.Forms.FlowLayoutPanel m_flpBirthInfo;
        internal System.Windows.Forms.FlowLayoutPanel m_flpCheckRecord;
        internal System.Windows.Forms.ComboBox m_cboLCJCJL;
        internal System.Windows.Forms.TextBox m_txtInhabitantName;
        internal System.Windows.Forms.TextBox m_txtInhabitantID;
        internal System.Windows.Forms.TextBox m_txtIDCard;
        internal System.Windows.Forms.TextBox m_txtPatientCardID;
        internal System.Windows.Forms.TextBox m_txtSex;
        internal System.Windows.Forms.TextBox m_txtNation;
        internal System.Windows.Forms.TextBox m_txtBirthdate;
        internal System.Windows.Forms.TextBox m_txtPhone;
        internal System.Windows.Forms.TextBox m_txtHKAddress;
        internal System.Windows.Forms.TextBox m_txtHomeAddress;
        internal System.Windows.Forms.TextBox m_txtFathername;
        internal System.Windows.Forms.TextBox m_txtFatherage;
        internal System.Windows.Forms.TextBox m_txtMothername;
        internal System.Windows.Forms.TextBox m_txtMotherage;
        internal System.Windows.Forms.TextBox m_txtHKCounty;
        internal System.Windows.Forms.TextBox m_txtHKTown;
        internal System.Windows.Forms.TextBox m_txtHKVillage;
        internal System.Windows.Forms.ComboBox m_cboNurserygardenName;
        internal System.Windows.Forms.ComboBox m_cboBirthhjalriria;
        internal System.Windows.Forms.TextBox m_txtGravidity;
        internal System.Windows.Forms.TextBox m_txtParity;
        internal System.Windows.Forms.TextBox m_txtGestationalweeks;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_SC;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_XYC;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_QC;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_PGC;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_ZC;
        internal System.Windows.Forms.RadioButton m_rdbFMFS_TQY;
        internal System.Windows.Forms.TextBox m_txtBirhweight;
        internal System.Windows.Forms.TextBox m_txtBirhheight;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_1;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_2;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_3;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_4;
        internal System.Windows.Forms.RadioButton m_rdbApgarPF_1;
        internal System.Windows.Forms.RadioButton m_rdbApgarPF_5;
        internal System.Windows.Forms.RadioButton m_rdbApgarPF_10;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_5;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_6;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_7;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_8;
        internal System.Windows.Forms.CheckBox m_chkCSGWYS_9;
        internal System.Windows.Forms.ComboBox m_cboTLSC_ZE_OAE;
        internal System.Windows.Forms.ComboBox m_cboTLSC_ZE_AABR;
        internal System.Windows.Forms.ComboBox m_cboTLSC_YE_OAE;
        internal System.Windows.Forms.ComboBox m_cboTLSC_YE_AABR;
        internal System.Windows.Forms.RadioButton m_rdbXSEJB_N;
        internal System.Windows.Forms.RadioButton m_rdbXSEJB_Y;
        internal System.Windows.Forms.ComboBox m_cboMidwiferyhjalriria;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpCheckdate;
        internal System.Windows.Forms.ComboBox m_cboMonthoryear;
        internal System.Windows.Forms.TextBox m_txtWeight;
        internal System.Windows.Forms.ComboBox m_cboWeightevaluation;
        internal System.Windows.Forms.TextBox m_txtHeight;
        internal System.Windows.Forms.ComboBox m_cboHeightevaluation;
        internal System.Windows.Forms.TextBox m_txtHeadcircumference;
        internal System.Windows.Forms.TextBox m_txtFonticulus;
        internal System.Windows.Forms.ComboBox m_cboDeram;
        internal System.Windows.Forms.ComboBox m_cboEye;
        internal System.Windows.Forms.ComboBox m_cboEar;
        internal System.Windows.Forms.ComboBox m_cboNose;
        internal System.Windows.Forms.ComboBox m_cboYbt;
        internal System.Windows.Forms.ComboBox m_cboYyc;
        internal System.Windows.Forms.TextBox m_txtToothdecay1;
        internal System.Windows.Forms.TextBox m_txtToothdecay2;
        internal System.Windows.Forms.TextBox m_txtToothdecay3;
        internal System.Windows.Forms.TextBox m_txtToothdecay4;
        internal System.Windows.Forms.ComboBox m_cboHeart;
        internal System.Windows.Forms.ComboBox m_cboLungs;
        internal System.Windows.Forms.ComboBox m_cboLiverspleen;
        internal System.Windows.Forms.ComboBox m_cboLimb;
        internal System.Windows.Forms.ComboBox m_cboExternalgentialorgans;
        internal System.Windows.Forms.ComboBox m_cboHernia;
        internal System.Windows.Forms.ComboBox m_cboLVision;
        internal System.Windows.Forms.ComboBox m_cboRVision;
        internal System.Windows.Forms.ComboBox m_cboHearingScreeningLeft;
        internal System.Windows.Forms.ComboBox m_cboHearingScreeningRight;
        internal System.Windows.Forms.ComboBox m_cboHemachrome;
        internal System.Windows.Forms.ComboBox m_cboTransaminase;
        internal System.Windows.Forms.ComboBox m_cboOther;
        internal System.Windows.Forms.ComboBox m_cboDiagnosis;
        internal System.Windows.Forms.ComboBox m_cboGuidance;
        internal jalmeDor.Ehr.Control.txtListView m_txtDoctorid;
        internal System.Windows.Forms.RadioButton m_rdbWeakChildren_N;
        internal System.Windows.Forms.RadioButton m_rdbWeakChildren_Y;
        internal System.Windows.Forms.ComboBox m_cboApgarPF_1;
        internal System.Windows.Forms.ComboBox m_cboApgarPF_5;
        internal System.Windows.Forms.ComboBox m_cboApgarPF_10;
        internal System.Windows.Forms.ComboBox m_cboXSEJB_Y;

        public ctlChildHealthManage()
        {
            InitializeComponent();
            m_objController = new clsCtl_ChildHealthManage(this);
        }

        /// <summary>
        /// 当前儿童: 设置后显示其基本信息、出生情况和健康检查记录
        /// </summary>
        public clsInhabitantRecord_VO M_objCurrentInhabitant
        {
            get { return m_objController.m_objCurrentInhabitantVO; }
            set
            {
                m_objController.m_objCurrentInhabitantVO = value;
                m_objController.m_mthClearChildrenBirthInfo();
                m_objController.m_mthClearChildHealthCheckRecord(1);
                tabControl1.Tag = null;
                m_objController.m_lstChildHealthCheckRecordVO = null;
                m_objController.m_mthDisplayBaseInfo();
                if (value != null)
                {
                    base.m_strCurrentInhabitantID = value.m_strINHABITANTCODE_CHR;
                    m_objController.m_mthGetChildrenBirthInfo();
                    m_objController.m_mthGetChildHealthCheckRecord();
                }
            }
        }

        private void m_mthAddItem(FlowLayoutPanel p_flp, string p_strLabel, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.AutoSize = true;
            lbl.Margin = new Padding(3, 6, 0, 3);
            p_flp.Controls.Add(lbl);
            p_flp.Controls.Add(p_ctl);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.m_tabBirthInfo = new System.Windows.Forms.TabPage();
            this.m_tabCheckRecord = new System.Windows.Forms.TabPage();
            this.m_flpBaseInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.m_flpBirthInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.m_flpCheckRecord = new System.Windows.Forms.FlowLayoutPanel();
            this.m_cboLCJCJL = new System.Windows.Forms.ComboBox();
            this.m_cboLCJCJL.Name = "m_cboLCJCJL";
            this.m_cboLCJCJL.Width = 120;
            this.m_txtInhabitantName = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.Width = 120;
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantID = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.Width = 120;
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Width = 120;
            this.m_txtIDCard.ReadOnly = true;
            this.m_txtPatientCardID = new System.Windows.Forms.TextBox();
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtPatientCardID.Width = 120;
            this.m_txtPatientCardID.ReadOnly = true;
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.Width = 120;
            this.m_txtSex.ReadOnly = true;
            this.m_txtNation = new System.Windows.Forms.TextBox();
            this.m_txtNation.Name = "m_txtNation";
            this.m_txtNation.Width = 120;
            this.m_txtNation.ReadOnly = true;
            this.m_txtBirthdate = new System.Windows.Forms.TextBox();
            this.m_txtBirthdate.Name = "m_txtBirthdate";
            this.m_txtBirthdate.Width = 120;
            this.m_txtBirthdate.ReadOnly = true;
            this.m_txtPhone = new System.Windows.Forms.TextBox();
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.Width = 120;
            this.m_txtPhone.ReadOnly = true;
            this.m_txtHKAddress = new System.Windows.Forms.TextBox();
            this.m_txtHKAddress.Name = "m_txtHKAddress";
            this.m_txtHKAddress.Width = 200;
            this.m_txtHKAddress.ReadOnly = true;
            this.m_txtHomeAddress = new System.Windows.Forms.TextBox();
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.Width = 200;
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtFathername = new System.Windows.Forms.TextBox();
            this.m_txtFathername.Name = "m_txtFathername";
            this.m_txtFathername.Width = 120;
            this.m_txtFathername.ReadOnly = true;
            this.m_txtFatherage = new System.Windows.Forms.TextBox();
            this.m_txtFatherage.Name = "m_txtFatherage";
            this.m_txtFatherage.Width = 120;
            this.m_txtFatherage.ReadOnly = true;
            this.m_txtMothername = new System.Windows.Forms.TextBox();
            this.m_txtMothername.Name = "m_txtMothername";
            this.m_txtMothername.Width = 120;
            this.m_txtMothername.ReadOnly = true;
            this.m_txtMotherage = new System.Windows.Forms.TextBox();
            this.m_txtMotherage.Name = "m_txtMotherage";
            this.m_txtMotherage.Width = 120;
            this.m_txtMotherage.ReadOnly = true;
            this.m_txtHKCounty = new System.Windows.Forms.TextBox();
            this.m_txtHKCounty.Name = "m_txtHKCounty";
            this.m_txtHKCounty.Width = 120;
            this.m_txtHKTown = new System.Windows.Forms.TextBox();
            this.m_txtHKTown.Name = "m_txtHKTown";
            this.m_txtHKTown.Width = 120;
            this.m_txtHKVillage = new System.Windows.Forms.TextBox();
            this.m_txtHKVillage.Name = "m_txtHKVillage";
            this.m_txtHKVillage.Width = 120;
            this.m_cboNurserygardenName = new System.Windows.Forms.ComboBox();
            this.m_cboNurserygardenName.Name = "m_cboNurserygardenName";
            this.m_cboNurserygardenName.Width = 120;
            this.m_cboBirthhjalriria = new System.Windows.Forms.ComboBox();
            this.m_cboBirthhjalriria.Name = "m_cboBirthhjalriria";
            this.m_cboBirthhjalriria.Width = 120;
            this.m_txtGravidity = new System.Windows.Forms.TextBox();
            this.m_txtGravidity.Name = "m_txtGravidity";
            this.m_txtGravidity.Width = 120;
            this.m_txtParity = new System.Windows.Forms.TextBox();
            this.m_txtParity.Name = "m_txtParity";
            this.m_txtParity.Width = 120;
            this.m_txtGestationalweeks = new System.Windows.Forms.TextBox();
            this.m_txtGestationalweeks.Name = "m_txtGestationalweeks";
            this.m_txtGestationalweeks.Width = 120;
            this.m_rdbFMFS_SC = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_SC.Name = "m_rdbFMFS_SC";
            this.m_rdbFMFS_SC.Text = "顺产";
            this.m_rdbFMFS_SC.AutoSize = true;
            this.m_rdbFMFS_XYC = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_XYC.Name = "m_rdbFMFS_XYC";
            this.m_rdbFMFS_XYC.Text = "吸引产";
            this.m_rdbFMFS_XYC.AutoSize = true;
            this.m_rdbFMFS_QC = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_QC.Name = "m_rdbFMFS_QC";
            this.m_rdbFMFS_QC.Text = "钳产";
            this.m_rdbFMFS_QC.AutoSize = true;
            this.m_rdbFMFS_PGC = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_PGC.Name = "m_rdbFMFS_PGC";
            this.m_rdbFMFS_PGC.Text = "剖宫产";
            this.m_rdbFMFS_PGC.AutoSize = true;
            this.m_rdbFMFS_ZC = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_ZC.Name = "m_rdbFMFS_ZC";
            this.m_rdbFMFS_ZC.Text = "臀产";
            this.m_rdbFMFS_ZC.AutoSize = true;
            this.m_rdbFMFS_TQY = new System.Windows.Forms.RadioButton();
            this.m_rdbFMFS_TQY.Name = "m_rdbFMFS_TQY";
            this.m_rdbFMFS_TQY.Text = "其他";
            this.m_rdbFMFS_TQY.AutoSize = true;
            this.m_txtBirhweight = new System.Windows.Forms.TextBox();
            this.m_txtBirhweight.Name = "m_txtBirhweight";
            this.m_txtBirhweight.Width = 120;
            this.m_txtBirhheight = new System.Windows.Forms.TextBox();
            this.m_txtBirhheight.Name = "m_txtBirhheight";
            this.m_txtBirhheight.Width = 120;
            this.m_chkCSGWYS_1 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_1.Name = "m_chkCSGWYS_1";
            this.m_chkCSGWYS_1.Text = "高危因素1";
            this.m_chkCSGWYS_1.AutoSize = true;
            this.m_chkCSGWYS_2 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_2.Name = "m_chkCSGWYS_2";
            this.m_chkCSGWYS_2.Text = "高危因素2";
            this.m_chkCSGWYS_2.AutoSize = true;
            this.m_chkCSGWYS_3 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_3.Name = "m_chkCSGWYS_3";
            this.m_chkCSGWYS_3.Text = "高危因素3";
            this.m_chkCSGWYS_3.AutoSize = true;
            this.m_chkCSGWYS_4 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_4.Name = "m_chkCSGWYS_4";
            this.m_chkCSGWYS_4.Text = "高危因素4";
            this.m_chkCSGWYS_4.AutoSize = true;
            this.m_rdbApgarPF_1 = new System.Windows.Forms.RadioButton();
            this.m_rdbApgarPF_1.Name = "m_rdbApgarPF_1";
            this.m_rdbApgarPF_1.Text = "Apgar 1分钟";
            this.m_rdbApgarPF_1.AutoSize = true;
            this.m_rdbApgarPF_5 = new System.Windows.Forms.RadioButton();
            this.m_rdbApgarPF_5.Name = "m_rdbApgarPF_5";
            this.m_rdbApgarPF_5.Text = "Apgar 5分钟";
            this.m_rdbApgarPF_5.AutoSize = true;
            this.m_rdbApgarPF_10 = new System.Windows.Forms.RadioButton();
            this.m_rdbApgarPF_10.Name = "m_rdbApgarPF_10";
            this.m_rdbApgarPF_10.Text = "Apgar 10分钟";
            this.m_rdbApgarPF_10.AutoSize = true;
            this.m_chkCSGWYS_5 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_5.Name = "m_chkCSGWYS_5";
            this.m_chkCSGWYS_5.Text = "高危因素5";
            this.m_chkCSGWYS_5.AutoSize = true;
            this.m_chkCSGWYS_6 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_6.Name = "m_chkCSGWYS_6";
            this.m_chkCSGWYS_6.Text = "高危因素6";
            this.m_chkCSGWYS_6.AutoSize = true;
            this.m_chkCSGWYS_7 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_7.Name = "m_chkCSGWYS_7";
            this.m_chkCSGWYS_7.Text = "高危因素7";
            this.m_chkCSGWYS_7.AutoSize = true;
            this.m_chkCSGWYS_8 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_8.Name = "m_chkCSGWYS_8";
            this.m_chkCSGWYS_8.Text = "高危因素8";
            this.m_chkCSGWYS_8.AutoSize = true;
            this.m_chkCSGWYS_9 = new System.Windows.Forms.CheckBox();
            this.m_chkCSGWYS_9.Name = "m_chkCSGWYS_9";
            this.m_chkCSGWYS_9.Text = "高危因素9";
            this.m_chkCSGWYS_9.AutoSize = true;
            this.m_cboTLSC_ZE_OAE = new System.Windows.Forms.ComboBox();
            this.m_cboTLSC_ZE_OAE.Name = "m_cboTLSC_ZE_OAE";
            this.m_cboTLSC_ZE_OAE.Width = 120;
            this.m_cboTLSC_ZE_AABR = new System.Windows.Forms.ComboBox();
            this.m_cboTLSC_ZE_AABR.Name = "m_cboTLSC_ZE_AABR";
            this.m_cboTLSC_ZE_AABR.Width = 120;
            this.m_cboTLSC_YE_OAE = new System.Windows.Forms.ComboBox();
            this.m_cboTLSC_YE_OAE.Name = "m_cboTLSC_YE_OAE";
            this.m_cboTLSC_YE_OAE.Width = 120;
            this.m_cboTLSC_YE_AABR = new System.Windows.Forms.ComboBox();
            this.m_cboTLSC_YE_AABR.Name = "m_cboTLSC_YE_AABR";
            this.m_cboTLSC_YE_AABR.Width = 120;
            this.m_rdbXSEJB_N = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEJB_N.Name = "m_rdbXSEJB_N";
            this.m_rdbXSEJB_N.Text = "无";
            this.m_rdbXSEJB_N.AutoSize = true;
            this.m_rdbXSEJB_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbXSEJB_Y.Name = "m_rdbXSEJB_Y";
            this.m_rdbXSEJB_Y.Text = "有";
            this.m_rdbXSEJB_Y.AutoSize = true;
            this.m_cboMidwiferyhjalriria = new System.Windows.Forms.ComboBox();
            this.m_cboMidwiferyhjalriria.Name = "m_cboMidwiferyhjalriria";
            this.m_cboMidwiferyhjalriria.Width = 120;
            this.m_dtpCheckdate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            this.m_dtpCheckdate.Name = "m_dtpCheckdate";
            this.m_dtpCheckdate.Width = 120;
            this.m_cboMonthoryear = new System.Windows.Forms.ComboBox();
            this.m_cboMonthoryear.Name = "m_cboMonthoryear";
            this.m_cboMonthoryear.Width = 120;
            this.m_txtWeight = new System.Windows.Forms.TextBox();
            this.m_txtWeight.Name = "m_txtWeight";
            this.m_txtWeight.Width = 120;
            this.m_cboWeightevaluation = new System.Windows.Forms.ComboBox();
            this.m_cboWeightevaluation.Name = "m_cboWeightevaluation";
            this.m_cboWeightevaluation.Width = 120;
            this.m_txtHeight = new System.Windows.Forms.TextBox();
            this.m_txtHeight.Name = "m_txtHeight";
            this.m_txtHeight.Width = 120;
            this.m_cboHeightevaluation = new System.Windows.Forms.ComboBox();
            this.m_cboHeightevaluation.Name = "m_cboHeightevaluation";
            this.m_cboHeightevaluation.Width = 120;
            this.m_txtHeadcircumference = new System.Windows.Forms.TextBox();
            this.m_txtHeadcircumference.Name = "m_txtHeadcircumference";
            this.m_txtHeadcircumference.Width = 120;
            this.m_txtFonticulus = new System.Windows.Forms.TextBox();
            this.m_txtFonticulus.Name = "m_txtFonticulus";
            this.m_txtFonticulus.Width = 120;
            this.m_cboDeram = new System.Windows.Forms.ComboBox();
            this.m_cboDeram.Name = "m_cboDeram";
            this.m_cboDeram.Width = 120;
            this.m_cboEye = new System.Windows.Forms.ComboBox();
            this.m_cboEye.Name = "m_cboEye";
            this.m_cboEye.Width = 120;
            this.m_cboEar = new System.Windows.Forms.ComboBox();
            this.m_cboEar.Name = "m_cboEar";
            this.m_cboEar.Width = 120;
            this.m_cboNose = new System.Windows.Forms.ComboBox();
            this.m_cboNose.Name = "m_cboNose";
            this.m_cboNose.Width = 120;
            this.m_cboYbt = new System.Windows.Forms.ComboBox();
            this.m_cboYbt.Name = "m_cboYbt";
            this.m_cboYbt.Width = 120;
            this.m_cboYyc = new System.Windows.Forms.ComboBox();
            this.m_cboYyc.Name = "m_cboYyc";
            this.m_cboYyc.Width = 120;
            this.m_txtToothdecay1 = new System.Windows.Forms.TextBox();
            this.m_txtToothdecay1.Name = "m_txtToothdecay1";
            this.m_txtToothdecay1.Width = 120;
            this.m_txtToothdecay2 = new System.Windows.Forms.TextBox();
            this.m_txtToothdecay2.Name = "m_txtToothdecay2";
            this.m_txtToothdecay2.Width = 120;
            this.m_txtToothdecay3 = new System.Windows.Forms.TextBox();
            this.m_txtToothdecay3.Name = "m_txtToothdecay3";
            this.m_txtToothdecay3.Width = 120;
            this.m_txtToothdecay4 = new System.Windows.Forms.TextBox();
            this.m_txtToothdecay4.Name = "m_txtToothdecay4";
            this.m_txtToothdecay4.Width = 120;
            this.m_cboHeart = new System.Windows.Forms.ComboBox();
            this.m_cboHeart.Name = "m_cboHeart";
            this.m_cboHeart.Width = 120;
            this.m_cboLungs = new System.Windows.Forms.ComboBox();
            this.m_cboLungs.Name = "m_cboLungs";
            this.m_cboLungs.Width = 120;
            this.m_cboLiverspleen = new System.Windows.Forms.ComboBox();
            this.m_cboLiverspleen.Name = "m_cboLiverspleen";
            this.m_cboLiverspleen.Width = 120;
            this.m_cboLimb = new System.Windows.Forms.ComboBox();
            this.m_cboLimb.Name = "m_cboLimb";
            this.m_cboLimb.Width = 120;
            this.m_cboExternalgentialorgans = new System.Windows.Forms.ComboBox();
            this.m_cboExternalgentialorgans.Name = "m_cboExternalgentialorgans";
            this.m_cboExternalgentialorgans.Width = 120;
            this.m_cboHernia = new System.Windows.Forms.ComboBox();
            this.m_cboHernia.Name = "m_cboHernia";
            this.m_cboHernia.Width = 120;
            this.m_cboLVision = new System.Windows.Forms.ComboBox();
            this.m_cboLVision.Name = "m_cboLVision";
            this.m_cboLVision.Width = 120;
            this.m_cboRVision = new System.Windows.Forms.ComboBox();
            this.m_cboRVision.Name = "m_cboRVision";
            this.m_cboRVision.Width = 120;
            this.m_cboHearingScreeningLeft = new System.Windows.Forms.ComboBox();
            this.m_cboHearingScreeningLeft.Name = "m_cboHearingScreeningLeft";
            this.m_cboHearingScreeningLeft.Width = 120;
            this.m_cboHearingScreeningRight = new System.Windows.Forms.ComboBox();
            this.m_cboHearingScreeningRight.Name = "m_cboHearingScreeningRight";
            this.m_cboHearingScreeningRight.Width = 120;
            this.m_cboHemachrome = new System.Windows.Forms.ComboBox();
            this.m_cboHemachrome.Name = "m_cboHemachrome";
            this.m_cboHemachrome.Width = 120;
            this.m_cboTransaminase = new System.Windows.Forms.ComboBox();
            this.m_cboTransaminase.Name = "m_cboTransaminase";
            this.m_cboTransaminase.Width = 120;
            this.m_cboOther = new System.Windows.Forms.ComboBox();
            this.m_cboOther.Name = "m_cboOther";
            this.m_cboOther.Width = 120;
            this.m_cboDiagnosis = new System.Windows.Forms.ComboBox();
            this.m_cboDiagnosis.Name = "m_cboDiagnosis";
            this.m_cboDiagnosis.Width = 120;
            this.m_cboGuidance = new System.Windows.Forms.ComboBox();
            this.m_cboGuidance.Name = "m_cboGuidance";
            this.m_cboGuidance.Width = 120;
            this.m_txtDoctorid = new jalmeDor.Ehr.Control.txtListView();
            this.m_txtDoctorid.Name = "m_txtDoctorid";
            this.m_txtDoctorid.Width = 120;
            this.m_rdbWeakChildren_N = new System.Windows.Forms.RadioButton();
            this.m_rdbWeakChildren_N.Name = "m_rdbWeakChildren_N";
            this.m_rdbWeakChildren_N.Text = "否";
            this.m_rdbWeakChildren_N.AutoSize = true;
            this.m_rdbWeakChildren_Y = new System.Windows.Forms.RadioButton();
            this.m_rdbWeakChildren_Y.Name = "m_rdbWeakChildren_Y";
            this.m_rdbWeakChildren_Y.Text = "是";
            this.m_rdbWeakChildren_Y.AutoSize = true;
            this.m_cboApgarPF_1 = new System.Windows.Forms.ComboBox();
            this.m_cboApgarPF_1.Name = "m_cboApgarPF_1";
            this.m_cboApgarPF_1.Width = 120;
            this.m_cboApgarPF_5 = new System.Windows.Forms.ComboBox();
            this.m_cboApgarPF_5.Name = "m_cboApgarPF_5";
            this.m_cboApgarPF_5.Width = 120;
            this.m_cboApgarPF_10 = new System.Windows.Forms.ComboBox();
            this.m_cboApgarPF_10.Name = "m_cboApgarPF_10";
            this.m_cboApgarPF_10.Width = 120;
            this.m_cboXSEJB_Y = new System.Windows.Forms.ComboBox();
            this.m_cboXSEJB_Y.Name = "m_cboXSEJB_Y";
            this.m_cboXSEJB_Y.Width = 120;
            this.m_mthAddItem(this.m_flpBaseInfo, "姓名", this.m_txtInhabitantName);
            this.m_mthAddItem(this.m_flpBaseInfo, "档案编号", this.m_txtInhabitantID);
            this.m_mthAddItem(this.m_flpBaseInfo, "身份证号", this.m_txtIDCard);
            this.m_mthAddItem(this.m_flpBaseInfo, "就诊卡号", this.m_txtPatientCardID);
            this.m_mthAddItem(this.m_flpBaseInfo, "性别", this.m_txtSex);
            this.m_mthAddItem(this.m_flpBaseInfo, "民族", this.m_txtNation);
            this.m_mthAddItem(this.m_flpBaseInfo, "出生日期", this.m_txtBirthdate);
            this.m_mthAddItem(this.m_flpBaseInfo, "联系电话", this.m_txtPhone);
            this.m_mthAddItem(this.m_flpBaseInfo, "户口地址", this.m_txtHKAddress);
            this.m_mthAddItem(this.m_flpBaseInfo, "家庭住址", this.m_txtHomeAddress);
            this.m_mthAddItem(this.m_flpBaseInfo, "父亲姓名", this.m_txtFathername);
            this.m_mthAddItem(this.m_flpBaseInfo, "父亲年龄", this.m_txtFatherage);
            this.m_mthAddItem(this.m_flpBaseInfo, "母亲姓名", this.m_txtMothername);
            this.m_mthAddItem(this.m_flpBaseInfo, "母亲年龄", this.m_txtMotherage);
            this.m_mthAddItem(this.m_flpBirthInfo, "户口所在县", this.m_txtHKCounty);
            this.m_mthAddItem(this.m_flpBirthInfo, "乡镇", this.m_txtHKTown);
            this.m_mthAddItem(this.m_flpBirthInfo, "村", this.m_txtHKVillage);
            this.m_mthAddItem(this.m_flpBirthInfo, "托幼机构", this.m_cboNurserygardenName);
            this.m_mthAddItem(this.m_flpBirthInfo, "出生医院", this.m_cboBirthhjalriria);
            this.m_mthAddItem(this.m_flpBirthInfo, "孕次", this.m_txtGravidity);
            this.m_mthAddItem(this.m_flpBirthInfo, "产次", this.m_txtParity);
            this.m_mthAddItem(this.m_flpBirthInfo, "孕周", this.m_txtGestationalweeks);
            System.Windows.Forms.FlowLayoutPanel m_flpGroupFMFS = new System.Windows.Forms.FlowLayoutPanel();
            m_flpGroupFMFS.AutoSize = true;
            this.m_mthAddItem(this.m_flpBirthInfo, "分娩方式", m_flpGroupFMFS);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_SC);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_XYC);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_QC);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_PGC);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_ZC);
            m_flpGroupFMFS.Controls.Add(this.m_rdbFMFS_TQY);
            this.m_mthAddItem(this.m_flpBirthInfo, "出生体重(g)", this.m_txtBirhweight);
            this.m_mthAddItem(this.m_flpBirthInfo, "出生身长(cm)", this.m_txtBirhheight);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_1);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_2);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_3);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_4);
            System.Windows.Forms.FlowLayoutPanel m_flpGroupApgarPF = new System.Windows.Forms.FlowLayoutPanel();
            m_flpGroupApgarPF.AutoSize = true;
            this.m_mthAddItem(this.m_flpBirthInfo, "Apgar评分", m_flpGroupApgarPF);
            m_flpGroupApgarPF.Controls.Add(this.m_rdbApgarPF_1);
            m_flpGroupApgarPF.Controls.Add(this.m_rdbApgarPF_5);
            m_flpGroupApgarPF.Controls.Add(this.m_rdbApgarPF_10);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_5);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_6);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_7);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_8);
            this.m_flpBirthInfo.Controls.Add(this.m_chkCSGWYS_9);
            this.m_mthAddItem(this.m_flpBirthInfo, "左耳OAE", this.m_cboTLSC_ZE_OAE);
            this.m_mthAddItem(this.m_flpBirthInfo, "左耳AABR", this.m_cboTLSC_ZE_AABR);
            this.m_mthAddItem(this.m_flpBirthInfo, "右耳OAE", this.m_cboTLSC_YE_OAE);
            this.m_mthAddItem(this.m_flpBirthInfo, "右耳AABR", this.m_cboTLSC_YE_AABR);
            System.Windows.Forms.FlowLayoutPanel m_flpGroupXSEJB = new System.Windows.Forms.FlowLayoutPanel();
            m_flpGroupXSEJB.AutoSize = true;
            this.m_mthAddItem(this.m_flpBirthInfo, "新生儿疾病", m_flpGroupXSEJB);
            m_flpGroupXSEJB.Controls.Add(this.m_rdbXSEJB_N);
            m_flpGroupXSEJB.Controls.Add(this.m_rdbXSEJB_Y);
            this.m_mthAddItem(this.m_flpBirthInfo, "助产机构", this.m_cboMidwiferyhjalriria);
            this.m_mthAddItem(this.m_flpBirthInfo, "1分钟评分", this.m_cboApgarPF_1);
            this.m_mthAddItem(this.m_flpBirthInfo, "5分钟评分", this.m_cboApgarPF_5);
            this.m_mthAddItem(this.m_flpBirthInfo, "10分钟评分", this.m_cboApgarPF_10);
            this.m_mthAddItem(this.m_flpBirthInfo, "疾病情况", this.m_cboXSEJB_Y);
            this.m_mthAddItem(this.m_flpCheckRecord, "检查记录", this.m_cboLCJCJL);
            this.m_mthAddItem(this.m_flpCheckRecord, "检查日期", this.m_dtpCheckdate);
            this.m_mthAddItem(this.m_flpCheckRecord, "月(年)龄", this.m_cboMonthoryear);
            this.m_mthAddItem(this.m_flpCheckRecord, "体重(kg)", this.m_txtWeight);
            this.m_mthAddItem(this.m_flpCheckRecord, "体重评价", this.m_cboWeightevaluation);
            this.m_mthAddItem(this.m_flpCheckRecord, "身长(cm)", this.m_txtHeight);
            this.m_mthAddItem(this.m_flpCheckRecord, "身长评价", this.m_cboHeightevaluation);
            this.m_mthAddItem(this.m_flpCheckRecord, "头围(cm)", this.m_txtHeadcircumference);
            this.m_mthAddItem(this.m_flpCheckRecord, "前囟(cm)", this.m_txtFonticulus);
            this.m_mthAddItem(this.m_flpCheckRecord, "皮肤", this.m_cboDeram);
            this.m_mthAddItem(this.m_flpCheckRecord, "眼", this.m_cboEye);
            this.m_mthAddItem(this.m_flpCheckRecord, "耳", this.m_cboEar);
            this.m_mthAddItem(this.m_flpCheckRecord, "鼻", this.m_cboNose);
            this.m_mthAddItem(this.m_flpCheckRecord, "咽扁桃体", this.m_cboYbt);
            this.m_mthAddItem(this.m_flpCheckRecord, "牙", this.m_cboYyc);
            this.m_mthAddItem(this.m_flpCheckRecord, "龋齿(左上)", this.m_txtToothdecay1);
            this.m_mthAddItem(this.m_flpCheckRecord, "龋齿(右上)", this.m_txtToothdecay2);
            this.m_mthAddItem(this.m_flpCheckRecord, "龋齿(左下)", this.m_txtToothdecay3);
            this.m_mthAddItem(this.m_flpCheckRecord, "龋齿(右下)", this.m_txtToothdecay4);
            this.m_mthAddItem(this.m_flpCheckRecord, "心", this.m_cboHeart);
            this.m_mthAddItem(this.m_flpCheckRecord, "肺", this.m_cboLungs);
            this.m_mthAddItem(this.m_flpCheckRecord, "肝脾", this.m_cboLiverspleen);
            this.m_mthAddItem(this.m_flpCheckRecord, "四肢", this.m_cboLimb);
            this.m_mthAddItem(this.m_flpCheckRecord, "外生殖器", this.m_cboExternalgentialorgans);
            this.m_mthAddItem(this.m_flpCheckRecord, "疝", this.m_cboHernia);
            this.m_mthAddItem(this.m_flpCheckRecord, "左眼视力", this.m_cboLVision);
            this.m_mthAddItem(this.m_flpCheckRecord, "右眼视力", this.m_cboRVision);
            this.m_mthAddItem(this.m_flpCheckRecord, "左耳听力", this.m_cboHearingScreeningLeft);
            this.m_mthAddItem(this.m_flpCheckRecord, "右耳听力", this.m_cboHearingScreeningRight);
            this.m_mthAddItem(this.m_flpCheckRecord, "血红蛋白", this.m_cboHemachrome);
            this.m_mthAddItem(this.m_flpCheckRecord, "转氨酶", this.m_cboTransaminase);
            this.m_mthAddItem(this.m_flpCheckRecord, "其他", this.m_cboOther);
            this.m_mthAddItem(this.m_flpCheckRecord, "诊断", this.m_cboDiagnosis);
            this.m_mthAddItem(this.m_flpCheckRecord, "指导", this.m_cboGuidance);
            this.m_mthAddItem(this.m_flpCheckRecord, "检查医生", this.m_txtDoctorid);
            System.Windows.Forms.FlowLayoutPanel m_flpGroupWeakChildren = new System.Windows.Forms.FlowLayoutPanel();
            m_flpGroupWeakChildren.AutoSize = true;
            this.m_mthAddItem(this.m_flpCheckRecord, "体弱儿", m_flpGroupWeakChildren);
            m_flpGroupWeakChildren.Controls.Add(this.m_rdbWeakChildren_N);
            m_flpGroupWeakChildren.Controls.Add(this.m_rdbWeakChildren_Y);
            this.m_flpBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_flpBaseInfo.Height = 90;
            this.m_flpBirthInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flpBirthInfo.AutoScroll = true;
            this.m_flpCheckRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flpCheckRecord.AutoScroll = true;
            this.m_tabBirthInfo.Text = "出生儿童情况";
            this.m_tabBirthInfo.Controls.Add(this.m_flpBirthInfo);
            this.m_tabCheckRecord.Text = "儿童健康检查记录";
            this.m_tabCheckRecord.Controls.Add(this.m_flpCheckRecord);
            this.tabControl1.Controls.Add(this.m_tabBirthInfo);
            this.tabControl1.Controls.Add(this.m_tabCheckRecord);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cboLCJCJL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboLCJCJL.SelectedIndexChanged += new EventHandler(m_cboLCJCJL_SelectedIndexChanged);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.m_flpBaseInfo);
            // 工具栏: the page's IWorkItem commands and the controller's child search, as the other maternal and child pages offer them
            this.m_tsMain = new System.Windows.Forms.ToolStrip();
            this.m_tsMain.Items.Add("新增(F2)", null, (sender, e) => Clear());
            this.m_tsMain.Items.Add("保存(F3)", null, (sender, e) => Save());
            this.m_tsMain.Items.Add("删除(F4)", null, (sender, e) => Delete());
            this.m_tsMain.Items.Add("居民查询", null, (sender, e) => { m_objController.m_mthGetBaseInfo(1); m_objController.m_mthDisplayBaseInfo(); });
            this.m_tsMain.Items.Add("综合查询(F5)", null, (sender, e) => m_objController.m_mthQuery());
            this.m_tsMain.Items.Add("退出(Esc)", null, (sender, e) => Exit());
            this.Controls.Add(this.m_tsMain);
            this.Name = "ctlChildHealthManage";
            this.AccessibleDescription = "儿童保健系统管理手册";
            this.Size = new System.Drawing.Size(900, 600);
        }

        /// <summary>
        /// 选中一次检查记录: 显示该记录, 其后保存/删除都针对它
        /// </summary>
        private void m_cboLCJCJL_SelectedIndexChanged(object sender, EventArgs e)
        {
            clsChildHealthCheckRecordVO objVo = m_cboLCJCJL.SelectedValue as clsChildHealthCheckRecordVO;
            if (objVo == null)
                return;
            m_objController.m_mthSetChildHealthCheckRecordView(objVo);
            m_cboLCJCJL.Tag = objVo;
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        public void Activate()
        {
            if (m_blnIsFirstInit)
            {
                m_blnIsFirstInit = false;
                m_objController.m_mthGetDict();
                m_objController.m_mthClearChildHealthCheckRecord(1);
            }
            if (!string.IsNullOrEmpty(base.m_strCurrentInhabitantID)
                && (M_objCurrentInhabitant == null || M_objCurrentInhabitant.m_strINHABITANTCODE_CHR != base.m_strCurrentInhabitantID))
            {
                m_objController.m_mthGetInhabitantInfo(base.m_strCurrentInhabitantID);
            }
        }

        public void Save()
        {
            m_objController.m_mthSave();
        }

        public void Clear()
        {
            if (tabControl1.SelectedIndex == 0)
                m_objController.m_mthClearChildrenBirthInfo();
            else
                m_objController.m_mthClearChildHealthCheckRecord(0);
        }

        public void Delete()
        {
            m_objController.m_mthDelete();
        }

        public void Exit()
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
                parentForm.Controls.Remove(this);
            base.Dispose();
        }

        public void Print()
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
