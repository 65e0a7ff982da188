/*
 * Controller for the create-family form, bound to it when the form is passed to Set_GUI_Apperance.
 * Saving reads the family record VO from the view, sets two flags on it and hands it with the
 * change VO to the domain. The domain returns the generated family and inhabitant codes into that
 * same VO. The controller also loads the dictionary settings table and looks up a post code for a
 * community.
 */
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_CreateFamily : clsController_Base
    {
        private frmCreateFamily m_objView; //视图
        private clsDcl_CreateFamily m_objDomain;  //数据层
        internal System.Data.DataTable m_dtCurrentCS;//当前所属下社区（还原时需要）
        internal System.Data.DataTable m_dtDictSet; //字典设置表
        internal System.Data.DataTable m_dtEmployee;// 当前员工
        internal clsFamilyRecord_VO m_objFamilyRecord;// 家庭档案VO
        internal clsFamilyChange_VO m_objFamilyChangeVO;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast binds this controller to frmCreateFamily; any other form type throws
            // InvalidCastException.
            m_objView = (frmCreateFamily)frmMDI_Child_Base_in;
        }

        public clsCtl_CreateFamily()
        {
            m_objDomain = new clsDcl_CreateFamily();
        }

        #region 建立新家庭档案记录
        /// <summary>
        /// 建立新家庭档案的记录
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveFamilyRecord()
        {
            m_objView.m_mthGetVoFromView(ref m_objFamilyRecord);
            // Both flags are forced to 1 on every family record before it is saved.
            m_objFamilyRecord.m_intMoveout_int = 1;
            m_objFamilyRecord.m_intStatus_int = 1;
            // The generated family code and inhabitant code are written back into
            // m_objFamilyRecord, and m_objFamilyChangeVO is passed as it is currently set on this
            // controller.
            return m_objDomain.m_lngSaveFamilyRecord(m_objFamilyRecord, m_objFamilyChangeVO,out m_objFamilyRecord.m_strFamilyCord_chr,out m_objFamilyRecord.m_strInhabitantCode_chr);
        }
        #endregion

        #region 获取字典设置表
        /// <summary>
        /// 获取字典设置表
        /// </summary>
        internal void m_mthGetDictSet()
        {
            if (m_objDomain.m_lngGetDictSet(out m_dtDictSet) <= 0)
            {
                MessageBox.Show("获取字典设置失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// 根据社区编码查询邮编信息
        /// </summary>
        /// <param name="p_strCommunityCode">社区编码</param>
        /// <returns>返回查询到的邮编信息</returns>
        internal string m_strGetPostCodeByCommunityCode(string p_strCommunityCode)
        {
            string strPostCode = string.Empty;
            // The domain call's status is ignored, so the caller gets whatever the out parameter
            // holds and no error is shown.
            m_objDomain.m_lngPostCodeByCommunityCode(p_strCommunityCode, out strPostCode);

            return strPostCode;
        }
    }
}
