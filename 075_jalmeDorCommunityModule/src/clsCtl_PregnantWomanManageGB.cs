/*
 * Acts as the controller between the pregnant-woman management view and its domain object,
 * covering first visits, pregnancy visits, postpartum visits and the 42-day postpartum visit. Each
 * method calls one domain operation, treats a positive return as success and reports the outcome
 * in a message box. After a successful save or delete it brings the view back in step: the
 * pregnancy-count combo box and the two visit-date combo boxes, each paired with a record list,
 * are kept newest-first, and the changed entry is selected. Tag properties on tabControl2 and on
 * the date pickers hold the record currently shown. Updates and deletes of the list-backed records
 * act on the view's SelectedIndex, so the affected entry must be selected before the call.
 */
using System;
using System.Linq;
using jalmeDor.CommunitySystemVO;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Holds no data of its own apart from the employee table; every change it makes to the screen
    /// goes through the view it was built with.
    /// </summary>
    public class clsCtl_PregnantWomanManageGB
    {
        /// <summary>
        /// Set once in the constructor; all combo boxes, record lists and Tag values below belong
        /// to this view.
        /// </summary>
        private ctlPregnantWomanManageGB m_objView;
        /// <summary>
        /// Created in the constructor; every database read and write goes through it, and each call
        /// returns a code that counts as success only when it is above zero.
        /// </summary>
        private clsDcl_PregnantWomanManageGB m_objDomain;

        /// <summary>
        /// Filled through an out argument by m_lngGetEmployee and read by the view; it stays null
        /// until that method runs.
        /// </summary>
        internal DataTable m_dtbEmployee;
        /// <summary>
        /// 建立是否有在企业工作表
        /// </summary>
        /// <param name="p_objView"></param>
	    public clsCtl_PregnantWomanManageGB(ctlPregnantWomanManageGB p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_PregnantWomanManageGB();
        }
        /// <summary>
        /// 简要说明：获取员工数据
        /// </summary>
        internal void m_lngGetEmployee()
        {
            // A result of zero or below counts as failure, and the user is warned; the table is
            // still whatever the domain returned through the out argument.
            long lngRes = 0;
            //获取员工数据
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployee);
            if (!(lngRes > 0))
                MessageBox.Show("获取员工信息失败！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 简要说明：获取居民信息
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantRecord_VO objVO = null;
            // A failed lookup only shows a message and does not return, so the check below still
            // runs on whatever objVO holds.
            if (!(m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out objVO) > 0))
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // A null result clears the view's current inhabitant, and a record whose sex text
            // contains "女" replaces it; any other record leaves the previously shown inhabitant
            // unchanged.
            if (objVO == null || objVO.m_strSEX_VCHR.Contains("女"))
                m_objView.M_objCurrentInhabitant = objVO;
        }
        /// <summary>
        /// 简要说明：获取居民的孕次
        /// </summary>
        internal void m_mthGetPregnancyno(ref DataTable p_dtResult, string p_strInhabitantCode)
        {

            // The caller's table is passed by ref, so the domain fills it in place; on failure
            // only a warning is shown and the caller keeps whatever the table holds.
            if (!(m_objDomain.lngGetPregnancynoGB(ref p_dtResult, p_strInhabitantCode) > 0))
            {
                MessageBox.Show("获取孕次失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

        }
        /// <summary>
        /// 简要说明：获取首次访问记录数据
        /// </summary>
        internal void m_lngGetFirstInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO)
        {
            // The out record comes straight from the domain even on failure, so the caller gets no
            // exception and must check it for itself.
            if (!(m_objDomain.m_lngGetFirstInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVO) > 0))
                m_mthShowErroMessageDialog("获取数据失败！");
        }
        /// <summary>
        /// 简要说明：保存(新增)首次访问记录数据
        /// </summary>
        internal void m_mthInsertFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            // On success the new pregnancy count, read from m_txtPregCount, is added to
            // m_cmbPregCount, which is kept in descending numeric order; the sequence ID is passed
            // back to the caller as the domain set it.
            if (m_objDomain.m_lngInsertFirstInterviewRecord(p_objVO, out p_lngSeqID) > 0)
            {
                if (m_objView.m_cmbPregCount.Items.Count == 0)
                {
                    //添加第一条数据
                    m_objView.m_cmbPregCount.Items.Add(m_objView.m_txtPregCount.Text);
                    // With an empty list the new count is the only entry, so index 0 is selected.
                    m_objView.m_cmbPregCount.SelectedIndex = 0;  //让控件显示这条数据
                }
                else
                {
                    //按顺序插入到控件中
                    int i;
                    bool blnIsInserted = false;
                    for (i = 0; i < m_objView.m_cmbPregCount.Items.Count; i++)
                    {
                        // The new count goes before the first entry that is strictly smaller, so
                        // equal values land after existing ones; for entries 3, 2, 1, a new 2
                        // gives 3 > no, 2 > no, 2 > 1 yes, so it is inserted at index 2. Both
                        // sides must parse as integers for Convert.ToInt32.
                        if (Convert.ToInt32(m_objView.m_txtPregCount.Text) > Convert.ToInt32(m_objView.m_cmbPregCount.Items[i].ToString()))
                        {
                            m_objView.m_cmbPregCount.Items.Insert(i, m_objView.m_txtPregCount.Text);
                            m_objView.m_cmbPregCount.SelectedIndex = i;
                            blnIsInserted = true;
                            break;
                        }
                    }
                    // Reaching here means no entry was smaller, as with 0 against 3, 2, 1, so the
                    // count belongs at the end.
                    if (!blnIsInserted)
                    {
                        // Inserting at Items.Count appends, and the following line selects that
                        // last position.
                        m_objView.m_cmbPregCount.Items.Insert(m_objView.m_cmbPregCount.Items.Count, m_objView.m_txtPregCount.Text);
                        m_objView.m_cmbPregCount.SelectedIndex = m_objView.m_cmbPregCount.Items.Count - 1; //让控件显示这条数据
                    }
                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }
        /// <summary>
        /// 简要说明：更新首次访问记录数据
        /// </summary>
        internal void m_mthUpdateFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO, bool p_blnPregCountChanged)
        {
            // The combo box is only rearranged when the update succeeded and the pregnancy count
            // itself was changed.
            long lngRes = m_objDomain.m_lngUpdateFirstInterviewRecord(p_objVO);
            if (lngRes > 0)
            {
                // The old count is removed first from the selected position, so an entry must be
                // selected; the new value is then placed in descending order like a new insert.
                if (p_blnPregCountChanged)
                {
                    //删除原来的孕次
                    m_objView.m_cmbPregCount.Items.RemoveAt(m_objView.m_cmbPregCount.SelectedIndex);
                    //按顺序插入到控件中
                    int i;
                    // When the loop breaks, i is the insert position; when it runs to the end, i
                    // equals Items.Count. For entries 5, 3 and a new 4, the loop stops at i = 1.
                    for (i = 0; i < m_objView.m_cmbPregCount.Items.Count; i++)
                    {
                        if (Convert.ToInt32(m_objView.m_txtPregCount.Text) > Convert.ToInt32(m_objView.m_cmbPregCount.Items[i].ToString()))
                        {
                            m_objView.m_cmbPregCount.Items.Insert(i, m_objView.m_txtPregCount.Text);
                            break;
                        }
                    }
                    // After an insert inside the loop Count has grown past i, so this append only
                    // runs when the loop found no smaller entry; in both cases i then points at
                    // the new entry.
                    if (i == m_objView.m_cmbPregCount.Items.Count)
                        m_objView.m_cmbPregCount.Items.Add(m_objView.m_txtPregCount.Text);
                    m_objView.m_cmbPregCount.SelectedIndex = i; //让控件显示这条数据
                }
                // tabControl2.Tag holds the first-visit record now shown, so it is replaced with
                // the saved object.
                m_objView.tabControl2.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }
        /// <summary>
        /// 简要说明：删除首次访问记录数据
        /// </summary>
        internal void m_lngDeleteFirstInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // After the delete the selected count is removed; if others remain the first, which is
            // the highest count, is selected, otherwise the shown record is cleared from
            // tabControl2.Tag.
            if (m_objDomain.m_lngDeleteFirstInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                //删除次数：孕次
                m_objView.m_cmbPregCount.Items.RemoveAt(m_objView.m_cmbPregCount.SelectedIndex);
                if (m_objView.m_cmbPregCount.Items.Count > 0)
                    m_objView.m_cmbPregCount.SelectedIndex = 0;
                else
                    m_objView.tabControl2.Tag = null;
                m_mthShowMessageDialog("删除成功！");
            }
            else
                m_mthShowErroMessageDialog("删除失败！");

        }

        /// <summary>
        /// 简要说明：获取孕期访视记录数据
        /// </summary>
        internal void m_lngGetAgainInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            // The array comes from the domain through the out argument even when the read fails,
            // and only an error box signals the failure.
            if (!(m_objDomain.m_lngGetAgainInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVOArr) > 0))
                m_mthShowErroMessageDialog("获取数据失败！");
        }
        /// <summary>
        /// 简要说明：保存(新增)孕期访视记录数据
        /// </summary>
        internal void m_mthInsertAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO, out long p_lngSeqID)
        {
            // m_cboLCFZJL shows visit dates and m_lstAgainInterviewRecord holds the matching
            // records at the same indexes, so every insert and removal below touches both at one
            // position to keep them paired, newest date first.
            if (m_objDomain.m_lngInsertAgainInterviewRecord(p_objVO, out p_lngSeqID) > 0)
            {
                if (m_objView.m_cboLCFZJL.Items.Count == 0)
                {
                    //添加第一条数据
                    m_objView.m_lstAgainInterviewRecord.Add(p_objVO);
                    // The combo box text uses the "yyyy年MM月dd日" format, and the ordering checks
                    // below read these strings back with Convert.ToDateTime, so the format and the
                    // parsing must agree.
                    m_objView.m_cboLCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                    m_objView.m_cboLCFZJL.SelectedIndex = 0; //让控件显示这条数据
                }
                else
                {
                    //按顺序插入到控件中
                    bool blnIsInserted = false;
                    int i;
                    for (i = 0; i < m_objView.m_cboLCFZJL.Items.Count; i++)
                    {
                        // Only the date part is compared, and only strictly later dates go in
                        // front; a visit on the same day as an existing one is placed after it.
                        if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboLCFZJL.Items[i].ToString()))
                        {
                            m_objView.m_cboLCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            m_objView.m_lstAgainInterviewRecord.Insert(i, p_objVO);
                            blnIsInserted = true;
                            break;
                        }
                    }
                    if (!blnIsInserted)
                    {
                        // The list is extended before the combo box because both have the same
                        // length here, so Items.Count is the append position for each; taking
                        // Count after the combo insert would point one past the end of the list.
                        m_objView.m_lstAgainInterviewRecord.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO);
                        m_objView.m_cboLCFZJL.Items.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        // The appended entry sits at the last index, which is selected next.
                        i = m_objView.m_cboLCFZJL.Items.Count - 1;
                    }
                    // Either the loop's insert position or the appended index is selected, so the
                    // view shows the new record.
                    m_objView.m_cboLCFZJL.SelectedIndex = i; //让控件显示这条数据
                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");

        }
        /// <summary>
        /// 简要说明：更新孕期访视记录数据
        /// </summary>
        internal void m_mthUpdateAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO, bool p_blnInterviewDateChanged)
        {
            // When the visit date changed, the record is moved to its new place in the date order;
            // otherwise it is replaced where it is.
            long lngRes = m_objDomain.m_lngUpdateAgainInterviewRecord(p_objVO);
            if (lngRes > 0)
            {
                //插入到合适的序列
                if (p_blnInterviewDateChanged)
                {
                    // The list entry is removed before the combo item because removing the combo
                    // item changes SelectedIndex, and the list would then lose the wrong record.
                    m_objView.m_lstAgainInterviewRecord.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                    m_objView.m_cboLCFZJL.Items.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                    //按顺序插入到控件中
                    if (m_objView.m_cboLCFZJL.Items.Count > 0)
                    {
                        // Same ordering as an insert: before the first strictly earlier date, or
                        // appended when none is earlier.
                        bool blnIsInserted = false;
                        int i;
                        for (i = 0; i < m_objView.m_cboLCFZJL.Items.Count; i++)
                        {
                            if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboLCFZJL.Items[i].ToString()))
                            {
                                m_objView.m_cboLCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                                m_objView.m_lstAgainInterviewRecord.Insert(i, p_objVO);
                                blnIsInserted = true;
                                break;
                            }
                        }
                        if (!blnIsInserted)
                        {
                            m_objView.m_lstAgainInterviewRecord.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO);
                            m_objView.m_cboLCFZJL.Items.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            i = m_objView.m_cboLCFZJL.Items.Count - 1;
                        }
                        m_objView.m_cboLCFZJL.SelectedIndex = i; //让控件显示这条数据
                    }
                    else
                    {
                        // The moved record was the only one, so it becomes the sole entry at index
                        // 0.
                        m_objView.m_cboLCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        m_objView.m_lstAgainInterviewRecord.Add(p_objVO);
                        m_objView.m_cboLCFZJL.SelectedIndex = 0; //让控件显示这条数据
                    }
                }
                else
                    m_objView.m_lstAgainInterviewRecord[m_objView.m_cboLCFZJL.SelectedIndex] = p_objVO;
                // Whether moved or replaced in place, the updated record is stored on the date
                // picker's Tag as the record now shown.
                m_objView.m_dtpCQFZ_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }
        /// <summary>
        /// 简要说明：删除孕期访视记录数据
        /// </summary>
        internal void m_lngDeleteAgainInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The paired list entry is removed first, while SelectedIndex still points at the
            // deleted record.
            if (m_objDomain.m_lngDeleteAgainInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                m_objView.m_lstAgainInterviewRecord.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                //删除随访时间
                m_objView.m_cboLCFZJL.Items.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                // With records left the newest is selected; when the last one goes, the controls
                // on the tab currently selected in tabControl1 are cleared and no record is held
                // in the Tag.
                if (m_objView.m_cboLCFZJL.Items.Count > 0)
                    m_objView.m_cboLCFZJL.SelectedIndex = 0;
                else
                {
                    m_objView.m_mthClearAll(m_objView.tabControl1.SelectedTab);
                    m_objView.m_dtpCQFZ_SFRQ.Tag = null;
                }
                m_mthShowMessageDialog("删除成功！");
            }
            else
                m_mthShowErroMessageDialog("删除失败！");
        }
        /// <summary>
        /// 简要说明：获取产后访视记录数据
        /// </summary>
        internal void m_lngGetPostpartumInterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr)
        {
            // Same pattern as the pregnancy-visit read: the out array is whatever the domain
            // returned, and only an error box signals failure.
            if (!(m_objDomain.m_lngGetPostpartumInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVOArr) > 0))
                m_mthShowErroMessageDialog("获取数据失败！");
        }
        /// <summary>
        /// 简要说明：保存(新增)产后访视记录数据
        /// </summary>
        internal void m_mthInsertPostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO, out long p_lngSeqID)
        {
            // Same newest-first handling as pregnancy visits, using m_cboCHFS_LCFZJL for the dates
            // and m_lstPostpartumInterviewRecord for the paired records.
            if (m_objDomain.m_lngInsertPostpartumInterviewRecord(p_objVO, out p_lngSeqID) > 0)
            {
                if (m_objView.m_cboCHFS_LCFZJL.Items.Count == 0)
                {
                    //添加第一条数据
                    m_objView.m_lstPostpartumInterviewRecord.Add(p_objVO);
                    m_objView.m_cboCHFS_LCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0; //让控件显示这条数据
                }
                else
                {
                    //按顺序插入到控件中
                    bool blnIsInserted = false;
                    int i;
                    for (i = 0; i < m_objView.m_cboCHFS_LCFZJL.Items.Count; i++)
                    {
                        // Strictly later dates go first; the combo strings must parse back with
                        // Convert.ToDateTime for this comparison.
                        if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboCHFS_LCFZJL.Items[i].ToString()))
                        {
                            m_objView.m_cboCHFS_LCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            m_objView.m_lstPostpartumInterviewRecord.Insert(i, p_objVO);
                            blnIsInserted = true;
                            break;
                        }
                    }
                    if (!blnIsInserted)
                    {
                        // The list is inserted at Items.Count before the combo box grows, so both
                        // receive the record at the same end position.
                        m_objView.m_lstPostpartumInterviewRecord.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO);
                        m_objView.m_cboCHFS_LCFZJL.Items.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        i = m_objView.m_cboCHFS_LCFZJL.Items.Count - 1;
                    }
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = i; //让控件显示这条数据
                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }
        /// <summary>
        /// 简要说明：更新产后访视记录数据
        /// </summary>
        internal void m_mthUpdatePostpartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO, bool p_blnInterviewDateChanged)
        {
            // A changed visit date moves the record within both the combo box and the list; an
            // unchanged date replaces the list entry at the selected index.
            long lngRes = m_objDomain.m_lngUpdatePostpartumInterviewRecord(p_objVO);
            if (lngRes > 0)
            {
                //插入到合适的序列
                if (p_blnInterviewDateChanged)
                {
                    // SelectedIndex is read for the list before the combo item is removed, which
                    // would change it.
                    m_objView.m_lstPostpartumInterviewRecord.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                    m_objView.m_cboCHFS_LCFZJL.Items.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                    //按顺序插入到控件中
                    if (m_objView.m_cboCHFS_LCFZJL.Items.Count > 0)
                    {
                        bool blnIsInserted = false;
                        int i;
                        for (i = 0; i < m_objView.m_cboCHFS_LCFZJL.Items.Count; i++)
                        {
                            if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboCHFS_LCFZJL.Items[i].ToString()))
                            {
                                m_objView.m_cboCHFS_LCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                                m_objView.m_lstPostpartumInterviewRecord.Insert(i, p_objVO);
                                blnIsInserted = true;
                                break;
                            }
                        }
                        if (!blnIsInserted)
                        {
                            m_objView.m_lstPostpartumInterviewRecord.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO);
                            m_objView.m_cboCHFS_LCFZJL.Items.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            i = m_objView.m_cboCHFS_LCFZJL.Items.Count - 1;
                        }
                        m_objView.m_cboCHFS_LCFZJL.SelectedIndex = i; //让控件显示这条数据
                    }
                    else
                    {
                        m_objView.m_cboCHFS_LCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        m_objView.m_lstPostpartumInterviewRecord.Add(p_objVO);
                        m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0; //让控件显示这条数据
                    }
                }
                else
                    m_objView.m_lstPostpartumInterviewRecord[m_objView.m_cboCHFS_LCFZJL.SelectedIndex] = p_objVO;
                // The saved record becomes the one held by the postpartum date picker.
                m_objView.m_dtpCHFS_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }
        /// <summary>
        /// 简要说明：删除产后访视记录数据
        /// </summary>
        internal void m_lngDeletePostpartumInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The record is removed from the list and the combo box at the selected position, list
            // first, so both stay aligned.
            if (m_objDomain.m_lngDeletePostpartumInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                m_objView.m_lstPostpartumInterviewRecord.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                m_objView.m_cboCHFS_LCFZJL.Items.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                // If records remain, the newest is selected; otherwise the form is reset for a
                // fresh entry.
                if (m_objView.m_cboCHFS_LCFZJL.Items.Count > 0)
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                else
                {
                    // The visit date and visitor controls are enabled again and refilled with the
                    // logged-in employee's name and ID and today's date, and focus moves to the
                    // date.
                    m_objView.m_mthClearAll(m_objView.tabControl1.SelectedTab);
                    m_objView.m_dtpCHFS_SFRQ.Tag = null;
                    m_objView.m_dtpCHFS_SFRQ.Enabled = true;
                    m_objView.m_lsvCHFS_SFYS.Enabled = true;
                    // Text shows the employee name and Value carries the employee ID, both read
                    // from the global login info.
                    m_objView.m_lsvCHFS_SFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    m_objView.m_lsvCHFS_SFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    m_objView.m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objView.m_dtpCHFS_SFRQ.Focus();
                }
                m_mthShowMessageDialog("删除成功！");
            }
            else
                m_mthShowErroMessageDialog("删除失败！");
        }
        /// <summary>
        /// 简要说明：获取产后42天访问记录
        /// </summary>
        internal void m_lngGetPostpartum42InterviewRecord(string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterview42GB_VO p_objVO)
        {
            // A single record rather than an array is read here, and there is no combo box for it.
            if (!(m_objDomain.m_lngGetPostpartum42InterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVO) > 0))
                m_mthShowErroMessageDialog("获取数据失败！");

        }
        /// <summary>
        /// 简要说明：保存(新增)产后42天访问记录数据
        /// </summary>
        internal void m_mthInsertPostpartum42InterviewRecord(clsPostpartuminterview42GB_VO p_objVO, out long p_lngSeqID)
        {
            // Only one 42-day record is shown, so the insert just stores it on the date picker's
            // Tag and maintains no list.
            if (m_objDomain.m_lngInsertPostpartum42InterviewRecord(p_objVO, out p_lngSeqID) > 0)
            {
                m_objView.m_dtpCH42_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }
        /// <summary>
        /// 简要说明：更新产后42天访问记录数据
        /// </summary>
        internal void m_mthUpdatePostpartum42InterviewRecord(clsPostpartuminterview42GB_VO p_objVO)
        {
            // On success the Tag is replaced with the updated object so later saves see the
            // current record.
            long lngRes = m_objDomain.m_lngUpdatePostpartum42InterviewRecord(p_objVO);
            if (lngRes > 0)
            {
                m_objView.m_dtpCH42_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }
        /// <summary>
        /// 简要说明：删除产后42天访问记录数据
        /// </summary>
        internal void m_lngDeletePostpartum42InterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // Deleting the only 42-day record always resets the form: controls are cleared and
            // enabled, the visitor is filled from the login info and the date is set to today.
            if (m_objDomain.m_lngDeletePostpartum42InterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                m_objView.m_mthClearAll(m_objView.tabControl1.SelectedTab);
                m_objView.m_dtpCH42_SFRQ.Tag = null;
                m_objView.m_dtpCH42_SFRQ.Enabled = true;
                m_objView.m_lsvCH42_SFYS.Enabled = true;
                m_objView.m_lsvCH42_SFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                m_objView.m_lsvCH42_SFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_objView.m_dtpCH42_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                m_objView.m_dtpCH42_SFRQ.Focus();
                m_mthShowMessageDialog("删除成功！");
            }
            else
                m_mthShowErroMessageDialog("删除失败！");
        }

        /// <summary>
        /// 简要说明：弹出信息窗口
        /// </summary>
        internal void m_mthShowMessageDialog(string p_strMessage)
        {
            // Information icon with a fixed title; used for success messages throughout.
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Same dialog, with a title chosen by the caller.
        /// </summary>
        internal void m_mthShowMessageDialog(string p_strMessage, string p_strTitle)
        {
            MessageBox.Show(p_strMessage, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 简要说明：弹出错误信息窗口
        /// </summary>
        internal void m_mthShowErroMessageDialog(string p_strMessage)
        {
            // Error icon with the same fixed title; every failure path above except the employee,
            // inhabitant and pregnancy-count reads reports through here.
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 简要说明：打开居民信息查询界面
        /// </summary>
        internal void m_mthQuery()
        {
            // The main form's methods in CommunitySystem_Main.dll are reached through the
            // reflection helper, each call receiving the form that contains the view. It first
            // asks m_iwiReturnOpenModule for a work item for ctlInhabitantIntegrateSelect; if null
            // comes back it calls ShowInhatitantRecordsSearch, otherwise it passes that item to
            // m_mthShowIWorkItem.
            jalmeDor.CommunitySystem.clsCtl_Public clsPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
            jalmeDor.CommunitySystem.IWorkItem iwiInhatitantRecordSearch = (jalmeDor.CommunitySystem.IWorkItem)clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", this.m_objView.FindForm());
            if (iwiInhatitantRecordSearch == null)
            {
                clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", null, this.m_objView.FindForm());
            }
            else
            {
                clsPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", iwiInhatitantRecordSearch, this.m_objView.FindForm());
            }
        }

        /// <summary>
        /// Passes the domain's result code through unchanged and shows no message, unlike the other
        /// methods, so the caller must check the code and the out value itself.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
    }
}
