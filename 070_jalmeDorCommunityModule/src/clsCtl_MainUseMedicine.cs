/*
 * Manages the records this form captions 主要用药情况 (main medication) for one main record. It loads
 * medicine and usage lookup tables into DataTables, keeps a cached record list matched to the
 * form's list view, and adds, modifies and deletes records through a domain object.
 * Set_GUI_Apperance must run before anything that touches the form. The form's
 * m_txtMedicineName.Tag marks the record being edited: null makes a save an insert, otherwise an
 * update, and after each successful save it holds the saved record. The list view shows only
 * records whose id is not 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Data;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_MainUseMedicine : clsController_Base
    {
        private frmMainUseMedicine m_objView;
        private clsDcl_MainUseMedicine m_objDomain;

        /// <summary>
        /// Initialised to null in the constructor and not read by the code shown here.
        /// </summary>
        internal clsCheckUpRecord_VO m_objCheckUpRecord;

        internal List<clsMainUseMedicine_VO> m_lstRecord;

        /// <summary>
        /// Filled by m_mthGetMedicine as its out parameter; its contents depend on the domain
        /// query.
        /// </summary>
        internal DataTable m_dtMedicne;

        /// <summary>
        /// Filled by m_mthGetUsage from the domain, for the form to read.
        /// </summary>
        internal DataTable m_dtUsage;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView = (frmMainUseMedicine)frmMDI_Child_Base_in;
        }

        public clsCtl_MainUseMedicine()
        {
            this.m_objDomain = new clsDcl_MainUseMedicine();
            m_objCheckUpRecord = null;
        }

        internal void m_mthGetMedicine(int intIsCHeaseMedicine, int intIsChlorpromazine, string strInput)
        {
            // Both flag arguments are overwritten, so every call queries with 1 and 0 whatever the
            // caller passed; only strInput changes the query.
            intIsCHeaseMedicine = 1;
            intIsChlorpromazine = 0;
            // A failure shows a warning but does not stop the caller; m_dtMedicne holds whatever
            // the domain call assigned.
            if (m_objDomain.m_lngGetMedicine_H(intIsCHeaseMedicine, intIsChlorpromazine, strInput, out m_dtMedicne) <= 0)
            {
                MessageBox.Show("获取频率失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        internal void m_mthGetUsage()
        {
            // Same pattern for the usage table: a warning on a result of zero or less, and the
            // table is left as the domain call assigned it.
            if (m_objDomain.m_lngGetUsage(out m_dtUsage) <= 0)
            {
                MessageBox.Show("获取用法失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Linear search by m_lngSEQID_INT that returns the first matching index, or -1 for a null
        /// or empty list or no match.
        /// </summary>
        internal int m_intFindListIndex(List<clsMainUseMedicine_VO> p_objList, long p_lngSeqId)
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

        internal void m_mthShowToListView(List<clsMainUseMedicine_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsMainUseMedicine_VO m_objTmpVO;
                int intTemp = 0;
                // The first pass counts the records with a non-zero id, so the item array is sized
                // exactly. For example, ids 4, 0 and 7 give a count of 2.
                for (int i = 0; i < p_objList.Count; i++)
                {
                    if (p_objList[i].m_lngSEQID_INT != 0) intTemp++;
                }
                // If every id is 0, the view stays empty; the finally block still ends the update.
                if (intTemp == 0) return;
                ListViewItem[] p_lstvItemArr = new ListViewItem[intTemp];
                // j is the write position in the array, and it moves only for kept records. In the
                // example above, 4 goes to slot 0 and 7 to slot 1.
                int j = 0;
                for (int i = 0; i < p_objList.Count; i++)
                {
                    m_objTmpVO = p_objList[i];
                    if (m_objTmpVO.m_lngSEQID_INT != 0)
                    {
                        p_lstvItemArr[j] = new ListViewItem(
                            new string[]{
                     m_objTmpVO.m_strMEDICATION_VCHR,
                     m_objTmpVO.m_strUSAGE_VCHR,
                     m_objTmpVO.m_strDOSAGE_VCHR,
                     m_objTmpVO.m_strTIME_VCHR,
                     m_objTmpVO.m_strCOMPLIANCE_VCHR
                     });
                        p_lstvItemArr[j].Tag = m_objTmpVO;
                        // The item Name is the id as text, which is the key that keyed lookups on
                        // ListView.Items use.
                        p_lstvItemArr[j].Name = m_objTmpVO.m_lngSEQID_INT.ToString();
                        j++;
                    }

                }
                p_ListView.Items.AddRange(p_lstvItemArr);

            }
            catch (Exception expData)
            {
                // Any exception while filling is shown in an error box and not rethrown.
                MessageBox.Show(expData.Message, "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        internal void m_mthGetMainUseMedicineRecord(long p_lngMainSeqID)
        {
            clsMainUseMedicine_VO[] m_objResultVOAttay = null;
            if (m_objDomain.m_lngGetMainUseMedicineRecords(p_lngMainSeqID, out m_objResultVOAttay) > 0)
            {
                if (m_objResultVOAttay != null && m_objResultVOAttay.Length > 0)
                {
                    if (m_lstRecord == null)
                        m_lstRecord = new List<clsMainUseMedicine_VO>();
                    m_lstRecord.Clear();
                    m_lstRecord.AddRange(m_objResultVOAttay);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvMainUseMedicine);
                }
            }
            else
            {
                MessageBox.Show("获取居民主要用药情况失败！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        internal void m_mthMainUseMedicineRecordSave()
        {
            clsMainUseMedicine_VO m_objTmpVO = new clsMainUseMedicine_VO();
            m_objView.m_mthGetMainUseMedicine(ref m_objTmpVO);

            if (m_objView.m_txtMedicineName.Tag != null)
            {
                clsMainUseMedicine_VO m_objSaveVO = m_objView.m_txtMedicineName.Tag as clsMainUseMedicine_VO;
                // The id is taken from the edited record, because the form's data does not carry
                // it.
                m_objTmpVO.m_lngSEQID_INT = m_objSaveVO.m_lngSEQID_INT;
                // When nothing has changed, the method returns silently, with no domain call and
                // no message.
                if (m_objSaveVO.m_mthEquals(m_objTmpVO)) return;
                // A failed modify falls through to the shared failure message at the end.
                if (this.m_objDomain.m_lngModifyMainUseMedicine(m_objTmpVO) > 0)
                {
                    int intIndex = m_intFindListIndex(m_lstRecord, m_objTmpVO.m_lngSEQID_INT);
                    if (intIndex >= 0)
                        m_lstRecord[intIndex] = m_objTmpVO;
                    // The Tag is replaced by the saved copy, so the next comparison is made
                    // against what is now stored.
                    m_objView.m_txtMedicineName.Tag = m_objTmpVO;
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvMainUseMedicine);
                    MessageBox.Show("保存成功！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // The domain writes the new id straight into the VO's m_lngSEQID_INT. If that id
                // were 0, the record would be cached but hidden by m_mthShowToListView.
                if (m_objDomain.m_lngAddMainUseMedicine(m_objTmpVO, out m_objTmpVO.m_lngSEQID_INT) > 0)
                {
                    if (m_lstRecord == null) m_lstRecord = new List<clsMainUseMedicine_VO>();
                    m_lstRecord.Add(m_objTmpVO);
                    m_mthShowToListView(m_lstRecord, m_objView.m_lsvMainUseMedicine);
                    // Setting the Tag turns the next save of the same entry into an update instead
                    // of a second insert.
                    m_objView.m_txtMedicineName.Tag = m_objTmpVO;
                    MessageBox.Show("保存成功！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            MessageBox.Show("保存失败！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void m_mthMainUseMedicineRecordDel(long p_lngSeqId, string p_strDeleteDoctorID)
        {
            // The id of the deleting doctor is passed to the domain with the record id. Only a
            // positive result changes the cache.
            if (m_objDomain.m_lngDelMainUseMedicine(p_lngSeqId, p_strDeleteDoctorID) > 0)
            {
                int intIndex = m_intFindListIndex(m_lstRecord, p_lngSeqId);
                // A record missing from the cache is skipped, but the view is still redrawn and
                // success is reported.
                if (intIndex >= 0) m_lstRecord.RemoveAt(intIndex);
                m_mthShowToListView(m_lstRecord, m_objView.m_lsvMainUseMedicine);
                MessageBox.Show("删除成功！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                // A failed delete leaves the cache and the view untouched.
                MessageBox.Show("删除失败！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

    }
}
