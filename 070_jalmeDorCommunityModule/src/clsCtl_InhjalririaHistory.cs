/*
 * Keeps a cached list of the records this form captions 住院史 (inpatient history), for one main
 * record, in step with the form's list view, and adds, modifies and deletes them through a domain
 * object. Set_GUI_Apperance must run first to bind the form. The form's m_dtpDate1.Tag holds the
 * record being edited: null makes the next save an insert, otherwise an update. After each
 * successful save the Tag is set to the saved record, so a second save of the same entry becomes
 * an update. Each change goes to the domain first, and only a positive result touches the cache,
 * which is then redrawn in full.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_InhjalririaHistory : clsController_Base
    {
        private frmInhjalririaHistory m_objView;
        private clsDcl_InhjalririaHistory m_objDomain;

        /// <summary>
        /// Initialised to null in the constructor and not read by the code shown here.
        /// </summary>
        internal clsCheckUpRecord_VO m_objCheckUpRecord;

        internal List<clsInhjalririaHistory_VO> m_lstRecord;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInhjalririaHistory)frmMDI_Child_Base_in;
        }

        public clsCtl_InhjalririaHistory()
        {
            this.m_objDomain = new clsDcl_InhjalririaHistory();
            m_objCheckUpRecord = null;
        }

        /// <summary>
        /// Linear search by m_lngSEQID_INT that returns the first matching index. It returns -1 for
        /// a null or empty list or no match; unlike the health question search, an id of 0 or less
        /// is still searched.
        /// </summary>
        internal int m_intFindListIndex(List<clsInhjalririaHistory_VO> p_objList, long p_lngSeqId)
        {
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            else
            {
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        internal void m_mthShowToListView(List<clsInhjalririaHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate pairs with the EndUpdate in finally, so the control redraws once,
                // also on the early return for an empty list.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsInhjalririaHistory_VO m_objTmpVO;
                ListViewItem[] p_lstvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    m_objTmpVO = p_objList[i];

                    p_lstvItemArr[i] = new ListViewItem(
                new string[]{
                 m_objTmpVO.m_dtmINHJALRIRIADATE_DAT == DateTime.MinValue? "": m_objTmpVO.m_dtmINHJALRIRIADATE_DAT.ToString("yyyy-MM"),       
                 m_objTmpVO.m_dtmOUTHJALRIRIADATE_DAT == DateTime.MinValue? "": m_objTmpVO.m_dtmOUTHJALRIRIADATE_DAT.ToString("yyyy-MM-dd"),       
                 m_objTmpVO.m_strREASON_VCHR,
                 m_objTmpVO.m_strHJALRIRIANAME_VCHR,
                 m_objTmpVO.m_strINPATIENTID_VCHR});
                    p_lstvItemArr[i].Tag = m_objTmpVO;
                    // The item Name is the id as text, which is the key that keyed lookups on
                    // ListView.Items use.
                    p_lstvItemArr[i].Name = m_objTmpVO.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(p_lstvItemArr);

            }
            catch (Exception expData)
            {
                MessageBox.Show(expData.Message, "住院史", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        internal void m_mthGetInhjalririaHistoryRecord(long p_lngMainSeqID)
        {
            clsInhjalririaHistory_VO[] m_objResultVOAttay = null;
            // A successful read with zero rows leaves the old cache and view as they were; only a
            // non-empty result replaces them.
            if (m_objDomain.m_lngGetInhjalririaHistory(p_lngMainSeqID, out m_objResultVOAttay) > 0)
            {
                if (m_objResultVOAttay != null && m_objResultVOAttay.Length > 0)
                {
                    if (m_lstRecord == null)
                        m_lstRecord = new List<clsInhjalririaHistory_VO>();
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(m_objResultVOAttay);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvInhjalririaHistory);
                }
            }
            else
            {
                // Only a failed domain call gets a message; an empty success is silent.
                MessageBox.Show("获取居民住院史失败！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        internal void m_mthInhjalririaHistoryRecordSave()
        {
            clsInhjalririaHistory_VO m_objTmpVO = new clsInhjalririaHistory_VO();
            m_objView.m_mthGetInhjalririaHistory(ref m_objTmpVO);

            if (m_objView.m_dtpDate1.Tag != null)
            {
                clsInhjalririaHistory_VO m_objSaveVO = m_objView.m_dtpDate1.Tag as clsInhjalririaHistory_VO;
                // The id is taken from the edited record, because the form's data does not carry
                // it.
                m_objTmpVO.m_lngSEQID_INT = m_objSaveVO.m_lngSEQID_INT;
                // When nothing has changed, the method returns silently, with no domain call and
                // no message.
                if (m_objSaveVO.m_mthEquals(m_objTmpVO)) return;
                // A failed modify falls through to the shared failure message at the end.
                if (this.m_objDomain.m_lngModifyInhjalririaHistory(m_objTmpVO) > 0)
                {
                    int intIndex = m_intFindListIndex(m_lstRecord, m_objTmpVO.m_lngSEQID_INT);
                    if (intIndex >= 0)
                        m_lstRecord[intIndex] = m_objTmpVO;
                    // The Tag is replaced by the saved copy, so the next comparison is made
                    // against what is now stored.
                    m_objView.m_dtpDate1.Tag = m_objTmpVO;
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvInhjalririaHistory);
                    MessageBox.Show("保存成功！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // The domain writes the new id straight into the VO's m_lngSEQID_INT before it is
                // cached.
                if (m_objDomain.m_lngAddInhjalririaHistory(m_objTmpVO, out m_objTmpVO.m_lngSEQID_INT) > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsInhjalririaHistory_VO>();
                    m_lstRecord.Add(m_objTmpVO);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvInhjalririaHistory);
                    // Setting the Tag turns the next save of the same entry into an update instead
                    // of a second insert. A failed insert falls through to the failure message.
                    m_objView.m_dtpDate1.Tag = m_objTmpVO;
                    MessageBox.Show("保存成功！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            MessageBox.Show("保存失败！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void m_mthInhjalririaHistoryRecordDel(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            // The id of the deleting doctor is passed to the domain with the record id.
            if (m_objDomain.m_lngDelInhjalririaHistory(p_lngSeqId, p_strDeleteDoctorID) > 0)
            {
                // A record missing from the cache is skipped, but the view is still redrawn and
                // success is reported.
                int intIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                if (intIndex >= 0) m_lstRecord.RemoveAt(intIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvInhjalririaHistory);
                MessageBox.Show("删除成功！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                MessageBox.Show("删除失败！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

    }
}
