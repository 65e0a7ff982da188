/*
 * Loads, shows and saves the admission and discharge diagnosis code and name for one registration
 * ID. The constructor reads the stored values through the ZENVIVAN domain object into public
 * fields and picks which action button to show; the Load handler then copies those fields into the
 * text boxes, so the fields must be filled before the form loads. Clicking any diagnosis label
 * opens an ICD picker that fills a code and name pair of boxes. Confirm saves with a fallback to
 * stored values. Update sends the boxes exactly as they are.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.ZENVIVAN.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ins.ZENVIVAN.Gui {
    public partial class frmClinicCode : frmMDI_Child_Base {

        public frmClinicCode(string registerID) {
            InitializeComponent();
            RegisterID = registerID;
            m_objDomain = new clsDcl_ZENVIVANDomain();
            DataTable objDT = null;
            // The query runs inside the constructor, so the stored values exist before
            // frmClinicCode_Load copies them into the boxes.
            long lngRes = m_objDomain.m_logGetClinicMsg(registerID, out objDT);

            clsLogText Text = new clsLogText();
            Text.LogError(string.Format("行数：{0}", objDT.Rows.Count));
            // Only the first row is read. With zero rows all four fields keep their empty
            // defaults.
            if (objDT.Rows.Count > 0) {
                DataRow objDR = objDT.Rows[0];
                ClinicCode = objDR["cliniccode_vchr"].ToString();
                ClinicName = objDR["clinicname_vchr"].ToString();
                CYClinicCode = objDR["cycliniccode_vchr"].ToString();
                CYClinicName = objDR["cyclinicname_vchr"].ToString();
                Text.LogError("数据：" + ClinicCode + "，" + ClinicName + ", " + CYClinicCode + ", " + CYClinicName);
            }

            // Update mode needs all four stored values to be non-empty. For example, a stored
            // admission code and name with an empty discharge code still selects Confirm, so the
            // record goes through the save path.
            if (!string.IsNullOrEmpty(ClinicCode) && !string.IsNullOrEmpty(ClinicName) && !string.IsNullOrEmpty(CYClinicCode) && !string.IsNullOrEmpty(CYClinicName)) {
                ChangeButtonStates(ButtonState.CloseConfirmAndOpenUpdate);
            } else {
                ChangeButtonStates(ButtonState.OpenConfirmAndCloseUpdate);
            }
        }

        private enum ButtonState {
            OpenConfirmAndCloseUpdate,
            CloseConfirmAndOpenUpdate
        }

        /// <summary>
        /// Filled by the constructor, copied into the boxes on Load, and used as the fallback
        /// values in btnConfirm_Click.
        /// </summary>
        public string ClinicName = string.Empty;
        public string ClinicCode = string.Empty;
        public string CYClinicName = string.Empty;
        public string CYClinicCode = string.Empty;
        public string RegisterID = string.Empty;
        private clsDcl_ZENVIVANDomain m_objDomain;

        private void frmClinicCode_Load(object sender, EventArgs e) {
            txtClinicCode.Text = ClinicCode;
            txtClinicName.Text = ClinicName;
            txtCYClinicCode.Text = CYClinicCode;
            txtCYClinicName.Text = CYClinicName;
        }

        private void btnConfirm_Click(object sender, EventArgs e) {
            string registerID = RegisterID;
            // What was typed or picked takes priority over the stored value. Only text boxes left
            // empty fall back to the stored value.
            string clinicCode = !string.IsNullOrEmpty(txtClinicCode.Text) ? txtClinicCode.Text : ClinicCode;
            string clinicName = !string.IsNullOrEmpty(txtClinicName.Text) ? txtClinicName.Text : ClinicName;
            string cyClinicCode = !string.IsNullOrEmpty(txtCYClinicCode.Text) ? txtCYClinicCode.Text : CYClinicCode;
            string cyClinicName = !string.IsNullOrEmpty(txtCYClinicName.Text) ? txtCYClinicName.Text : CYClinicName;
            // For example, if a stored discharge code exists and the user empties that box, the
            // stored code is still sent. Confirm therefore cannot blank a field that already has a
            // stored value.
            long res = -1;
            res = m_objDomain.m_mthSaveClinicMsg(registerID, clinicCode, clinicName, cyClinicCode, cyClinicName);
            // Only a return of -1 counts as failure; any other value is reported as success. The
            // form closes either way.
            if (res != -1)
                MessageBox.Show("保存成功！");
            else
                MessageBox.Show("保存失败！");
            this.Close();
        }

        /// <summary>
        /// Clears the boxes and closes without calling the domain object, so nothing is written.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e) {
            txtClinicCode.Text = "";
            txtClinicName.Text = "";
            txtCYClinicName.Text = "";
            txtCYClinicCode.Text = "";
            Close();
        }

        /// <summary>
        /// Both admission labels do the same thing and overwrite both admission boxes. If the
        /// picker returns nothing, both boxes become empty.
        /// </summary>
        private void lblClinicName_Click(object sender, EventArgs e) {
            string icd10_code = string.Empty;
            string icd10_name = string.Empty;
            m_mthSelectCYZDICD(out icd10_code, out icd10_name);
            txtClinicCode.Text = icd10_code;
            txtClinicName.Text = icd10_name;
        }

        private void lblClinicCode_Click(object sender, EventArgs e) {
            string icd10_code = string.Empty;
            string icd10_name = string.Empty;
            m_mthSelectCYZDICD(out icd10_code, out icd10_name);
            txtClinicCode.Text = icd10_code;
            txtClinicName.Text = icd10_name;
        }

        /// <summary>
        /// Same as the admission labels, but it fills the discharge code and name boxes.
        /// </summary>
        private void lblCYClinicName_Click(object sender, EventArgs e) {
            string icd10_code = string.Empty;
            string icd10_name = string.Empty;
            m_mthSelectCYZDICD(out icd10_code, out icd10_name);
            txtCYClinicCode.Text = icd10_code;
            txtCYClinicName.Text = icd10_name;
        }

        private void lblCYClinicCode_Click(object sender, EventArgs e) {
            string icd10_code = string.Empty;
            string icd10_name = string.Empty;
            m_mthSelectCYZDICD(out icd10_code, out icd10_name);
            txtCYClinicCode.Text = icd10_code;
            txtCYClinicName.Text = icd10_name;
        }

        /// <summary>
        /// 诊断ICD选择.
        /// </summary>
        public void m_mthSelectCYZDICD(out string icdCode_vchr, out string icdName_vchr) {
            // Preset so the caller gets empty strings when the picker returns no selection.
            icdCode_vchr = string.Empty;
            icdName_vchr = string.Empty;
            clsICDCollection_VO[] ICDCol = null;
            clsShowICD10QueryForm objICD;
            objICD = new clsShowICD10QueryForm();
            objICD.IsUseInMZ = true;
            // This panel and text box are created only to pass to the picker; they are never added
            // to this form.
            Panel m_pnlICD = new Panel();
            TextBox txtBaseBox = new TextBox();
            objICD.ShowAndReturnCodeAndName(txtBaseBox, m_pnlICD, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, out ICDCol);

            // Only the first returned entry is used, even if several are selected.
            if (ICDCol != null && ICDCol.Length > 0) {
                icdCode_vchr = ICDCol[0].m_strICDCODE_VCHR;
                icdName_vchr = ICDCol[0].m_strICDNAME_VCHR;
            }
        }

        /// <summary>
        /// 切换确认与修改按钮的状态
        /// </summary>
        /// <param name="state"></param>
        private void ChangeButtonStates(ButtonState state) {
            // Enabled and Visible change together. Both buttons sit at the same spot in the
            // designer layout, so only one of them can be seen at a time.
            if (ButtonState.CloseConfirmAndOpenUpdate == state) {
                this.btnConfirm.Enabled = false;
                this.btnConfirm.Visible = false;
                this.btnUpdate.Enabled = true;
                this.btnUpdate.Visible = true;
            } else {
                this.btnConfirm.Enabled = true;
                this.btnConfirm.Visible = true;
                this.btnUpdate.Enabled = false;
                this.btnUpdate.Visible = false;
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e) {
            long res = -1;
            // Unlike Confirm, there is no fallback to stored values. An empty box is sent as an
            // empty string.
            res = m_objDomain.m_lngUpdateClinicMsg(RegisterID,txtClinicCode.Text, txtClinicName.Text, txtCYClinicCode.Text, txtCYClinicName.Text);
            clsLogText Text = new clsLogText();
            Text.LogError("更新数据：" + txtClinicCode.Text + "," + txtClinicName.Text + "," + txtCYClinicCode.Text + "," + txtCYClinicName.Text);
            if (res != -1)
                MessageBox.Show("更新成功!");
            else
                MessageBox.Show("更新失败!");
            // Closes whether the update succeeded or failed.
            Close();
        }
    }
}
