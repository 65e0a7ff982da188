/*
 * Controller for the inhabitant search form. Set_GUI_Apperance attaches the form, and it must run
 * before m_mthGetInhabitantInfo because it is the only place m_objView is set.
 * m_mthGetInhabitantInfo asks the domain object for matching records and keeps them in
 * m_objInhabitantArr. It then shows them as rows in the form's result list, or shows a message.
 * The two module-node methods simply pass their calls to the same domain object.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject.SystemModule;
using jalmeDor.CommunityModule;

namespace jalmeDor.CommunitySystem
{
    internal class clsCtl_InhabitantQuery : clsController_Base
    {
        private frmInhabitantQuery m_objView;
        private clsDcl_InhabitantQuery m_objDomain;
        /// <summary>
        /// 声明居民信息记录实体类数组记录居民信息
        /// </summary>
        internal clsInhabitantRecord_VO[] m_objInhabitantArr;
        /// <summary>
        /// Keeps the child form as the concrete inhabitant query form, so the query method can
        /// reach its search box and result list.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmInhabitantQuery)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 实例化查询居民信息操作的Domain控制层
        /// </summary>
        public clsCtl_InhabitantQuery()
        {
            m_objDomain = new clsDcl_InhabitantQuery();
        }

        /// <summary>
        /// 获取符合查询条件的居民信息
        /// </summary>
        /// <param name="p_strCondition">查询条件（模糊查询）</param>
        /// <param name="p_intIsContainParents">是否包含父亲和母亲</param>
        internal void m_mthGetInhabitantInfo(string p_strCondition, int p_intIsContainParents)
        {
            // A return value above zero counts as success, even when no rows match; any other
            // value falls through to the failure message.
            if (m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_intIsContainParents, out m_objInhabitantArr) > 0)
            {
                //数据检索是否为空
                if (m_objInhabitantArr == null)
                {

                    // A null array is the "no match" case. The search box gets focus with its text
                    // selected, so the user can type a new condition straight away.
                    MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objView.m_txtFindText.Focus();
                    m_objView.m_txtFindText.SelectAll();
                }
                else
                {
                    m_objView.m_lvResult.Items.Clear();
                    // Rows are built into an array first and added in one AddRange call, not one
                    // at a time.
                    ListViewItem[] lvItemArr = new ListViewItem[m_objInhabitantArr.Length];
                    //遍历得到的居民信息数组并绑定
                    for (int i = 0; i < m_objInhabitantArr.Length; i++)
                    {
                        // Column order is code, name, sex, birth date, ID card, patient card,
                        // phone, address; a birth date of 5 March 1980 shows as 1980-03-05.
                        lvItemArr[i] = new ListViewItem(new string[] {m_objInhabitantArr[i].m_strINHABITANTCODE_CHR,
                                                                        m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR,
                                                                        m_objInhabitantArr[i].m_strSEX_VCHR,
                                                                        m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"),
                                                                        m_objInhabitantArr[i].m_strIDCARD_VCHR,
                                                                        m_objInhabitantArr[i].m_strPATIENTCARDID_CHR,
                                                                        m_objInhabitantArr[i].m_strPHONENUMBER_VCHR,
                                                                        m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR
                                                                      });
                        // The whole record is stored in the row's Tag, so code that handles a
                        // selected row can get the full object back.
                        lvItemArr[i].Tag=m_objInhabitantArr[i];
                    }
                    m_objView.m_lvResult.Items.AddRange(lvItemArr);
                    m_objView.m_lvResult.Focus();
                    // Focuses the list and selects its first row.
                    m_objView.m_lvResult.Items[0].Selected = true;
                }
            }
            else
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal long m_lngGetNavigationOutLookBarMoudleNodes(string p_strLoginID, out jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objModuleNode)
        {
            return m_objDomain.m_lngGetNavigationOutLookBarMoudleNodes(p_strLoginID, out p_objModuleNode);
        }


        /// <summary>
        /// Same pass-through as the method above; only the node type differs, which comes from the
        /// SystemModule value-object namespace.
        /// </summary>
        internal long m_lngGetOutLookBarMoudleNodes(string p_strLoginID, out jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNode)
        {
            return m_objDomain.m_lngGetOutLookBarMoudleNodes(p_strLoginID, out p_objModuleNode);
        }
    }
}
