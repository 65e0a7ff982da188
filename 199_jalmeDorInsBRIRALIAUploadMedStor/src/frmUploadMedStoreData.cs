using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.BRIRALIA.UploadMedStoreData
{
    /// <summary>
    /// 本机药品上传: 按药库与入库日期查询药品进销存, 上传医保中心(交易 U0019)
    /// </summary>
    public partial class frmUploadMedStoreData : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// 当前查询结果
        /// </summary>
        private DataTable m_dtbData = null;

        public frmUploadMedStoreData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            this.objController = new clsCtl_UploadMedStoreData();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmUploadMedStoreData_Load(object sender, EventArgs e)
        {
            ((clsCtl_UploadMedStoreData)this.objController).m_mthInitData();
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string strMedID = cmbMedType.SelectedValue == null ? string.Empty : cmbMedType.SelectedValue.ToString();
            DataTable dtResult;
            long lngRes = ((clsCtl_UploadMedStoreData)this.objController).m_lngGetData(strMedID, dtpStart.Value, dtpEnd.Value, out dtResult);
            if (lngRes < 0 || dtResult == null)
            {
                MessageBox.Show("查询药品进销存失败。", "本机药品上传", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_dtbData = dtResult;
            dgvData.DataSource = m_dtbData;
            lblCount.Text = "共 " + m_dtbData.Rows.Count.ToString() + " 条";
        }

        /// <summary>
        /// 上传
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (m_dtbData == null || m_dtbData.Rows.Count == 0)
            {
                MessageBox.Show("没有需要上传的药品信息，请先查询。", "本机药品上传", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            long lngRes;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                lngRes = ((clsCtl_UploadMedStoreData)this.objController).m_lngUploadData(m_dtbData);
            }
            catch (Exception objEx)
            {
                MessageBox.Show("本机药品上传失败: " + objEx.Message, "本机药品上传", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            if (lngRes > 0)
            {
                MessageBox.Show("本机药品上传成功。", "本机药品上传", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("本机药品上传失败。", "本机药品上传", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
