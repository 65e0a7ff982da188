/*
 * Loads a resident's health check-up records and their attached family sickbed, Inhjalriria, main
 * medication and non-programme vaccination lists through a domain object, keeps them in in-memory
 * lists, and pushes them into a check-up view. m_mthGetCheckUpRecords fills the lists and binds
 * m_lstVO to the view's date combo box. A selection change then fetches that record's medications
 * and hands everything to the view. Save, update and delete calls go to the domain first, and only
 * on a result greater than zero are the local lists changed and the combo box or list views
 * redrawn. The combo box items and m_lstVO share one order, so the combo's SelectedIndex is used
 * directly as an index into m_lstVO throughout.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystem;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.CommunityModule.Viewer;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Controller that sits between ctlCheckUpRecords and clsDcl_CheckUpRecords. The domain returns
    /// long status codes, and each caller here treats a value greater than zero as success.
    /// </summary>
    internal class clsCtl_CheckUpRecords : clsController_Base
    {
        /// <summary>
        /// Set only by the constructor that takes a view. Almost every method reads controls
        /// through it, so the parameterless constructor alone leaves the controller unusable for
        /// those calls.
        /// </summary>
        internal ctlCheckUpRecords m_objView;
        private clsDcl_CheckUpRecords m_objDomain;
        /// <summary>
        /// Check-up records of the current resident in combo box order; index 0 is the newest
        /// record inserted by m_mthSave.
        /// </summary>
        internal List<clsCheckUpRecord_VO> m_lstVO;
        /// <summary>
        /// Filled by m_mthGetCheckUpRecords and passed by ref to the edit dialog, which may replace
        /// the reference.
        /// </summary>
        internal List<clsInhjalririaHistory_VO> m_ListInhjalririaHistory;
        internal List<clsFamilyBedHistory_VO> m_ListFamilyBedHistory;
        /// <summary>
        /// Holds only the medications of the currently selected record; m_lngGetCheckUpEidtDrug
        /// clears and refills it on each selection.
        /// </summary>
        internal List<clsMainUseMedicine_VO> m_ListMainUseMedicine;
        internal List<clsUnLayOutVaccinate_VO> m_ListUnLayOutVaccinate;
        /// <summary>
        /// Filled by m_mthGetDict through the domain's out parameter.
        /// </summary>
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Filled by m_mthGetCSDictSet with the dictionary settings for the ids that method passes.
        /// </summary>
        internal DataTable m_dtDictSet;

        /// <summary>
        /// The out argument is written straight into the field, so the field takes whatever the
        /// domain returns even when the call fails and the message box is shown.
        /// </summary>
        public void m_mthGetDict()
        {
            if (this.m_objDomain.m_lngGetEmployee(out this.m_dtbEmployeeTable) <= 0L)
            {
                MessageBox.Show("员工信息获取失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The id array is passed to the domain unchanged; a result of zero or less only shows a
        /// message and leaves m_dtDictSet as the domain set it.
        /// </summary>
        internal void m_mthGetCSDictSet()
        {
            if (this.m_objDomain.m_lngGetCSDictSet(new int[] { 3, 0x1d }, out this.m_dtDictSet) <= 0L)
            {
                MessageBox.Show("获取字典设置失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Creates the domain object and empty lists so the AddRange, Insert and RemoveAt calls
        /// elsewhere start from non-null lists.
        /// </summary>
        public clsCtl_CheckUpRecords()
        {
            this.m_objDomain = new clsDcl_CheckUpRecords();
            this.m_lstVO = new List<clsCheckUpRecord_VO>();
            this.m_ListInhjalririaHistory = new List<clsInhjalririaHistory_VO>();
            this.m_ListFamilyBedHistory = new List<clsFamilyBedHistory_VO>();
            this.m_ListMainUseMedicine = new List<clsMainUseMedicine_VO>();
            this.m_ListUnLayOutVaccinate = new List<clsUnLayOutVaccinate_VO>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the lists exist before the view is
        /// attached.
        /// </summary>
        public clsCtl_CheckUpRecords(ctlCheckUpRecords p_objView) : this()
        {
            this.m_objView = p_objView;
        }

        /// <summary>
        /// A null or empty resident code returns at once with no message and no change to the view.
        /// On a failed domain call only a message is shown.
        /// </summary>
        public void m_mthGetCheckUpRecords(string p_strInhabitantCode)
        {
            if (!string.IsNullOrEmpty(p_strInhabitantCode))
            {
                clsCheckUpRecord_VO[] p_objArrCheckUpRecord;
                clsInhjalririaHistory_VO[] p_ListInhjalririaHistory;
                clsFamilyBedHistory_VO[] p_ListFamilyBedHistory;
                clsUnLayOutVaccinate_VO[] p_ListUnLayOutVaccinate;
                // The history arrays are merged even when the resident has no check-up records;
                // only the record array decides how the view is cleared.
                if (this.m_objDomain.m_lngGetCheckUpRecords(p_strInhabitantCode, out p_objArrCheckUpRecord, out p_ListInhjalririaHistory, out p_ListFamilyBedHistory, out p_ListUnLayOutVaccinate) > 0L)
                {
                    // These three lists are extended with AddRange; this method does not clear
                    // them beforehand.
                    if ((p_ListInhjalririaHistory != null) && (p_ListInhjalririaHistory.Length != 0))
                    {
                        this.m_ListInhjalririaHistory.AddRange(p_ListInhjalririaHistory);
                    }
                    if ((p_ListFamilyBedHistory != null) && (p_ListFamilyBedHistory.Length != 0))
                    {
                        this.m_ListFamilyBedHistory.AddRange(p_ListFamilyBedHistory);
                    }
                    if ((p_ListUnLayOutVaccinate != null) && (p_ListUnLayOutVaccinate.Length != 0))
                    {
                        this.m_ListUnLayOutVaccinate.AddRange(p_ListUnLayOutVaccinate);
                    }
                    if ((p_objArrCheckUpRecord != null) && (p_objArrCheckUpRecord.Length != 0))
                    {
                        // The view is cleared with 2 before the new records are bound, so fields
                        // from an earlier record do not remain.
                        this.m_objView.m_mthClearView(2);
                        this.m_lstVO.Clear();
                        // m_lstVO is replaced only here; when no records come back it keeps its
                        // previous contents.
                        this.m_lstVO.AddRange(p_objArrCheckUpRecord);
                        // Binding after the list is filled makes the combo box items follow the
                        // array order returned by the domain.
                        this.m_mthBindingSource(this.m_lstVO, this.m_objView.m_cboTJRQLB);
                    }
                    else
                    {
                        // No check-up records: the view is cleared with 1 and the combo box is not
                        // rebound.
                        this.m_objView.m_mthClearView(1);
                    }
                }
                else
                {
                    MessageBox.Show("获取数据失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Saves the given record through the domain without touching m_lstVO or the view; null
        /// input is ignored and a failed save only shows a message.
        /// </summary>
        public void m_mthAddCheckUpRecord(clsCheckUpRecord_VO p_objVO)
        {
            if (p_objVO != null)
            {
                long m_lngSEQID_INT;
                if (this.m_objDomain.m_lngSaveCheckUpRecord(p_objVO, out m_lngSEQID_INT) <= 0L)
                {
                    MessageBox.Show("保存失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Fetches the medications for one record by resident code and sequence id and makes
        /// m_ListMainUseMedicine hold exactly that result. A failed fetch shows a message but does
        /// not stop the method, so the list is still cleared and refilled from whatever array the
        /// domain set.
        /// </summary>
        internal void m_lngGetCheckUpEidtDrug(string p_strInhabitantCode, string p_strDrugSeqID, out clsMainUseMedicine_VO[] p_objMainUseMedicineArr)
        {
            p_objMainUseMedicineArr = null;
            if (this.m_objDomain.m_lngGetCheckUpEidtDrug(p_strInhabitantCode, p_strDrugSeqID, out p_objMainUseMedicineArr) <= 0L)
            {
                MessageBox.Show("获取用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Recreated when null because the edit dialog receives this field by ref and may set
            // it to null.
            if (this.m_ListMainUseMedicine != null)
            {
                this.m_ListMainUseMedicine.Clear();
            }
            else
            {
                this.m_ListMainUseMedicine = new List<clsMainUseMedicine_VO>();
            }
            // A null or empty array leaves the list empty, so the view shows no medications for
            // the record.
            if ((p_objMainUseMedicineArr != null) && (p_objMainUseMedicineArr.Length != 0))
            {
                this.m_ListMainUseMedicine.AddRange(p_objMainUseMedicineArr);
            }
        }

        /// <summary>
        /// Pass-through to the domain; the meaning of p_intType is decided there and the status
        /// code is returned unchanged.
        /// </summary>
        internal long m_lngGetInhabitantRecord(int p_intType, string p_strID, out clsInhabitantRecord_VO p_objInhabitantInfo)
        {
            return this.m_objDomain.m_lngGetInhabitantRecord(p_intType, p_strID, out p_objInhabitantInfo);
        }

        /// <summary>
        /// Pass-through that keeps the domain's parameter order, with the out status first and the
        /// set and module ids after it.
        /// </summary>
        internal long m_lngGetOldPeopleFrmSetting(out long p_intSetStatus, string p_chrSetID, string p_chrModuleID)
        {
            return this.m_objDomain.m_lngGetSystemFunctionSettingOutStatus(out p_intSetStatus, p_chrSetID, p_chrModuleID);
        }

        /// <summary>
        /// Runs when the date combo box changes. SelectedValue is whatever the member named by
        /// ValueMember in m_mthBindingSource returns, and the code expects that to be a
        /// clsCheckUpRecord_VO.
        /// </summary>
        internal void m_mthCheckUpDateIndexChange()
        {
            // SelectedValue is null when the combo box is empty or nothing is selected, and then
            // the view is left as it is.
            if (this.m_objView.m_cboTJRQLB.SelectedValue != null)
            {
                clsCheckUpRecord_VO selectedValue = this.m_objView.m_cboTJRQLB.SelectedValue as clsCheckUpRecord_VO;
                clsMainUseMedicine_VO[] tmp = null;
                // Medications are fetched per record by its sequence id and replace
                // m_ListMainUseMedicine before the view is filled. The hjalriria, sickbed and
                // vaccination lists are passed on as loaded for the resident, not filtered by
                // record.
                this.m_lngGetCheckUpEidtDrug(selectedValue.m_strINHABITANTCODE_CHR, selectedValue.m_lngSEQID_INT.ToString(), out tmp);
                this.m_objView.m_mthSetVOToView(selectedValue, this.m_ListInhjalririaHistory, this.m_ListFamilyBedHistory, this.m_ListMainUseMedicine, this.m_ListUnLayOutVaccinate);
            }
        }

        /// <summary>
        /// Sequence ids of zero or less are ignored without a message. The local list is changed
        /// only after the domain reports success.
        /// </summary>
        internal void m_mthDel(long p_lngSeqID, string p_strDeleteDoctorID)
        {
            if (p_lngSeqID > 0L)
            {
                if (this.m_objDomain.m_lngDelCheckUpRecord(p_lngSeqID, p_strDeleteDoctorID) > 0L)
                {
                    // m_mthSave stores the last inserted record in this Tag, so it is cleared
                    // before the list is rebuilt.
                    this.m_objView.m_cboTJRQLB.Tag = null;
                    // The record is located by sequence id rather than by the combo index, so the
                    // removal does not depend on what is currently selected.
                    int selectedIndex = this.m_mthFindIndex(this.m_lstVO, p_lngSeqID);
                    this.m_lstVO.RemoveAt(selectedIndex);
                    // The combo box is bound to a copy of the list, so it must be rebound after
                    // every change to m_lstVO.
                    this.m_mthBindingSource(this.m_lstVO, this.m_objView.m_cboTJRQLB);
                    // After rebinding, the item count equals m_lstVO.Count; at zero the date
                    // picker Tag and the record fields are reset with 2.
                    if (this.m_objView.m_cboTJRQLB.Items.Count < 1)
                    {
                        this.m_objView.m_dtpTJRQ.Tag = null;
                        this.m_objView.m_mthClearView(2);
                    }
                    MessageBox.Show("删除成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("删除失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the family sickbed editor for the selected check-up record, then redraws
        /// m_lsvJTBCS from the list when the dialog closes.
        /// </summary>
        internal void m_mthEditFamilyBedHistory()
        {
            // A blank resident name, or no check-up record selected, stops the editor from
            // opening.
            if ((this.m_objView.m_txtXM.Text.Trim() == "") || (this.m_objView.m_cboTJRQLB.SelectedIndex < 0))
            {
                MessageBox.Show("请先选择居民！", "家庭病床史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.m_ListFamilyBedHistory == null)
                {
                    this.m_ListFamilyBedHistory = new List<clsFamilyBedHistory_VO>();
                }
                // The combo index is used as an index into m_lstVO, which holds only while both
                // share the order set by m_mthBindingSource. The list goes in by ref, so the
                // dialog can change its contents or replace the field.
                frmFamilyBedHistory history = new frmFamilyBedHistory(this.m_lstVO[this.m_objView.m_cboTJRQLB.SelectedIndex], ref this.m_ListFamilyBedHistory);
                history.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                history.Dispose();
                // The field is read again after the dialog closes because the ref argument may now
                // point to a different list.
                this.m_mthShowFamilyBedHistoryToList(this.m_ListFamilyBedHistory, this.m_objView.m_lsvJTBCS);
            }
        }

        /// <summary>
        /// Same flow as m_mthEditFamilyBedHistory, for the Inhjalriria list and m_lsvZYS.
        /// </summary>
        internal void m_mthEditInhjalririaHistory()
        {
            if ((this.m_objView.m_txtXM.Text.Trim() == "") || (this.m_objView.m_cboTJRQLB.SelectedIndex < 0))
            {
                MessageBox.Show("请先选择居民！", "住院史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.m_ListInhjalririaHistory == null)
                {
                    this.m_ListInhjalririaHistory = new List<clsInhjalririaHistory_VO>();
                }
                frmInhjalririaHistory history = new frmInhjalririaHistory(this.m_lstVO[this.m_objView.m_cboTJRQLB.SelectedIndex], ref this.m_ListInhjalririaHistory);
                history.ShowDialog();
                history.Dispose();
                this.m_mthShowInhjalririaHistoryToList(this.m_ListInhjalririaHistory, this.m_objView.m_lsvZYS);
            }
        }

        /// <summary>
        /// Same flow, but the list edited is the selected record's medication list loaded by
        /// m_lngGetCheckUpEidtDrug; the result is redrawn into m_lsvZYYYQK.
        /// </summary>
        internal void m_mthEditMainUseMedicine()
        {
            if ((this.m_objView.m_txtXM.Text.Trim() == "") || (this.m_objView.m_cboTJRQLB.SelectedIndex < 0))
            {
                MessageBox.Show("请先选择居民！", "主要用药情况", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.m_ListMainUseMedicine == null)
                {
                    this.m_ListMainUseMedicine = new List<clsMainUseMedicine_VO>();
                }
                frmMainUseMedicine medicine = new frmMainUseMedicine(this.m_lstVO[this.m_objView.m_cboTJRQLB.SelectedIndex], ref this.m_ListMainUseMedicine);
                medicine.ShowDialog();
                medicine.Dispose();
                this.m_mthShowMainUseMedicineToList(this.m_ListMainUseMedicine, this.m_objView.m_lsvZYYYQK);
            }
        }

        /// <summary>
        /// Same flow for the non-programme vaccination list and m_lsvYFJZS.
        /// </summary>
        internal void m_mthEditUnLayOutVaccinate()
        {
            if ((this.m_objView.m_txtXM.Text.Trim() == "") || (this.m_objView.m_cboTJRQLB.SelectedIndex < 0))
            {
                MessageBox.Show("请先选择居民！", "非免疫规划预防接种史", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (this.m_ListUnLayOutVaccinate == null)
                {
                    this.m_ListUnLayOutVaccinate = new List<clsUnLayOutVaccinate_VO>();
                }
                frmUnLayOutVaccinate vaccinate = new frmUnLayOutVaccinate(this.m_lstVO[this.m_objView.m_cboTJRQLB.SelectedIndex], ref this.m_ListUnLayOutVaccinate);
                vaccinate.ShowDialog();
                vaccinate.Dispose();
                this.m_mthShowUnLayOutVaccinateToList(this.m_ListUnLayOutVaccinate, this.m_objView.m_lsvYFJZS);
            }
        }

        /// <summary>
        /// Linear search on sequence id that expects a non-null list. With seq ids [12, 7] and
        /// p_lngSeqId 7 it returns 1, and with 9 it returns -1.
        /// </summary>
        internal int m_mthFindIndex(List<clsCheckUpRecord_VO> p_lstVisitRecord, long p_lngSeqId)
        {
            for (int i = 0; i < p_lstVisitRecord.Count; i++)
            {
                if (p_lstVisitRecord[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 for a null or empty list before searching. On duplicate sequence ids the
        /// first match wins, and the next three finders follow the same pattern for their own list
        /// types.
        /// </summary>
        internal int m_intFindFamilyBedHistoryIndex(List<clsFamilyBedHistory_VO> p_objList, long p_lngSeqId)
        {
            if ((p_objList == null) || (p_objList.Count <= 0))
            {
                return -1;
            }
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal int m_intFindInhjalririaHistoryIndex(List<clsInhjalririaHistory_VO> p_objList, long p_lngSeqId)
        {
            if ((p_objList == null) || (p_objList.Count <= 0))
            {
                return -1;
            }
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal int m_intFindMainUseMedicineIndex(List<clsMainUseMedicine_VO> p_objList, long p_lngSeqId)
        {
            if ((p_objList == null) || (p_objList.Count <= 0))
            {
                return -1;
            }
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal int m_intFindUnLayOutVaccinateIndex(List<clsUnLayOutVaccinate_VO> p_objList, long p_lngSeqId)
        {
            if ((p_objList == null) || (p_objList.Count <= 0))
            {
                return -1;
            }
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Uses the server's clock from the domain rather than the local machine time.
        /// </summary>
        internal DateTime m_dtmGetServerTime()
        {
            return this.m_objDomain.m_lngGetServerTime();
        }

        /// <summary>
        /// Uses reflection on the main module form to ask for an already open
        /// ctlInhabitantIntegrateSelect, creates a new one when none is returned, and then asks the
        /// same form to show it. The view's host form is passed to both calls.
        /// </summary>
        internal void m_mthShowIntegrateQuery()
        {
            clsCtl_Public public2 = new clsCtl_Public();
            ctlInhabitantIntegrateSelect selectAndIProcessIWorkItem = (ctlInhabitantIntegrateSelect) public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlInhabitantIntegrateSelect", this.m_objView.FindForm() });
            if (selectAndIProcessIWorkItem == null)
            {
                selectAndIProcessIWorkItem = new ctlInhabitantIntegrateSelect();
            }
            public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { selectAndIProcessIWorkItem, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Reuses an open ctlChronicManageMain only when it is not in view type 1, switching it to
        /// 2. Otherwise a new one is built with "2". For example, an open instance in type 1 is
        /// replaced by a new instance, while one in type 2 is reused as it is.
        /// </summary>
        internal void m_mthShowTNBManage()
        {
            clsCtl_Public public2 = new clsCtl_Public();
            ctlChronicManageMain selectAndIProcessIWorkItem = (ctlChronicManageMain) public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlChronicManageMain", this.m_objView.FindForm() });
            if ((selectAndIProcessIWorkItem == null) || (selectAndIProcessIWorkItem.intViewTpye == 1))
            {
                selectAndIProcessIWorkItem = new ctlChronicManageMain("2");
            }
            else
            {
                selectAndIProcessIWorkItem.intViewTpye = 2;
            }
            public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { selectAndIProcessIWorkItem, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Mirror of m_mthShowTNBManage with the types swapped: an open instance in type 2, or
        /// none, leads to a new instance built with "1"; otherwise the open one is set to 1.
        /// </summary>
        internal void m_mthShowGXYManage()
        {
            clsCtl_Public public2 = new clsCtl_Public();
            ctlChronicManageMain selectAndIProcessIWorkItem = (ctlChronicManageMain) public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", new object[] { "ctlChronicManageMain", this.m_objView.FindForm() });
            if ((selectAndIProcessIWorkItem == null) || (selectAndIProcessIWorkItem.intViewTpye == 2))
            {
                selectAndIProcessIWorkItem = new ctlChronicManageMain("1");
            }
            else
            {
                selectAndIProcessIWorkItem.intViewTpye = 1;
            }
            public2.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", new object[] { selectAndIProcessIWorkItem, this.m_objView.FindForm() });
        }

        /// <summary>
        /// Builds a fresh VO from the view's fields. p_intSaveType 1 inserts a new record; any
        /// other value updates the selected one. A tag of 1 shows the insert success message, and
        /// other values suppress it. Failure messages always show.
        /// </summary>
        internal void m_mthSave(int p_intSaveType, int tag)
        {
            clsCheckUpRecord_VO recordvo = new clsCheckUpRecord_VO();
            this.m_objView.m_mthGetVOFromView(ref recordvo);
            if (p_intSaveType == 1)
            {
                // The generated sequence id is written straight into the new VO through the out
                // argument, so the VO in the list carries its database id.
                if (this.m_objDomain.m_lngSaveCheckUpRecord(recordvo, out recordvo.m_lngSEQID_INT) > 0L)
                {
                    if (this.m_lstVO == null)
                    {
                        this.m_lstVO = new List<clsCheckUpRecord_VO>();
                    }
                    // Inserted at index 0, so the new record becomes the first combo item after
                    // rebinding.
                    this.m_lstVO.Insert(0, recordvo);
                    this.m_mthBindingSource(this.m_lstVO, this.m_objView.m_cboTJRQLB);
                    // The combo Tag and the view's current record both point to the same new VO;
                    // m_mthDel clears the Tag again.
                    this.m_objView.m_cboTJRQLB.Tag = recordvo;
                    this.m_objView.m_objCurrentRecordContent = recordvo;
                    if (tag == 1)
                    {
                        MessageBox.Show("保存成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("保存失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (this.m_objDomain.m_lngUpdateCheckUpRecord(recordvo) > 0L)
            {
                // The update replaces the item at the combo's SelectedIndex, so the edited record
                // must be the selected one and the list must be aligned with the combo.
                this.m_lstVO[this.m_objView.m_cboTJRQLB.SelectedIndex] = recordvo;
                this.m_objView.m_objCurrentRecordContent = recordvo;
                this.m_mthBindingSource(this.m_lstVO, this.m_objView.m_cboTJRQLB);
                MessageBox.Show("更新成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("更新失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// With saveType 1 the view is first saved as a new record without a success message (tag
        /// 2), and any exception from that save is swallowed. The dialog opens afterwards in every
        /// case, even if the save failed.
        /// </summary>
        internal void m_mthShowZYWeb(int saveType)
        {
            if (saveType == 1)
            {
                int tag = 2;
                try
                {
                    this.m_mthSave(saveType, tag);
                }
                catch
                {
                }
            }
            frmShowDialogForZYTZ tz = new frmShowDialogForZYTZ(this.m_objView);
            tz.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the list view from scratch inside BeginUpdate/EndUpdate so there is one redraw.
        /// Each row's Tag holds its VO and its Name holds the sequence id string. Any exception is
        /// shown as a message instead of propagating.
        /// </summary>
        internal void m_mthShowFamilyBedHistoryToList(List<clsFamilyBedHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    // A null or empty list leaves the list view cleared.
                    if ((p_objList != null) && (p_objList.Count > 0))
                    {
                        ListViewItem[] items = new ListViewItem[p_objList.Count];
                        for (int i = 0; i < p_objList.Count; i++)
                        {
                            clsFamilyBedHistory_VO m_VO = p_objList[i];
                            // Columns in order: creation date, deletion date, reason, Hjalriria
                            // name, inpatient id. Unlike the Inhjalriria list, DateTime.MinValue
                            // is not blanked here and shows as 0001-01-01.
                            items[i] = new ListViewItem(new string[] { m_VO.m_dtmCREATEBEDDATE_DAT.ToString("yyyy-MM-dd"), m_VO.m_dtmDELETEBEDDATE_DAT.ToString("yyyy-MM-dd"), m_VO.m_strREASON_VCHR, m_VO.m_strHJALRIRIANAME_VCHR, m_VO.m_strINPATIENTID_VCHR });
                            items[i].Tag = m_VO;
                            items[i].Name = m_VO.m_lngSEQID_INT.ToString();
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same rebuild pattern as m_mthShowFamilyBedHistoryToList.
        /// </summary>
        internal void m_mthShowInhjalririaHistoryToList(List<clsInhjalririaHistory_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    if ((p_objList != null) && (p_objList.Count > 0))
                    {
                        ListViewItem[] items = new ListViewItem[p_objList.Count];
                        for (int i = 0; i < p_objList.Count; i++)
                        {
                            clsInhjalririaHistory_VO m_VO = p_objList[i];
                            // The in-date is shown to the month (yyyy-MM) and the out-date to the
                            // day. Either shows empty when it equals DateTime.MinValue.
                            items[i] = new ListViewItem(new string[] { (m_VO.m_dtmINHJALRIRIADATE_DAT == DateTime.MinValue) ? "" : m_VO.m_dtmINHJALRIRIADATE_DAT.ToString("yyyy-MM"), (m_VO.m_dtmOUTHJALRIRIADATE_DAT == DateTime.MinValue) ? "" : m_VO.m_dtmOUTHJALRIRIADATE_DAT.ToString("yyyy-MM-dd"), m_VO.m_strREASON_VCHR, m_VO.m_strHJALRIRIANAME_VCHR, m_VO.m_strINPATIENTID_VCHR });
                            items[i].Tag = m_VO;
                            items[i].Name = m_VO.m_lngSEQID_INT.ToString();
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same rebuild pattern; columns are medication, usage, dosage, time and compliance.
        /// </summary>
        internal void m_mthShowMainUseMedicineToList(List<clsMainUseMedicine_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    if ((p_objList != null) && (p_objList.Count > 0))
                    {
                        ListViewItem[] items = new ListViewItem[p_objList.Count];
                        for (int i = 0; i < p_objList.Count; i++)
                        {
                            clsMainUseMedicine_VO m_VO = p_objList[i];
                            items[i] = new ListViewItem(new string[] { m_VO.m_strMEDICATION_VCHR, m_VO.m_strUSAGE_VCHR, m_VO.m_strDOSAGE_VCHR, m_VO.m_strTIME_VCHR, m_VO.m_strCOMPLIANCE_VCHR });
                            items[i].Tag = m_VO;
                            items[i].Name = m_VO.m_lngSEQID_INT.ToString();
                            // Rows whose sequence id is 0 are drawn red and all others black. The
                            // colour is set in both branches.
                            if (m_VO.m_lngSEQID_INT == 0L)
                            {
                                items[i].ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                items[i].ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// Same rebuild pattern; columns are vaccine name, date (yyyy-MM-dd) and Hjalriria name.
        /// </summary>
        internal void m_mthShowUnLayOutVaccinateToList(List<clsUnLayOutVaccinate_VO> p_objList, ListView p_ListView)
        {
            try
            {
                if (p_ListView != null)
                {
                    p_ListView.BeginUpdate();
                    p_ListView.Items.Clear();
                    if ((p_objList != null) && (p_objList.Count > 0))
                    {
                        ListViewItem[] items = new ListViewItem[p_objList.Count];
                        for (int i = 0; i < p_objList.Count; i++)
                        {
                            clsUnLayOutVaccinate_VO m_VO = p_objList[i];
                            items[i] = new ListViewItem(new string[] { m_VO.m_strNAME_VCHR, m_VO.m_dtmDATE_DAT.ToString("yyyy-MM-dd"), m_VO.m_strHJALRIRIANAME_VCHR });
                            items[i].Tag = m_VO;
                            items[i].Name = m_VO.m_lngSEQID_INT.ToString();
                        }
                        p_ListView.Items.AddRange(items);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        /// <summary>
        /// The database delete comes first. Only on success is the entry removed locally by
        /// sequence id and the list view redrawn. An id not found locally skips the removal but
        /// still redraws. On failure the list and the view stay unchanged.
        /// </summary>
        internal void m_mthDelFamilyBedHistory(long m_lngSeqId, string p_strDeleteDoctorID)
        {
            if (this.m_objDomain.m_lngDelFamilyBedHistoryRecord(m_lngSeqId, p_strDeleteDoctorID) > 0L)
            {
                int index = this.m_intFindFamilyBedHistoryIndex(this.m_ListFamilyBedHistory, m_lngSeqId);
                if (index >= 0)
                {
                    this.m_ListFamilyBedHistory.RemoveAt(index);
                }
                this.m_mthShowFamilyBedHistoryToList(this.m_ListFamilyBedHistory, this.m_objView.m_lsvJTBCS);
                MessageBox.Show("删除成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow as m_mthDelFamilyBedHistory for the Inhjalriria list and m_lsvZYS.
        /// </summary>
        internal void m_mthDelInhjalririaHistory(long m_lngSeqId, string p_strDeleteDoctorID)
        {
            if (this.m_objDomain.m_lngDelInhjalririaHistoryRecord(m_lngSeqId, p_strDeleteDoctorID) > 0L)
            {
                int index = this.m_intFindInhjalririaHistoryIndex(this.m_ListInhjalririaHistory, m_lngSeqId);
                if (index >= 0)
                {
                    this.m_ListInhjalririaHistory.RemoveAt(index);
                }
                this.m_mthShowInhjalririaHistoryToList(this.m_ListInhjalririaHistory, this.m_objView.m_lsvZYS);
                MessageBox.Show("删除成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow for the selected record's medication list and m_lsvZYYYQK.
        /// </summary>
        internal void m_mthDelMainUseMedicine(long m_lngSeqId, string p_strDeleteDoctorID)
        {
            if (this.m_objDomain.m_lngDelMainUseMedicineRecord(m_lngSeqId, p_strDeleteDoctorID) > 0L)
            {
                int index = this.m_intFindMainUseMedicineIndex(this.m_ListMainUseMedicine, m_lngSeqId);
                if (index >= 0)
                {
                    this.m_ListMainUseMedicine.RemoveAt(index);
                }
                this.m_mthShowMainUseMedicineToList(this.m_ListMainUseMedicine, this.m_objView.m_lsvZYYYQK);
                MessageBox.Show("删除成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same flow for the non-programme vaccination list and m_lsvYFJZS.
        /// </summary>
        internal void m_mthDelUnLayOutVaccinate(long m_lngSeqId, string p_strDeleteDoctorID)
        {
            if (this.m_objDomain.m_lngDelUnLayOutVaccinateRecord(m_lngSeqId, p_strDeleteDoctorID) > 0L)
            {
                int index = this.m_intFindUnLayOutVaccinateIndex(this.m_ListUnLayOutVaccinate, m_lngSeqId);
                if (index >= 0)
                {
                    this.m_ListUnLayOutVaccinate.RemoveAt(index);
                }
                this.m_mthShowUnLayOutVaccinateToList(this.m_ListUnLayOutVaccinate, this.m_objView.m_lsvYFJZS);
                MessageBox.Show("删除成功！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("删除失败！", "健康体检记录", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Rebinds the combo box to a new BindingSource. Items are added one by one into the
        /// source's own internal list, so later changes to p_lstVisitRecord are not seen until this
        /// runs again.
        /// </summary>
        internal void m_mthBindingSource(List<clsCheckUpRecord_VO> p_lstVisitRecord, ComboBox p_ctlBox)
        {
            // The old source is detached before the member names are changed, so they are not
            // applied to the previous source.
            p_ctlBox.DataSource = null;
            // Both member strings must match property names on clsCheckUpRecord_VO; the display
            // member gives the item text and the value member gives SelectedValue in
            // m_mthCheckUpDateIndexChange.
            p_ctlBox.DisplayMember = "M_CHECKUPDATE_DAT";
            p_ctlBox.ValueMember = "M_objCheckUpRecord";
            BindingSource dataSource = new BindingSource();
            // A null list produces an empty source and therefore an empty combo box.
            if (p_lstVisitRecord != null)
            {
                for (int i = 0; i < p_lstVisitRecord.Count; i++)
                {
                    dataSource.Add(p_lstVisitRecord[i]);
                }
            }
            p_ctlBox.DataSource = dataSource;
        }
    }
}
