/*
 * Runs the community lookup form. m_mthGetInhabitantBase searches clsDcl_LookUp with the form's
 * inhabitant type and a condition and stores the matches in m_objRecordArr. m_mthShowResultToLsv
 * then lists them in the form's record list, one row per record with the record in its Tag.
 * Set_GUI_Apperance must run before any search, because the form's type and list are read through
 * m_objView.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 社区字典的查询的控制层。
    /// </summary>
    internal class clsCtl_LookUp : clsController_Base
    {
        /// <summary>
        /// 视图对象。
        /// </summary>
        private frmLookUp m_objView;
        /// <summary>
        /// 数据层对象。
        /// </summary>
        private clsDcl_LookUp m_objDomain;
        /// <summary>
        /// 人口学基本信息。
        /// </summary>
        internal clsInhabitantBaseInfo_VO[] m_objRecordArr;
        internal clsInhabitantBaseInfo_VO m_objRecord;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmLookUp)frmMDI_Child_Base_in;
        }
        public clsCtl_LookUp()
        {
            m_objDomain = new clsDcl_LookUp();
        }
        internal void m_mthGetInhabitantBase(string p_strCondition)
        {
            // A result of zero or less shows an error and leaves the list as it was.
            if (m_objDomain.m_lngGetSpecifyInhabitant(m_objView.M_intInhabitantType, p_strCondition, out m_objRecordArr) > 0)
            {
                m_mthShowResultToLsv(m_objView.m_lsvRecord);
            }
            else
            {
                MessageBox.Show("查找记录失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal void m_mthShowResultToLsv(ListView p_lsvRecord)
        {
            if (p_lsvRecord == null)
                return;
            // When nothing matches, the list is cleared before the message, so rows from an
            // earlier search do not stay on screen.
            if (m_objRecordArr == null || m_objRecordArr.Length == 0)
            {
                p_lsvRecord.Items.Clear();
                MessageBox.Show("没有找到相关记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ListViewItem[] m_lsiResult = new ListViewItem[m_objRecordArr.Length];
            clsInhabitantBaseInfo_VO m_objCurrentRecord = null;
            try
            {
                p_lsvRecord.Items.Clear();
                // BeginUpdate stops redrawing while the rows are built, and the finally block
                // always calls EndUpdate.
                p_lsvRecord.BeginUpdate();
                for (int i = 0; i < m_objRecordArr.Length; i++)
                {
                    m_objCurrentRecord = m_objRecordArr[i];
                    m_lsiResult[i] = new ListViewItem(new string[] { m_objCurrentRecord.m_strInhabitantID, 
                                                                     m_objCurrentRecord.m_strInhabitantName, 
                                                                     m_objCurrentRecord.m_strSex,
                                                                     m_objCurrentRecord.m_strBirthday, 
                                                                     m_objCurrentRecord.m_strPhoneNum, 
                                                                     m_objCurrentRecord.m_strFamilyAddress});
                    m_lsiResult[i].Tag = m_objCurrentRecord;
                }
                p_lsvRecord.Items.AddRange(m_lsiResult);
            }
            catch (Exception m_Exception)
            {
                // An exception while building rows skips the AddRange, so the list stays cleared
                // and only the exception's message is shown.
                MessageBox.Show(m_Exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_lsvRecord.EndUpdate();
            }
        }
    }
}
