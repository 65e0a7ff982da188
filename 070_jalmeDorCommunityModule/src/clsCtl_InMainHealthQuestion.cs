/*
 * Loads, lists, saves and deletes the main health question records of one resident, keeping the
 * cached list m_lstMainHealthRecord in step with the form's list view. Set_GUI_Apperance must run
 * before any method that touches the view, because it binds the form, and m_strInhabitantId must
 * be set before saving. Each change goes to the domain object first, and the cache is changed only
 * after a positive result. The list view is then rebuilt from the whole cache. The Tag of the
 * form's check date picker decides whether a save inserts or updates.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_InMainHealthQuestion : clsController_Base
    {
        private frmInMainHealthQuestion m_objView;
        private clsDcl_InMainHealthQuestion m_objDomain;

        /// <summary>
        /// Cached records shown in the list view; stays null until the first successful read or
        /// insert.
        /// </summary>
        internal List<clsInMainHealthRecord_VO> m_lstMainHealthRecord;
        internal string m_strInhabitantId;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmInMainHealthQuestion)frmMDI_Child_Base_in;
        }

        public clsCtl_InMainHealthQuestion()
        {
            this.m_objDomain = new clsDcl_InMainHealthQuestion();
        }

        internal void m_mthGetMainHealthRecord(string p_strInhabitantId)
        {
            clsInMainHealthRecord_VO[] m_objResult = null;
            // Only a positive result replaces the cache. On a failed read the old list stays and
            // is shown again below, with no message.
            if (m_objDomain.m_lngGetInMainHealthRecord(p_strInhabitantId, out m_objResult) > 0)
            {
                if (m_lstMainHealthRecord == null)
                    m_lstMainHealthRecord = new List<clsInMainHealthRecord_VO>();
                // Clearing first means a successful read with no rows empties the cache, so the
                // redraw below clears the view too.
                m_lstMainHealthRecord.Clear();
                if (m_objResult != null && m_objResult.Length > 0)
                    m_lstMainHealthRecord.AddRange(m_objResult);
            }
            m_mthShowToListView(m_lstMainHealthRecord, m_objView.m_lvHealthyQuestion);
        }

        internal void m_mthShowToListView(List<clsInMainHealthRecord_VO> p_ListCheckResult, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate pairs with the EndUpdate in finally, so the control redraws once,
                // also after the early return for an empty list.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_ListCheckResult == null || p_ListCheckResult.Count <= 0)
                {
                    return;
                }
                clsInMainHealthRecord_VO m_objTmpVO;
                // Rows are built into an array sized to the list and added in one AddRange call.
                ListViewItem[] p_lstvItemArr = new ListViewItem[p_ListCheckResult.Count];
                for (int i = 0; i < p_ListCheckResult.Count; i++)
                {
                    m_objTmpVO = p_ListCheckResult[i];
                    
                    // The nine strings become the row's columns in this order, and the check date
                    // is shown as its stored string.
                    p_lstvItemArr[i] = new ListViewItem(
                new string[]{
                 m_objTmpVO.m_strCHECKDATE_DAT,
                 m_objTmpVO.m_strMAINQUESTION_VCHR,
                 m_objTmpVO.m_strCHECKSCHEMEID,
                 m_objTmpVO.m_strISTRACK_CHR == "T"? "是":"否",
                 m_objTmpVO.m_strSUBJECTIVE_VCHR,
                 m_objTmpVO.m_strOBJECTIVITY_VCHR,
                 m_objTmpVO.m_strASSESS_VCHR,
                 m_objTmpVO.m_strPROPOSE_VCHR,
                 m_objTmpVO.m_strDIAGNOSES_VCHR});
                    // The row's Tag carries the record object itself, not a copy of its fields.
                    p_lstvItemArr[i].Tag = m_objTmpVO;
                }
                p_ListView.Items.AddRange(p_lstvItemArr);

            }
            catch (Exception expData)
            {
                // Any exception while filling is shown in an error box and not rethrown.
                MessageBox.Show(expData.Message, "提示", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Linear search of the cache by m_lngSeqId. It returns -1 for an id of 0 or less, for a
        /// null or empty cache, or when no record matches. For example, cached ids 5, 9 and 12
        /// searched for 9 give 1.
        /// </summary>
        internal int m_intFindListIndex(long p_lngSeqId)
        {
            if (p_lngSeqId <= 0)
                return -1;
            else if (m_lstMainHealthRecord == null || m_lstMainHealthRecord.Count <= 0)
                return -1;
            else
            {
                for (int i = 0; i < m_lstMainHealthRecord.Count; i++)
                {
                    if (m_lstMainHealthRecord[i].m_lngSeqId == p_lngSeqId)
                        return i;
                }
                return -1;
            }
        }

        internal void m_mthSave()
        {
            clsInMainHealthRecord_VO m_objTmpVO = new clsInMainHealthRecord_VO();
            m_objView.m_mthGetVOFromView(ref m_objTmpVO);
            m_objTmpVO.m_strINHABITANTID = this.m_strInhabitantId;
            // Every record saved here gets status 1.
            m_objTmpVO.m_intSTATUS_INT = 1;
            // A null Tag means the form holds a new record, so it is inserted. Otherwise the Tag
            // holds the record being edited and the save becomes an update.
            if (m_objView.m_dtpCheckedDat.Tag == null)
            {
                // The domain writes the new id straight into the VO's m_lngSeqId, so
                // m_intFindListIndex can find the cached copy later.
                if (m_objDomain.m_lngSaveInMainHealthRecord(m_objTmpVO, out m_objTmpVO.m_lngSeqId) > 0)
                {
                    if (m_lstMainHealthRecord == null)
                        m_lstMainHealthRecord = new List<clsInMainHealthRecord_VO>();
                    m_lstMainHealthRecord.Add(m_objTmpVO);
                    m_mthShowToListView(m_lstMainHealthRecord, m_objView.m_lvHealthyQuestion);
                }
                else
                {
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                clsInMainHealthRecord_VO m_objSave = m_objView.m_dtpCheckedDat.Tag as clsInMainHealthRecord_VO;
                // The edited record's id is copied before the comparison and the update, so the
                // update addresses that record.
                m_objTmpVO.m_lngSeqId = m_objSave.m_lngSeqId;
                // When nothing has changed, no domain call is made, but the success message at the
                // end still shows.
                if (!m_objTmpVO.m_mthEquals(m_objSave))
                {
                    if (m_objDomain.m_lngUpdaateInMainHealthRecord(m_objTmpVO) > 0)
                    {
                        int intIndex = m_intFindListIndex(m_objTmpVO.m_lngSeqId);
                        if (intIndex >= 0)
                        {
                            // The cache slot is replaced only if the id is found; otherwise the
                            // view is redrawn from the unchanged cache.
                            m_lstMainHealthRecord[intIndex] = m_objTmpVO;
                        }
                        m_mthShowToListView(m_lstMainHealthRecord, m_objView.m_lvHealthyQuestion);
                    }
                    else
                    {
                        MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal void m_mthDel(long p_lngSeqId)
        {
            if (m_objDomain.m_lngDelInMainHealthRecord(p_lngSeqId) > 0)
            {
                // The success message appears before the cache and the view are updated.
                MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                int intIndex = m_intFindListIndex(p_lngSeqId);
                if (intIndex >= 0)
                    m_lstMainHealthRecord.RemoveAt(intIndex);
                m_mthShowToListView(m_lstMainHealthRecord, m_objView.m_lvHealthyQuestion);
                // The form's m_mthClear is called only after a successful delete and redraw.
                m_objView.m_mthClear();
            }
            else
            {
                // A failed delete leaves the cache and the view untouched.
                MessageBox.Show("删除失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
