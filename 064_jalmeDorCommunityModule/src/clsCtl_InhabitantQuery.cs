/*
 * Searches inhabitant records by a condition and a value through the domain object. Each hit is
 * listed in the form's result ListView with the record in its Tag, then the list gets focus and
 * its first row is selected. A marker in the condition switches to a quiet mode in which an empty
 * result shows no message. A second method passes a string query straight through to the domain.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民查询-控制器
    /// </summary>
    internal class clsCtl_InhabitantQuery:clsController_Base
    {
        private frmInhabitantQuery m_objView;
        private clsDcl_InhabitantQuery m_objDomain;
        /// <summary>
        /// Replaced on each search by the domain's out value.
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
        /// 通过指定条件获取相关信息
        /// </summary>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_strValue">标准</param>
        internal void m_mthGetInhabitantInfo(string p_strCondition, string p_strValue)
        {
            int isMXBXCSF = 0;//为1表示是门诊病人里查询建立随访的
            // The marker is found anywhere in the condition, but Substring(8) always drops the
            // first eight characters: the seven of the marker plus one more. This fits a condition
            // that starts with the marker followed by one separator character.
            if (p_strCondition.IndexOf("MXBXCSF")>=0)
            {
                isMXBXCSF = 1;
                p_strCondition = p_strCondition.Substring(8);
            }
            // A result of zero or below shows an error and leaves the ListView as it was.
            if (m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_strValue, out m_objInhabitantArr) <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_objInhabitantArr == null)
            {
                // In marker mode, an empty result returns without a message and without touching
                // the ListView.
                if (isMXBXCSF == 1)
                {
                    return;
                }
                MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Focus goes back to the search box with its text selected, so a new value can be
                // typed straight away.
                m_objView.m_txtFindText.Focus();
                m_objView.m_txtFindText.SelectAll();
                return;
            }
            else
            {
                m_objView.m_lvResult.Items.Clear();

                ListViewItem[] items = new ListViewItem[m_objInhabitantArr.Length];
                for (int i = 0; i < m_objInhabitantArr.Length; i++)
                {
                    // The columns are code, name, sex, birth date as yyyy-MM-dd, ID card, patient
                    // card, phone and home address.
                    items[i] = new ListViewItem(new string[] { m_objInhabitantArr[i].m_strINHABITANTCODE_CHR, 
                        m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR,
                        m_objInhabitantArr[i].m_strSEX_VCHR,
                        m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"), 
                        m_objInhabitantArr[i].m_strIDCARD_VCHR,
                        m_objInhabitantArr[i].m_strPATIENTCARDID_CHR,
                        m_objInhabitantArr[i].m_strPHONENUMBER_VCHR,
                        m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR});
                    items[i].Tag = m_objInhabitantArr[i];
                }
                m_objView.m_lvResult.Items.AddRange(items);
                m_objView.m_lvResult.Focus();
                m_objView.m_lvResult.Items[0].Selected = true;
            }   
            
        }

        /// <summary>
        /// 获取无业居民字符串
        /// </summary>
        /// <param name="p_strNoResidents"></param>
        internal void m_lngGetNoResidents(out string p_strNoResidents)
        {
            // The domain's return code is dropped; the out string is whatever the domain assigned.
            m_objDomain.m_lngGetNoResidents(out p_strNoResidents);
        }
    }
}
