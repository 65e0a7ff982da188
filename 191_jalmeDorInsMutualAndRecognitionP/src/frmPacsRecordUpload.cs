using System;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// 检查记录上传(互认平台): 按申请单号载入 PACS 报告, 上传/撤销检查记录, 登记报告图像
    /// </summary>
    public partial class frmPacsRecordUpload : frmMDI_Child_Base
    {
        public frmPacsRecordUpload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_PacsRecordUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PacsRecordUpload m_objCtl
        {
            get { return (clsCtl_PacsRecordUpload)this.objController; }
        }

        /// <summary>
        /// 载入报告
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            lvwDicom.Items.Clear();
            lblInfo.Text = string.Empty;
            if (string.IsNullOrWhiteSpace(txtOrderID.Text))
                return;
            if (!m_objCtl.m_mthGetData4JCJL(txtOrderID.Text.Trim()))
            {
                lblInfo.Text = "未找到该申请单的检查报告";
                return;
            }
            lblInfo.Text = m_objCtl.m_objOrderDic_public == null ? string.Empty : "申请单: " + m_objCtl.m_objOrderDic_public.m_strApplyID;
            if (m_objCtl.m_lstObjReportDicom_public != null)
            {
                foreach (clsImageReportDicom objDicom in m_objCtl.m_lstObjReportDicom_public)
                {
                    ListViewItem item = new ListViewItem(objDicom.m_strFileName);
                    item.SubItems.Add(objDicom.m_strStudyuid);
                    item.SubItems.Add(objDicom.m_strSeriesuid);
                    item.SubItems.Add(objDicom.m_strFileFullPath);
                    item.Tag = objDicom;
                    lvwDicom.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 上传检查记录(报告文件转 base64 随记录上传)
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (!m_blnLoaded())
                return;
            string strBase64 = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "选择报告文件";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                strBase64 = Convert.ToBase64String(File.ReadAllBytes(dlg.FileName));
            }
            string strMsg = m_objCtl.m_strUploadJCJL(strBase64);
            if (!string.IsNullOrEmpty(strMsg))
                lblInfo.Text = strMsg;
        }

        /// <summary>
        /// 撤销检查记录
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!m_blnLoaded())
                return;
            string strMsg = m_objCtl.m_strCancelJCJL("");
            if (!string.IsNullOrEmpty(strMsg))
                lblInfo.Text = strMsg;
        }

        /// <summary>
        /// 登记选中的报告图像
        /// </summary>
        private void btnSaveDicom_Click(object sender, EventArgs e)
        {
            if (!m_blnLoaded())
                return;
            foreach (ListViewItem item in lvwDicom.CheckedItems)
            {
                m_objCtl.m_mthSaveDicomUploadInfo((clsImageReportDicom)item.Tag);
            }
        }

        private bool m_blnLoaded()
        {
            if (m_objCtl.m_objOrderDic_public == null)
            {
                MessageBox.Show("请先载入检查报告。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
