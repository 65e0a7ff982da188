using System.Windows.Forms;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 科室信息上传(互认平台)
    /// </summary>
    public class frmDeptUpload : frmRecordUploadBase
    {
        public frmDeptUpload()
        {
            this.Text = "科室信息上传(互认平台)";
        }

        /// <summary>
        /// 创建控制器
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_DeptUpload();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DeptUpload m_objCtl
        {
            get { return (clsCtl_DeptUpload)this.objController; }
        }

        protected override void m_mthQuery()
        {
            m_objCtl.m_mthQuery();
        }

        protected override string m_strUploadRow(DataGridViewRow p_objRow)
        {
            return m_objCtl.m_strUpload(m_strCell(p_objRow, "DEPTID_CHR"));
        }

        protected override string m_strUnUploadRow(DataGridViewRow p_objRow)
        {
            return m_objCtl.m_strUnUpload(m_strCell(p_objRow, "DEPTID_CHR"));
        }
    }
}
