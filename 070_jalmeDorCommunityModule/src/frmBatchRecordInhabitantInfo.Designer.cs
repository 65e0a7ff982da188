using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The designer part, constructors and state of frmBatchRecordInhabitantInfo (批量录入居民信息) that no file held, written
    /// plainly from what its other parts use: the entry fields (types as the resident record page ctlInhabitantHealthRecords
    /// declares the same fields), laid out in rows with their captions; the buttons, each hooked to its handler; the record
    /// grid with one column a value that m_cmdAdd_Click adds per row (xm/cardid/xb/csrq/.../id as the checks read them).
    /// Its controller is the resident record controller clsCtl_InhabitantHealthRecord, whose dictionary, community and
    /// employee members it reads. Opened empty from ctlInhabitantHealthRecords (批量录入), or from ctlCheckCreatFileList with
    /// the row of a patient who has no record yet (then the record is tied to that patient id).
    /// </summary>
    public partial class frmBatchRecordInhabitantInfo
    {
        private System.ComponentModel.IContainer components = null;
        private clsCtl_InhabitantHealthRecord m_objController;
        internal bool m_blnFromHis;
        internal string m_strPatentID = string.Empty;
        internal string m_strNativeP = string.Empty;
        internal string m_strNativeC = string.Empty;
        internal string m_strNativeQ = string.Empty;
        internal string m_strNativeV = string.Empty;
        internal string m_strDefaultFamilyAdd = string.Empty;
        internal jalmeDor.Ehr.Control.txtListView[] m_txtListAdd;
        internal jalmeDor.Ehr.Control.txtListView m_txtListBelongToCS;
        internal System.Windows.Forms.Label m_lblXZQHDM;
        internal System.Windows.Forms.TextBox m_txtName;
        internal System.Windows.Forms.TextBox m_txtIDCard;
        internal jalmeDor.Ehr.Control.txtListView m_txtListSex;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpBirthDat;
        internal jalmeDor.Ehr.Control.txtListView m_txtListMarriage;
        internal jalmeDor.Ehr.Control.txtListView m_txtNationality;
        internal jalmeDor.Ehr.Control.txtListView m_txtListNation;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCulture;
        internal System.Windows.Forms.LinkLabel m_lblFatherName;
        internal System.Windows.Forms.TextBox m_txtFatherName;
        internal System.Windows.Forms.TextBox m_txtFatherCode;
        internal System.Windows.Forms.LinkLabel m_lblMotherName;
        internal System.Windows.Forms.TextBox m_txtMotherName;
        internal System.Windows.Forms.TextBox m_txtMotherCode;
        internal System.Windows.Forms.TextBox m_txtPhoneNumber;
        internal System.Windows.Forms.TextBox m_txtLinkman;
        internal System.Windows.Forms.TextBox m_txtLinkmanPhoneNumber;
        internal jalmeDor.Ehr.Control.txtListView m_txtCompanyName;
        internal jalmeDor.Ehr.Control.txtListView m_txtListCareer;
        internal jalmeDor.Ehr.Control.txtListView m_txtBloodType;
        internal jalmeDor.Ehr.Control.txtListView m_txtRHFeminine;
        internal jalmeDor.Ehr.Control.txtListView m_txtListNativeP;
        internal jalmeDor.Ehr.Control.txtListView m_txtListResType;
        internal jalmeDor.Ehr.Control.txtListView m_txtNativateAdd;
        internal jalmeDor.Ehr.Control.txtListView m_txtListBideCase;
        internal jalmeDor.Ehr.Control.txtListView m_txtListMemberType;
        internal jalmeDor.Ehr.Control.txtListView m_txtResidentType;
        internal System.Windows.Forms.TextBox m_txtGeneticDiseaseHistory;
        internal ControlLibrary.txtDataGridView m_txtDeformityCase;
        internal ControlLibrary.txtDataGridView m_txtDgvFee;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressProvince;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressCity;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressCounty;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressVillage;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressHamlet;
        internal jalmeDor.Ehr.Control.txtListView m_txtAddressDoorPlate;
        internal System.Windows.Forms.TextBox m_txtEmailAddress;
        internal ControlLibrary.ctlTextBox m_txtPostalCode;
        internal jalmeDor.Ehr.Control.txtListView m_txtCreatUnit;
        internal jalmeDor.Ehr.Control.txtListView m_txtCreator;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpCreateDat;
        internal System.Windows.Forms.Button m_cmdNew;
        internal System.Windows.Forms.Button m_cmdAdd;
        internal System.Windows.Forms.Button m_cmdDelRow;
        internal System.Windows.Forms.Button m_cmdDelAll;
        internal System.Windows.Forms.Button m_cmdDelFatherMother;
        internal System.Windows.Forms.Button m_cmdExit;
        internal System.Windows.Forms.Label m_Count;
        internal System.Windows.Forms.DataGridView m_dgvRecord;
        internal jalmeDor.Base.Control.CustomScrollbar m_scrobScrollBar;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.Panel m_pnlInput;

        public override void CreateController()
        {
            base.CreateController();
            m_objController = new clsCtl_InhabitantHealthRecord();
        }

        public frmBatchRecordInhabitantInfo()
        {
            InitializeComponent();
        }

        /// <param name="p_drPatient">未建档病人(t_bse_patient: patientid_chr, lastname_vchr, idcard_chr, sex_chr, birth_dat, homephone_vchr, race_vchr ...)</param>
        public frmBatchRecordInhabitantInfo(DataRow p_drPatient)
            : this()
        {
            m_drPatient = p_drPatient;
            if (p_drPatient != null)
            {
                m_blnFromHis = true;
                m_strPatentID = m_strColumn(p_drPatient, "patientid_chr");
            }
        }

        private DataRow m_drPatient;

        private static string m_strColumn(DataRow p_dr, string p_strColumn)
        {
            if (p_dr == null || !p_dr.Table.Columns.Contains(p_strColumn) || p_dr[p_strColumn] == DBNull.Value) return string.Empty;
            return p_dr[p_strColumn].ToString().Trim();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_txtListBelongToCS = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListBelongToCS.Name = "m_txtListBelongToCS";
            this.m_txtListBelongToCS.Size = new System.Drawing.Size(150, 23);
            this.m_txtListBelongToCS.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBelongToCS_GetListDataSource);
            this.m_txtListBelongToCS.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtListBelongToCS_ItemSelectedOK);
            this.m_txtListBelongToCS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_lblXZQHDM = new System.Windows.Forms.Label();
            this.m_lblXZQHDM.Name = "m_lblXZQHDM";
            this.m_lblXZQHDM.AutoSize = true;
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.Size = new System.Drawing.Size(150, 23);
            this.m_txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Size = new System.Drawing.Size(150, 23);
            this.m_txtIDCard.Leave += new System.EventHandler(this.m_txtIDCard_Leave);
            this.m_txtIDCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListSex = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListSex.Name = "m_txtListSex";
            this.m_txtListSex.Size = new System.Drawing.Size(150, 23);
            this.m_txtListSex.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListSex_GetListDataSource);
            this.m_txtListSex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_dtpBirthDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpBirthDat.Name = "m_dtpBirthDat";
            this.m_dtpBirthDat.Size = new System.Drawing.Size(150, 23);
            this.m_dtpBirthDat.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.m_dtpBirthDat_MaskInputRejected);
            this.m_dtpBirthDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListMarriage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListMarriage.Name = "m_txtListMarriage";
            this.m_txtListMarriage.Size = new System.Drawing.Size(150, 23);
            this.m_txtListMarriage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMarriage_GetListDataSource);
            this.m_txtListMarriage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtNationality = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtNationality.Name = "m_txtNationality";
            this.m_txtNationality.Size = new System.Drawing.Size(150, 23);
            this.m_txtNationality.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNationality_GetListDataSource);
            this.m_txtNationality.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListNation = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListNation.Name = "m_txtListNation";
            this.m_txtListNation.Size = new System.Drawing.Size(150, 23);
            this.m_txtListNation.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListNation_GetListDataSource);
            this.m_txtListNation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListCulture = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCulture.Name = "m_txtListCulture";
            this.m_txtListCulture.Size = new System.Drawing.Size(150, 23);
            this.m_txtListCulture.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCulture_GetListDataSource);
            this.m_txtListCulture.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_lblFatherName = new System.Windows.Forms.LinkLabel();
            this.m_lblFatherName.Name = "m_lblFatherName";
            this.m_lblFatherName.Text = "父亲姓名";
            this.m_lblFatherName.AutoSize = true;
            this.m_lblFatherName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblFatherName_LinkClicked);
            this.m_txtFatherName = new System.Windows.Forms.TextBox();
            this.m_txtFatherName.Name = "m_txtFatherName";
            this.m_txtFatherName.Size = new System.Drawing.Size(150, 23);
            this.m_txtFatherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtFatherCode = new System.Windows.Forms.TextBox();
            this.m_txtFatherCode.Name = "m_txtFatherCode";
            this.m_txtFatherCode.Size = new System.Drawing.Size(150, 23);
            this.m_txtFatherCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_lblMotherName = new System.Windows.Forms.LinkLabel();
            this.m_lblMotherName.Name = "m_lblMotherName";
            this.m_lblMotherName.Text = "母亲姓名";
            this.m_lblMotherName.AutoSize = true;
            this.m_lblMotherName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_lblMotherName_LinkClicked);
            this.m_txtMotherName = new System.Windows.Forms.TextBox();
            this.m_txtMotherName.Name = "m_txtMotherName";
            this.m_txtMotherName.Size = new System.Drawing.Size(150, 23);
            this.m_txtMotherName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtMotherCode = new System.Windows.Forms.TextBox();
            this.m_txtMotherCode.Name = "m_txtMotherCode";
            this.m_txtMotherCode.Size = new System.Drawing.Size(150, 23);
            this.m_txtMotherCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtPhoneNumber.Name = "m_txtPhoneNumber";
            this.m_txtPhoneNumber.Size = new System.Drawing.Size(150, 23);
            this.m_txtPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtLinkman = new System.Windows.Forms.TextBox();
            this.m_txtLinkman.Name = "m_txtLinkman";
            this.m_txtLinkman.Size = new System.Drawing.Size(150, 23);
            this.m_txtLinkman.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtLinkmanPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_txtLinkmanPhoneNumber.Name = "m_txtLinkmanPhoneNumber";
            this.m_txtLinkmanPhoneNumber.Size = new System.Drawing.Size(150, 23);
            this.m_txtLinkmanPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtCompanyName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtCompanyName.Name = "m_txtCompanyName";
            this.m_txtCompanyName.Size = new System.Drawing.Size(150, 23);
            this.m_txtCompanyName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCompanyName_GetListDataSource);
            this.m_txtCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListCareer = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListCareer.Name = "m_txtListCareer";
            this.m_txtListCareer.Size = new System.Drawing.Size(150, 23);
            this.m_txtListCareer.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListCareer_GetListDataSource);
            this.m_txtListCareer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtBloodType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtBloodType.Name = "m_txtBloodType";
            this.m_txtBloodType.Size = new System.Drawing.Size(150, 23);
            this.m_txtBloodType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtBloodType_GetListDataSource);
            this.m_txtBloodType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtRHFeminine = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtRHFeminine.Name = "m_txtRHFeminine";
            this.m_txtRHFeminine.Size = new System.Drawing.Size(150, 23);
            this.m_txtRHFeminine.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtRHFeminine_GetListDataSource);
            this.m_txtRHFeminine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListNativeP = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListNativeP.Name = "m_txtListNativeP";
            this.m_txtListNativeP.Size = new System.Drawing.Size(150, 23);
            this.m_txtListNativeP.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListNativeP_GetListDataSource);
            this.m_txtListNativeP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListResType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListResType.Name = "m_txtListResType";
            this.m_txtListResType.Size = new System.Drawing.Size(150, 23);
            this.m_txtListResType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListResType_GetListDataSource);
            this.m_txtListResType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtNativateAdd = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtNativateAdd.Name = "m_txtNativateAdd";
            this.m_txtNativateAdd.Size = new System.Drawing.Size(150, 23);
            this.m_txtNativateAdd.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtNativateAdd_GetListDataSource);
            this.m_txtNativateAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListBideCase = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListBideCase.Name = "m_txtListBideCase";
            this.m_txtListBideCase.Size = new System.Drawing.Size(150, 23);
            this.m_txtListBideCase.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListBideCase_GetListDataSource);
            this.m_txtListBideCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtListMemberType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtListMemberType.Name = "m_txtListMemberType";
            this.m_txtListMemberType.Size = new System.Drawing.Size(150, 23);
            this.m_txtListMemberType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtListMemberType_GetListDataSource);
            this.m_txtListMemberType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtResidentType = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtResidentType.Name = "m_txtResidentType";
            this.m_txtResidentType.Size = new System.Drawing.Size(150, 23);
            this.m_txtResidentType.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtResidentType_GetListDataSource);
            this.m_txtResidentType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtGeneticDiseaseHistory = new System.Windows.Forms.TextBox();
            this.m_txtGeneticDiseaseHistory.Name = "m_txtGeneticDiseaseHistory";
            this.m_txtGeneticDiseaseHistory.Size = new System.Drawing.Size(150, 23);
            this.m_txtGeneticDiseaseHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtDeformityCase = new ControlLibrary.txtDataGridView();
            this.m_txtDeformityCase.Name = "m_txtDeformityCase";
            this.m_txtDeformityCase.Size = new System.Drawing.Size(150, 23);
            // m_txtDeformityCase: data source set in code
            this.m_txtDeformityCase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtDgvFee = new ControlLibrary.txtDataGridView();
            this.m_txtDgvFee.Name = "m_txtDgvFee";
            this.m_txtDgvFee.Size = new System.Drawing.Size(150, 23);
            this.m_txtDgvFee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressProvince = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressProvince.Name = "m_txtAddressProvince";
            this.m_txtAddressProvince.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressProvince.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressProvince_GetListDataSource);
            this.m_txtAddressProvince.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressProvince_ItemSelectedOK);
            this.m_txtAddressProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressCity = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressCity.Name = "m_txtAddressCity";
            this.m_txtAddressCity.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressCity.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressCity_GetListDataSource);
            this.m_txtAddressCity.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressCity_ItemSelectedOK);
            this.m_txtAddressCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressCounty = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressCounty.Name = "m_txtAddressCounty";
            this.m_txtAddressCounty.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressCounty.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressCounty_GetListDataSource);
            this.m_txtAddressCounty.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressCounty_ItemSelectedOK);
            this.m_txtAddressCounty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressVillage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressVillage.Name = "m_txtAddressVillage";
            this.m_txtAddressVillage.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressVillage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressVillage_GetListDataSource);
            this.m_txtAddressVillage.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtAddressVillage_ItemSelectedOK);
            this.m_txtAddressVillage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressHamlet = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressHamlet.Name = "m_txtAddressHamlet";
            this.m_txtAddressHamlet.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressHamlet.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtAddressHamlet_GetListDataSource);
            this.m_txtAddressHamlet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtAddressDoorPlate = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtAddressDoorPlate.Name = "m_txtAddressDoorPlate";
            this.m_txtAddressDoorPlate.Size = new System.Drawing.Size(150, 23);
            this.m_txtAddressDoorPlate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtEmailAddress = new System.Windows.Forms.TextBox();
            this.m_txtEmailAddress.Name = "m_txtEmailAddress";
            this.m_txtEmailAddress.Size = new System.Drawing.Size(150, 23);
            this.m_txtEmailAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtPostalCode = new ControlLibrary.ctlTextBox();
            this.m_txtPostalCode.Name = "m_txtPostalCode";
            this.m_txtPostalCode.Size = new System.Drawing.Size(150, 23);
            this.m_txtPostalCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtCreatUnit = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtCreatUnit.Name = "m_txtCreatUnit";
            this.m_txtCreatUnit.Size = new System.Drawing.Size(150, 23);
            this.m_txtCreatUnit.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCreatUnit_GetListDataSource);
            this.m_txtCreatUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_txtCreator = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtCreator.Name = "m_txtCreator";
            this.m_txtCreator.Size = new System.Drawing.Size(150, 23);
            this.m_txtCreator.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtCreator_GetListDataSource);
            this.m_txtCreator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_dtpCreateDat = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.m_dtpCreateDat.Name = "m_dtpCreateDat";
            this.m_dtpCreateDat.Size = new System.Drawing.Size(150, 23);
            this.m_dtpCreateDat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthEnterKeyDown);
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Text = "新增(&N)";
            this.m_cmdNew.Size = new System.Drawing.Size(80, 26);
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Text = "保存";
            this.m_cmdAdd.Size = new System.Drawing.Size(80, 26);
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdDelRow = new System.Windows.Forms.Button();
            this.m_cmdDelRow.Name = "m_cmdDelRow";
            this.m_cmdDelRow.Text = "删除行";
            this.m_cmdDelRow.Size = new System.Drawing.Size(80, 26);
            this.m_cmdDelRow.Click += new System.EventHandler(this.m_cmdDelRow_Click);
            this.m_cmdDelAll = new System.Windows.Forms.Button();
            this.m_cmdDelAll.Name = "m_cmdDelAll";
            this.m_cmdDelAll.Text = "清空";
            this.m_cmdDelAll.Size = new System.Drawing.Size(80, 26);
            this.m_cmdDelAll.Click += new System.EventHandler(this.m_cmdDelAll_Click);
            this.m_cmdDelFatherMother = new System.Windows.Forms.Button();
            this.m_cmdDelFatherMother.Name = "m_cmdDelFatherMother";
            this.m_cmdDelFatherMother.Text = "清除父母";
            this.m_cmdDelFatherMother.Size = new System.Drawing.Size(80, 26);
            this.m_cmdDelFatherMother.Click += new System.EventHandler(this.m_cmdDelFatherMother_Click);
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Text = "退出(&X)";
            this.m_cmdExit.Size = new System.Drawing.Size(80, 26);
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_Count = new System.Windows.Forms.Label();
            this.m_Count.Name = "m_Count";
            this.m_Count.AutoSize = true;
            this.m_Count.Text = "共0人";
            this.m_pnlInput = new System.Windows.Forms.Panel();
            this.m_pnlInput.Name = "m_pnlInput";
            this.m_pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.m_dgvRecord = new System.Windows.Forms.DataGridView();
            this.m_dgvRecord.Name = "m_dgvRecord";
            this.m_dgvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvRecord.AllowUserToAddRows = false;
            this.m_dgvRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvRecord.ContextMenuStrip = this.contextMenuStrip1;
            this.m_dgvRecord.Columns.Add("xm", "姓名");
            this.m_dgvRecord.Columns.Add("cardid", "身份证号");
            this.m_dgvRecord.Columns.Add("xb", "性别");
            this.m_dgvRecord.Columns.Add("csrq", "出生日期");
            this.m_dgvRecord.Columns.Add("hyzk", "婚姻状况");
            this.m_dgvRecord.Columns.Add("gj", "国籍");
            this.m_dgvRecord.Columns.Add("mz", "民族");
            this.m_dgvRecord.Columns.Add("whcd", "文化程度");
            this.m_dgvRecord.Columns.Add("fqxm", "父亲姓名");
            this.m_dgvRecord.Columns.Add("fqbm", "父亲编码");
            this.m_dgvRecord.Columns.Add("mqxm", "母亲姓名");
            this.m_dgvRecord.Columns.Add("mqbm", "母亲编码");
            this.m_dgvRecord.Columns.Add("lxdh", "联系电话");
            this.m_dgvRecord.Columns.Add("lxr", "联系人");
            this.m_dgvRecord.Columns.Add("lxrdh", "联系人电话");
            this.m_dgvRecord.Columns.Add("gzdw", "工作单位");
            this.m_dgvRecord.Columns.Add("zy", "职业");
            this.m_dgvRecord.Columns.Add("xx", "血型");
            this.m_dgvRecord.Columns.Add("rh", "RH阴性");
            this.m_dgvRecord.Columns.Add("jg", "籍贯");
            this.m_dgvRecord.Columns.Add("hklx", "户口类型");
            this.m_dgvRecord.Columns.Add("hjdz", "户籍地址");
            this.m_dgvRecord.Columns.Add("jzqk", "居住情况");
            this.m_dgvRecord.Columns.Add("cylx", "成员类型");
            this.m_dgvRecord.Columns.Add("czlx", "常住类型");
            this.m_dgvRecord.Columns.Add("ycbs", "遗传病史");
            this.m_dgvRecord.Columns.Add("gmyw", "过敏药物");
            this.m_dgvRecord.Columns.Add("yfcd", "医费承担");
            this.m_dgvRecord.Columns.Add("sheng", "省");
            this.m_dgvRecord.Columns.Add("shi", "市");
            this.m_dgvRecord.Columns.Add("xian", "县(区)");
            this.m_dgvRecord.Columns.Add("xiang", "乡镇(街道)");
            this.m_dgvRecord.Columns.Add("cun", "村(居委)");
            this.m_dgvRecord.Columns.Add("mph", "门牌号");
            this.m_dgvRecord.Columns.Add("email", "电子邮箱");
            this.m_dgvRecord.Columns.Add("yb", "邮编");
            this.m_dgvRecord.Columns.Add("sqbm", "社区编码");
            this.m_dgvRecord.Columns.Add("xzqh", "行政区划");
            this.m_dgvRecord.Columns.Add("id", "居民编码");
            this.m_dgvRecord.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvRecord_CellContentClick);
            this.m_dgvRecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvRecord_CellDoubleClick);
            this.m_dgvRecord.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvRecord_CellLeave);
            this.m_dgvRecord.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dgvRecord_DataError);
            this.m_dgvRecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.m_dgvRecord_RowPostPaint);
            this.m_dgvRecord.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.m_dgvRecord_MouseWheel);
            this.m_scrobScrollBar = new jalmeDor.Base.Control.CustomScrollbar();
            this.m_scrobScrollBar.Name = "m_scrobScrollBar";
            this.m_scrobScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_scrobScrollBar.Width = 16;
            this.m_scrobScrollBar.Scroll += new System.EventHandler(this.m_scrobScrollBar_Scroll);
            this.m_scrobScrollBar.Click += new System.EventHandler(this.m_scrobScrollBar_Click);
            this.SuspendLayout();
            this.m_mthLayOutRows(new object[][] {
                new object[] { this.m_txtListBelongToCS, "所属社区" },
                new object[] { this.m_lblXZQHDM, "行政区划代码" },
                new object[] { this.m_txtName, "姓名" },
                new object[] { this.m_txtIDCard, "身份证号" },
                new object[] { this.m_txtListSex, "性别" },
                new object[] { this.m_dtpBirthDat, "出生日期" },
                new object[] { this.m_txtListMarriage, "婚姻状况" },
                new object[] { this.m_txtNationality, "国籍" },
                new object[] { this.m_txtListNation, "民族" },
                new object[] { this.m_txtListCulture, "文化程度" },
                new object[] { this.m_lblFatherName, "父亲姓名" },
                new object[] { this.m_txtFatherName, null },
                new object[] { this.m_txtFatherCode, "父亲编码" },
                new object[] { this.m_lblMotherName, "母亲姓名" },
                new object[] { this.m_txtMotherName, null },
                new object[] { this.m_txtMotherCode, "母亲编码" },
                new object[] { this.m_txtPhoneNumber, "联系电话" },
                new object[] { this.m_txtLinkman, "联系人" },
                new object[] { this.m_txtLinkmanPhoneNumber, "联系人电话" },
                new object[] { this.m_txtCompanyName, "工作单位" },
                new object[] { this.m_txtListCareer, "职业" },
                new object[] { this.m_txtBloodType, "血型" },
                new object[] { this.m_txtRHFeminine, "RH阴性" },
                new object[] { this.m_txtListNativeP, "籍贯" },
                new object[] { this.m_txtListResType, "户口类型" },
                new object[] { this.m_txtNativateAdd, "户籍地址" },
                new object[] { this.m_txtListBideCase, "居住情况" },
                new object[] { this.m_txtListMemberType, "成员类型" },
                new object[] { this.m_txtResidentType, "常住类型" },
                new object[] { this.m_txtGeneticDiseaseHistory, "遗传病史" },
                new object[] { this.m_txtDeformityCase, "过敏药物" },
                new object[] { this.m_txtDgvFee, "医费承担" },
                new object[] { this.m_txtAddressProvince, "省" },
                new object[] { this.m_txtAddressCity, "市" },
                new object[] { this.m_txtAddressCounty, "县(区)" },
                new object[] { this.m_txtAddressVillage, "乡镇(街道)" },
                new object[] { this.m_txtAddressHamlet, "村(居委)" },
                new object[] { this.m_txtAddressDoorPlate, "门牌号" },
                new object[] { this.m_txtEmailAddress, "电子邮箱" },
                new object[] { this.m_txtPostalCode, "邮编" },
                new object[] { this.m_txtCreatUnit, "建档单位" },
                new object[] { this.m_txtCreator, "建档人" },
                new object[] { this.m_dtpCreateDat, "建档日期" }
            });
            this.Controls.Add(this.m_dgvRecord);
            this.Controls.Add(this.m_scrobScrollBar);
            this.Controls.Add(this.m_pnlInput);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "frmBatchRecordInhabitantInfo";
            this.Text = "批量录入居民信息";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmBatchRecordInhabitantInfo_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 录入区: 每项(标题, 控件)从左到右排成行, 按钮和人数另起一行
        /// </summary>
        private void m_mthLayOutRows(object[][] p_objItemArr)
        {
            int l_intX = 6, l_intY = 6, l_intWidth = 980;
            foreach (object[] l_objItem in p_objItemArr)
            {
                System.Windows.Forms.Control l_ctl = (System.Windows.Forms.Control)l_objItem[0];
                string l_strCaption = (string)l_objItem[1];
                int l_intNeed = (l_strCaption == null ? 0 : 80) + l_ctl.Width + 8;
                if (l_intX + l_intNeed > l_intWidth)
                {
                    l_intX = 6;
                    l_intY += 30;
                }
                if (l_strCaption != null && !(l_ctl is LinkLabel))
                {
                    Label l_lbl = new Label();
                    l_lbl.Text = l_strCaption;
                    l_lbl.AutoSize = true;
                    l_lbl.Location = new Point(l_intX, l_intY + 4);
                    m_pnlInput.Controls.Add(l_lbl);
                    l_intX += 80;
                }
                l_ctl.Location = new Point(l_intX, l_intY + ((l_ctl is Label) ? 4 : 0));
                m_pnlInput.Controls.Add(l_ctl);
                l_intX += (l_ctl is LinkLabel ? 80 : l_ctl.Width) + 8;
            }
            l_intX = 6;
            l_intY += 32;
            foreach (System.Windows.Forms.Control l_ctl in new System.Windows.Forms.Control[] { m_cmdNew, m_cmdAdd, m_cmdDelRow, m_cmdDelAll, m_cmdDelFatherMother, m_cmdExit, m_Count })
            {
                l_ctl.Location = new Point(l_intX, l_intY + ((l_ctl is Label) ? 6 : 0));
                m_pnlInput.Controls.Add(l_ctl);
                l_intX += l_ctl.Width + 8;
            }
            m_pnlInput.Height = l_intY + 34;
        }

        private void frmBatchRecordInhabitantInfo_Load(object sender, EventArgs e)
        {
            //字典、建档单位、员工、当前社区
            m_objController.m_mthGetCSDictSet();
            m_objController.m_mthGetCreateUnitList();
            m_objController.m_lngGetEmployee();
            m_objController.m_lngGetCurrentCS();
            m_mthInitOtherTxtListView();
            m_mthSetDefaultValue();
            m_txtCreator.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtCreator.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_txtCreator.Tag = m_txtCreator.Value;
            m_dtpCreateDat.m_mthSetValue(DateTime.Now);
            if (m_drPatient != null)
            {
                m_txtName.Text = m_strColumn(m_drPatient, "lastname_vchr");
                m_txtIDCard.Text = m_strColumn(m_drPatient, "idcard_chr");
                m_txtListSex.Text = m_strColumn(m_drPatient, "sex_chr");
                if (m_drPatient.Table.Columns.Contains("birth_dat") && m_drPatient["birth_dat"] != DBNull.Value)
                    m_dtpBirthDat.m_mthSetValue(Convert.ToDateTime(m_drPatient["birth_dat"]));
                m_txtPhoneNumber.Text = m_strColumn(m_drPatient, "homephone_vchr");
                m_txtListNation.Text = m_strColumn(m_drPatient, "race_vchr");
            }
        }

        /// <summary>
        /// 表格中未保存(无居民编码)的行取为居民档案: 行的 Tag 是添加时的完整档案, 姓名、身份证、性别、出生日期取表格中(可修改)的值
        /// </summary>
        /// <param name="p_lstRecord">待保存的档案</param>
        /// <param name="p_intIndexArr">p_lstRecord[i] 所在的表格行</param>
        internal void m_mthGetInfoFromView(List<clsInhabitantRecord_VO> p_lstRecord, out int[] p_intIndexArr)
        {
            List<int> l_lstIndex = new List<int>();
            for (int i = 0; i < m_dgvRecord.Rows.Count; i++)
            {
                DataGridViewRow l_row = m_dgvRecord.Rows[i];
                if (l_row.Cells["id"].Value != null && l_row.Cells["id"].Value.ToString() != string.Empty) continue;
                clsInhabitantRecord_VO l_objRecord = l_row.Tag as clsInhabitantRecord_VO;
                if (l_objRecord == null) continue;
                l_objRecord.m_strINHABITANTNAME_VCHR = Convert.ToString(l_row.Cells["xm"].Value);
                l_objRecord.m_strIDCARD_VCHR = Convert.ToString(l_row.Cells["cardid"].Value);
                l_objRecord.m_strSEX_VCHR = Convert.ToString(l_row.Cells["xb"].Value);
                DateTime l_dtmBirth;
                if (DateTime.TryParse(Convert.ToString(l_row.Cells["csrq"].Value), out l_dtmBirth)) l_objRecord.m_dtmBIRTHDATE_DAT = l_dtmBirth;
                p_lstRecord.Add(l_objRecord);
                l_lstIndex.Add(i);
            }
            p_intIndexArr = l_lstIndex.ToArray();
        }
    }
}
