/*
 * Shows and edits nine configuration values stored under the group key "ZJ4Y.DZJKM". Loading the
 * control and clicking refresh both call QuerySysConfigData, which reads the group through the
 * shared objSvc and fills each text box by its code. Clicking save checks that each box is
 * non-empty, then writes all nine values as code/value rows back under the same group key. Each
 * field's code string appears in both the read and the save path, so adding a field needs a box, a
 * read line, a check and a save row with the same code.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    public partial class UCElecHealthParams : UserControl
    {
        /// <summary>
        /// Service object shared by all handlers; the constructor creates it before the Load event
        /// can call QuerySysConfigData.
        /// </summary>
        clsDcl_Common objSvc = null;
        public UCElecHealthParams()
        {
            InitializeComponent();
            objSvc = new clsDcl_Common();
        }
        private void QuerySysConfigData()
        {
            DataTable OutData;
            // When OutData is null or has no rows, the boxes keep whatever text they already had,
            // so an empty refresh does not clear unsaved edits.
            objSvc.QuerySysConfig("ZJ4Y.DZJKM", out OutData);
            if (OutData != null && OutData.Rows.Count > 0)
            {
                // Each lookup filters on code_vchr and shows only the first match's value_vchr; a
                // code with no row blanks its box, e.g. no 'ver' row sets txtVer to "".
                DataRow[] rows = OutData.Select("code_vchr = 'URL'");
                txtURL.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'orgCode'");
                txtOrgCode.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'appRecordNo'");
                txtAppRecordNo.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'appid'");
                txtAppId.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'key'");
                txtAppKey.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'ver'");
                txtVer.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'encryptUrl'");
                txtEncrypt.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'deencryptUrl'");
                txtDncrypt.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
                rows = OutData.Select("code_vchr = 'signUrl'");
                txtSign.Text = rows != null && rows.Length > 0 ? rows[0]["value_vchr"].ToString() : "";
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            QuerySysConfigData();
        }

        private void UCElecHealthParams_Load(object sender, EventArgs e)
        {
            QuerySysConfigData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in on-screen order and stop at the first box that is empty after Trim, so
            // whitespace-only input counts as empty; that box gets the warning and focus, and
            // nothing is saved.
            if (string.IsNullOrEmpty(txtURL.Text.Trim()))
            {
                UtilHelper.ShowWarn("URL不能为空");
                txtURL.Focus();
            }
            else if (string.IsNullOrEmpty(txtOrgCode.Text.Trim()))
            {
                UtilHelper.ShowWarn("机构编码不能为空");
                txtOrgCode.Focus();
            }
            else if (string.IsNullOrEmpty(txtAppRecordNo.Text.Trim()))
            {
                UtilHelper.ShowWarn("应用备案号不能为空");
                txtAppRecordNo.Focus();
            }
            else if (string.IsNullOrEmpty(txtAppId.Text.Trim()))
            {
                UtilHelper.ShowWarn("appid不能为空");
                txtAppId.Focus();
            }
            else if (string.IsNullOrEmpty(txtAppKey.Text.Trim()))
            {
                UtilHelper.ShowWarn("key不能为空");
                txtAppKey.Focus();
            }
            else if (string.IsNullOrEmpty(txtVer.Text.Trim()))
            {
                UtilHelper.ShowWarn("ver(版本号)不能为空");
                txtVer.Focus();
            }
            else if (string.IsNullOrEmpty(txtEncrypt.Text.Trim()))
            {
                UtilHelper.ShowWarn("加密地址不能为空");
                txtEncrypt.Focus();
            }
            else if (string.IsNullOrEmpty(txtDncrypt.Text.Trim()))
            {
                UtilHelper.ShowWarn("解密地址不能为空");
                txtDncrypt.Focus();
            }
            else if (string.IsNullOrEmpty(txtSign.Text.Trim()))
            {
                UtilHelper.ShowWarn("签名地址不能为空");
                txtSign.Focus();
            }
            else
            {
                // Values are saved trimmed while the boxes keep their untrimmed text. This table
                // uses columns code and value, not the code_vchr/value_vchr columns read in
                // QuerySysConfigData.
                DataTable dt = new DataTable();
                dt.Columns.Add("code");
                dt.Columns.Add("value");
                dt.Rows.Add("URL", txtURL.Text.Trim());
                dt.Rows.Add("orgCode", txtOrgCode.Text.Trim());
                dt.Rows.Add("appRecordNo", txtAppRecordNo.Text.Trim());
                dt.Rows.Add("appid", txtAppId.Text.Trim());
                dt.Rows.Add("key", txtAppKey.Text.Trim());
                dt.Rows.Add("ver", txtVer.Text.Trim());
                dt.Rows.Add("encryptUrl", txtEncrypt.Text.Trim());
                dt.Rows.Add("deencryptUrl", txtDncrypt.Text.Trim());
                dt.Rows.Add("signUrl", txtSign.Text.Trim());
                // A result above zero counts as success; zero or a negative value shows the
                // failure warning. The boxes are not reloaded after saving.
                long result = objSvc.SaveSysConfigData("ZJ4Y.DZJKM", dt);
                if (result > 0)
                {
                    UtilHelper.ShowOk("保存成功");
                }
                else
                {
                    UtilHelper.ShowWarn("保存失败");
                }
            }
        }
    }
}
