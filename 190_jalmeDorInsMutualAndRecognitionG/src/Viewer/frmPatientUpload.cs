using System.Windows.Forms;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 患者信息上传(互认平台)
    /// </summary>
    public class frmPatientUpload : frmRecordUploadBase
    {
        public frmPatientUpload()
        {
            this.Text = "患者信息上传(互认平台)";
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_PatientUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PatientUpload m_objCtl
        {
            get { return (clsCtl_PatientUpload)this.objController; }
        }

        protected override void m_mthQuery()
        {
            m_objCtl.m_mthQuery();
        }

        protected override string m_strUploadRow(DataGridViewRow p_objRow)
        {
            return m_objCtl.m_strUpload(m_strCell(p_objRow, "PATIENTID_CHR"));
        }

        protected override string m_strUnUploadRow(DataGridViewRow p_objRow)
        {
            return m_objCtl.m_strUnUpload(m_strCell(p_objRow, "PATIENTID_CHR"));
        }
    }
}
