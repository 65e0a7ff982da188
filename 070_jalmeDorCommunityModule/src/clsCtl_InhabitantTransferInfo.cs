/*
 * Fetches a resident's family change records, and a community full name by its code, through a
 * health record domain object. An error box is shown when either domain call returns zero or less.
 * Results reach the caller only through out parameters.
 */
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_InhabitantTransferInfo : clsController_Base
    {
        private frmInhabitantTransferInfo m_objView;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInhabitantTransferInfo)frmMDI_Child_Base_in;

        }
        private clsDcl_InhabitantHealthRecord m_objDomain;

        public clsCtl_InhabitantTransferInfo()
        {
            this.m_objDomain = new clsDcl_InhabitantHealthRecord();
        }

        internal void m_mthGetInhabitantTransferInfo(string p_strInhabitantCode, out clsFamilyChange_VO[] p_objFamilyChangeVOArr)
        {
            // On failure the method only shows a message. The out array still holds whatever the
            // domain call assigned, so callers must check it themselves.
            if (m_objDomain.m_lngGetInhabitantTransferInfo(p_strInhabitantCode, out p_objFamilyChangeVOArr) <= 0)
            {
                MessageBox.Show("获取居民变动信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        internal void m_mthGetCSFullNameByCSCode(string p_strCSCode, out string p_strCSFullName)
        {
            // Same pattern for the community name: the out string is passed on as the domain call
            // set it, even after the failure message.
            if (m_objDomain.m_lngGetCSFullNameByCSCode(p_strCSCode, out p_strCSFullName) <= 0)
            {
                MessageBox.Show("获取社区信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
