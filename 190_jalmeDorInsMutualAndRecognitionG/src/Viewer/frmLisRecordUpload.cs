using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 检验记录上传(互认平台): 按报告日期查询检验报告单元, 上传/撤销检验记录, 双击预览报告
    /// </summary>
    public class frmLisRecordUpload : frmRecordUploadBase
    {
        public frmLisRecordUpload()
        {
            this.Text = "检验记录上传(互认平台)";
            this.dgvData.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_LisRecordUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_LisRecordUpload m_objCtl
        {
            get { return (clsCtl_LisRecordUpload)this.objController; }
        }

        protected override void m_mthQuery()
        {
            m_objCtl.m_mthQuery();
        }

        protected override string m_strUploadRow(DataGridViewRow p_objRow)
        {
            return m_objCtl.m_strUpload(m_strCell(p_objRow, "application_id_chr"), m_strCell(p_objRow, "apply_unit_id_chr"));
        }

        protected override string m_strUnUploadRow(DataGridViewRow p_objRow)
        {
            // 报告日期按上传时的格式(审核时间)
            string strBGRQ = m_strCell(p_objRow, "confirm_dat");
            DateTime dtmBGRQ;
            if (DateTime.TryParse(strBGRQ, out dtmBGRQ))
                strBGRQ = dtmBGRQ.ToString("yyyy-MM-dd HH:mm:ss");
            return m_objCtl.m_strUnUpload(m_strCell(p_objRow, "application_id_chr"), m_strCell(p_objRow, "apply_unit_id_chr"), strBGRQ);
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string strAppID = m_strCell(this.dgvData.Rows[e.RowIndex], "application_id_chr");
            if (!string.IsNullOrEmpty(strAppID))
                m_objCtl.m_mthOpenReport(strAppID);
        }
    }
}
