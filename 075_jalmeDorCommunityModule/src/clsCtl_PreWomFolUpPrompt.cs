/*
 * Controller for a follow-up prompt form. It creates its domain object in the constructor and
 * stores the view when Set_GUI_Apperance runs. m_mthGetDict then fills the employee and community
 * lookup tables. The two loads are checked separately, so a failed employee load shows a message
 * and the community load still runs.
 */
using System.Windows.Forms;
using System.Data;
using jalmeDor;
namespace jalmeDor.CommunityModule
{
    #region 孕产妇随访提示Controller
    public class clsCtl_PreWomFolUpPrompt : Base.Gui.clsController_Base
    {
        #region GUI_Apperance Set

        private frmPreWomFolUpPrompt m_objView;

        private clsDcl_PreWomFolUpPrompt m_objDomain;

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException unless the form passed in is a
            // frmPreWomFolUpPrompt.
            this.m_objView = (frmPreWomFolUpPrompt)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion
        #region 本地变量
        internal DataTable m_dtbEmployeeTable;
        internal DataTable m_dtbCommunityInfo;
        #endregion
        #region GetDict
        /// <summary>
        /// 获取全局变量
        /// </summary>
        internal void m_mthGetDict()
        {
            long lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            // A result of zero or below counts as failure. The table field still keeps whatever
            // the domain assigned to the out parameter.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息失败", "员工信息表", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            lngRes = m_objDomain.m_lngCommunityInfo(out m_dtbCommunityInfo);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取社区信息失败", "社区信息表", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        public clsCtl_PreWomFolUpPrompt()
        {
            this.m_objDomain = new clsDcl_PreWomFolUpPrompt();
        }
    }
    #endregion
}
