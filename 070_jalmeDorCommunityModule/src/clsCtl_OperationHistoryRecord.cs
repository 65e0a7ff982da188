/*
 * Keeps one resident's surgery history in step between the data layer and a list view on the
 * history form. Loading fills m_lstRecord from the domain object and redraws the list. Saving and
 * deleting first change the stored record, then patch the same cached list and redraw it, so the
 * list and the view agree without a reload. The operation-name text box's Tag holds the record
 * being edited and decides whether a save inserts or updates. Set_GUI_Apperance must run before
 * any method that touches the view, since m_objView is only assigned there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 手术史
    /// </summary>
    internal class clsCtl_OperationHistoryRecord : clsController_Base
    {
        private frmOperationHistoryRecord m_objView;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objView = (frmOperationHistoryRecord)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 实例化域
        /// </summary>
        private clsDcl_OperationHistoryRecord m_objDomain;
        internal clsInhabitantRecord_VO m_objInhabitant;
        /// <summary>
        /// Cached records for the current resident, in display order; null until the first load or
        /// insert creates it.
        /// </summary>
        internal List<clsOperationHistory_VO> m_lstRecord;

        public clsCtl_OperationHistoryRecord()
        {
            m_objDomain = new clsDcl_OperationHistoryRecord();
            m_objInhabitant = null;
        }

        /// <summary>
        /// Linear search for the first record whose sequence id matches; returns -1 for a null or
        /// empty list or when nothing matches. Save and delete use it to find the cached entry to
        /// replace or remove.
        /// </summary>
        internal int m_intFindListIndex(List<clsOperationHistory_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal void m_mthShowToListView(List<clsOperationHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate pauses redrawing while the rows are rebuilt; the finally block pairs
                // it with EndUpdate, including on the empty-list early return and on an exception.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                // A null or empty list leaves the view cleared, which is how an empty load or the
                // deletion of the last record shows no rows.
                if(p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsOperationHistory_VO l_objOperationHistory;
                ListViewItem[] l_newItem = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objOperationHistory = p_objList[i];
                    // The third column depends on the form's city standard flag: 1 shows the
                    // operation address, and any other value shows the remark.
                    if (m_objView.m_intCityStandard == 1)
                    {
                        l_newItem[i] = new ListViewItem(new String[]{
                            l_objOperationHistory.m_strOPERATIONNAME_VCHR,
                            l_objOperationHistory.m_strOPERATIONDATE_DAT,
                            l_objOperationHistory.m_strOPERATIONADDRESS_VCHR
                        });
                    }
                    else
                    {
                        l_newItem[i] = new ListViewItem(new String[]{
                            l_objOperationHistory.m_strOPERATIONNAME_VCHR,
                            l_objOperationHistory.m_strOPERATIONDATE_DAT,
                            l_objOperationHistory.m_strREMARK_VCHR
                        });
                    }
                    // Tag carries the record itself and Name carries its sequence id as text, so a
                    // selected row can be traced back to its record.
                    l_newItem[i].Tag = l_objOperationHistory;
                    l_newItem[i].Name = l_objOperationHistory.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(l_newItem);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "手术史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// 获取病史信息
        /// </summary>
        /// <param name="p_strInhabitantCode">个人编号</param>
        internal void m_mthGetOperationHistoryRecord(string p_strInhabitantCode)
        {
            clsOperationHistory_VO[] l_objOperationHistoryArr = null;
            // The cached list and the view are replaced when the call succeeds. An empty result
            // empties both, so no earlier resident's records stay in place.
            if (m_objDomain.m_lngGetOperationHistory(p_strInhabitantCode, out l_objOperationHistoryArr) > 0)
            {
                if (l_objOperationHistoryArr != null && l_objOperationHistoryArr.Length > 0)
                {
                    // Created here on first use because the field starts null.
                    if (m_lstRecord == null) m_lstRecord = new List<clsOperationHistory_VO>();
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(l_objOperationHistoryArr);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvOperationHistory);
                }
                else
                {
                    // If no list exists yet, null is passed on and the view is simply cleared.
                    if (m_lstRecord != null) m_lstRecord.Clear();
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvOperationHistory);
                }
            }
            else
            {
                MessageBox.Show("获取居民个人病史失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存个人病史信息
        /// </summary>
        internal bool m_blnOperationHistoryRecordSave()
        {
            // The form copies its input fields into this new object; the comparison and the save
            // work on it, not on the cached record.
            clsOperationHistory_VO l_objOperationHistory = new clsOperationHistory_VO();
            m_objView.m_mthGetOperationHistory(ref l_objOperationHistory);
            // A non-null Tag means a row was loaded into the editor, so the save updates that
            // record; a null Tag means a new record is inserted.
            if (m_objView.m_txtOperationName.Tag != null)
            {
                clsOperationHistory_VO l_objSource = m_objView.m_txtOperationName.Tag as clsOperationHistory_VO;
                // The sequence id is copied from the source first, so the equality check and the
                // update both refer to the same row.
                l_objOperationHistory.m_lngSEQID_INT = l_objSource.m_lngSEQID_INT;
                // When m_mthEquals reports no change, nothing is sent and true is returned without
                // any message.
                if (l_objSource.m_mthEquals(l_objOperationHistory)) return true;
                if (m_objDomain.m_lngUpdateOperationHistory(l_objOperationHistory) > 0)
                {
                    int l_intIndex = m_intFindListIndex(m_lstRecord, l_objOperationHistory.m_lngSEQID_INT);
                    if (l_intIndex >= 0) m_lstRecord[l_intIndex] = l_objOperationHistory;
                    // The Tag now points to the saved object, so a second save with no edits takes
                    // the early return above.
                    m_objView.m_txtOperationName.Tag = l_objOperationHistory;
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvOperationHistory);
                    MessageBox.Show("保存成功！", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            else
            {
                // The new sequence id is written straight into the object through the out
                // parameter, so both the cached entry and the Tag carry it.
                if (m_objDomain.m_lngSaveOperationHistory(l_objOperationHistory, out l_objOperationHistory.m_lngSEQID_INT) > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsOperationHistory_VO>();
                    m_lstRecord.Add(l_objOperationHistory);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvOperationHistory);
                    m_objView.m_txtOperationName.Tag = l_objOperationHistory;
                    MessageBox.Show("保存成功！", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
            }
            // Reached when either the update or the insert returns a status of zero or less.
            MessageBox.Show("保存失败！", "手术史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// 删除个人病史信息
        /// </summary>
        /// <param name="p_lngSeqId">流水号</param>
        internal bool m_blnOperationHistoryRecordDel(long p_lngSeqId)
        {
            // The entry is removed from the cache and the list redrawn only after the database
            // delete succeeds; a failed delete returns false with no message, so any message is up
            // to the caller.
            if (m_objDomain.m_lngDelOperationHistory(p_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (l_intIndex >= 0) m_lstRecord.RemoveAt(l_intIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvOperationHistory);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same linear search, this time over resident summaries, matching the inhabitant code by
        /// string equality; returns -1 for a null or empty list or when nothing matches.
        /// </summary>
        internal int m_intFindListIndex(List<clsMinInhabitant_VO> p_objList, string p_strInhabitantCode)
        {
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_strInhabitantCode_chr == p_strInhabitantCode)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
