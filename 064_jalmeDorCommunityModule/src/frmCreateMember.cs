using System;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民建档/修改居民基本信息: 保存后 m_objRecord 为居民基本信息(含档案编码); 取消时档案编码为空
    /// (no file held this view; written from its callers in clsCtl_ChronicManageMain, clsCtl_ChronicReportView and clsCtl_AllChronicView;
    /// the record is kept through the health-record middle tier Inf_clsInhabitantRecordServ)
    /// </summary>
    public class frmCreateMember : Form
    {
        /// <summary>
        /// 居民基本信息
        /// </summary>
        public clsInhabitantBaseInfo_VO m_objRecord;

        private clsInhabitantRecord_VO m_objInhabitant;
        private DataTable m_dtbDict;
        private DataTable m_dtbEmployee;
        private int m_intType;
        private string m_strInhabitantID;

        internal TextBox m_txtName, m_txtIDCard, m_txtPhone, m_txtAddress;
        internal ComboBox m_cboSex;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker m_dtpBirthday;
        internal Button m_cmdSave, m_cmdCancel;

        /// <summary>
        /// 新建档案
        /// </summary>
        /// <param name="p_dtbDict">字典</param>
        /// <param name="p_dtbEmployee">员工</param>
        /// <param name="p_intType">调用模块: 0 慢病, 1 儿童, 2 孕产妇</param>
        /// <param name="p_objRecord">居民基本信息</param>
        public frmCreateMember(DataTable p_dtbDict, DataTable p_dtbEmployee, int p_intType, clsInhabitantBaseInfo_VO p_objRecord)
        {
            m_dtbDict = p_dtbDict;
            m_dtbEmployee = p_dtbEmployee;
            m_intType = p_intType;
            m_objRecord = p_objRecord;
            m_objInhabitant = new clsInhabitantRecord_VO();
            InitializeComponent();
        }

        /// <summary>
        /// 修改居民档案
        /// </summary>
        public frmCreateMember(DataTable p_dtbDict, DataTable p_dtbEmployee, int p_intType, string p_strInhabitantID, clsInhabitantBaseInfo_VO p_objRecord)
            : this(p_dtbDict, p_dtbEmployee, p_intType, p_objRecord)
        {
            m_strInhabitantID = p_strInhabitantID;
        }

        /// <summary>
        /// 以病人信息新建档案
        /// </summary>
        public frmCreateMember(clsInhabitantRecord_VO p_objInhabitant)
            : this(null, null, 0, new clsInhabitantBaseInfo_VO())
        {
            if (p_objInhabitant != null)
            {
                m_objInhabitant = p_objInhabitant;
            }
        }

        private void InitializeComponent()
        {
            this.Text = "居民建档";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(420, 250);
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Top;
            tlp.Height = 200;
            tlp.ColumnCount = 2;
            m_txtName = new TextBox();
            m_cboSex = new ComboBox();
            m_cboSex.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboSex.Items.AddRange(new object[] { "男", "女" });
            m_dtpBirthday = new jalmeDor.Base.Control.ctlMaskedDateTimePicker();
            m_txtIDCard = new TextBox();
            m_txtPhone = new TextBox();
            m_txtAddress = new TextBox();
            object[] objItemArr = new object[] { "姓名", m_txtName, "性别", m_cboSex, "出生日期", m_dtpBirthday, "身份证号", m_txtIDCard, "联系电话", m_txtPhone, "地址", m_txtAddress };
            for (int i = 0; i < objItemArr.Length; i += 2)
            {
                Label lbl = new Label();
                lbl.Text = (string)objItemArr[i];
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Left;
                Control ctl = (Control)objItemArr[i + 1];
                ctl.Width = 260;
                tlp.Controls.Add(lbl);
                tlp.Controls.Add(ctl);
            }
            m_cmdSave = new Button();
            m_cmdSave.Text = "保存";
            m_cmdSave.Location = new Point(240, 212);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(330, 212);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(tlp);
            this.Controls.Add(m_cmdSave);
            this.Controls.Add(m_cmdCancel);
            this.CancelButton = m_cmdCancel;
            this.Load += new EventHandler(frmCreateMember_Load);
        }

        private void frmCreateMember_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_strInhabitantID))
            {
                this.Text = "修改居民档案";
                clsInhabitantRecord_VO objVO;
                Inf_clsInhabitantRecordServ objServ = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
                if (objServ.m_lngGetInhabitantRecord(null, m_strInhabitantID, out objVO) > 0 && objVO != null)
                {
                    m_objInhabitant = objVO;
                }
            }
            m_txtName.Text = m_objInhabitant.m_strINHABITANTNAME_VCHR;
            m_cboSex.Text = m_objInhabitant.m_strSEX_VCHR;
            if (m_objInhabitant.m_dtmBIRTHDATE_DAT != DateTime.MinValue)
            {
                m_dtpBirthday.Text = m_objInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            }
            m_txtIDCard.Text = m_objInhabitant.m_strIDCARD_VCHR;
            m_txtPhone.Text = m_objInhabitant.m_strPHONENUMBER_VCHR;
            m_txtAddress.Text = m_objInhabitant.m_strHOMEADDRESS_VCHR;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            DateTime dtmBirthday;
            if (string.IsNullOrEmpty(m_txtName.Text.Trim()) || m_cboSex.SelectedIndex < 0)
            {
                MessageBox.Show("请填写姓名和性别！", "居民建档", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(m_dtpBirthday.Text, out dtmBirthday))
            {
                MessageBox.Show("请填写出生日期！", "居民建档", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objInhabitant.m_strINHABITANTNAME_VCHR = m_txtName.Text.Trim();
            m_objInhabitant.m_strSEX_VCHR = m_cboSex.Text;
            m_objInhabitant.m_dtmBIRTHDATE_DAT = dtmBirthday;
            m_objInhabitant.m_strIDCARD_VCHR = m_txtIDCard.Text.Trim();
            m_objInhabitant.m_strPHONENUMBER_VCHR = m_txtPhone.Text.Trim();
            m_objInhabitant.m_strHOMEADDRESS_VCHR = m_txtAddress.Text.Trim();
            Inf_clsInhabitantRecordServ objServ = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            long lngRes;
            if (string.IsNullOrEmpty(m_strInhabitantID))
            {
                string strInhabitantCode, strPatientId;
                int intSeqID;
                m_objInhabitant.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_objInhabitant.m_dtmCREATEDATE_DAT = DateTime.Now;
                lngRes = objServ.m_lngInsertInhabitantRecord(null, m_objInhabitant, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out strInhabitantCode, out intSeqID, out strPatientId);
                if (lngRes > 0)
                {
                    m_objInhabitant.m_strINHABITANTCODE_CHR = strInhabitantCode;
                    m_objInhabitant.m_strPATIENTID_CHR = strPatientId;
                }
            }
            else
            {
                lngRes = objServ.m_lngUpdateInhatitantCode(null, m_objInhabitant);
            }
            if (lngRes <= 0)
            {
                MessageBox.Show("保存居民档案失败！", "居民建档", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_objRecord == null)
            {
                m_objRecord = new clsInhabitantBaseInfo_VO();
            }
            m_objRecord.m_strInhabitantID = m_objInhabitant.m_strINHABITANTCODE_CHR;
            m_objRecord.m_strInhabitantName = m_objInhabitant.m_strINHABITANTNAME_VCHR;
            m_objRecord.m_strFamilyCode = m_objInhabitant.m_strFAMILYCODE_CHR;
            m_objRecord.m_strSex = m_objInhabitant.m_strSEX_VCHR;
            m_objRecord.m_strBirthday = m_objInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_objRecord.m_strPhoneNum = m_objInhabitant.m_strPHONENUMBER_VCHR;
            m_objRecord.m_strFamilyAddress = m_objInhabitant.m_strHOMEADDRESS_VCHR;
            m_objRecord.m_strIDcard_vchr = m_objInhabitant.m_strIDCARD_VCHR;
            this.DialogResult = DialogResult.OK;
        }
    }
}
