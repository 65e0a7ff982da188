/*
 * Looks up inhabitant base records by an ID or name string and lists them in the form's ListView.
 * m_mthGetInhBaseInfo runs the domain query into m_objRecordArr, then m_mthShowResultToLsv draws
 * that array, one row per record with the record in its Tag. A null or empty result clears the
 * list and shows a message. Set_GUI_Apperance must run first, since the query method takes the
 * ListView from the stored form.
 */
using System;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 慢病综合查询--控制器
    /// </summary>
    internal class clsCtl_LookUpChronic : clsController_Base
    {
        private frmLookUpChronic m_objView;
        private clsDcl_LookUpChronic m_objDomain;

        /// <summary>
        /// 记录查询结果
        /// </summary>
        internal clsChrInBasInfo[] m_objRecordArr;

        /// <summary>
        /// 单个对象
        /// </summary>
        internal clsChrInBasInfo m_objRecord;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // Stores the form. m_mthGetInhBaseInfo reads m_objView, so this must be called before
            // any query.
            m_objView = (frmLookUpChronic)frmMDI_Child_Base_in;

        }

        /// <summary>
        /// 初始化
        /// </summary>
        public clsCtl_LookUpChronic()
        {
            m_objDomain = new clsDcl_LookUpChronic();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="p_strIdOrName"></param>
        internal void m_mthGetInhBaseInfo(string p_strIdOrName)
        {
            m_objRecordArr = null;
            // The return code is ignored, so only the array decides what is shown.
            m_objDomain.m_lngGetInhBaseInfo(p_strIdOrName, out m_objRecordArr);
            m_mthShowResultToLsv(m_objView.m_lsvRecord);
        }

        /// <summary>
        /// 显示查询结果
        /// </summary>
        /// <param name="p_lsvRecord"></param>
        internal void m_mthShowResultToLsv(System.Windows.Forms.ListView p_lsvRecord)
        {
            // Null and zero-length arrays are treated alike: the list is emptied and a message is
            // shown.
            if (m_objRecordArr == null || m_objRecordArr.Length == 0)
            {
                p_lsvRecord.Items.Clear();
                MessageBox.Show("没有找到相关记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ListViewItem item = null;
            ListViewItem.ListViewSubItem subItem = null;
            clsChrInBasInfo objRecord = null;
            try
            {
                p_lsvRecord.Items.Clear();
                p_lsvRecord.BeginUpdate();

                for (int i = 0; i < m_objRecordArr.Length; i++)
                {
                    objRecord = m_objRecordArr[i];

                    // The first column is the inhabitant ID. Name, sex, birthday, phone and
                    // address follow as five subitems in that order, giving six columns.
                    item = new ListViewItem(objRecord.m_strInhabitantID);
                    item.Tag = objRecord;

                    //姓名
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = objRecord.m_strInhabitantName;
                    item.SubItems.Add(subItem);

                    //性别
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = objRecord.m_strSex;
                    item.SubItems.Add(subItem);

                    //出生日期
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = objRecord.m_strBirthday;
                    item.SubItems.Add(subItem);

                    //联系电话
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = objRecord.m_strPhoneNum;
                    item.SubItems.Add(subItem);

                    //现住址
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = objRecord.m_strAddress;
                    item.SubItems.Add(subItem);

                    p_lsvRecord.Items.Add(item);
                }
            }
            catch (System.Exception ex)
            {
                // An exception stops adding rows. Rows added before it stay in the list, and only
                // the exception's message is shown.
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // EndUpdate runs in finally, so the list redraws after an exception too.
                p_lsvRecord.EndUpdate();
            }
        }
    }
}
