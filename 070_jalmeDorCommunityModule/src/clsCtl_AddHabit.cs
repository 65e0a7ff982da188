/*
 * Runs the resident lifestyle-habit editor. It loads a habit dictionary table once, keeps the
 * resident's habit records in m_ListRecord, and saves or deletes single records through
 * clsDcl_AddHabit. After each successful change it rebuilds the ListView from the list. Save uses
 * the Tag on the habit type box to tell an edit from an add. The view must be attached through
 * Set_GUI_Apperance first, since save, delete and the redraw all go through m_objView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunityModule.Properties;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Pairs frmAddHabit with clsDcl_AddHabit and owns the in-memory habit list that the view is
    /// redrawn from.
    /// </summary>
    internal class clsCtl_AddHabit : jalmeDor.Base.Gui.clsController_Base
    {
       
        #region 定义对像
        /// <summary>
        /// 界面
        /// </summary>
        private frmAddHabit m_objView;
        /// <summary>
        /// 业务逻辑层
        /// </summary>
        private clsDcl_AddHabit m_objDomain;
       
        #endregion

        #region 定义变量
      
        /// <summary>
        /// 字典集
        /// </summary>
        internal DataTable m_dtDictSet;
        /// <summary>
        /// 居民生活习惯列表
        /// </summary>
        internal List<clsHabitRecord_VO> m_ListRecord;
        /// <summary>
        /// 居民信息
        /// </summary>
        internal clsInhabitantRecord_VO m_objInhabitantRecord;
        #endregion
        #region  Apperance,获取过界面对像
        /// <param name="frmMDI_Child_Base_in"> a Form Base</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException unless the form really is frmAddHabit.
            m_objView = (frmAddHabit)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_AddHabit()
        {
            //初始化对像
            m_objDomain = new clsDcl_AddHabit();

            // The dictionary table stays null until m_mthGetDictSet fills it. The list also starts
            // null, and the add path creates it on demand.
            m_dtDictSet = null;

            m_ListRecord = null;
            
        }
        #endregion

        #region 私有函数
        #region 初始化界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        internal void m_mthGetDictSet()
        {
            // The service writes straight into m_dtDictSet through the out parameter. A result
            // that is not positive only shows an error; the field keeps whatever the service
            // returned.
            if (!(m_objDomain.m_lngGetDictSet(26, out m_dtDictSet) > 0))
            {
                MessageBox.Show("获取字典信息失败", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
      
        #endregion

        #region 内部函数
        #region 查询居民基本信息
        /// <summary>
        /// 用户保存
        /// </summary>
        internal void m_mthSave()
        {
            clsHabitRecord_VO objValue = new clsHabitRecord_VO();
            m_objView.m_mthGetVoFromView(ref objValue);

            // A non-null Tag is the record that was loaded for editing; any other Tag value turns
            // into null here and takes the add path.
            clsHabitRecord_VO objTag = m_objView.m_txtHabitType.Tag as clsHabitRecord_VO;
            //修改
            if (objTag != null)
            {
                // The sequence id, status and resident code are carried over from the loaded
                // record because the form does not provide them.
                objValue.m_lngSeqId_int = objTag.m_lngSeqId_int ;//居民流水号
                objValue.m_intStatus_int = objTag.m_intStatus_int; //状态
                objValue.m_strInhabitantCode_chr = objTag.m_strInhabitantCode_chr; //居民编码
                
                // This reads the same Tag object as objTag. If nothing changed, the method returns
                // silently with no service call and no message.
                if ((m_objView.m_txtHabitType.Tag as clsHabitRecord_VO).m_mthEquals(objValue) == true)
                {
                    return;
                }
                // A positive result from the domain means the update succeeded. A failure shows
                // "保存失败" with an information icon and leaves the list and form as they were.
                if (m_objDomain.m_lngModifyHabit(objValue) > 0)
                {
                    int index = m_intFindListIndex(m_ListRecord, objValue.m_lngSeqId_int);
                    // The list entry is replaced only when the id is found, so the redraw shows
                    // the edited values.
                    if (index >= 0) m_ListRecord[index] = objValue;

                    m_objView.m_mthClear();
                    m_mthShowToListView(m_ListRecord, m_objView.m_listHabit);
                    MessageBox.Show("保存成功！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else //增加
            {
                // New habits get status 1 and the code of the resident held in
                // m_objInhabitantRecord, which must already be set.
                objValue.m_intStatus_int = 1; //状态默认为1(正常)
                objValue.m_strInhabitantCode_chr = m_objInhabitantRecord.m_strINHABITANTCODE_CHR; //居民编码
                int  intID = 0 ;
                // The new row's id comes back through the out parameter and is stored on the
                // record for later edits and deletes.
                if (m_objDomain.m_lngAddHabit(objValue, out intID) > 0)
                {
                    objValue.m_lngSeqId_int = intID;
                    // The list is created on the first add when no records were loaded, so a
                    // resident with no habits can still gain one.
                    if (m_ListRecord == null) m_ListRecord = new List<clsHabitRecord_VO>();
                    m_ListRecord.Add(objValue);

                    m_objView.m_mthClear();
                    m_mthShowToListView(m_ListRecord, m_objView.m_listHabit);
                    MessageBox.Show("保存成功！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("保存失败！", "生活习惯", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion

        #region 更新ListView
        /// <summary>
        /// 更新ListView控件
        /// </summary>
        internal void m_mthShowToListView(List<clsHabitRecord_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate pairs with the EndUpdate in finally, so repainting resumes on the
                // early return and after an exception.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || !(p_objList.Count > 0))
                {
                    return;
                }
                clsHabitRecord_VO objValue;
                ListViewItem[] itm = new ListViewItem[p_objList.Count ];
                
                for (int i = 0; i < p_objList.Count; ++i)
                {
                    objValue = p_objList[i] as clsHabitRecord_VO ;
                    // Column one shows the habit type. Tag carries the record and Name carries the
                    // sequence id as text.
                    itm[i] = new ListViewItem(objValue.m_strHabitTpye);// 生活习惯类
                    itm[i].Tag = objValue;
                    itm[i].Name = objValue.m_lngSeqId_int.ToString() ;
                    
                    // Four sub-items follow in column order: habit name, start date, end date and
                    // remark.
                    ListViewItem.ListViewSubItem[] subitm = new ListViewItem.ListViewSubItem[4];

                    subitm[0] = new ListViewItem.ListViewSubItem();
                    subitm[0].Text = objValue.m_strHabitName; // 生活习惯
                    
                    subitm[1] = new ListViewItem.ListViewSubItem();
                    // The stored date text is parsed and reformatted as yyyy-MM-dd, which drops
                    // any time part. A null string converts to the minimum DateTime, and
                    // unparseable text throws into the catch below before AddRange, leaving the
                    // view empty.
                    subitm[1].Text = Convert.ToDateTime(objValue.m_strStartdate_dat).ToString("yyyy-MM-dd");// 开始日期
                    
                    subitm[2] = new ListViewItem.ListViewSubItem();
                    subitm[2].Text = Convert.ToDateTime(objValue.m_strEnddate_dat).ToString("yyyy-MM-dd");// 结束日期
                    
                    subitm[3] = new ListViewItem.ListViewSubItem();
                    subitm[3].Text = objValue.m_strRemark_vchr;// 备注
                    
                    itm[i].SubItems.AddRange (subitm);
                 }

                p_ListView.Items.AddRange(itm);
            }
            catch (Exception objE)
            {
                // Errors are shown in a message box and not rethrown; the caption differs from the
                // one used by save.
                MessageBox.Show(objE.Message, "增加/修改习惯", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        /// <summary>
        ///  查找列表中某一项的Index
        /// </summary>
        internal int m_intFindListIndex(List<clsHabitRecord_VO> p_objList, long p_lngSeqId)
        {
            // Returns -1 for a null list, an empty list or no match; otherwise it returns the
            // first index whose sequence id equals p_lngSeqId.
            if (p_objList == null || !(p_objList.Count > 0)) return -1;
            for (int i = 0; i < p_objList.Count; ++i)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        #region 删除
        /// <summary>
        ///  删除
        /// </summary>
        /// <param name="m_lngSeqId">居民信息流水号</param>
        internal bool m_blnDel(long m_lngSeqId)
        {
            // The list and view change only after the service confirms the delete; otherwise false
            // is returned and nothing local changes.
            if (m_objDomain.m_lngDelHabit(m_lngSeqId) > 0)
            {
                int index = m_intFindListIndex(m_ListRecord, m_lngSeqId);
                if (index >= 0) m_ListRecord.RemoveAt(index);
                m_mthShowToListView(m_ListRecord, m_objView.m_listHabit);
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
