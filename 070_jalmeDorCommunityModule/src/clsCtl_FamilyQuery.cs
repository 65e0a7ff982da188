/*
 * Searches households by a condition string and shows the matches in the query form's result list.
 * A failed query shows an error. A null result puts focus back on the search box with its text
 * selected so the user can retype. Otherwise each household becomes a row with four columns,
 * carrying its VO in Tag, and the first row is selected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_FamilyQuery : clsController_Base
    {
        private frmFamilyQuery m_objView;
        private clsDcl_FamilyIntegrateSelect m_objDomain;

        /// <summary>
        /// Holds the last search result; it is replaced on every call to m_mthGetFamilyInfo.
        /// </summary>
        internal jalmeDor.CommunitySystemVO.clsFamilyRecord_VO[] m_objFamilyArr;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmFamilyQuery)frmMDI_Child_Base_in;
        }

        public clsCtl_FamilyQuery()
        {
            m_objDomain = new clsDcl_FamilyIntegrateSelect();
        }
        internal void m_mthGetFamilyInfo(string p_strCondition)
        {
            if (m_objDomain.m_lngGetFamilyInfo(p_strCondition, out m_objFamilyArr) <= 0)
            {
                MessageBox.Show("获取家庭信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a null array counts as "no records"; a non-null array goes on to fill the list.
            if (m_objFamilyArr == null)
            {
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objView.m_txtFindText.Focus();
                m_objView.m_txtFindText.SelectAll();
                return;
            }
            else
            {
                // Old results are cleared first, so the list shows only the current search.
                m_objView.m_lvResult.Items.Clear();
                ListViewItem[] lvis = new ListViewItem[m_objFamilyArr.Length];
                for (int i = 0; i < m_objFamilyArr.Length; i++)
                {
                    lvis[i] = new ListViewItem(new string[] { m_objFamilyArr[i].m_strFamilyCord_chr,
                    m_objFamilyArr[i].m_strInhabitantName, m_objFamilyArr[i].m_strInhabitantCode_chr,
                    m_objFamilyArr[i].m_strHomeAddress_vchr});
                    // The household VO travels with the row in Tag, so later handlers can read the
                    // full record from the selected item.
                    lvis[i].Tag = m_objFamilyArr[i];
                }
                m_objView.m_lvResult.Items.AddRange(lvis);
                m_objView.m_lvResult.Focus();
                m_objView.m_lvResult.Items[0].Selected = true;
                
            }
        }
    }
}
