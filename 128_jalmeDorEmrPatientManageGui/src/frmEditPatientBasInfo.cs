using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.PatientManage.Gui
{
    /// <summary>
    /// 病人资料 (修改病人基本信息, 弹出式): loads the patient's detail record, lets the user edit
    /// the basic fields and saves them; DialogResult OK after a successful save.
    /// </summary>
    public class frmEditPatientBasInfo : Form
    {
        private TableLayoutPanel m_tlpFields;
        private Panel m_pnlBottom;
        private Button m_cmdSave;
        private Button m_cmdCancel;
        private TextBox m_txtName, m_txtSex, m_txtBirth, m_txtIDCard, m_txtRace, m_txtMarried, m_txtNativePlace,
            m_txtBirthPlace, m_txtOccupation, m_txtEmployer, m_txtHomeAddress, m_txtHomePhone, m_txtContact, m_txtContactPhone;

        private readonly string m_strID;
        private readonly bool m_blnIsPatientID;
        private clsEmrPatient_VO m_objPatient = null;

        /// <summary>
        /// 按病人ID打开
        /// </summary>
        public frmEditPatientBasInfo(string p_strPatientID)
            : this(p_strPatientID, true)
        {
        }

        /// <summary>
        /// 按病人ID(p_blnIsPatientID为true)或登记号(false)打开
        /// </summary>
        public frmEditPatientBasInfo(string p_strID, bool p_blnIsPatientID)
        {
            m_strID = p_strID;
            m_blnIsPatientID = p_blnIsPatientID;
            InitializeComponent();
            this.Load += new EventHandler(frmEditPatientBasInfo_Load);
        }

        private TextBox m_txtAdd(string p_strTitle, int p_intRow, int p_intCol)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Right;
            TextBox txt = new TextBox();
            txt.Dock = DockStyle.Fill;
            m_tlpFields.Controls.Add(lbl, p_intCol * 2, p_intRow);
            m_tlpFields.Controls.Add(txt, p_intCol * 2 + 1, p_intRow);
            return txt;
        }

        private void InitializeComponent()
        {
            this.m_tlpFields = new TableLayoutPanel();
            this.m_pnlBottom = new Panel();
            this.m_cmdSave = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_tlpFields.ColumnCount = 4;
            this.m_tlpFields.RowCount = 7;
            this.m_tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.m_tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.m_tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.m_tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            for (int i = 0; i < 7; i++) this.m_tlpFields.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.m_tlpFields.Dock = DockStyle.Fill;
            this.m_tlpFields.Padding = new Padding(6);
            this.m_txtName = m_txtAdd("姓名:", 0, 0);
            this.m_txtSex = m_txtAdd("性别:", 0, 1);
            this.m_txtBirth = m_txtAdd("出生日期:", 1, 0);
            this.m_txtIDCard = m_txtAdd("身份证号:", 1, 1);
            this.m_txtRace = m_txtAdd("民族:", 2, 0);
            this.m_txtMarried = m_txtAdd("婚否:", 2, 1);
            this.m_txtNativePlace = m_txtAdd("籍贯:", 3, 0);
            this.m_txtBirthPlace = m_txtAdd("出生地:", 3, 1);
            this.m_txtOccupation = m_txtAdd("职业:", 4, 0);
            this.m_txtEmployer = m_txtAdd("工作单位:", 4, 1);
            this.m_txtHomeAddress = m_txtAdd("地址:", 5, 0);
            this.m_txtHomePhone = m_txtAdd("家庭电话:", 5, 1);
            this.m_txtContact = m_txtAdd("联系人:", 6, 0);
            this.m_txtContactPhone = m_txtAdd("联系人电话:", 6, 1);
            this.m_txtBirth.ReadOnly = true;
            // m_pnlBottom
            this.m_pnlBottom.Dock = DockStyle.Bottom;
            this.m_pnlBottom.Height = 42;
            this.m_pnlBottom.Controls.Add(this.m_cmdSave);
            this.m_pnlBottom.Controls.Add(this.m_cmdCancel);
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.Size = new Size(80, 28);
            this.m_cmdSave.Location = new Point(420, 7);
            this.m_cmdSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Size = new Size(80, 28);
            this.m_cmdCancel.Location = new Point(510, 7);
            this.m_cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            // frmEditPatientBasInfo
            this.AcceptButton = this.m_cmdSave;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(600, 290);
            this.Controls.Add(this.m_tlpFields);
            this.Controls.Add(this.m_pnlBottom);
            this.Font = new Font("宋体", 10.5F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPatientBasInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "病人资料";
            this.ResumeLayout(false);
        }

        private void frmEditPatientBasInfo_Load(object sender, EventArgs e)
        {
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                long lngRes = m_blnIsPatientID
                    ? objSvc.m_lngGetPatientInfoDetailByPatientID(strHjalririaID, null, m_strID, out m_objPatient)
                    : objSvc.m_lngGetPatientInfoDetail(strHjalririaID, null, m_strID, out m_objPatient);
                if (lngRes <= 0) m_objPatient = null;
            }
            catch (Exception ex)
            {
                m_objPatient = null;
                new clsLogText().LogDetailError(ex);
            }
            if (m_objPatient == null)
            {
                MessageBox.Show("未能取得病人资料。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_cmdSave.Enabled = false;
                return;
            }
            m_txtName.Text = m_objPatient.m_strLASTNAME_VCHR;
            m_txtSex.Text = m_objPatient.m_strSEX_CHR;
            m_txtBirth.Text = m_objPatient.m_strBIRTH_DAT;
            m_txtIDCard.Text = m_objPatient.m_strIDCARD_CHR;
            m_txtRace.Text = m_objPatient.m_strRACE_VCHR;
            m_txtMarried.Text = m_objPatient.m_strMARRIED_CHR;
            m_txtNativePlace.Text = m_objPatient.m_strNATIVEPLACE_VCHR;
            m_txtBirthPlace.Text = m_objPatient.m_strBIRTHPLACE_VCHR;
            m_txtOccupation.Text = m_objPatient.m_strOCCUPATION_VCHR;
            m_txtEmployer.Text = m_objPatient.m_strEMPLOYER_VCHR;
            m_txtHomeAddress.Text = m_objPatient.m_strHOMEADDRESS_VCHR;
            m_txtHomePhone.Text = m_objPatient.m_strHOMEPHONE_VCHR;
            m_txtContact.Text = m_objPatient.m_strCONTACTPERSONFIRSTNAME_VCHR;
            m_txtContactPhone.Text = m_objPatient.m_strCONTACTPERSONPHONE_VCHR;
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objPatient == null) return;
            if (m_txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("姓名不能为空。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtName.Focus();
                return;
            }
            m_objPatient.m_strLASTNAME_VCHR = m_txtName.Text.Trim();
            m_objPatient.m_strSEX_CHR = m_txtSex.Text.Trim();
            m_objPatient.m_strIDCARD_CHR = m_txtIDCard.Text.Trim();
            m_objPatient.m_strRACE_VCHR = m_txtRace.Text.Trim();
            m_objPatient.m_strMARRIED_CHR = m_txtMarried.Text.Trim();
            m_objPatient.m_strNATIVEPLACE_VCHR = m_txtNativePlace.Text.Trim();
            m_objPatient.m_strBIRTHPLACE_VCHR = m_txtBirthPlace.Text.Trim();
            m_objPatient.m_strOCCUPATION_VCHR = m_txtOccupation.Text.Trim();
            m_objPatient.m_strEMPLOYER_VCHR = m_txtEmployer.Text.Trim();
            m_objPatient.m_strHOMEADDRESS_VCHR = m_txtHomeAddress.Text.Trim();
            m_objPatient.m_strHOMEPHONE_VCHR = m_txtHomePhone.Text.Trim();
            m_objPatient.m_strCONTACTPERSONFIRSTNAME_VCHR = m_txtContact.Text.Trim();
            m_objPatient.m_strCONTACTPERSONPHONE_VCHR = m_txtContactPhone.Text.Trim();
            long lngRes = 0;
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngModifyPatientBaseInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, m_objPatient);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            if (lngRes > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("保存病人资料失败。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
