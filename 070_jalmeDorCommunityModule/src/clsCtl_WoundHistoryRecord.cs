/*
 * Keeps an inhabitant's wound history in an in-memory list and in a form's list view, loading it
 * by inhabitant code and sending saves and deletes through the domain object before changing the
 * cache. Set_GUI_Apperance must run first, because every list-view and edit-field access goes
 * through the m_objView it assigns. Save and delete report success as a bool; save also shows
 * message boxes, while delete shows none. The wound-name box's Tag carries the record being
 * edited, which steers save between update and insert.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;
namespace jalmeDor.CommunityModule
{
    class clsCtl_WoundHistoryRecord : clsController_Base
    {
        //视图层接口定义实例
        private frmWoundHistoryRecord m_objView;
        //领域层接口定义实例
        private clsDcl_WoundHistoryRecord m_objDomain;
        //视图层主类
        internal clsInhabitantRecord_VO m_objInhabitant;
        /// <summary>
        /// Stays null until the first fetch that returns rows or the first successful insert.
        /// </summary>
        internal List<clsWoundHistory_VO> m_lstRecord;
        //设置实际显示的图像区域
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws for any other form type; the stored view is what every later call
            // relies on.
            m_objView = (frmWoundHistoryRecord)frmMDI_Child_Base_in;
        }
        public clsCtl_WoundHistoryRecord()
        {
            this.m_objDomain = new clsDcl_WoundHistoryRecord();

            this.m_objInhabitant = null;       
        }
        //查询List<VO>位置
        internal int m_intFindListIndex(List<clsWoundHistory_VO> p_objList, long p_lngSeqId)
        {
            //运行合法性判定
            if (p_objList == null || p_objList.Count <= 0)
            {
                return -1;
            }

            //查找目标条目
            for (int i = 0; i < p_objList.Count; i++)
            {
                // Linear scan with the first match winning; null, empty or not found gives -1.
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }

            //当内存中没有查到时返回-1
            return -1;
        }

        //listview数据绑定
        internal void m_mthShowToListView(List<clsWoundHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                //运行合法性判定
                if (p_ListView == null)
                {
                    return;
                }

                //定义在数据刷新前锁定数据
                p_ListView.BeginUpdate();

                //数据集合为空
                p_ListView.Items.Clear();

                // The view is already cleared here, so null or empty input leaves it empty.
                if (p_objList == null ||
                    p_objList.Count <= 0)
                {
                    return;
                }

                clsWoundHistory_VO objVO;

                ListViewItem[] lviArray = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    objVO = p_objList[i];
                    lviArray[i] = new ListViewItem(new string[] { 
                    objVO.m_strWOUNDNAME_VCHR,
                    objVO.m_strWOUNDDATE_DAT,
                    objVO.m_strREMARK_VCHR});

                    lviArray[i].Tag = objVO;
                    // Tag keeps the record and Name its sequence id as text, for example 42
                    // becomes "42", so items can be traced back to records.
                    lviArray[i].Name = objVO.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(lviArray);
            }
            catch (Exception objError)
            {
                // Errors while building rows are shown, not rethrown; EndUpdate still runs in
                // finally.
                MessageBox.Show(objError.Message, "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }
        //获取外伤史
        internal void m_mthGetWoundHistoryRecord(string p_strInhabitantCode)
        {
            clsWoundHistory_VO[] lstResult = null;
            // A result above zero is success. A successful call with no rows empties m_lstRecord
            // and the list view.
            if (m_objDomain.m_lngGetWoundHistory(p_strInhabitantCode, out lstResult) > 0)
            {
                // Only a non-empty result creates or refills the cache; the else branch handles a
                // successful but empty fetch.
                if (lstResult != null && lstResult.Length > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsWoundHistory_VO>();
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(lstResult);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvWoundHistory);
                }
                else
                {
                    // If the cache was never created it stays null, and the display call treats
                    // null as empty and clears the view.
                    if (m_lstRecord != null) m_lstRecord.Clear();
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvWoundHistory);
                }
            }
            else
            {
                // A failed fetch leaves the cache and the view untouched.
                MessageBox.Show("获取居民外伤史失败！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //保存外伤史
        internal bool m_blnWoundHistoryRecordSave()
        {
            //获取当前界面记录
            clsWoundHistory_VO objRecordVO = new clsWoundHistory_VO();
            // The view fills the new object from the edit fields; the sequence id is added below.
            m_objView.m_mthGetWoundHistory(ref objRecordVO);

            //获取左侧tag中保存的序列号
            if (m_objView.m_txtWoundName.Tag != null)
            {
                //修改
                clsWoundHistory_VO clsVO = m_objView.m_txtWoundName.Tag as clsWoundHistory_VO;
                // Copying the stored id lets the comparison and the update target the edited row.
                objRecordVO.m_lngSEQID_INT = clsVO.m_lngSEQID_INT;
                if (clsVO.m_mthEquals(objRecordVO))
                {
                    // An unchanged record counts as a success, with no domain call and no message.
                    return true;
                }

                if (m_objDomain.m_lngUpdateWoundHistory(objRecordVO) > 0)
                {
                    int intIndex = m_intFindListIndex(m_lstRecord, objRecordVO.m_lngSEQID_INT);
                    // An id missing from the cache leaves the cache unchanged, though the view is
                    // still redrawn.
                    if (intIndex >= 0) m_lstRecord[intIndex] = objRecordVO;
                    // Repointing the Tag means the next save compares against the record just
                    // written.
                    m_objView.m_txtWoundName.Tag = objRecordVO;//保存当前显示记录指针
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvWoundHistory);

                    MessageBox.Show("保存成功！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            else
            {
                //新增
                if (m_objDomain.m_lngSaveWoundHistory(objRecordVO, out objRecordVO.m_lngSEQID_INT) > 0)
                {
                    // The out argument has already placed the new id in the record before it is
                    // cached.
                    if (m_lstRecord == null) m_lstRecord = new List<clsWoundHistory_VO>();
                    m_lstRecord.Add(objRecordVO);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvWoundHistory);
                    // With the Tag set, saving the same form again updates instead of inserting a
                    // duplicate.
                    m_objView.m_txtWoundName.Tag = objRecordVO;

                    MessageBox.Show("保存成功！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }

            //弹出窗口
            MessageBox.Show("保存失败！", "外伤史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reached when the update or insert returns zero or less.
            return false;
        }

        /// <summary>
        /// Returns true only on a positive domain result, after removing the cached entry and
        /// redrawing; it shows no message either way.
        /// </summary>
        internal bool m_blnWoundHistoryRecordDel(long p_lngSeqId)
        {
            if (m_objDomain.m_lngDelWoundHistory(p_lngSeqId) > 0)
            {
                int intIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (intIndex >= 0) m_lstRecord.RemoveAt(intIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvWoundHistory);
                return true;
            }
            else
            {
                return false;                
            }
        }

        
        /// <summary>
        /// Overload that finds an inhabitant by code using string ==, an ordinal and case-sensitive
        /// match; a null list, an empty list or no match gives -1, and with duplicates the first
        /// wins.
        /// </summary>
        internal int m_intFindListIndex(List<clsMinInhabitant_VO> p_objList, string p_strInhabitantCode)
        {
            //运行合法性判定
            if (p_objList == null || p_objList.Count <= 0)
            {
                return -1;
            }

            //查找目标条目
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_strInhabitantCode_chr == p_strInhabitantCode)
                {
                    return i;
                }
            }

            //当内存中没有查到时返回-1
            return -1;
        }
    }
}
