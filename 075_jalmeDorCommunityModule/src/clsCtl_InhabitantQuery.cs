/*
 * Runs the resident query form. m_mthGetInhabitantInfo asks clsDcl_InhabitantQuery for records
 * matching a condition and a value, keeps them in m_objInhabitantArr and lists one row per record
 * in the form's result list, with each row's Tag holding its record. Set_GUI_Apperance must be
 * called first, because results go through m_objView. m_lngGetNoResidents hands on the string it
 * gets from the domain.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 查询建档对象表的的控制层。
    /// </summary>
    internal class clsCtl_InhabitantQuery : clsController_Base
    {
        /// <summary>
        /// 视图对象。
        /// </summary>
        private frmInhabitantQuery m_objView;
        /// <summary>
        /// 数据层对象。
        /// </summary>
        private clsDcl_InhabitantQuery m_objDomain;
        /// <summary>
        /// Results of the last query; rows in the result list point back into this array through
        /// their Tag.
        /// </summary>
        internal clsInhabitantRecord_VO[] m_objInhabitantArr;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmInhabitantQuery)frmMDI_Child_Base_in;
        }

        public clsCtl_InhabitantQuery()
        {
            m_objDomain = new clsDcl_InhabitantQuery();
        }

        /// <summary>
        /// 根据条件查询用户的信息
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strCondition, string p_strValue)
        {
            // On failure the previous rows stay in the list.
            if (m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_strValue, out m_objInhabitantArr) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Only a null array takes the not-found path. The list is not cleared there, and
                // focus returns to the search box with its text selected for retyping.
                if (m_objInhabitantArr == null)
                {
                    MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objView.m_txtFindText.Focus();
                    m_objView.m_txtFindText.SelectAll();
                }

                else
                {
                    m_objView.m_lvResult.Items.Clear();
                    // Rows are built into an array and added with one AddRange call.
                    ListViewItem[] p_lviItem = new ListViewItem[m_objInhabitantArr.Length];
                    for (int i = 0; i < m_objInhabitantArr.Length; i++)
                    {
                        p_lviItem[i] = new ListViewItem(new string[] {m_objInhabitantArr[i].m_strINHABITANTCODE_CHR,
                                                                 m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR,
                                                                 m_objInhabitantArr[i].m_strSEX_VCHR,
                                                                 m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"),
                                                                 m_objInhabitantArr[i].m_strIDCARD_VCHR,
                                                                 m_objInhabitantArr[i].m_strPATIENTCARDID_CHR,
                                                                 m_objInhabitantArr[i].m_strPHONENUMBER_VCHR,
                                                                 m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR});
                        p_lviItem[i].Tag = m_objInhabitantArr[i];
                    }
                    m_objView.m_lvResult.Items.AddRange(p_lviItem);
                    m_objView.m_lvResult.Focus();
                    // The first row is selected so the list opens with a current item.
                    m_objView.m_lvResult.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// 获取没有上传档案和姓名，以及没有详细地址的人员
        /// </summary>
        /// <param name="p_strNoResidents"></param>
        internal void m_lngGetNoResidents(out string p_strNoResidents)
        {
            // The domain's return code is dropped; only the out string is passed on.
            m_objDomain.m_lngGetNoResidents(out p_strNoResidents);
        }
    }
}
