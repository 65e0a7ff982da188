/*
 * Controller behind the pregnant-woman management control. Each method makes one call on its
 * clsDcl_PregnantWomanManageSB domain object and treats a result of zero or below as failure,
 * shown in a message box. Only on success does it update controls and record lists on the view
 * passed to the constructor. Pregnancy counts in m_cmbPregCount are kept in descending numeric
 * order. The follow-up and postpartum visit combos are kept in descending date order, in step with
 * the view's parallel record lists, so that index i of a combo and of its list describe the same
 * record. Updates and deletes find their target through the combo's current selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇管理Controller
    /// </summary>
    public class clsCtl_PregnantWomanManageSB : Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set once in the constructor. Every UI change below reaches the form's controls and
        /// record lists through it.
        /// </summary>
        private ctlPregnantWomanManageSB m_objView;

        /// <summary>
        /// Created in the constructor. Every load and save below goes through it, and a positive
        /// long result means success.
        /// </summary>
        private clsDcl_PregnantWomanManageSB m_objDomain;

#region 本地变量
        /// <summary>
        /// Filled by m_lngGetEmployee. Nothing else in this class reads it.
        /// </summary>
        internal DataTable m_dtbEmployee;

#endregion

        /// <summary>
        /// Receives the view directly instead of through Set_GUI_Apperance, so the controller can
        /// update the view as soon as it is constructed.
        /// </summary>
        public clsCtl_PregnantWomanManageSB(ctlPregnantWomanManageSB p_objView)
        {
            this.m_objView = p_objView;
            this.m_objDomain = new clsDcl_PregnantWomanManageSB();
        }

        /// <summary>
        /// 获取员工信息
        /// </summary>  
        internal void m_lngGetEmployee()
        {
            long lngRes = 0;
            // On failure only a warning is shown. m_dtbEmployee keeps whatever the domain assigned
            // to the out parameter.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployee);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取员工信息失败！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        } 

        /// <summary>
        /// 根据居民ID获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantID">居民ID</param>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            CommunitySystemVO.clsInhabitantRecord_VO objTemp = null;
            // A failed lookup only shows a message and execution continues, so objTemp may still
            // be null below.
            if (0 >= m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out objTemp))
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
           
            // Only female records reach the view. A record whose sex text lacks 女 returns early
            // and leaves M_objCurrentInhabitant unchanged. A null record falls through and is
            // assigned, which clears the current inhabitant.
            if (objTemp != null && !objTemp.m_strSEX_VCHR.Contains("女"))
            {
                return;
            }
            m_objView.M_objCurrentInhabitant = objTemp;
            return;
        }
        /// <summary>
        /// 根据居民ID获取居民信息
        /// </summary>
        /// <param name="p_strInhabitantID">居民ID</param>
        internal void m_mthGetInhabitantInfo2(string p_strInhabitantID)
        {
            CommunitySystemVO.clsInhabitantRecord_VO objTemp = null;
            // Unlike m_mthGetInhabitantInfo, this variant has no sex check. It assigns the view
            // only when the lookup succeeds, so a failure leaves the current inhabitant as it was.
            if (0 >= m_objDomain.m_lngGetInhabitantInfo2(p_strInhabitantID, out objTemp))
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                m_objView.M_objCurrentInhabitant = objTemp;
        }


        /// <summary>
        /// 获取孕次
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <param name="p_strInhabitantCode"></param>
        internal void m_mthGetPregnancyno(ref DataTable p_dtResult, string p_strInhabitantCode)
        {
            // p_dtResult is passed by ref, so the domain can fill or replace the caller's table.
            // The caller gets it back even after the failure message.
            if (m_objDomain.lngGetPregnancynoSB(ref p_dtResult, p_strInhabitantCode) <= 0)
            {
                MessageBox.Show("获取孕次失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 跳转到按条件查询界面
        /// </summary>
        internal void m_mthQuery()
        {
            // Calls methods of the main form type in CommunitySystem_Main.dll through
            // clsCtl_Public's reflection helper, passing the form that hosts this control. It
            // first asks for an open work item named ctlInhabitantIntegrateSelect.
            CommunitySystem.clsCtl_Public objCtlPublic = new CommunitySystem.clsCtl_Public();
            CommunitySystem.IWorkItem iw = (CommunitySystem.IWorkItem)objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                            "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", m_objView.FindForm());
            // With no such work item, the resident record search is opened instead. Otherwise the
            // found work item is handed to m_mthShowIWorkItem.
            if (iw == null)
            {
                objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                              "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", null, m_objView.FindForm());
            }
            else
            {
                objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                                              "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                              "m_mthShowIWorkItem", iw, m_objView.FindForm());
            }
        }

        /// <summary>
        /// 删除初次访谈信息
        /// </summary>
        /// <param name="p_lngSeqID">编号</param>
        /// <param name="p_strDeleteDoctorID">操作医生ID</param>
        internal void m_lngDeleteFirstInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The form changes only after the domain reports success. On failure it is left
            // untouched.
            if (m_objDomain.m_lngDeleteFirstInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                // Clears the first-interview tab and drops its Tag, which the update path sets to
                // the saved record, so the tab no longer refers to the deleted one.
                m_objView.m_mthClearAll(m_objView.tabControl2);
                m_objView.tabControl2.Tag = null;
                // Removes the selected pregnancy count. A SelectedIndex of -1 would make RemoveAt
                // throw ArgumentOutOfRangeException, so a count must be selected. If counts
                // remain, index 0 is selected, which is the highest count because the list is
                // descending.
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
        /// Shared dialog helpers. Success messages use the Information icon and failures use the
        /// Stop icon.
        /// </summary>
        internal void m_mthShowMessageDialog(string p_strMessage)
        {
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        internal void m_mthShowMessageDialog(string p_strMessage,string p_strTitle)
        {
            MessageBox.Show(p_strMessage, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        internal void m_mthShowErroMessageDialog(string p_strMessage)
        {
            MessageBox.Show(p_strMessage, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// 获取初次访谈记录
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_intPregCount"></param>
        /// <param name="p_objVO"></param>
        internal void m_lngGetFirstInterviewRecord(string p_strInhabitantID, int p_intPregCount,out CommunitySystemVO.clsFirstInterviewRecord_VO p_objVO)
        {
            // p_objVO is passed straight through, so the caller receives whatever the domain set
            // even when the error message is shown.
            if (m_objDomain.m_lngGetFirstInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVO) <= 0)
                m_mthShowErroMessageDialog("获取数据失败！");
        }

        /// <summary>
        /// 新增初次访谈记录
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthInsertFirstInterviewRecord(CommunitySystemVO.clsFirstInterviewRecord_VO p_objVO,out long p_lngSeqID)
        {
            // p_lngSeqID comes straight from the domain call. The combo is changed only when the
            // insert succeeds.
            if (m_objDomain.m_lngInsertFirstInterviewRecord(p_objVO,out p_lngSeqID) > 0)
            {
                // With no counts listed yet, the new count becomes the only entry and is selected.
                if (m_objView.m_cmbPregCount.Items.Count == 0)
                {
                    m_objView.m_cmbPregCount.Items.Add(m_objView.m_txtPregCount.Text);
                    m_objView.m_cmbPregCount.SelectedIndex = 0;
                }
                else
                {
                    //循环遍历，确定录入孕次插入的位置
                    int i;
                    bool EntryCompleted = false;
                    // Keeps the list descending by inserting the new count before the first entry
                    // it exceeds. Example: with 3 and 1 listed, entering 2 does not beat 3 but
                    // beats 1, so it goes in at index 1, giving 3, 2, 1. An equal value such as 3
                    // lands after the existing 3. Both sides go through Convert.ToInt32, so
                    // m_txtPregCount and every entry must be integer text or a FormatException is
                    // thrown.
                    for (i = 0; i < m_objView.m_cmbPregCount.Items.Count; i++)
                    {
                        if (Convert.ToInt32(m_objView.m_txtPregCount.Text) > Convert.ToInt32(m_objView.m_cmbPregCount.Items[i].ToString()))
                        {
                            m_objView.m_cmbPregCount.Items.Insert(i, m_objView.m_txtPregCount.Text);
                            m_objView.m_cmbPregCount.SelectedIndex = i;
                            EntryCompleted = true;
                            break;
                        }
                    }
                    //如果该记录是最小的孕次
                    if (!EntryCompleted)
                    {
                        // Inserting at index Count appends. The entry is then selected as the last
                        // item, for example 0 after 3 and 1.
                        m_objView.m_cmbPregCount.Items.Insert(m_objView.m_cmbPregCount.Items.Count, m_objView.m_txtPregCount.Text);
                        m_objView.m_cmbPregCount.SelectedIndex = m_objView.m_cmbPregCount.Items.Count-1;
                    }
                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }

        /// <summary>
        /// 更新初次访谈记录
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthUpdateFirstInterviewRecord(CommunitySystemVO.clsFirstInterviewRecord_VO p_objVO,bool p_blnPregCountChanged)
        {
            // The combo is reordered only when the pregnancy count changed. Otherwise only the
            // tab's Tag is refreshed.
            if (m_objDomain.m_lngUpdateFirstInterviewRecord(p_objVO) > 0)
            {
                if (p_blnPregCountChanged)
                {
                    // The edited count is removed and placed again by the same descending rule as
                    // an insert, so a changed number moves to its new rank.
                    m_objView.m_cmbPregCount.Items.RemoveAt(m_objView.m_cmbPregCount.SelectedIndex);
                    //循环遍历，确定录入孕次插入的位置
                    int i;
                    // After a break, i is the insertion index and Count has grown by one, so the i
                    // == Count test below is false. When no entry is smaller, the loop ends with i
                    // equal to Count, and Add puts the value at exactly index i. Either way
                    // SelectedIndex = i selects the moved entry. Example: with 4, 2, 1 listed and
                    // 2 edited to 5, the list becomes 4, 1, then 5 is inserted at 0 and selected.
                    for (i = 0; i < m_objView.m_cmbPregCount.Items.Count; i++)
                    {
                        if (Convert.ToInt32(m_objView.m_txtPregCount.Text) > Convert.ToInt32(m_objView.m_cmbPregCount.Items[i].ToString()))
                        {
                            m_objView.m_cmbPregCount.Items.Insert(i, m_objView.m_txtPregCount.Text);
                            break;
                        }
                    }
                    //如果该记录是最小的孕次
                    if (i == m_objView.m_cmbPregCount.Items.Count)
                        m_objView.m_cmbPregCount.Items.Add(m_objView.m_txtPregCount.Text);
                    m_objView.m_cmbPregCount.SelectedIndex = i;
                }
                // The tab's Tag now holds the saved record. The delete path clears this same slot.
                m_objView.tabControl2.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }

        /// <summary>
        /// 获取复查记录(多条)
        /// </summary>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_intPregCount"></param>
        /// <param name="p_objVOArr"></param>
        internal void m_lngGetAgainInterviewRecord(string p_strInhabitantID, int p_intPregCount,out CommunitySystemVO.clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            if (m_objDomain.m_lngGetAgainInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVOArr) <= 0)
                m_mthShowErroMessageDialog("获取数据失败！");
        }

        /// <summary>
        /// 新增复查记录
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthInsertAgainInterviewRecord(CommunitySystemVO.clsAgainInterviewRecord_VO p_objVO,out long p_lngSeqID)
        {
            if (m_objDomain.m_lngInsertAgainInterviewRecord(p_objVO,out p_lngSeqID) > 0)
            {
                // The visit-date combo and m_lstAgainInterviewRecord are always changed together
                // at the same index, so combo position i maps to list element i.
                if (m_objView.m_cboLCFZJL.Items.Count == 0)
                {
                    m_objView.m_lstAgainInterviewRecord.Add(p_objVO);
                    // Dates are stored as yyyy年MM月dd日 text and parsed back with Convert.ToDateTime
                    // for ordering. The comparisons below depend on the current culture being able
                    // to read that pattern.
                    m_objView.m_cboLCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                    m_objView.m_cboLCFZJL.SelectedIndex = 0;
                }
                else
                {
                    bool EntryCompleted = false;
                    int i = 0;
                    // Keeps dates descending by placing the new visit before the first listed date
                    // it is later than. Only .Date is compared, so a visit on the same day as an
                    // existing one goes after it.
                    for (i = 0; i < m_objView.m_cboLCFZJL.Items.Count; i++)
                    {
                        if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboLCFZJL.Items[i].ToString()))
                        {
                            m_objView.m_cboLCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            m_objView.m_lstAgainInterviewRecord.Insert(i, p_objVO);
                            EntryCompleted = true;
                            break;
                        }
                    }
                    if (!EntryCompleted)
                    {
                        // List and combo are both inserted at the old Count, which appends to each
                        // and keeps them the same length. i is then moved to the new last index.
                        m_objView.m_lstAgainInterviewRecord.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO);
                        m_objView.m_cboLCFZJL.Items.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        //选中最后一条记录
                        i = m_objView.m_cboLCFZJL.Items.Count - 1;
                    }
                    // i is either the insertion index from the loop or the last index, so the new
                    // visit ends up selected.
                    m_objView.m_cboLCFZJL.SelectedIndex = i;
                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }

        /// <summary>
        /// 修改复查记录
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthUpdateAgainInterviewRecord(CommunitySystemVO.clsAgainInterviewRecord_VO p_objVO,bool p_blnInterviewDateChanged)
        {
            if (m_objDomain.m_lngUpdateAgainInterviewRecord(p_objVO) > 0)
            {
                //更新访谈时间
                if (p_blnInterviewDateChanged)
                {
                    // The list entry is removed before the combo item because both use the combo's
                    // SelectedIndex, which no longer points at the edited visit once the combo
                    // item is gone.
                    m_objView.m_lstAgainInterviewRecord.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                    m_objView.m_cboLCFZJL.Items.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                    // If other visits remain, the changed date is placed again by the same
                    // descending rule as an insert. If it was the only visit, it is simply added
                    // back and selected.
                    if (m_objView.m_cboLCFZJL.Items.Count > 0)
                    {
                        bool EntryCompleted = false;
                        int i = 0;
                        for (i = 0; i < m_objView.m_cboLCFZJL.Items.Count; i++)
                        {
                            if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboLCFZJL.Items[i].ToString()))
                            {
                                m_objView.m_cboLCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                                m_objView.m_lstAgainInterviewRecord.Insert(i, p_objVO);
                                EntryCompleted = true;
                                break;
                            }
                        }
                        if (!EntryCompleted)
                        {
                            m_objView.m_lstAgainInterviewRecord.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO);
                            m_objView.m_cboLCFZJL.Items.Insert(m_objView.m_cboLCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            //选中最后一条记录
                            i = m_objView.m_cboLCFZJL.Items.Count - 1;
                        }
                        m_objView.m_cboLCFZJL.SelectedIndex = i;
                    }
                    else
                    {
                        m_objView.m_cboLCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        m_objView.m_lstAgainInterviewRecord.Add(p_objVO);
                        m_objView.m_cboLCFZJL.SelectedIndex = 0;
                    }
                }
                else
                    m_objView.m_lstAgainInterviewRecord[m_objView.m_cboLCFZJL.SelectedIndex] = p_objVO;
                // When the date is unchanged, the record is replaced in place at the selected
                // index. In both cases m_dtpCQFZ_SFRQ.Tag ends up referring to the saved record.
                m_objView.m_dtpCQFZ_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }
       
        /// <summary>
        /// 删除复查记录
        /// </summary>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        internal void m_lngDeleteAgainInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            if (m_objDomain.m_lngDeleteAgainInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                // The list entry is removed first, for the same reason as in the update:
                // SelectedIndex still names the deleted visit only until the combo item is
                // removed.
                m_objView.m_lstAgainInterviewRecord.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                m_objView.m_cboLCFZJL.Items.RemoveAt(m_objView.m_cboLCFZJL.SelectedIndex);
                // If visits remain, the first one is selected, which is the latest date. If none
                // remain, the currently selected tab of tabControl1 is cleared and the date
                // picker's record is dropped.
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
        /// 新增产后家庭访视记录
        /// </summary>
        internal void m_mthInsertPostpartumInterviewRecord(CommunitySystemVO.clsPostpartuminterviewGB_VO p_objVO, out long p_lngSeqID)
        {
            if (m_objDomain.m_lngInsertPostpartumInterviewRecord(p_objVO, out p_lngSeqID) > 0)
            {
                // Same ordered, parallel insertion as the follow-up visits, applied to
                // m_cboCHFS_LCFZJL and m_lstPostpartumInterviewRecord.
                if (m_objView.m_cboCHFS_LCFZJL.Items.Count == 0)
                {
                    m_objView.m_lstPostpartumInterviewRecord.Add(p_objVO);
                    m_objView.m_cboCHFS_LCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                }
                else
                {
                    bool EntryCompleted = false;
                    int i = 0;
                    for (i = 0; i < m_objView.m_cboCHFS_LCFZJL.Items.Count; i++)
                    {
                        if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboCHFS_LCFZJL.Items[i].ToString()))
                        {
                            m_objView.m_cboCHFS_LCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            m_objView.m_lstPostpartumInterviewRecord.Insert(i, p_objVO);
                            EntryCompleted = true;
                            break;
                        }
                    }
                    if (!EntryCompleted)
                    {
                        m_objView.m_lstPostpartumInterviewRecord.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO);
                        m_objView.m_cboCHFS_LCFZJL.Items.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        //选中最后一条记录
                        i = m_objView.m_cboCHFS_LCFZJL.Items.Count - 1;
                    }
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = i;

                }
                m_mthShowMessageDialog("新增成功！");
            }
            else
                m_mthShowErroMessageDialog("新增失败！");
        }

        /// <summary>
        /// 修改产后家庭访视记录
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <param name="p_blnInterviewDateChanged"></param>
        internal void m_mthUpdatePostpartumInterviewRecord(CommunitySystemVO.clsPostpartuminterviewGB_VO p_objVO, bool p_blnInterviewDateChanged)
        {
            if (m_objDomain.m_lngUpdatePostpartumInterviewRecord(p_objVO) > 0)
            {
                //更新访谈时间
                if (p_blnInterviewDateChanged)
                {
                    // The list entry is removed before the combo item, for the same index reason
                    // as in m_mthUpdateAgainInterviewRecord. The date is then placed again in
                    // descending order, or added back if no other visit remains.
                    m_objView.m_lstPostpartumInterviewRecord.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                    m_objView.m_cboCHFS_LCFZJL.Items.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                    if (m_objView.m_cboCHFS_LCFZJL.Items.Count > 0)
                    {
                        bool EntryCompleted = false;
                        int i = 0;
                        for (i = 0; i < m_objView.m_cboCHFS_LCFZJL.Items.Count; i++)
                        {
                            if (p_objVO.m_dtmINTERVIEWDATE_DAT.Date > Convert.ToDateTime(m_objView.m_cboCHFS_LCFZJL.Items[i].ToString()))
                            {
                                m_objView.m_cboCHFS_LCFZJL.Items.Insert(i, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                                m_objView.m_lstPostpartumInterviewRecord.Insert(i, p_objVO);
                                EntryCompleted = true;
                                break;
                            }
                        }
                        if (!EntryCompleted)
                        {
                            m_objView.m_lstPostpartumInterviewRecord.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO);
                            m_objView.m_cboCHFS_LCFZJL.Items.Insert(m_objView.m_cboCHFS_LCFZJL.Items.Count, p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            //选中最后一条记录
                            i = m_objView.m_cboCHFS_LCFZJL.Items.Count - 1;
                        }
                        m_objView.m_cboCHFS_LCFZJL.SelectedIndex = i;
                    }
                    else
                    {
                        m_objView.m_cboCHFS_LCFZJL.Items.Add(p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                        m_objView.m_lstPostpartumInterviewRecord.Add(p_objVO);
                        m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                    }
                }
                else
                    m_objView.m_lstPostpartumInterviewRecord[m_objView.m_cboCHFS_LCFZJL.SelectedIndex] = p_objVO;
                // An unchanged date means the record is replaced in place. m_dtpCHFS_SFRQ.Tag then
                // refers to the saved record either way.
                m_objView.m_dtpCHFS_SFRQ.Tag = p_objVO;
                m_mthShowMessageDialog("更新成功！");
            }
            else
            {
                m_mthShowErroMessageDialog("更新失败！");
            }
        }


        /// <summary>
        /// 删除产后家庭访视记录
        /// </summary>
        /// <param name="p_lngSeqID"></param>
        /// <param name="p_strDeleteDoctorID"></param>
        internal void m_lngDeletePostpartumInterviewRecord(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            if (m_objDomain.m_lngDeletePostpartumInterviewRecord(p_lngSeqID, p_strDeleteDoctorID) > 0)
            {
                // List first, then combo, while SelectedIndex still names the deleted visit.
                m_objView.m_lstPostpartumInterviewRecord.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                m_objView.m_cboCHFS_LCFZJL.Items.RemoveAt(m_objView.m_cboCHFS_LCFZJL.SelectedIndex);
                if (m_objView.m_cboCHFS_LCFZJL.Items.Count > 0)
                    m_objView.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                else
                {
                    // With no postpartum visits left, the tab is cleared and prepared for a new
                    // entry. The date and doctor controls are enabled, and the doctor is filled
                    // from the logged-in employee's name and ID. Today's date goes into the date
                    // control, which then gets focus.
                    m_objView.m_mthClearAll(m_objView.tabControl1.SelectedTab);
                    m_objView.m_dtpCHFS_SFRQ.Tag = null;
                    m_objView.m_dtpCHFS_SFRQ.Enabled = true;
                    m_objView.m_lsvCHFS_SFYS.Enabled = true;
                    m_objView.m_lsvCHFS_SFYS.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    m_objView.m_lsvCHFS_SFYS.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    m_objView.m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objView.m_dtpCHFS_SFRQ.Focus();
                }
                m_mthShowMessageDialog("删除成功！");
            }
            else
                m_mthShowErroMessageDialog("删除失败！");
        }

        /// <summary>
        /// 获取产后家庭访视记录
        /// </summary>
        internal void m_lngGetPostpartumInterviewRecord(string p_strInhabitantID, int p_intPregCount, out CommunitySystemVO.clsPostpartuminterviewGB_VO[] p_objVOArr)
        {
            // p_objVOArr is whatever the domain assigned, even when the error message is shown.
            if (m_objDomain.m_lngGetPostpartumInterviewRecord(p_strInhabitantID, p_intPregCount, out p_objVOArr) <= 0)
                m_mthShowErroMessageDialog("获取数据失败！");
        }

        /// <summary>
        /// 获取孕产妇随访信息
        /// </summary>
        /// <param name="p_2To5PreFolUp"></param>
        /// <param name="p_PosFolUp"></param>
        /// <param name="p_dtPos42FolUp"></param>
        internal void m_mthPreWomFolUpPrompt(out DataTable p_2To5PreFolUp, out DataTable p_PosFolUp, out DataTable p_dtPos42FolUp)
        {
            // One domain call returns all three tables, and a single failure message covers all of
            // them.
            if (m_objDomain.m_lngPreWomFolUpPrompt(out p_2To5PreFolUp, out p_PosFolUp, out p_dtPos42FolUp) <= 0)
                m_mthShowErroMessageDialog("获取数据失败！");
        }
    }
}
