/*
 * Loads residents' health-record data through a domain object and shows it in a view's controls.
 * The resident list goes into a data grid through a binding list. The allergy, personal disease,
 * operation, wound, blood, family and habit histories each go into their own ListView. Each
 * section follows one path: a Get method calls the domain with an out array, shows an error box
 * when the return value is zero or less, and shows an information box and stops when the array is
 * null or empty. Otherwise it copies the array into a list field and passes it to a matching Show
 * or binding method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;



namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Controller for the view passed to its constructor. The last loaded data sits in the paired
    /// array and list fields below, which are internal so other code in the assembly can read them
    /// after a load.
    /// </summary>
    public class clsCtl_InhabitantHealthRecordsList : jalmeDor.Base.Gui.clsController_Base
    {
        //定义相关变量
        private ctlInhabitantHealthRecordsList m_objView;
        //---------------使用获取类信息进行调用
        private clsDcl_InhabitantHealthRecordList m_objDomain;
        /// <summary>
        /// Reused across loads: created on first use, then cleared and refilled each time, and read
        /// by m_mthBindingSource as the grid's source.
        /// </summary>
        internal List<clsInhabitantRecordsList_VO> m_lstInhabitant;
        /// <summary>
        /// Out target of the resident query, overwritten by every call to the domain whether or not
        /// it returns records.
        /// </summary>
        internal clsInhabitantRecordsList_VO[] m_objInhabitantArr;
        /// <summary>
        /// Unlike the resident list, this and the other history lists are replaced by a new List on
        /// every successful non-empty load, so a reference taken earlier keeps the older data.
        /// </summary>
        internal List<clsAllergicRecordsList_VO> m_lstAllergic;
        /// <summary>
        /// Out target of the allergy query; the remaining array fields play the same role for their
        /// own sections.
        /// </summary>
        internal clsAllergicRecordsList_VO[] m_objAllergicArr;
        internal List<clsMemberMedicalList_VO> m_lstMemberMedical;
        internal clsMemberMedicalList_VO[] m_objMemberMedicalArr;
        internal List<clsOperationHistoryList_VO> m_lstOperationHistory;
        internal clsOperationHistoryList_VO[] objOperationHistoryArr;
        internal List<clsWoundHistoryList_VO> m_lstWoundHistory;
        internal clsWoundHistoryList_VO[] objWoundHistoryArr;
        internal List<clsBloodHistoryList_VO> m_lstBloodHistory;
        internal clsBloodHistoryList_VO[] objBloodHistoryArr;
        internal List<clsFamilyMedicalList_VO> m_lstFamilyMedical;
        internal clsFamilyMedicalList_VO[] objFamilyMedicalArr;
        internal List<clsHabitRecordsList_VO> m_lstHabitRecord;
        internal clsHabitRecordsList_VO[] objHabitRecordsArr;
        //=====================构造方法======================
        public clsCtl_InhabitantHealthRecordsList(ctlInhabitantHealthRecordsList p_objView)
        {
            this.m_objView = p_objView;
            // Starts null; m_mthGetInhabitantInfo creates it lazily, and m_mthBindingSource binds
            // an empty list while it is still null.
            m_lstInhabitant = null;
            // One domain object is created here and reused by every query method in the class.
            m_objDomain = new clsDcl_InhabitantHealthRecordList();
        }
        //=======================方法=============================
        //--------1、基本情况
        internal void m_mthGetInhabitantInfo()
        {
            // Flag stays 0 in this method, so an empty result always reaches the information
            // message below.
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetInhabitantRecordArr(out m_objInhabitantArr) <= 0)
            {
                // A domain return of zero or less counts as failure: the box is shown and the grid
                // keeps whatever it was bound to before.
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Null and zero-length arrays both take the else branch, so a query that succeeds
                // with no records neither clears the list nor rebinds the grid.
                if (m_objInhabitantArr != null && m_objInhabitantArr.Length > 0)
                {
                    if (m_lstInhabitant == null)
                        m_lstInhabitant = new List<clsInhabitantRecordsList_VO>();
                    // Clearing before copying keeps a single list instance across reloads without
                    // piling up old rows; for 3 returned records the list ends with exactly 3, in
                    // array order.
                    m_lstInhabitant.Clear();
                    for (int i = 0; i < m_objInhabitantArr.Length; i++)
                    {
                        m_lstInhabitant.Add(m_objInhabitantArr[i]);
                    }
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Rebinding happens only after a successful query that returned records.
                m_mthBindingSource();
            }
        }
        //绑定源
        internal void m_mthBindingSource()
        {
            // A new binding list is built on every call and assigned as the grid's DataSource,
            // replacing the previous binding, with the same items in the same order as
            // m_lstInhabitant.
            clsSortableBindingList<clsInhabitantRecordsList_VO> _BindingList = new clsSortableBindingList<clsInhabitantRecordsList_VO>();
            // While m_lstInhabitant is still null the grid is bound to an empty list and shows no
            // rows.
            if (m_lstInhabitant != null)
            {
                for (int i = 0; i < m_lstInhabitant.Count; i++)
                {
                    _BindingList.Add(m_lstInhabitant[i]);
                }
            }
            m_objView.m_dgvInhabitantHealthRecordsList.DataSource = _BindingList;
        }
        //--------2、过敏史
        internal void m_mthGetAllergicInfo()
        {
            // The list view is emptied before querying, so after a failed or empty query it stays
            // blank instead of showing the previous load.
            m_objView.m_listAllergic.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetAllergicsRecordArr(out m_objAllergicArr) <= 0)
            {
                MessageBox.Show("获取过敏信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Null and zero-length arrays are handled alike: the information box is shown and
                // nothing is drawn.
                if (m_objAllergicArr != null && m_objAllergicArr.Length > 0)
                {
                    // A fresh list is built on every successful load and filled from the array in
                    // its original order.
                    m_lstAllergic = new List<clsAllergicRecordsList_VO>();
                        m_lstAllergic.AddRange(m_objAllergicArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The list view and tab page are read straight from the view's public controls.
                m_mthShowAllergicToList(m_lstAllergic, m_objView.m_listAllergic, m_objView.tabControl1.TabPages[2]);
            }
        }

        //个想存档-列表形式呈现出来
        internal void m_mthShowAllergicToList(List<clsAllergicRecordsList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // The try covers the whole fill, so an exception while reading record fields is shown
            // in a message box titled for this list rather than escaping to the caller.
            try
            {

                if (p_ListView == null)
                    return;

                // BeginUpdate holds back redrawing until EndUpdate in the finally block, which
                // runs even on the early return for an empty list.
                p_ListView.BeginUpdate();
                // Cleared here as well as in the Get method, because this method can be called on
                // its own with any list.
                p_ListView.Items.Clear();
                // A null or empty list leaves the view cleared with no rows.
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsAllergicRecordsList_VO p_objInfo;
                // Items are built into an array sized to the list and then added with a single
                // AddRange call.
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // The first cell is the 1-based row number (i + 1, so the third record shows
                    // "3"); the other nine cells follow in the order written and land in the
                    // view's columns by position, with date values placed as they arrive.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strINHABITANTCODE_CHR,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strHOMEADDRESS_VCHR,
                            p_objInfo.M_strALLERGICREMEDY_VCHR,
                            p_objInfo.M_strALLERGICDATE_DAT,
                            p_objInfo.M_strREMARK_VCHR
                        });
                    // Tag keeps the record object itself, so code handling a selected item can get
                    // back the full record without a lookup.
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // The item's Name is its key for ListView keyed access such as Items[key] or
                    // ContainsKey; here it is the M_lngSeqId_int value as text.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSeqId_int.ToString();
                                    }
                // All items are added in one call, while redrawing is still suspended.
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                // The caption names the list, so the user can tell which tab failed.
                MessageBox.Show(Err.Message, "居民健康档案列表--过敏史列表", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        //--------3、个人疾病史
        internal void m_mthGetMemberMedicalInfo()
        {
            // As with allergies, the disease list view is emptied first, so a failed or empty
            // query leaves it blank.
            m_objView.m_listDisease.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetMemberMedicalArr(out m_objMemberMedicalArr) <= 0)
            {
                MessageBox.Show("获取过敏信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // An empty or null array shows the information box and returns before anything is
                // drawn.
                if (m_objMemberMedicalArr != null && m_objMemberMedicalArr.Length > 0)
                {
                    // A new list replaces the previous one on every successful non-empty load.
                    m_lstMemberMedical = new List<clsMemberMedicalList_VO>();
                    m_lstMemberMedical.AddRange(m_objMemberMedicalArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Records go to the disease list view on the fourth tab page (index 3).
                m_mthShowMemberMedicalToList(m_lstMemberMedical, m_objView.m_listDisease, m_objView.tabControl1.TabPages[3]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowMemberMedicalToList(List<clsMemberMedicalList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                // Redrawing stays suspended until the finally block, as in the allergy list.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsMemberMedicalList_VO p_objInfo;
                // One ListViewItem per record, gathered in an array for a single AddRange.
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Thirteen cells: the 1-based row number, then the record fields in the order
                    // written, matched to the view's columns by position.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strInhabitantCode_chr,
                            p_objInfo.M_strInhabitantName,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strDiseaseName_vchr,
                            p_objInfo.M_strDiseaseICD_vchr,
                            p_objInfo.M_strHappenDate_dat,
                            p_objInfo.M_strHealDate_dat,
                            p_objInfo.M_strHealEffect_vchr,
                            p_objInfo.M_strDIAGNOSEHJALRIRIA_VCHR,
                            p_objInfo.M_strRemark_vchr
                        });
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // Keyed by the M_lngSeqId_int value so items can be found through the
                    // collection's key lookup.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                // Exceptions raised while building the rows are reported here; the finally block
                // still ends the update.
                MessageBox.Show(Err.Message, "个人疾病史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        //--------4、个人手术史
        internal void m_mthGetOperationHistoryInfo()
        {
            // Cleared before querying, so stale operation rows never remain after a failed or
            // empty query.
            m_objView.m_listOperationHistory.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetOperationHistoryArr(out objOperationHistoryArr) <= 0)
            {
                MessageBox.Show("获取过敏信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Only a non-null array with at least one element goes on to be displayed.
                if (objOperationHistoryArr != null && objOperationHistoryArr.Length > 0)
                {
                    m_lstOperationHistory = new List<clsOperationHistoryList_VO>();
                    m_lstOperationHistory.AddRange(objOperationHistoryArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The operation list view is filled with the freshly built list.
                m_mthShowOperationHistoryToList(m_lstOperationHistory, m_objView.m_listOperationHistory, m_objView.tabControl1.TabPages[4]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowOperationHistoryToList(List<clsOperationHistoryList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsOperationHistoryList_VO p_objInfo;
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Nine cells, beginning with the 1-based row number; the rest map to columns
                    // by position.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strINHABITANTCODE_VCHR,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strOPERATIONNAME_VCHR,
                            p_objInfo.M_strOPERATIONDATE_DAT,
                            p_objInfo.M_strOPERATIONADDRESS_VCHR
                        });
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // This record type exposes its key as M_lngSEQID_INT, which becomes the item's
                    // Name for keyed lookups.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "个人手术史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit from the try, including the early return for an empty list,
                // so the control redraws again.
                p_ListView.EndUpdate();
            }
        }

        //--------5、个人外伤史
        internal void m_mthGetWoundHistoryInfo()
        {
            // Cleared before querying, so the wound list shows nothing after a failed or empty
            // query.
            m_objView.m_lsvWoundHistory.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetWoundHistoryArr(out objWoundHistoryArr) <= 0)
            {
                MessageBox.Show("获取外伤信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // A null or empty array leads to the information box and no drawing.
                if (objWoundHistoryArr != null && objWoundHistoryArr.Length > 0)
                {
                    // A new list is built from the array on each successful non-empty load.
                    m_lstWoundHistory = new List<clsWoundHistoryList_VO>();
                    m_lstWoundHistory.AddRange(objWoundHistoryArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Records go to the wound list view on the sixth tab page (index 5).
                m_mthShowWoundHistoryToList(m_lstWoundHistory, m_objView.m_lsvWoundHistory, m_objView.tabControl1.TabPages[5]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowWoundHistoryToList(List<clsWoundHistoryList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsWoundHistoryList_VO p_objInfo;
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Nine cells: the 1-based row number followed by the record fields in the
                    // order written.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strINHABITANTCODE_VCHR,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strWOUNDNAME_VCHR,
                            p_objInfo.M_strWOUNDDATE_DAT,
                            p_objInfo.M_strREMARK_VCHR
                        });
                    // The record object rides on the item so later handlers can read any of its
                    // fields.
                    p_lsvItemArr[i].Tag = p_objInfo;
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                // The caption identifies the wound list in the error box.
                MessageBox.Show(Err.Message, "个人外伤史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        //--------6、个人输血史
        internal void m_mthGetBloodHistoryInfo()
        {
            // Cleared first, so a failed or empty blood-history query leaves the view blank.
            m_objView.m_listBloodHistory.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetBloodHistoryArr(out objBloodHistoryArr) <= 0)
            {
                MessageBox.Show("获取外伤信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Only a non-empty array reaches the display step.
                if (objBloodHistoryArr != null && objBloodHistoryArr.Length > 0)
                {
                    // Replaced, not reused, on each successful non-empty load.
                    m_lstBloodHistory = new List<clsBloodHistoryList_VO>();
                    m_lstBloodHistory.AddRange(objBloodHistoryArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Here the tab page is looked up by its name rather than by position.
                m_mthShowBloodHistoryToList(m_lstBloodHistory, m_objView.m_listBloodHistory, m_objView.tabControl1.TabPages["tabPage6"]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowBloodHistoryToList(List<clsBloodHistoryList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsBloodHistoryList_VO p_objInfo;
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Nine cells, the 1-based row number first, mapped to columns by position.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strINHABITANTCODE_VCHR,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strBLOODREASON_VCHR,
                            p_objInfo.M_strBLOODDATE_DAT,
                            p_objInfo.M_strBLOODADDRESS_VCHR
                        });
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // Name holds the M_lngSEQID_INT value so the item can be found by key.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "个人输血史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Ends the update batch on every exit path.
                p_ListView.EndUpdate();
            }
        }

        //--------7、个人家族史
        internal void m_mthGetFamilyMedicalInfo()
        {
            // Cleared before querying, so old family rows never linger after a failed or empty
            // query.
            m_objView.m_lsvFamilyHistory.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetFamilyMedicalArr(out objFamilyMedicalArr) <= 0)
            {
                MessageBox.Show("获取家族信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Null or empty arrays stop here after the information box.
                if (objFamilyMedicalArr != null && objFamilyMedicalArr.Length > 0)
                {
                    // Built fresh from the array on each successful non-empty load.
                    m_lstFamilyMedical = new List<clsFamilyMedicalList_VO>();
                    m_lstFamilyMedical.AddRange(objFamilyMedicalArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The family list view and a tab page from the view are passed on with the new
                // list.
                m_mthShowFamilyMedicalToList(m_lstFamilyMedical, m_objView.m_lsvFamilyHistory, m_objView.tabControl1.TabPages[7]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowFamilyMedicalToList(List<clsFamilyMedicalList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsFamilyMedicalList_VO p_objInfo;
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Eight cells, the fewest of any list here: the 1-based row number followed by
                    // the record fields in the order written.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strINHABITANTCODE_CHR,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strRELATION_VCHR,
                            p_objInfo.M_strDISEASENAME_VCHR
                        });
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // Keyed by the M_lngSEQID_INT value for lookups through the item collection.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                // The caption names the family list in the error box.
                MessageBox.Show(Err.Message, "个人家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                p_ListView.EndUpdate();
            }
        }

        //--------8、个人行为习惯
        internal void m_mthGetHabitRecordsInfo()
        {
            // Cleared before querying, so the habit list is blank after a failed or empty query.
            m_objView.m_lsvHabitRecord.Items.Clear();
            int Flag = 0;
            //---------------进行获取值对象的调用----------------
            if (m_objDomain.m_lngGetHabitRecordsArr(out objHabitRecordsArr) <= 0)
            {
                MessageBox.Show("获取行为习惯信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {

                // Only a non-empty array goes on to be displayed.
                if (objHabitRecordsArr != null && objHabitRecordsArr.Length > 0)
                {
                    // A new list is built from the array on every successful non-empty load.
                    m_lstHabitRecord = new List<clsHabitRecordsList_VO>();
                    m_lstHabitRecord.AddRange(objHabitRecordsArr);
                }
                else
                {
                    if (Flag == 1)
                        return;
                    else
                        MessageBox.Show("没有找到相关记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The habit list view is filled with the freshly built list.
                m_mthShowHabitRecordToList(m_lstHabitRecord, m_objView.m_lsvHabitRecord, m_objView.tabControl1.TabPages[7]);
            }
        }
        //个想存档-列表形式呈现出来
        internal void m_mthShowHabitRecordToList(List<clsHabitRecordsList_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            try
            {

                if (p_ListView == null)
                    return;

                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                    return;
                clsHabitRecordsList_VO p_objInfo;
                ListViewItem[] p_lsvItemArr = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objInfo = p_objList[i];

                    // Eleven cells: the 1-based row number first, then the habit fields in the
                    // order written, matched to the view's columns by position.
                    p_lsvItemArr[i] = new ListViewItem(
                        new string[] {
                            Convert.ToString(i+1),
                            p_objInfo.M_strCommunityName_vchr,
                            p_objInfo.M_strInhabitantCode_chr,
                            p_objInfo.M_strINHABITANTNAME_VCHR,
                            p_objInfo.M_strPATIENTCARDID_CHR,
                            p_objInfo.M_strSEX_VCHR,
                            p_objInfo.M_strHabitTpye,
                            p_objInfo.M_strHabitName,
                            p_objInfo.M_strStartdate_dat,
                            p_objInfo.M_strEnddate_dat,
                            p_objInfo.M_strRemark_vchr
                        });
                    p_lsvItemArr[i].Tag = p_objInfo;
                    // This record type uses M_lngSeqId_int as its key, stored as the item's Name.
                    p_lsvItemArr[i].Name = p_objInfo.M_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(p_lsvItemArr);
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message, "个人家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every exit from the try, so the habit list always resumes redrawing.
                p_ListView.EndUpdate();
            }
        }

    }
}
