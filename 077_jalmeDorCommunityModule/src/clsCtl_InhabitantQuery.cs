/*
 * Runs the inhabitant search for its query form: the chosen condition and value go to
 * clsDcl_InhabitantQuery, and the returned records fill m_lvResult, one row per inhabitant with
 * the record object in each item's Tag. The form is bound through Set_GUI_Apperance, which has to
 * run before a search, because the constructor only creates the domain object.
 */
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_InhabitantQuery : clsController_Base
    {
        private frmInhabitantQuery m_objView;
        private clsDcl_InhabitantQuery m_objDomain;

        /// <summary>
        /// Latest search result, replaced through the domain's out argument on each query.
        /// </summary>
        internal clsInhabitantRecord_VO[] m_objInhabitantArr;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed in.
            this.m_objView = (frmInhabitantQuery)frmMDI_Child_Base_in;
        }

        public clsCtl_InhabitantQuery()
        {
            this.m_objDomain = new clsDcl_InhabitantQuery();
        }

        #region 成员方法
        internal void m_mthGetInhabitantInfo(string p_strCondition, string p_strValue)
        {
            //调用Domain获取记录集合
            if (m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_strValue, out m_objInhabitantArr) <= 0)
            {
                MessageBox.Show("获取居民信息失败！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // A positive result with a null array means nothing matched: the user is told, and the
            // search text is focused and selected so it can be retyped.
            if (m_objInhabitantArr == null)
            {
                MessageBox.Show("没有找到相关记录！",
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                m_objView.m_txtFindText.Focus();
                m_objView.m_txtFindText.SelectAll();
                return;
            }

            //清空显示区
            m_objView.m_lvResult.Items.Clear();

            //根据结果生成动态呈现列表
            ListViewItem[] ItemArr = new ListViewItem[m_objInhabitantArr.Length];
            // Columns run code, name, sex, birth date as yyyy-MM-dd, ID card, patient card, phone
            // and address; the list was cleared above, so rows from an earlier search do not
            // remain.
            for (int i = 0; i < m_objInhabitantArr.Length; i++)
            {
                ItemArr[i] = new ListViewItem(new string[]{
                    m_objInhabitantArr[i].m_strINHABITANTCODE_CHR,  
                    m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR,  
                    m_objInhabitantArr[i].m_strSEX_VCHR,  
                    m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"),  
                    m_objInhabitantArr[i].m_strIDCARD_VCHR,  
                    m_objInhabitantArr[i].m_strPATIENTCARDID_CHR,  
                    m_objInhabitantArr[i].m_strPHONENUMBER_VCHR,  
                    m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR
                });
                ItemArr[i].Tag = m_objInhabitantArr[i];
            }

            m_objView.m_lvResult.Items.AddRange(ItemArr);
            m_objView.m_lvResult.Focus();
            m_objView.m_lvResult.Items[0].Selected = true;
        }


        /// <summary>
        /// 获取系统无名氏的姓名
        /// </summary>
        /// <param name="p_strNoResidents">无名氏编号</param>
        internal void m_lngGetNoResidents(out string p_strNoResidents)
        {
            // The domain's return value is discarded; the caller only gets the out string.
            m_objDomain.m_lngGetNoResidents(out p_strNoResidents);

        }
        #endregion
    }
}
