/*
 * Drives the newborn home-visit and child health-check form. A resident is picked through the
 * query dialog, the form is reset and filled from that resident, and both visit histories are
 * loaded through m_objDomain into parallel arrays, lists and list views. Saving turns controls
 * into VO fields: radio groups become small integer or one-character codes, and check-box groups
 * become fixed-length strings of '0' and '1'; the display methods turn those codes back into
 * checked controls. The seq id kept in each history list view's Tag decides whether a save inserts
 * or updates and which record a delete removes, and the Tag goes back to null whenever the form
 * returns to a new record. Weight and length are also graded against a standards table that is
 * loaded when the controller is built.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 新生儿家访记录的控制器
    /// </summary>
    public class clsCtl_NewbornHomeVisitRecord : clsController_Base
    {
        /// <summary>
        /// The form this controller reads and writes. Every clear, display and read method below
        /// touches its controls directly, so the control names used here must exist on the view
        /// passed to the constructor.
        /// </summary>
        private ctlNewbornHomeVisitRecord m_objView;
        /// <summary>
        /// Data-access object behind every load, save, update and delete. Each of its calls returns
        /// a long, and throughout this class a value above zero is treated as success while zero or
        /// below leads to a message box.
        /// </summary>
        private clsDcl_NewbornHomeVisitRecord m_objDomain;
        /// <summary>
        /// Base info of the child currently on the form. It stays null until m_mthGetBaseInfo
        /// accepts a pick, and the history loads, m_mthSave and m_mthDelete all return at once
        /// while it is null.
        /// </summary>
        internal CommunitySystemVO.clsInhabitantBaseInfo_VO m_objInhabitantBase;
        /// <summary>
        /// Home-visit history as an array. A successful insert rebuilds it with the new record
        /// first, a delete rebuilds it from the list, and a new child sets it to null, so it
        /// follows m_listNewbornHomeVisit in content and order.
        /// </summary>
        internal clsNewbornHomeVisitRecord_VO[] m_objNewbornHomeVisitRecordVOArr;
        /// <summary>
        /// The list drawn into m_lsvHistoryRecord. Every insert, update and delete changes this
        /// list first and then redraws the list view from it, and seq-id lookups for update and
        /// delete search this list.
        /// </summary>
        internal List<clsNewbornHomeVisitRecord_VO> m_listNewbornHomeVisit;
        /// <summary>
        /// Child health-check history as an array. It is kept in step with m_ListChildHealthCheck
        /// the same way as the home-visit array: new records are put first, and after a delete it
        /// is rebuilt with ToArray.
        /// </summary>
        internal clsChildHealthChecked_VO[] m_objChildHealthCheckedVOArr;
        /// <summary>
        /// The list drawn into m_lsvHistroyRecords. Updates replace entries in place, deletes
        /// remove by the index found through m_intFindListIndex, and m_mthClearChildHealthCheck
        /// does not read it.
        /// </summary>
        internal List<clsChildHealthChecked_VO> m_ListChildHealthCheck;
        /// <summary>
        /// Dictionary rows for the two table ids requested in m_mthGetDict. It is empty until that
        /// method has run, and on a failed load it holds whatever the domain call left in it.
        /// </summary>
        internal DataTable m_dtbDictTable;
        /// <summary>
        /// Employee rows filled by m_mthGetDict in the same pass as the dictionary. A failed
        /// employee load only shows a message and does not stop the dictionary result from being
        /// used.
        /// </summary>
        internal DataTable m_dtbEmployeeTable;
        /// <summary>
        /// Growth standards loaded in the constructor. The appraise methods filter it on the
        /// monthage, sex and type columns and read fsd2 and zsd2 from the first matching row as the
        /// lower and upper grading bounds.
        /// </summary>
        internal DataTable m_dtChildAppraise;
        /// <summary>
        /// Father chosen through m_mthGetParentsBaseInfo in mode 4. It is set back to null whenever
        /// a new child is loaded, so a pick never carries over to another child, and it is handed
        /// to the domain on every home-visit save.
        /// </summary>
        internal CommunitySystemVO.clsInhabitantRecord_VO m_objFatherInhabitantVO = null;
        /// <summary>
        /// Mother chosen through m_mthGetParentsBaseInfo in mode 2. It follows the same lifetime as
        /// the father pick and is compared by m_blnMotherInfo and m_blnParentsInfo before a
        /// home-visit save.
        /// </summary>
        internal CommunitySystemVO.clsInhabitantRecord_VO m_objMotherInhabitantVO = null;

        #region 构造方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objView">对应的视图句柄</param>
        public clsCtl_NewbornHomeVisitRecord(ctlNewbornHomeVisitRecord p_objView)
        {
            // The view is stored before any other step so that later calls made on this controller
            // can reach its controls.
            m_objView = p_objView;
            // The domain object must exist before the next call, which reads the growth standards
            // through it.
            m_objDomain = new clsDcl_NewbornHomeVisitRecord();
            // The standards are loaded right away. If that load fails, its message box appears
            // while the controller is still being built, before the form is shown.
            m_mthGetDataTableChildAppraise();
        }
        #endregion

        #region 数据字典
        /// <summary>
        /// Loads the dictionary and employee tables. Both loads are tried even when the first one
        /// fails, and a failure only shows an information box, so callers cannot tell from this
        /// method whether the tables are usable.
        /// </summary>
        public void m_mthGetDict()
        {
            // The two dictionary table ids are requested together in one domain call, and all
            // their rows end up in the single m_dtbDictTable.
            int[] p_intTableID = new int[]
					{
						17,
						25
					};

            // A non-positive result is reported, but execution goes on to the employee load.
            long lngRes = m_objDomain.m_lngGetDictInfo(p_intTableID, out m_dtbDictTable);
            if (lngRes <= 0)
                System.Windows.Forms.MessageBox.Show("数据字典获取失败", "新生儿家庭访视记录",
                              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // The employee load runs regardless of the dictionary result above.
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (lngRes <= 0)
                System.Windows.Forms.MessageBox.Show("员工信息获取失败", "新生儿家庭访视记录",
                              System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

        }
        #endregion

        #region 根据调用的视图，返回相应的居民信息数据
        /// <summary>
        /// 根据调用的视图，返回相应的居民信息数据
        /// </summary>
        public void m_mthGetBaseInfo()
        {
            // Opens the resident query dialog in mode 1. Only a Yes result goes on; any other way
            // of closing the dialog leaves the current child, both histories and every form field
            // untouched.
            frmInhabitantQuery frmQuery = new frmInhabitantQuery();
            frmQuery.M_intInhabitantType = 1;
            // Everything below runs only for a Yes result. The dialog object is not reused after
            // this method returns.
            if (frmQuery.ShowDialog() == DialogResult.Yes)
            {
                CommunitySystemVO.clsInhabitantBaseInfo_VO p_objVO = new clsInhabitantBaseInfo_VO();
                // A Yes with no selection, or with a selection that has no resident code, ends
                // here. No field has been cleared yet, so the form still shows the previous child.
                if (frmQuery.objSelectInhabitantVO == null ||
                    string.IsNullOrEmpty(frmQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                {
                    return;
                }
                // The full resident record is kept on the view. The parent-change checks read its
                // father and mother fields, and the save paths write back into it after a
                // successful save.
                m_objView.m_objCurrentInhabitantVO = frmQuery.objSelectInhabitantVO;
                // The chosen resident is copied field by field into a fresh base-info VO. Both the
                // family address and the link address are taken from the same home-address field.
                p_objVO.m_strInhabitantID = frmQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR;
                p_objVO.m_strInhabitantName = frmQuery.objSelectInhabitantVO.m_strINHABITANTNAME_VCHR;
                p_objVO.m_strFamilyAddress = frmQuery.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                // The birth date is turned into text here, for example month 3 and day 5 become
                // "03月05日" after the four-digit year, and the text is shown unchanged by
                // m_mthDisplyInhabitantBaseInfo.
                p_objVO.m_strBirthday = frmQuery.objSelectInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                p_objVO.m_strFamilyCode = frmQuery.objSelectInhabitantVO.m_strFAMILYCODE_CHR;
                p_objVO.m_strSex = frmQuery.objSelectInhabitantVO.m_strSEX_VCHR;
                p_objVO.m_strPhoneNum = frmQuery.objSelectInhabitantVO.m_strPHONENUMBER_VCHR;
                p_objVO.m_strWorkPlace = frmQuery.objSelectInhabitantVO.m_strWORKPLACE_VCHR;
                p_objVO.m_strLinkAddress = frmQuery.objSelectInhabitantVO.m_strHOMEADDRESS_VCHR;
                p_objVO.m_strIDcard_vchr = frmQuery.objSelectInhabitantVO.m_strIDCARD_VCHR;
                p_objVO.m_strPatientCardID = frmQuery.objSelectInhabitantVO.m_strPATIENTCARDID_CHR;
                p_objVO.m_strFatherName = frmQuery.objSelectInhabitantVO.m_strFATHERNAME_VCHR;
                p_objVO.m_strFatherCode_vchr = frmQuery.objSelectInhabitantVO.m_strFATHERCODE_VCHR;
                p_objVO.m_strFatherEmployer = frmQuery.objSelectInhabitantVO.m_strFATHEREMPLOYER;
                p_objVO.m_strFatherOccupation = frmQuery.objSelectInhabitantVO.m_strFATHEROCCUPATION;
                p_objVO.m_strFatherOfficephone = frmQuery.objSelectInhabitantVO.m_strFATHEROFFICEPHONE;
                p_objVO.m_strFatherbirth = frmQuery.objSelectInhabitantVO.m_strFATHERBIRTH;
                p_objVO.m_strMotherName = frmQuery.objSelectInhabitantVO.m_strMOTHERNAME_VCHR;
                p_objVO.m_strMotherCode_vchr = frmQuery.objSelectInhabitantVO.m_strMOTHERCODE_VCHR;
                p_objVO.m_strMotheremployer = frmQuery.objSelectInhabitantVO.m_strMOTHEREMPLOYER;
                p_objVO.m_strMotheroccupation = frmQuery.objSelectInhabitantVO.m_strMOTHEROCCUPATION;
                p_objVO.m_strMotherofficephone = frmQuery.objSelectInhabitantVO.m_strMOTHEROFFICEPHONE;
                p_objVO.m_strMotherbirth = frmQuery.objSelectInhabitantVO.m_strMOTHERBIRTH;

                // The view's current resident id is replaced when it is empty or differs from the
                // pick. When it already matches, it is left as it is.
                if (string.IsNullOrEmpty(m_objView.m_strCurrentInhabitantID) || m_objView.m_strCurrentInhabitantID != p_objVO.m_strInhabitantID)
                {
                    m_objView.m_strCurrentInhabitantID = p_objVO.m_strInhabitantID;
                }

                if (p_objVO != null)
                {
                    // The reset order matters. Lists and arrays are emptied first, then the form
                    // and both list views are cleared and their Tags set to null, and only then is
                    // the new child shown and loaded. Both histories are reset even if the same
                    // child is picked again.
                    if (m_ListChildHealthCheck != null)
                    {
                        m_ListChildHealthCheck.Clear();
                    }
                    if (m_listNewbornHomeVisit != null)
                    {
                        m_listNewbornHomeVisit.Clear();
                    }
                    // The arrays are set to null and not just emptied, so a save on the new child
                    // builds a fresh one-element array rather than prepending to the previous
                    // child's records.
                    m_objNewbornHomeVisitRecordVOArr = null;
                    m_objChildHealthCheckedVOArr = null;
                    // Mode 1 blanks the parent fields together with every home-visit field,
                    // because the parents' details are refilled from the new child's record just
                    // below.
                    m_mthClearHomeVisitRecord(1);
                    m_mthClearChildHealthCheck();
                    // A null Tag puts both tabs into new-record mode, so the next save inserts
                    // instead of updating a record that belonged to the previous child.
                    m_objView.m_lsvHistoryRecord.Tag = null;
                    m_objView.m_lsvHistoryRecord.Items.Clear();
                    m_objView.m_lsvHistroyRecords.Tag = null;
                    m_objView.m_lsvHistroyRecords.Items.Clear();
                    // The base info must be stored before the two history loads, because both read
                    // m_strInhabitantID from this field and return at once while it is null.
                    m_objInhabitantBase = p_objVO;
                    m_mthDisplyInhabitantBaseInfo(m_objInhabitantBase);
                    // When the child has no records, these loads leave the already-cleared lists
                    // and list views empty. A failed load shows a message instead.
                    m_mthGetNewbornHomeVisitRecord();
                    m_mthGetChildHealthCheck();
                    // The parent picks are dropped after loading, so a parent chosen for the
                    // previous child can never be saved against this one.
                    m_objFatherInhabitantVO = null;
                    m_objMotherInhabitantVO = null;
                }
            }
        }
        #endregion

        #region 当前调用的视图是新生儿家访记录时，用来获取父亲或母亲的联系方式
        /// <summary>
        /// Lets the user pick a parent through the query dialog. Mode 2 stores the pick as the
        /// mother and mode 4 as the father; any other mode shows the dialog but keeps nothing.
        /// Cancelling, or picking without a resident code, keeps the earlier pick.
        /// </summary>
        internal void m_mthGetParentsBaseInfo(int p_intInhabitantType)
        {
            frmInhabitantQuery frmQuery = new frmInhabitantQuery();
            frmQuery.M_intInhabitantType = p_intInhabitantType;
            if (frmQuery.ShowDialog() == DialogResult.Yes)
            {
                // The check for an empty selection comes before either assignment, so an invalid
                // pick never replaces a valid earlier one.
                if (frmQuery.objSelectInhabitantVO == null ||
                string.IsNullOrEmpty(frmQuery.objSelectInhabitantVO.m_strINHABITANTCODE_CHR))
                {
                    return;
                }
                if (p_intInhabitantType == 2)
                {
                    // Only the picked record is kept here. The form's parent text boxes are not
                    // filled by this method.
                    m_objMotherInhabitantVO = frmQuery.objSelectInhabitantVO;
                }
                else if (p_intInhabitantType == 4)
                {
                    m_objFatherInhabitantVO = frmQuery.objSelectInhabitantVO;
                }
            }
            // On the normal path the dialog is disposed after the pick has been copied out, and
            // the local reference is then cleared.
            frmQuery.Dispose();
            frmQuery = null;
        }
        #endregion

        #region 获取居民的新生儿历史记录
        /// <summary>
        /// 获取居民的历史记录
        /// </summary>
        public void m_mthGetNewbornHomeVisitRecord()
        {
            // Loads the home-visit history of the current child. On success with at least one
            // record, the list is replaced and the list view redrawn. On success with no records,
            // the list and list view are left unchanged; m_mthGetBaseInfo has already emptied them
            // before this call. A failed load only shows a message.
            if (m_objInhabitantBase == null) return;
            // The out parameter replaces the array field whatever the result, so after a failure
            // the array holds whatever the domain left in it.
            long lngRes = m_objDomain.m_lngGetNewbornHomeVisitRecord(m_objInhabitantBase.m_strInhabitantID, out m_objNewbornHomeVisitRecordVOArr);
            if (lngRes > 0)
            {
                if (m_objNewbornHomeVisitRecordVOArr != null)
                {
                    int intLength = m_objNewbornHomeVisitRecordVOArr.Length;
                    if (intLength > 0)
                    {
                        // The list is created on first use and otherwise emptied, so repeated
                        // loads never append duplicates of the same records.
                        if (m_listNewbornHomeVisit == null)
                        {
                            m_listNewbornHomeVisit = new List<clsNewbornHomeVisitRecord_VO>();
                        }
                        else
                        {
                            m_listNewbornHomeVisit.Clear();
                        }
                        // AddRange copies the references in array order, so the array and the list
                        // share the same VO objects until a save or delete rebuilds one of them.
                        m_listNewbornHomeVisit.AddRange(m_objNewbornHomeVisitRecordVOArr);
                        // The base info is passed on, but the list-view method does not use it;
                        // only the list and the target view decide what is drawn.
                        m_mthShowToListView(m_listNewbornHomeVisit, m_objInhabitantBase, m_objView.m_lsvHistoryRecord);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("获取新生儿家庭访视历史记录失败", "新生儿家庭访视",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 获取儿童健康检查记录
        /// </summary>
        public void m_mthGetChildHealthCheck()
        {
            // Loads the child health-check history the same way as the home-visit history: the
            // list is replaced only when at least one record comes back, and a failure shows a
            // message box.
            if (m_objInhabitantBase == null) return;
            // The domain fills the array field directly, so it reflects this call even when no
            // list update follows.
            long lngRes = m_objDomain.m_lngGetChildHealthRecords(m_objInhabitantBase.m_strInhabitantID, out m_objChildHealthCheckedVOArr);
            if (lngRes > 0)
            {
                if (m_objChildHealthCheckedVOArr != null)
                {
                    int intLength = m_objChildHealthCheckedVOArr.Length;
                    if (intLength > 0)
                    {
                        if (m_ListChildHealthCheck == null)
                        {
                            m_ListChildHealthCheck = new List<clsChildHealthChecked_VO>();
                        }
                        else
                        {
                            m_ListChildHealthCheck.Clear();
                        }
                        // The shared VO objects mean that editing an array entry would also change
                        // the list entry, since both hold the same reference.
                        m_ListChildHealthCheck.AddRange(m_objChildHealthCheckedVOArr);
                        // The check history is drawn into the second list view, whose Tag marks
                        // the check being edited.
                        m_mthShowToListView(m_ListChildHealthCheck, m_objInhabitantBase, m_objView.m_lsvHistroyRecords);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("获取新生儿家庭访视历史记录失败", "新生儿家庭访视",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 页面信息的清除
        /// <summary>
        /// 新生儿家庭访视的基本信息清除
        /// </summary>
        public void m_mthClearbaseInfo()
        {
            // Resets only the identity boxes of the child. Parent and visit fields are left to
            // m_mthClearHomeVisitRecord, and the patient card box is not touched here.
            m_objView.m_txtInhabitantID.Text = "";
            m_objView.m_txtChieldName.Text = "";
            m_objView.m_txtSex.Text = "";
            m_objView.m_txtIdCardNo.Text = "";
            // The birth date box gets the underscore placeholder instead of an empty string, the
            // same placeholder the other date boxes in this class are given when cleared.
            m_objView.m_txtBirthDay.Text = "____年__月__日";
            m_objView.m_txtHomeAddress.Text = "";
        }

        /// <summary>
        /// 新生儿家庭访视的清除
        /// </summary>
        public void m_mthClearHomeVisitRecord(int p_intType)
        {
            // Mode 1 blanks parents and every visit field, mode 0 fills defaults for a new visit,
            // and mode 2 blanks the visit fields but keeps the parents. Any other value changes
            // nothing. Mode 1 is tested in its own if, and modes 0 and 2 share an if/else-if, so
            // at most one branch runs for a given value.
            if (p_intType == 1)
            {
                // The parent name, job, work unit, phone and birth date boxes are cleared only in
                // mode 1. This is the one difference from mode 2.
                m_objView.m_txtFatherName.Text = "";
                m_objView.m_txtFatherWork.Text = "";
                m_objView.m_txtFatherWorkUnit.Text = "";
                m_objView.m_txtFatherPhone.Text = "";
                m_objView.m_dtpFatherBirthDay.Text = "____年__月__日";
                m_objView.m_txtMotherName.Text = "";
                m_objView.m_txtMotherWork.Text = "";
                m_objView.m_txtMotherWorkUnit.Text = "";
                m_objView.m_txtMotherPhone.Text = "";
                m_objView.m_dtpMotherBirthDay.Text = "____年__月__日";
                // Each radio button is unchecked one by one, because unchecking one button never
                // checks another, so the whole group ends up with no answer.
                m_objView.m_rdb_WYFS_CMR.Checked = false;
                m_objView.m_rdb_WYFS_HH.Checked = false;
                m_objView.m_rdb_WYFS_RG.Checked = false;
                m_objView.m_txt_TW.Text = "";
                m_objView.m_txt_HXPL.Text = "";
                m_objView.m_txt_ML.Text = "";
                m_objView.m_rdb_MS_HR.Checked = false;
                m_objView.m_rdb_MS_HRAN.Checked = false;
                m_objView.m_rdb_MS_QT.Checked = false;
                m_objView.m_txt_QX1.Text = "";
                m_objView.m_txt_QX2.Text = "";
                m_objView.m_rdb_QX_ZC.Checked = false;
                m_objView.m_rdb_QX_PL.Checked = false;
                m_objView.m_rdb_QX_AX.Checked = false;
                m_objView.m_rdb_QX_QT.Checked = false;
                m_objView.m_rdb_Y_WJYC.Checked = false;
                m_objView.m_rdb_Y_YC.Checked = false;
                m_objView.m_rdb_SZHDD_WJYC.Checked = false;
                m_objView.m_rdb_SZHDD_YC.Checked = false;
                m_objView.m_rdb_E_WJYC.Checked = false;
                m_objView.m_rdb_E_YC.Checked = false;
                m_objView.m_rdb_JBBK_WJYC.Checked = false;
                m_objView.m_rdb_JBBK_YC.Checked = false;
                m_objView.m_rdb_B_WJYC.Checked = false;
                m_objView.m_rdb_B_YC.Checked = false;
                m_objView.m_rdb_PF_WJYC.Checked = false;
                m_objView.m_rdb_PF_SZ.Checked = false;
                m_objView.m_rdb_PF_ML.Checked = false;
                m_objView.m_rdb_PF_HR.Checked = false;
                m_objView.m_rdb_PF_QT.Checked = false;
                m_objView.m_rdb_KQ_WJYC.Checked = false;
                m_objView.m_rdb_KQ_YC.Checked = false;
                m_objView.m_rdb_GM_WJYC.Checked = false;
                m_objView.m_rdb_GM_YC.Checked = false;
                m_objView.m_rdb_XF_WJYC.Checked = false;
                m_objView.m_rdb_XF_YC.Checked = false;
                m_objView.m_rdb_WSZQ_WJYC.Checked = false;
                m_objView.m_rdb_WSZQ_YC.Checked = false;
                m_objView.m_rdb_FB_WJYC.Checked = false;
                m_objView.m_rdb_FB_YC.Checked = false;
                m_objView.m_rdb_JZ_WJYC.Checked = false;
                m_objView.m_rdb_JZ_YC.Checked = false;
                m_objView.m_rdb_QD_WT.Checked = false;
                m_objView.m_rdb_QD_TL.Checked = false;
                m_objView.m_rdb_QD_QBYSC.Checked = false;
                m_objView.m_rdb_QD_QT.Checked = false;
                m_objView.m_rdb_ZZ_W.Checked = false;
                m_objView.m_rdb_ZZ_Y.Checked = false;
                // The four routine guidance boxes are cleared here, and mode 0 ticks them again.
                m_objView.m_chk_ZD_WYZD.Checked = false;
                m_objView.m_chk_ZD_MRWY.Checked = false;
                m_objView.m_chk_ZD_HLZD.Checked = false;
                m_objView.m_chk_ZD_JBYFZD.Checked = false;
                // Record and next-visit dates go back to the placeholder text. The read path
                // treats only the space-filled mask text as an empty date.
                m_objView.m_dtpRecordDate.Text = "____年__月__日";
                m_objView.m_txtNextPlace.Text = "";
                m_objView.m_dtpNextTime.Text = "____年__月__日";
                m_objView.m_txtBornWeeks.Text = "";
                m_objView.m_rdb_MotherIll_TNB.Checked = false;
                m_objView.m_rdb_MotherIll_RCQGXY.Checked = false;
                m_objView.m_rdb_MotherIll_QT.Checked = false;
                m_objView.m_txt_MotherIll_QT.Text = "";
                m_objView.m_txtName.Text = "";
                m_objView.m_rdb_CSQK_SC.Checked = false;
                m_objView.m_rdb_CSQK_TX.Checked = false;
                m_objView.m_rdb_CSQK_CQ.Checked = false;
                m_objView.m_rdb_CSQK_CQ.Checked = false;
                m_objView.m_rdb_CSQK_PG.Checked = false;
                m_objView.m_rdb_CSQK_SDT.Checked = false;
                m_objView.m_rdb_CSQK_TW.Checked = false;
                m_objView.m_rdb_CSQK_QT.Checked = false;
                m_objView.m_txt_CSQK_QT.Text = "";
                m_objView.m_rdbXSEZX_W.Checked = false;
                m_objView.m_rdbXSEZX_Y.Checked = false;
                m_objView.m_rdbXSEZX_Y_Q.Checked = false;
                m_objView.m_rdbXSEZX_Y_Z.Checked = false;
                m_objView.m_rdbXSEZX_Y_ZH.Checked = false;
                m_objView.m_rdb_SFJX_W.Checked = false;
                m_objView.m_rdb_SFJX_Y.Checked = false;
                m_objView.m_txt_SFJX_Y.Text = "";
                m_objView.m_rdb_XSETL_TG.Checked = false;
                m_objView.m_rdb_XSETL_WTG.Checked = false;
                m_objView.m_rdb_XSETL_WSC.Checked = false;
                m_objView.m_txtXSECSTC.Text = "";
                m_objView.m_txt_CSSC.Text = "";
                m_objView.m_rdbJBSC_Y.Checked = false;
                m_objView.m_txtJBSC_JG.Text = "";
                m_objView.m_rdbJBSC_N.Checked = false;
                m_objView.m_rdbSWMSC_Y.Checked = false;
                m_objView.m_txtSWMSC_JG.Text = "";
                m_objView.m_rdbSWMSC_N.Checked = false;
                m_objView.m_txtNowWeight.Text = "";
                m_objView.m_txt_XL.Text = "";
                m_objView.m_txtQTQK.Text = "";
                m_objView.m_chk_ZD_QT.Checked = false;
                m_objView.m_txtZD_QT.Text = "";
                // The family signature box is blanked. Mode 0 refills it from the mother's name,
                // and the display path refills it from the stored record.
                m_objView.m_txtJSQM.Text ="";
            }
            // Type 0 prefills a new visit: the usual "no abnormality" options, all four routine
            // guidance boxes, the hjalriria name as the next place, the mother's name as the family
            // signature, and the logged-in employee as the entry person.
            if (p_intType == 0)
            {
                // For radio buttons that share a container with AutoCheck on, setting Checked to
                // true also unchecks the other buttons in that container. These lines therefore
                // both set the defaults and drop choices left over from a record shown earlier.
                m_objView.m_rdbXSEZX_W.Checked = true;
                m_objView.m_rdb_SFJX_W.Checked = true;
                m_objView.m_rdb_XSETL_TG.Checked = true;
                // Disease and retinal screening are left without an answer. If the user picks
                // neither, the read path leaves both screening codes unset on the saved record.
                m_objView.m_rdbJBSC_Y.Checked = false;
                m_objView.m_rdbJBSC_N.Checked = false;
                m_objView.m_rdbSWMSC_Y.Checked = false;
                m_objView.m_rdbSWMSC_N.Checked = false;
                // The measurement boxes are blanked, so the defaults never carry numbers over from
                // a record that was on the form before.
                m_objView.m_txtNowWeight.Text = "";
                m_objView.m_txt_TW.Text = "";
                m_objView.m_txt_HXPL.Text = "";
                m_objView.m_txt_ML.Text = "";
                m_objView.m_txt_XL.Text = "";
                m_objView.m_rdb_MS_HR.Checked = true;
                m_objView.m_txt_QX1.Text = "";
                m_objView.m_txt_QX2.Text = "";
                m_objView.m_rdb_QX_ZC.Checked = true;
                m_objView.m_rdb_Y_WJYC.Checked = true;
                m_objView.m_rdb_SZHDD_WJYC.Checked = true;
                m_objView.m_rdb_E_WJYC.Checked = true;
                m_objView.m_rdb_JBBK_WJYC.Checked = true;
                m_objView.m_rdb_B_WJYC.Checked = true;
                m_objView.m_rdb_PF_WJYC.Checked = true;
                m_objView.m_rdb_KQ_WJYC.Checked = true;
                m_objView.m_rdb_GM_WJYC.Checked = true;
                m_objView.m_rdb_XF_WJYC.Checked = true;
                m_objView.m_rdb_WSZQ_WJYC.Checked = true;
                m_objView.m_rdb_FB_WJYC.Checked = true;
                m_objView.m_rdb_JZ_WJYC.Checked = true;
                m_objView.m_rdb_QD_WT.Checked = true;
                m_objView.m_txtQTQK.Text = "";
                m_objView.m_rdb_ZZ_W.Checked = true;
                m_objView.m_chk_ZD_WYZD.Checked = true;
                m_objView.m_chk_ZD_MRWY.Checked = true;
                m_objView.m_chk_ZD_HLZD.Checked = true;
                m_objView.m_chk_ZD_JBYFZD.Checked = true;
                m_objView.m_chk_ZD_QT.Checked = false;
                // The record date takes the next-visit date currently on the form, and that box is
                // blanked two lines below. If the two steps were swapped, the record date would
                // get the blanked text instead.
                m_objView.m_dtpRecordDate.Text = m_objView.m_dtpNextTime.Text;
                // The next-visit place defaults to the hjalriria name held in the global value
                // tool.
                m_objView.m_txtNextPlace.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                m_objView.m_dtpNextTime.Text = "";
                // The family signature is taken from whatever the mother-name box holds. Mode 0
                // does not touch parent fields, so they must already be filled for this default to
                // be useful.
                m_objView.m_txtJSQM.Text = m_objView.m_txtMotherName.Text.Trim();
                // Value gets the logged-in employee's id and Text gets the name, so a save without
                // edits stores the name of the person logged in.
                m_objView.m_txtListEntryPersonXSE.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                m_objView.m_txtListEntryPersonXSE.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                // Focus goes to the record date, the first field the read path requires.
                m_objView.m_dtpRecordDate.Focus();
            }
            else if (p_intType == 2)
            {
                // Mode 2 repeats the visit part of mode 1 but leaves every parent box alone, so
                // the parent data shown for the child survives the reset.
                m_objView.m_rdb_WYFS_CMR.Checked = false;
                m_objView.m_rdb_WYFS_HH.Checked = false;
                m_objView.m_rdb_WYFS_RG.Checked = false;
                m_objView.m_txt_TW.Text = "";
                m_objView.m_txt_HXPL.Text = "";
                m_objView.m_txt_ML.Text = "";
                m_objView.m_rdb_MS_HR.Checked = false;
                m_objView.m_rdb_MS_HRAN.Checked = false;
                m_objView.m_rdb_MS_QT.Checked = false;
                m_objView.m_txt_QX1.Text = "";
                m_objView.m_txt_QX2.Text = "";
                m_objView.m_rdb_QX_ZC.Checked = false;
                m_objView.m_rdb_QX_PL.Checked = false;
                m_objView.m_rdb_QX_AX.Checked = false;
                m_objView.m_rdb_QX_QT.Checked = false;
                m_objView.m_rdb_Y_WJYC.Checked = false;
                m_objView.m_rdb_Y_YC.Checked = false;
                m_objView.m_rdb_SZHDD_WJYC.Checked = false;
                m_objView.m_rdb_SZHDD_YC.Checked = false;
                m_objView.m_rdb_E_WJYC.Checked = false;
                m_objView.m_rdb_E_YC.Checked = false;
                m_objView.m_rdb_JBBK_WJYC.Checked = false;
                m_objView.m_rdb_JBBK_YC.Checked = false;
                m_objView.m_rdb_B_WJYC.Checked = false;
                m_objView.m_rdb_B_YC.Checked = false;
                m_objView.m_rdb_PF_WJYC.Checked = false;
                m_objView.m_rdb_PF_SZ.Checked = false;
                m_objView.m_rdb_PF_ML.Checked = false;
                m_objView.m_rdb_PF_HR.Checked = false;
                m_objView.m_rdb_PF_QT.Checked = false;
                m_objView.m_rdb_KQ_WJYC.Checked = false;
                m_objView.m_rdb_KQ_YC.Checked = false;
                m_objView.m_rdb_GM_WJYC.Checked = false;
                m_objView.m_rdb_GM_YC.Checked = false;
                m_objView.m_rdb_XF_WJYC.Checked = false;
                m_objView.m_rdb_XF_YC.Checked = false;
                m_objView.m_rdb_WSZQ_WJYC.Checked = false;
                m_objView.m_rdb_WSZQ_YC.Checked = false;
                m_objView.m_rdb_FB_WJYC.Checked = false;
                m_objView.m_rdb_FB_YC.Checked = false;
                m_objView.m_rdb_JZ_WJYC.Checked = false;
                m_objView.m_rdb_JZ_YC.Checked = false;
                m_objView.m_rdb_QD_WT.Checked = false;
                m_objView.m_rdb_QD_TL.Checked = false;
                m_objView.m_rdb_QD_QBYSC.Checked = false;
                m_objView.m_rdb_QD_QT.Checked = false;
                m_objView.m_rdb_ZZ_W.Checked = false;
                m_objView.m_rdb_ZZ_Y.Checked = false;
                m_objView.m_chk_ZD_WYZD.Checked = false;
                m_objView.m_chk_ZD_MRWY.Checked = false;
                m_objView.m_chk_ZD_HLZD.Checked = false;
                m_objView.m_chk_ZD_JBYFZD.Checked = false;
                // The dates get the placeholder text here as well, so a following display or
                // prefill starts from the same blank state as mode 1.
                m_objView.m_dtpRecordDate.Text = "____年__月__日";
                m_objView.m_txtNextPlace.Text = "";
                m_objView.m_dtpNextTime.Text = "____年__月__日";
                m_objView.m_txtBornWeeks.Text = "";
                m_objView.m_rdb_MotherIll_TNB.Checked = false;
                m_objView.m_rdb_MotherIll_RCQGXY.Checked = false;
                m_objView.m_rdb_MotherIll_QT.Checked = false;
                m_objView.m_txt_MotherIll_QT.Text = "";
                m_objView.m_txtName.Text = "";
                m_objView.m_rdb_CSQK_SC.Checked = false;
                m_objView.m_rdb_CSQK_TX.Checked = false;
                m_objView.m_rdb_CSQK_CQ.Checked = false;
                m_objView.m_rdb_CSQK_CQ.Checked = false;
                m_objView.m_rdb_CSQK_PG.Checked = false;
                m_objView.m_rdb_CSQK_SDT.Checked = false;
                m_objView.m_rdb_CSQK_TW.Checked = false;
                m_objView.m_rdb_CSQK_QT.Checked = false;
                m_objView.m_txt_CSQK_QT.Text = "";
                m_objView.m_rdbXSEZX_W.Checked = false;
                m_objView.m_rdbXSEZX_Y.Checked = false;
                m_objView.m_rdbXSEZX_Y_Q.Checked = false;
                m_objView.m_rdbXSEZX_Y_Z.Checked = false;
                m_objView.m_rdbXSEZX_Y_ZH.Checked = false;
                m_objView.m_rdb_SFJX_W.Checked = false;
                m_objView.m_rdb_SFJX_Y.Checked = false;
                m_objView.m_txt_SFJX_Y.Text = "";
                m_objView.m_rdb_XSETL_TG.Checked = false;
                m_objView.m_rdb_XSETL_WTG.Checked = false;
                m_objView.m_rdb_XSETL_WSC.Checked = false;
                m_objView.m_txtXSECSTC.Text = "";
                m_objView.m_txt_CSSC.Text = "";
                m_objView.m_rdbJBSC_Y.Checked = false;
                m_objView.m_txtJBSC_JG.Text = "";
                m_objView.m_rdbJBSC_N.Checked = false;
                m_objView.m_rdbSWMSC_Y.Checked = false;
                m_objView.m_txtSWMSC_JG.Text = "";
                m_objView.m_rdbSWMSC_N.Checked = false;
                m_objView.m_txtNowWeight.Text = "";
                m_objView.m_txt_XL.Text = "";
                m_objView.m_txtQTQK.Text = "";
                m_objView.m_chk_ZD_QT.Checked = false;
                m_objView.m_txtZD_QT.Text = "";
                // After this mode the signature box is empty. A later mode-0 call refills it from
                // the mother's name.
                m_objView.m_txtJSQM.Text ="";
            }
        }

        /// <summary>
        /// 儿童健康检查的清除
        /// </summary>
        public void m_mthClearChildHealthCheck()
        {
            // Resets every control of the child health-check tab, including measurements, all
            // radio groups, the check-box groups, both dates and the entry person. Only the family
            // signature gets a value afterwards, and that value is taken from the home-visit list.
            m_objView.m_cboCheckAge.Text = "";
            m_objView.m_txtTZ.Text = "";
            m_objView.m_cboTZ.Text = "";
            m_objView.m_txtSC.Text = "";
            m_objView.m_cboSC.Text = "";
            m_objView.m_txtToothNum.Text = "";
            m_objView.m_rdbTGFY_ZC.Checked = false;
            m_objView.m_rdbTGFY_DTZ.Checked = false;
            m_objView.m_rdbTGFY_FP.Checked = false;
            m_objView.m_rdbTGFY_FYCH.Checked = false;
            m_objView.m_rdbTGFY_XS.Checked = false;
            m_objView.m_rdbQX_BH.Checked = false;
            m_objView.m_rdbQX_WB.Checked = false;
            m_objView.m_rdbMS_HR.Checked = false;
            m_objView.m_rdbMS_HRuan.Checked = false;
            m_objView.m_rdbMS_QT.Checked = false;
            m_objView.m_rdbPF_WJYC.Checked = false;
            m_objView.m_rdbPF_YC.Checked = false;
            m_objView.m_rdbY_WJYC.Checked = false;
            m_objView.m_rdbY_YC.Checked = false;
            m_objView.m_rdbE_WCJY.Checked = false;
            m_objView.m_rdbE_YC.Checked = false;
            m_objView.m_rdbXF_WJYC.Checked = false;
            m_objView.m_rdbXF_YC.Checked = false;
            m_objView.m_rdbFB_WJYC.Checked = false;
            m_objView.m_rdbFB_YC.Checked = false;
            m_objView.m_rdbQB_WJYC.Checked = false;
            m_objView.m_rdbQB_YC.Checked = false;
            m_objView.m_rdbSZ_WJYC.Checked = false;
            m_objView.m_rdbSZ_YC.Checked = false;
            m_objView.m_rdbBT_WJYC.Checked = false;
            m_objView.m_rdbBT_YC.Checked = false;
            m_objView.m_rdbGMSZQ_WJYC.Checked = false;
            m_objView.m_rdbGMSZQ_YC.Checked = false;
            m_objView.m_chkGLBZZ_W.Checked = false;
            m_objView.m_chkGLBZZ_DH.Checked = false;
            m_objView.m_chkGLBZZ_FZ.Checked = false;
            m_objView.m_chkGLBZZ_YJ.Checked = false;
            m_objView.m_txtXHDBZ.Text = "";
            m_objView.m_chkGLBTZ_FL.Checked = false;
            m_objView.m_chkGLBTZ_JX.Checked = false;
            m_objView.m_chkGLBTZ_LCZ.Checked = false;
            m_objView.m_chkGLBTZ_LGRH.Checked = false;
            m_objView.m_chkGLBTZ_LWF.Checked = false;
            m_objView.m_chkGLBTZ_OXT.Checked = false;
            m_objView.m_chkGLBTZ_RLGG.Checked = false;
            m_objView.m_chkGLBTZ_SZZ.Checked = false;
            m_objView.m_chkGLBTZ_W.Checked = false;
            m_objView.m_chkGLBTZ_XXT.Checked = false;
            m_objView.m_chkGLBTZ_ZT.Checked = false;
            m_objView.m_txtHWHD.Text = "";
            m_objView.m_txtFYVD.Text = "";
            m_objView.m_rdbHBQK_HB.Checked = false;
            m_objView.m_rdbHBQK_WHB.Checked = false;
            m_objView.m_rdbFYPGXW_TG.Checked = false;
            m_objView.m_rdbFYPGXW_WTG.Checked = false;
            m_objView.m_rdbFYPGSJ_TG.Checked = false;
            m_objView.m_rdbFYPGSJ_WTG.Checked = false;
            m_objView.m_chkYEQHB_FXZY.Checked = false;
            m_objView.m_chkYEQHB_FY.Checked = false;
            m_objView.m_chkYEQHB_GLB.Checked = false;
            m_objView.m_chkYEQHB_MZ.Checked = false;
            m_objView.m_chkYEQHB_PX.Checked = false;
            m_objView.m_chkYEQHB_QT.Checked = false;
            m_objView.m_chkYEQHB_W.Checked = false;
            m_objView.m_chkYEQHB_WSZY.Checked = false;
            m_objView.m_chkYEQHB_YYBL.Checked = false;
            m_objView.m_rdbGMS_W.Checked = false;
            m_objView.m_rdbGMS_Y.Checked = false;
            m_objView.m_txtQT.Text = "";
            m_objView.m_rdbZZ_W.Checked = false;
            m_objView.m_rdbZZ_Y.Checked = false;
            m_objView.m_chkZD_WYZD.Checked = false;
            m_objView.m_chkZD_JBYFC.Checked = false;
            m_objView.m_chkZD_YWSH.Checked = false;
            // Both check dates return to the placeholder text, the same text the home-visit dates
            // get.
            m_objView.m_dtpThisRecordDate.Text = "____年__月__日";
            m_objView.m_dtpNextRecordDate.Text = "____年__月__日";
            m_objView.m_txtListEntryPersonET.Text = "";
            m_objView.m_txtTW.Text = "";
            m_objView.m_rdbWYFS_CMR.Checked = false;
            m_objView.m_rdbWYFS_HH.Checked = false;
            m_objView.m_rdbWYFS_RG.Checked = false;
            m_objView.m_rdbIsAddGTSW_Y.Checked = false;
            m_objView.m_rdbIsAddGTSW_N.Checked = false;
            // The family signature defaults to the mother's name on the first home-visit entry, or
            // is blank when that list is null or empty. After an insert, the first entry is the
            // record just saved, because new records are put first.
            if (m_listNewbornHomeVisit != null && m_listNewbornHomeVisit.Count > 0)
                m_objView.m_txtETJKJC_JSQM.Text = m_listNewbornHomeVisit[0].m_strMOTHERNAME_VCHR;
            else
                m_objView.m_txtETJKJC_JSQM.Text = "";
        }
        #endregion

        #region 将对象的属性值显示到页面上
        /// <summary>
        /// 将对象的属性值显示到界面上
        /// </summary>
        /// <param name="p_objInhabitantBase">基本信息的DO对象</param>
        public void m_mthDisplyInhabitantBaseInfo(CommunitySystemVO.clsInhabitantBaseInfo_VO p_objInhabitantBase)
        {
            // A null argument returns before any box is touched, so the form keeps whatever it
            // showed before.
            if (p_objInhabitantBase == null) return;
            m_objView.m_txtInhabitantID.Text = p_objInhabitantBase.m_strInhabitantID;
            m_objView.m_txtChieldName.Text = p_objInhabitantBase.m_strInhabitantName;
            m_objView.m_txtSex.Text = p_objInhabitantBase.m_strSex;
            m_objView.m_txtBirthDay.Text = p_objInhabitantBase.m_strBirthday;
            // The home address box first gets the link address and is overwritten near the end of
            // this method with the family address. Only the second value stays on screen.
            m_objView.m_txtHomeAddress.Text = p_objInhabitantBase.m_strLinkAddress;
            m_objView.m_txtIdCardNo.Text = p_objInhabitantBase.m_strIDcard_vchr;
            m_objView.m_txtFatherName.Text = p_objInhabitantBase.m_strFatherName;
            m_objView.m_txtFatherPhone.Text = p_objInhabitantBase.m_strFatherOfficephone;
            m_objView.m_txtFatherWork.Text = p_objInhabitantBase.m_strFatherOccupation;
            m_objView.m_txtFatherWorkUnit.Text = p_objInhabitantBase.m_strFatherEmployer;
            // An empty parent birth string shows the placeholder. Any other string is parsed with
            // DateTime.Parse and reformatted to the year-month-day form with two-digit month and
            // day.
            if (p_objInhabitantBase.m_strFatherbirth == "")
            {
                m_objView.m_dtpFatherBirthDay.Text = "____年__月__日";
            }
            else
            {
                m_objView.m_dtpFatherBirthDay.Text = DateTime.Parse(p_objInhabitantBase.m_strFatherbirth).ToString("yyyy年MM月dd日");
            }
            m_objView.m_txtMotherName.Text = p_objInhabitantBase.m_strMotherName;
            m_objView.m_txtMotherPhone.Text = p_objInhabitantBase.m_strMotherofficephone;
            m_objView.m_txtMotherWork.Text = p_objInhabitantBase.m_strMotheroccupation;
            m_objView.m_txtMotherWorkUnit.Text = p_objInhabitantBase.m_strMotheremployer;
            if (p_objInhabitantBase.m_strMotherbirth == "")
            {
                m_objView.m_dtpMotherBirthDay.Text = "____年__月__日";
            }
            else
            {
                m_objView.m_dtpMotherBirthDay.Text = DateTime.Parse(p_objInhabitantBase.m_strMotherbirth).ToString("yyyy年MM月dd日");
            }
            // The patient card id goes into m_txtZLKH, which m_mthClearbaseInfo does not blank.
            m_objView.m_txtZLKH.Text = p_objInhabitantBase.m_strPatientCardID;
            m_objView.m_txtHomeAddress.Text = p_objInhabitantBase.m_strFamilyAddress;
        }
        /// <summary>
        /// 新生儿家庭访视记录
        /// </summary>
        /// <param name="p_objHomeVisitRecordVO"></param>
        public void m_mthDisplayHomeVisitRecordInfo(clsNewbornHomeVisitRecord_VO p_objHomeVisitRecordVO)
        {
            // Writes a stored home-visit record back into the form. It only ever checks controls
            // or fills text and never unchecks, so check boxes left ticked from an earlier record
            // stay ticked unless the form is cleared first.
            m_objView.m_txtBornWeeks.Text = p_objHomeVisitRecordVO.m_strBORNWEEKS_VCHR;
            // The gestational illness field holds three '0'/'1' flags in the order TNB, RCQGXY,
            // QT. For example, "101" checks TNB and QT and restores the QT text. Any other length
            // leaves all three unchecked.
            if (p_objHomeVisitRecordVO.m_strGESTATIONILLNESS_CHR.Length == 3)
            {
                char[] arrGESTATIONILLNESS_CHR = p_objHomeVisitRecordVO.m_strGESTATIONILLNESS_CHR.ToCharArray();
                if (arrGESTATIONILLNESS_CHR[0] == '1') { m_objView.m_rdb_MotherIll_TNB.Checked = true; }
                if (arrGESTATIONILLNESS_CHR[1] == '1') { m_objView.m_rdb_MotherIll_RCQGXY.Checked = true; }
                if (arrGESTATIONILLNESS_CHR[2] == '1')
                {
                    m_objView.m_rdb_MotherIll_QT.Checked = true;
                    m_objView.m_txt_MotherIll_QT.Text = p_objHomeVisitRecordVO.m_strGESTATIONILLNESS_OTHER_VCHR;
                }
            }
            // The helper's name is copied as stored, empty or not.
            m_objView.m_txtName.Text = p_objHomeVisitRecordVO.m_strHELPATLAMBINGNAME_VCHR;
            // Birth state codes 1 to 7 each select one radio button in the order SC, TX, CQ, PG,
            // SDT, TW, QT. Only code 7 also restores a free-text box. Any other code selects
            // nothing.
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 1) { m_objView.m_rdb_CSQK_SC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 2) { m_objView.m_rdb_CSQK_TX.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 3) { m_objView.m_rdb_CSQK_CQ.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 4) { m_objView.m_rdb_CSQK_PG.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 5) { m_objView.m_rdb_CSQK_SDT.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 6) { m_objView.m_rdb_CSQK_TW.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBORNSTATE_INT == 7)
            {
                m_objView.m_rdb_CSQK_QT.Checked = true;
                m_objView.m_txt_CSQK_QT.Text = p_objHomeVisitRecordVO.m_strBORNSTATE_OTHER_VCHR;
            }
            // Choke code 1 means the W button and code 2 the Y button. The sub-degree 1 to 3 (Q,
            // Z, ZH) is looked at only under code 2, matching how the read path writes it.
            if (p_objHomeVisitRecordVO.m_intNEWBORNCHOKE_INT == 1) { m_objView.m_rdbXSEZX_W.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intNEWBORNCHOKE_INT == 2)
            {
                m_objView.m_rdbXSEZX_Y.Checked = true;
                if (p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT == 1) { m_objView.m_rdbXSEZX_Y_Q.Checked = true; }
                if (p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT == 2) { m_objView.m_rdbXSEZX_Y_Z.Checked = true; }
                if (p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT == 3) { m_objView.m_rdbXSEZX_Y_ZH.Checked = true; }
            }
            // Abnormality code 1 selects W, and code 2 selects Y and restores its description
            // text.
            if (p_objHomeVisitRecordVO.m_intABNORMALITY_INT == 1) { m_objView.m_rdb_SFJX_W.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intABNORMALITY_INT == 2)
            {
                m_objView.m_rdb_SFJX_Y.Checked = true;
                m_objView.m_txt_SFJX_Y.Text = p_objHomeVisitRecordVO.m_strABNORMALITY_VCHR;
            }
            // Hearing codes 1, 2 and 3 map to TG, WTG and WSC. These are the same three buttons
            // that the read path turns into the same numbers.
            if (p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT == 1) { m_objView.m_rdb_XSETL_TG.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT == 2) { m_objView.m_rdb_XSETL_WTG.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT == 3) { m_objView.m_rdb_XSETL_WSC.Checked = true; }
            // The screening fields are one-character strings: "1" selects yes and restores the
            // result text, "2" selects no, and anything else, including null, selects neither.
            if (p_objHomeVisitRecordVO.m_strDISEASESCREENING_CHR == "1")
            {
                m_objView.m_rdbJBSC_Y.Checked = true;
                m_objView.m_txtJBSC_JG.Text = p_objHomeVisitRecordVO.m_strDISEASESCREENINGDESCRIPTION;
            }
            else if (p_objHomeVisitRecordVO.m_strDISEASESCREENING_CHR == "2")
            {
                m_objView.m_rdbJBSC_N.Checked = true;
            }
            if (p_objHomeVisitRecordVO.m_strRETINALSCREENING == "1")
            {
                m_objView.m_rdbSWMSC_Y.Checked = true;
                m_objView.m_txtSWMSC_JG.Text = p_objHomeVisitRecordVO.m_strRETINALSCREENINGDESCRIPTION;
            }
            else if (p_objHomeVisitRecordVO.m_strRETINALSCREENING == "2")
            {
                m_objView.m_rdbSWMSC_N.Checked = true;
            }
            // Birth weight and length are stored as strings and shown unchanged, so an unset value
            // shows as whatever string the record holds.
            m_objView.m_txtXSECSTC.Text = p_objHomeVisitRecordVO.m_strNEWBORNWEIGHT_VCHR;
            m_objView.m_txt_CSSC.Text = p_objHomeVisitRecordVO.m_strNEWBORNHEIGHT_VCHR;
            // Temperature, breathing rate and pulse are always shown, so an unset zero appears as
            // "0". Current weight and heart rate below skip zero and leave their boxes blank.
            m_objView.m_txt_TW.Text = p_objHomeVisitRecordVO.m_fltTEMPERATURE_INT.ToString();
            m_objView.m_txt_HXPL.Text = p_objHomeVisitRecordVO.m_intBREATHINGRATE_INT.ToString();
            if (p_objHomeVisitRecordVO.m_intFEEDMODE_INT == 1) { m_objView.m_rdb_WYFS_CMR.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intFEEDMODE_INT == 2) { m_objView.m_rdb_WYFS_HH.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intFEEDMODE_INT == 3) { m_objView.m_rdb_WYFS_RG.Checked = true; }
            m_objView.m_txt_ML.Text = p_objHomeVisitRecordVO.m_intPULSERATE_INT.ToString();
            if (p_objHomeVisitRecordVO.m_fltNOWWEIGHT_INT != 0)
            {
                m_objView.m_txtNowWeight.Text = p_objHomeVisitRecordVO.m_fltNOWWEIGHT_INT.ToString();
            }
            if (p_objHomeVisitRecordVO.m_intHEARTRATE_INT != 0)
            {
                m_objView.m_txt_XL.Text = p_objHomeVisitRecordVO.m_intHEARTRATE_INT.ToString();
            }
            if (p_objHomeVisitRecordVO.m_intCOMPLEXION_INT == 1) { m_objView.m_rdb_MS_HR.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intCOMPLEXION_INT == 2) { m_objView.m_rdb_MS_HRAN.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intCOMPLEXION_INT == 3)
            {
                m_objView.m_rdb_MS_QT.Checked = true;
                m_objView.m_txt_MS_QT.Text = p_objHomeVisitRecordVO.m_strCOMPLEXION_OTHER_VCHR;
            }
            // Both fontanelle sizes are always shown, including zero.
            m_objView.m_txt_QX1.Text = p_objHomeVisitRecordVO.m_intBREGMA_H_INT.ToString();
            m_objView.m_txt_QX2.Text = p_objHomeVisitRecordVO.m_intBREGMA_V_INT.ToString();
            // Fontanelle development codes 1 to 4 select ZC, PL, AX and QT. Only code 4 restores
            // the QT text.
            if (p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT == 1) { m_objView.m_rdb_QX_ZC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT == 2) { m_objView.m_rdb_QX_PL.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT == 3) { m_objView.m_rdb_QX_AX.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT == 4)
            {
                m_objView.m_rdb_QX_QT.Checked = true;
                m_objView.m_txt_QX_QT.Text = p_objHomeVisitRecordVO.m_strBREGMADEVELOPMENTQT_VCHR;
            }
            // This and the following organ checks follow one pattern: code 1 selects the
            // no-abnormality button, and code 2 selects the abnormal button and restores its
            // description.
            if (p_objHomeVisitRecordVO.m_intEYESCHECK_INT == 1) { m_objView.m_rdb_Y_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intEYESCHECK_INT == 2)
            {
                m_objView.m_rdb_Y_YC.Checked = true;
                m_objView.m_txt_Y_YC.Text = p_objHomeVisitRecordVO.m_strEYESCHECK_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intLIMBSACTIVTY_INT == 1) { m_objView.m_rdb_SZHDD_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intLIMBSACTIVTY_INT == 2)
            {
                m_objView.m_rdb_SZHDD_YC.Checked = true;
                m_objView.m_txt_SZHDD_YC.Text = p_objHomeVisitRecordVO.m_strLIMBSACTIVTY_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intEARSCHECK_INT == 1) { m_objView.m_rdb_E_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intEARSCHECK_INT == 2)
            {
                m_objView.m_rdb_E_YC.Checked = true;
                m_objView.m_txt_E_YC.Text = p_objHomeVisitRecordVO.m_strEARSCHECK_YC_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intNECKMASSES_INT == 1) { m_objView.m_rdb_JBBK_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intNECKMASSES_INT == 2)
            {
                m_objView.m_rdb_JBBK_YC.Checked = true;
                m_objView.m_txt_JBBK_YC.Text = p_objHomeVisitRecordVO.m_strNECKMASSES_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intNOSECHECK_INT == 1) { m_objView.m_rdb_B_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intNOSECHECK_INT == 2)
            {
                m_objView.m_rdb_B_YC.Checked = true;
                m_objView.m_txt_B_YC.Text = p_objHomeVisitRecordVO.m_strNOSECHECK_YC_VCHR;
            }
            // Skin uses an else-if chain with codes 1 to 5. Code 5 maps to the HR button, which
            // comes after the QT option with code 4, and only code 4 restores a description.
            if (p_objHomeVisitRecordVO.m_intSKINCHECK_INT == 1) { m_objView.m_rdb_PF_WJYC.Checked = true; }
            else if (p_objHomeVisitRecordVO.m_intSKINCHECK_INT == 2) { m_objView.m_rdb_PF_SZ.Checked = true; }
            else if (p_objHomeVisitRecordVO.m_intSKINCHECK_INT == 3) { m_objView.m_rdb_PF_ML.Checked = true; }
            else if (p_objHomeVisitRecordVO.m_intSKINCHECK_INT == 4)
            {
                m_objView.m_rdb_PF_QT.Checked = true;
                m_objView.m_txt_PF_QT.Text = p_objHomeVisitRecordVO.m_strSKINCHECK_QT_VCHR;
            }
            else if (p_objHomeVisitRecordVO.m_intSKINCHECK_INT == 5) { m_objView.m_rdb_PF_HR.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intMOUTH_INT == 1) { m_objView.m_rdb_KQ_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intMOUTH_INT == 2)
            {
                m_objView.m_rdb_KQ_YC.Checked = true;
                m_objView.m_txt_KQ_YC.Text = p_objHomeVisitRecordVO.m_strMOUTH_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intANUS_INT == 1) { m_objView.m_rdb_GM_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intANUS_INT == 2)
            {
                m_objView.m_rdb_GM_YC.Checked = true;
                m_objView.m_txt_GM_YC.Text = p_objHomeVisitRecordVO.m_strANUS_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intHEARTLUNG_INT == 1) { m_objView.m_rdb_XF_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intHEARTLUNG_INT == 2)
            {
                m_objView.m_rdb_XF_YC.Checked = true;
                m_objView.m_txt_XF_YC.Text = p_objHomeVisitRecordVO.m_strHEARTLUNG_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intGENITALIA_INT == 1) { m_objView.m_rdb_WSZQ_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intGENITALIA_INT == 2)
            {
                m_objView.m_rdb_WSZQ_YC.Checked = true;
                m_objView.m_txt_WSZQ_YC.Text = p_objHomeVisitRecordVO.m_strGENITALIA_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intSINKFATTINESS_INT == 1) { m_objView.m_rdb_FB_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intSINKFATTINESS_INT == 2)
            {
                m_objView.m_rdb_FB_YC.Checked = true;
                m_objView.m_txt_FB_YC.Text = p_objHomeVisitRecordVO.m_strSINKFATTINESS_VCHR;
            }
            if (p_objHomeVisitRecordVO.m_intVERTEBRALCOLUMN_INT == 1) { m_objView.m_rdb_JZ_WJYC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intVERTEBRALCOLUMN_INT == 2)
            {
                m_objView.m_rdb_JZ_YC.Checked = true;
                m_objView.m_txt_JZ_YC.Text = p_objHomeVisitRecordVO.m_strVERTEBRALCOLUMN_VCHR;
            }
            // Umbilical cord codes 1 to 4 select WT, TL, QBYSC and QT. Only code 4 restores a
            // description.
            if (p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT == 1) { m_objView.m_rdb_QD_WT.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT == 2) { m_objView.m_rdb_QD_TL.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT == 3) { m_objView.m_rdb_QD_QBYSC.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT == 4)
            {
                m_objView.m_rdb_QD_QT.Checked = true;
                m_objView.m_txt_QD_QT.Text = p_objHomeVisitRecordVO.m_strUMBILICALCORD_VCHR;
            }
            // The free-text other-condition field is always copied, even when empty.
            m_objView.m_txtQTQK.Text = p_objHomeVisitRecordVO.m_strOTHERCONDITION;
            // Referral code 2 restores both the reason and the institution text. Code 1 restores
            // neither.
            if (p_objHomeVisitRecordVO.m_intREFERRALS_INT == 1) { m_objView.m_rdb_ZZ_W.Checked = true; }
            if (p_objHomeVisitRecordVO.m_intREFERRALS_INT == 2)
            {
                m_objView.m_rdb_ZZ_Y.Checked = true;
                m_objView.m_txt_ZZ_Y_YY.Text = p_objHomeVisitRecordVO.m_strREFERRALSREASON_VCHR;
                m_objView.m_txt_ZZ_Y_JGJKS.Text = p_objHomeVisitRecordVO.m_strREFERRALSORGANIZ_VCHR;
            }
            // A four-flag guidance string sets only the four routine boxes. A five-flag string
            // also restores the fifth, other, box and its text. The read path always writes five
            // flags, for example "11110" for the mode-0 defaults. Any other length ticks nothing.
            if (p_objHomeVisitRecordVO.m_strGUIDE_CHR.Length == 4)
            {
                char[] arrGUIDE_CHR = p_objHomeVisitRecordVO.m_strGUIDE_CHR.ToCharArray();
                if (arrGUIDE_CHR[0] == '1') { m_objView.m_chk_ZD_WYZD.Checked = true; }
                if (arrGUIDE_CHR[1] == '1') { m_objView.m_chk_ZD_MRWY.Checked = true; }
                if (arrGUIDE_CHR[2] == '1') { m_objView.m_chk_ZD_HLZD.Checked = true; }
                if (arrGUIDE_CHR[3] == '1') { m_objView.m_chk_ZD_JBYFZD.Checked = true; }
            }
            else if (p_objHomeVisitRecordVO.m_strGUIDE_CHR.Length == 5)
            {
                char[] arrGUIDE_CHR = p_objHomeVisitRecordVO.m_strGUIDE_CHR.ToCharArray();
                if (arrGUIDE_CHR[0] == '1') { m_objView.m_chk_ZD_WYZD.Checked = true; }
                if (arrGUIDE_CHR[1] == '1') { m_objView.m_chk_ZD_MRWY.Checked = true; }
                if (arrGUIDE_CHR[2] == '1') { m_objView.m_chk_ZD_HLZD.Checked = true; }
                if (arrGUIDE_CHR[3] == '1') { m_objView.m_chk_ZD_JBYFZD.Checked = true; }
                if (arrGUIDE_CHR[4] == '1')
                {
                    m_objView.m_chk_ZD_QT.Checked = true;
                    m_objView.m_txtZD_QT.Text = p_objHomeVisitRecordVO.m_strGUIDANCE_VCHR;
                }
            }
            // The record date is always formatted. A next date equal to DateTime.MinValue shows
            // the placeholder, which is also how the read path stores a skipped next date.
            m_objView.m_dtpRecordDate.Text = p_objHomeVisitRecordVO.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日");
            m_objView.m_txtNextPlace.Text = p_objHomeVisitRecordVO.m_strNEXTADDR_VCHR;
            if (p_objHomeVisitRecordVO.m_dtmNEXTDATE_DAT == DateTime.MinValue)
            {
                m_objView.m_dtpNextTime.Text = "____年__月__日";
            }
            else
            {
                m_objView.m_dtpNextTime.Text = p_objHomeVisitRecordVO.m_dtmNEXTDATE_DAT.ToString("yyyy年MM月dd日");
            }
            // Doctor sign, entry person and family signature are copied back as stored. The entry
            // person's Value is not set by this method.
            m_objView.m_txtDoctorSign.Text = p_objHomeVisitRecordVO.m_strRECORDDOCNAME_VCHR;
            m_objView.m_txtListEntryPersonXSE.Text = p_objHomeVisitRecordVO.m_strEntryPersonName_vchr;
            m_objView.m_txtJSQM.Text = p_objHomeVisitRecordVO.m_strFAMILIESSIGNATURE_VCHR;
        }
        /// <summary>
        /// 儿童健康检查
        /// </summary>
        /// <param name="p_objChildHealthCheckedVO"></param>
        public void m_mthDisplayChildHealthCheckInfo(clsChildHealthChecked_VO p_objChildHealthCheckedVO)
        {
            // Writes a stored child health check back into the tab. Like the home-visit display,
            // it only checks or fills and never unchecks, so it relies on
            // m_mthClearChildHealthCheck having run first.
            m_objView.m_cboCheckAge.Text = p_objChildHealthCheckedVO.m_strCheckage_vchr;
            // Weight, length and tooth count are always shown, including zero. Head circumference
            // just below is skipped when it is zero.
            m_objView.m_txtTZ.Text = p_objChildHealthCheckedVO.m_dblAvoirdupois_int.ToString();
            m_objView.m_cboTZ.Text = p_objChildHealthCheckedVO.m_strAvoirdupoisGraded;
            m_objView.m_txtSC.Text = p_objChildHealthCheckedVO.m_intStature_int.ToString();
            m_objView.m_cboSC.Text = p_objChildHealthCheckedVO.m_strStatureGraded;
            m_objView.m_txtToothNum.Text = p_objChildHealthCheckedVO.m_intToothCount_int.ToString();
            if (p_objChildHealthCheckedVO.m_dblHEADCIRCUMFERENCE_INT != 0)
            {
                m_objView.m_txtTW.Text = p_objChildHealthCheckedVO.m_dblHEADCIRCUMFERENCE_INT.ToString();
            }
            // Growth grades 1 to 5 select ZC, DTZ, XS, FYCH and FP. This is the same numbering the
            // read path assigns to those buttons.
            if (p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int == 1) { m_objView.m_rdbTGFY_ZC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int == 2) { m_objView.m_rdbTGFY_DTZ.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int == 3) { m_objView.m_rdbTGFY_XS.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int == 4) { m_objView.m_rdbTGFY_FYCH.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int == 5) { m_objView.m_rdbTGFY_FP.Checked = true; }
            // Code 1 selects BH. Code 2 selects WB and restores both fontanelle sizes, which the
            // read path requires whenever WB is chosen.
            if (p_objChildHealthCheckedVO.m_intHealthXimen_int == 1) { m_objView.m_rdbQX_BH.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intHealthXimen_int == 2)
            {
                m_objView.m_rdbQX_WB.Checked = true;
                m_objView.m_txtQX_WB_H.Text = p_objChildHealthCheckedVO.m_intBregma_h_int.ToString();
                m_objView.m_txtQX_WB_V.Text = p_objChildHealthCheckedVO.m_intBregma_v_int.ToString();
            }
            // Complexion codes 1, 2 and 3 select HR, HRuan and QT. Only code 3 restores a
            // description.
            if (p_objChildHealthCheckedVO.m_intComplexion_int == 1) { m_objView.m_rdbMS_HR.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intComplexion_int == 2) { m_objView.m_rdbMS_HRuan.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intComplexion_int == 3)
            {
                m_objView.m_rdbMS_QT.Checked = true;
                m_objView.m_txtMS_QT.Text = p_objChildHealthCheckedVO.m_strComplexion_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intSkin_int == 1) { m_objView.m_rdbPF_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intSkin_int == 2)
            {
                m_objView.m_rdbPF_YC.Checked = true;
                m_objView.m_txtPF_YC.Text = p_objChildHealthCheckedVO.m_strSkin_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intEyes_int == 1) { m_objView.m_rdbY_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intEyes_int == 2)
            {
                m_objView.m_rdbY_YC.Checked = true;
                m_objView.m_txtY_YC.Text = p_objChildHealthCheckedVO.m_strEyes_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intEars_int == 1) { m_objView.m_rdbE_WCJY.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intEars_int == 2)
            {
                m_objView.m_rdbE_YC.Checked = true;
                m_objView.m_txtE_YC.Text = p_objChildHealthCheckedVO.m_strEARS_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intHeartlung_int == 1) { m_objView.m_rdbXF_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intHeartlung_int == 2)
            {
                m_objView.m_rdbXF_YC.Checked = true;
                m_objView.m_txtXF_YC.Text = p_objChildHealthCheckedVO.m_strHeart_vchr;
            }
            // The text of label46 decides which stored field feeds the FB buttons. When it reads
            // "腹部", the abdomen code and text are used; otherwise the liver/spleen code and the
            // liver text are used. The read path makes the same test, so a record is shown through
            // the same field it was saved from.
            if (m_objView.label46.Text == "腹部")
            {
                if (p_objChildHealthCheckedVO.m_intSinkfattiness_int == 1) { m_objView.m_rdbFB_WJYC.Checked = true; }
                if (p_objChildHealthCheckedVO.m_intSinkfattiness_int == 2)
                {
                    m_objView.m_rdbFB_YC.Checked = true;
                    m_objView.m_txtFB_YC.Text = p_objChildHealthCheckedVO.m_strSinkFattiness_vchr;
                }
            }
            else
            {
                if (p_objChildHealthCheckedVO.m_intLiverSpleen_int == 1) { m_objView.m_rdbFB_WJYC.Checked = true; }
                if (p_objChildHealthCheckedVO.m_intLiverSpleen_int == 2)
                {
                    m_objView.m_rdbFB_YC.Checked = true;
                    m_objView.m_txtFB_YC.Text = p_objChildHealthCheckedVO.m_strLiver_vchr;
                }
            }
            if (p_objChildHealthCheckedVO.m_intUmbilicalregion_int == 1) { m_objView.m_rdbQB_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intUmbilicalregion_int == 2)
            {
                m_objView.m_rdbQB_YC.Checked = true;
                m_objView.m_txtQB_YC.Text = p_objChildHealthCheckedVO.m_strUmbilicalregion_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intLimbs_int == 1) { m_objView.m_rdbSZ_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intLimbs_int == 2)
            {
                m_objView.m_rdbSZ_YC.Checked = true;
                m_objView.m_txtSZ_YC.Text = p_objChildHealthCheckedVO.m_strLimbs_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intWalk_int == 1) { m_objView.m_rdbBT_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intWalk_int == 2)
            {
                m_objView.m_rdbBT_YC.Checked = true;
                m_objView.m_txtBT_YC.Text = p_objChildHealthCheckedVO.m_strWalk_vchr;
            }
            if (p_objChildHealthCheckedVO.m_intAnusgenitalia_int == 1) { m_objView.m_rdbGMSZQ_WJYC.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intAnusgenitalia_int == 2)
            {
                m_objView.m_rdbGMSZQ_YC.Checked = true;
                m_objView.m_txtGMSZQ_YC.Text = p_objChildHealthCheckedVO.m_strAnusgenitalia_vchr;
            }
            // Four rachitis-symptom flags in the order W, YJ, DH, FZ. For example, "0100" ticks
            // only YJ. Any other length ticks nothing.
            if (p_objChildHealthCheckedVO.m_strRachitisymptom_chr.Length == 4)
            {
                char[] arrRachitisymptom_chr = p_objChildHealthCheckedVO.m_strRachitisymptom_chr.ToCharArray();
                if (arrRachitisymptom_chr[0] == '1') { m_objView.m_chkGLBZZ_W.Checked = true; }
                if (arrRachitisymptom_chr[1] == '1') { m_objView.m_chkGLBZZ_YJ.Checked = true; }
                if (arrRachitisymptom_chr[2] == '1') { m_objView.m_chkGLBZZ_DH.Checked = true; }
                if (arrRachitisymptom_chr[3] == '1') { m_objView.m_chkGLBZZ_FZ.Checked = true; }
            }
            // Eleven rachitis-sign flags in the order W, LGRH, FL, ZT, LCZ, LWF, RLGG, JX, SZZ,
            // OXT, XXT. This must stay in step with the order the read path appends them in.
            if (p_objChildHealthCheckedVO.m_strRachitis_chr.Length == 11)
            {
                char[] arrRachitisSIGN_chr = p_objChildHealthCheckedVO.m_strRachitis_chr.ToCharArray();
                if (arrRachitisSIGN_chr[0] == '1') { m_objView.m_chkGLBTZ_W.Checked = true; }
                if (arrRachitisSIGN_chr[1] == '1') { m_objView.m_chkGLBTZ_LGRH.Checked = true; }
                if (arrRachitisSIGN_chr[2] == '1') { m_objView.m_chkGLBTZ_FL.Checked = true; }
                if (arrRachitisSIGN_chr[3] == '1') { m_objView.m_chkGLBTZ_ZT.Checked = true; }
                if (arrRachitisSIGN_chr[4] == '1') { m_objView.m_chkGLBTZ_LCZ.Checked = true; }
                if (arrRachitisSIGN_chr[5] == '1') { m_objView.m_chkGLBTZ_LWF.Checked = true; }
                if (arrRachitisSIGN_chr[6] == '1') { m_objView.m_chkGLBTZ_RLGG.Checked = true; }
                if (arrRachitisSIGN_chr[7] == '1') { m_objView.m_chkGLBTZ_JX.Checked = true; }
                if (arrRachitisSIGN_chr[8] == '1') { m_objView.m_chkGLBTZ_SZZ.Checked = true; }
                if (arrRachitisSIGN_chr[9] == '1') { m_objView.m_chkGLBTZ_OXT.Checked = true; }
                if (arrRachitisSIGN_chr[10] == '1') { m_objView.m_chkGLBTZ_XXT.Checked = true; }
            }
            // Haemoglobin, outdoor activity and vitamin D are always shown, so values never
            // entered appear as "0".
            m_objView.m_txtXHDBZ.Text = p_objChildHealthCheckedVO.m_dblHematin_int.ToString();
            m_objView.m_txtHWHD.Text = p_objChildHealthCheckedVO.m_intActivity_int.ToString();
            m_objView.m_txtFYVD.Text = p_objChildHealthCheckedVO.m_intVitamind_int.ToString();
            // The feeding and solid-food fields are one-character codes compared as strings. A
            // null or other value selects nothing.
            if (p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR == "1") { m_objView.m_rdbWYFS_CMR.Checked = true; }
            else if (p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR == "2") { m_objView.m_rdbWYFS_HH.Checked = true; }
            else if (p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR == "3") { m_objView.m_rdbWYFS_RG.Checked = true; }

            if (p_objChildHealthCheckedVO.m_strISADDSOLIDFOOD_CHR == "1") { m_objView.m_rdbIsAddGTSW_Y.Checked = true; }
            else if (p_objChildHealthCheckedVO.m_strISADDSOLIDFOOD_CHR == "2") { m_objView.m_rdbIsAddGTSW_N.Checked = true; }
            // Illness code 1 selects WHB and code 2 selects HB, which is the reverse of the order
            // the two buttons are cleared in. Only the numbers decide which one is checked.
            if (p_objChildHealthCheckedVO.m_intIllness_int == 1) { m_objView.m_rdbHBQK_WHB.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intIllness_int == 2) { m_objView.m_rdbHBQK_HB.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intGrowthevaluate_int == 1) { m_objView.m_rdbFYPGXW_TG.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intGrowthevaluate_int == 2) { m_objView.m_rdbFYPGXW_WTG.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intGrowthevaluate_social_int == 1) { m_objView.m_rdbFYPGSJ_TG.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intGrowthevaluate_social_int == 2) { m_objView.m_rdbFYPGSJ_WTG.Checked = true; }
            // Nine child-illness flags in the order W, FY, MZ, PX, YYBL, GLB, FXZY, WSZY, QT. The
            // flags for FY, FXZY, WSZY and QT also restore their text boxes.
            if (p_objChildHealthCheckedVO.m_strChildillness_chr.Length == 9)
            {
                char[] arrChildillness_chr = p_objChildHealthCheckedVO.m_strChildillness_chr.ToCharArray();
                if (arrChildillness_chr[0] == '1') { m_objView.m_chkYEQHB_W.Checked = true; }
                if (arrChildillness_chr[1] == '1')
                {
                    m_objView.m_chkYEQHB_FY.Checked = true;
                    m_objView.m_txtYEQHB_FY.Text = p_objChildHealthCheckedVO.m_strChildill_pneumonia_vchr;
                }
                if (arrChildillness_chr[2] == '1') { m_objView.m_chkYEQHB_MZ.Checked = true; }
                if (arrChildillness_chr[3] == '1') { m_objView.m_chkYEQHB_PX.Checked = true; }
                if (arrChildillness_chr[4] == '1') { m_objView.m_chkYEQHB_YYBL.Checked = true; }
                if (arrChildillness_chr[5] == '1') { m_objView.m_chkYEQHB_GLB.Checked = true; }
                if (arrChildillness_chr[6] == '1')
                {
                    m_objView.m_chkYEQHB_FXZY.Checked = true;
                    m_objView.m_txtYEQHB_FXZY.Text = p_objChildHealthCheckedVO.m_strChildill_laxness_vchr;
                }
                if (arrChildillness_chr[7] == '1')
                {
                    m_objView.m_chkYEQHB_WSZY.Checked = true;
                    m_objView.m_txtYEQHB_WSZY.Text = p_objChildHealthCheckedVO.m_strChildill_trauma_vchr;
                }
                if (arrChildillness_chr[8] == '1')
                {
                    m_objView.m_chkYEQHB_QT.Checked = true;
                    m_objView.m_txtYEQHB_QT.Text = p_objChildHealthCheckedVO.m_strChildill_other_vchr;
                }
            }
            if (p_objChildHealthCheckedVO.m_intAllergy_int == 1) { m_objView.m_rdbGMS_W.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intAllergy_int == 2)
            {
                m_objView.m_rdbGMS_Y.Checked = true;
                m_objView.m_txtGMS_Y.Text = p_objChildHealthCheckedVO.m_strAllergy_vchr;
            }
            m_objView.m_txtQT.Text = p_objChildHealthCheckedVO.m_strOther_vchr;
            if (p_objChildHealthCheckedVO.m_intReferrals_int == 1) { m_objView.m_rdbZZ_W.Checked = true; }
            if (p_objChildHealthCheckedVO.m_intReferrals_int == 2)
            {
                m_objView.m_rdbZZ_Y.Checked = true;
                m_objView.m_txtZZ_YY.Text = p_objChildHealthCheckedVO.m_strReferralsreason_vchr;
                m_objView.m_txtZZ_JGJKS.Text = p_objChildHealthCheckedVO.m_strReferralsorganiz_vchr;
            }
            // Three guidance flags in the order WYZD, YWSH, JBYFC. Any other length ticks nothing.
            if (p_objChildHealthCheckedVO.m_strGuide_chr.Length == 3)
            {
                char[] arrGuide_chr = p_objChildHealthCheckedVO.m_strGuide_chr.ToCharArray();
                if (arrGuide_chr[0] == '1') { m_objView.m_chkZD_WYZD.Checked = true; }
                if (arrGuide_chr[1] == '1') { m_objView.m_chkZD_YWSH.Checked = true; }
                if (arrGuide_chr[2] == '1') { m_objView.m_chkZD_JBYFC.Checked = true; }
            }

            // The date text is built by hand: the year, then the month and day padded to two
            // digits. For example, month 3 and day 5 become "03" and "05" between the Chinese date
            // characters.
            string year, month, day;

            year = p_objChildHealthCheckedVO.M_dtCheckedDate_dat.Year.ToString();
            month = p_objChildHealthCheckedVO.M_dtCheckedDate_dat.Month.ToString();
            day = p_objChildHealthCheckedVO.M_dtCheckedDate_dat.Day.ToString();
            m_objView.m_dtpThisRecordDate.Text = year + "年" + month.PadLeft(2, '0') + "月" + day.PadLeft(2, '0') + "日";

            // A next check date of DateTime.MinValue shows the placeholder instead of a formatted
            // year one date.
            if (p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat == DateTime.MinValue)
            {
                m_objView.m_dtpNextRecordDate.Text = "____年__月__日";
            }
            else
            {
                year = p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat.Year.ToString();
                month = p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat.Month.ToString();
                day = p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat.Day.ToString();
                m_objView.m_dtpNextRecordDate.Text = year + "年" + month.PadLeft(2, '0') + "月" + day.PadLeft(2, '0') + "日";
            }
            // Only the doctor's name is written back to m_lsvRecodDoc. The doctor id that the read
            // path takes from its Value is not restored here.
            m_objView.m_lsvRecodDoc.Text = p_objChildHealthCheckedVO.m_strCheckDoctor_chr;
            m_objView.m_txtListEntryPersonET.Text = p_objChildHealthCheckedVO.m_strEntryPersonName_vchr;
            m_objView.m_txtETJKJC_JSQM.Text = p_objChildHealthCheckedVO.m_strFAMILIESSIGNATURE_VCHR;
        }

        #endregion

        #region 从页面获取属性值，设置到对象中

        /// <summary>
        /// Copies the form into the given VO and validates it on the way. On any failed check it
        /// shows a message, sets the ref argument to null and returns, so the caller must test for
        /// null before saving. Fields read before the failing check have already been written to
        /// the object.
        /// </summary>
        public void m_mthGetHomeVisitRecordInfo(ref clsNewbornHomeVisitRecord_VO p_objHomeVisitRecordVO)
        {
            p_objHomeVisitRecordVO.m_strFATHERNAME_VCHR = m_objView.m_txtFatherName.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strFATHERPHONE_VCHR = m_objView.m_txtFatherPhone.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strFATHERJOBCODE_VCHR = m_objView.m_txtFatherWork.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strFATHEROFFICEPC_VCHR = m_objView.m_txtFatherWorkUnit.Text.ToString().Trim();
            // The space-filled mask text stands for an empty birth date and is stored as
            // DateTime.MinValue. Any other text goes through Convert.ToDateTime under the current
            // culture.
            if (m_objView.m_dtpFatherBirthDay.Text == "    年  月  日")
            {
                p_objHomeVisitRecordVO.m_strFATHERBIRTH_DAT = System.DateTime.MinValue;
            }
            else
            {
                p_objHomeVisitRecordVO.m_strFATHERBIRTH_DAT = Convert.ToDateTime(m_objView.m_dtpFatherBirthDay.Text);
            }
            p_objHomeVisitRecordVO.m_strMOTHERNAME_VCHR = m_objView.m_txtMotherName.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strMOTHERPHONE_VCHR = m_objView.m_txtMotherPhone.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strMOTHERJOBCODE_VCHR = m_objView.m_txtMotherWork.Text.ToString().Trim();
            p_objHomeVisitRecordVO.m_strMOTHEROFFICEPC_VCHR = m_objView.m_txtMotherWorkUnit.Text.ToString().Trim();
            
            if (m_objView.m_dtpMotherBirthDay.Text == "    年  月  日")
            {
                p_objHomeVisitRecordVO.m_strMOTHERBIRTH_DAT = System.DateTime.MinValue;
            }
            else
            {
                p_objHomeVisitRecordVO.m_strMOTHERBIRTH_DAT = Convert.ToDateTime(m_objView.m_dtpMotherBirthDay.Text);
            }
            p_objHomeVisitRecordVO.m_strBORNWEEKS_VCHR = m_objView.m_txtBornWeeks.Text.ToString().Trim();
            // Builds the three gestational-illness flags in the order TNB, RCQGXY, QT. For
            // example, TNB and QT checked give "101". The other-illness text is copied only when
            // QT is checked.
            StringBuilder stbIll = new StringBuilder();
            if (m_objView.m_rdb_MotherIll_TNB.Checked) { stbIll.Append('1'); } else { stbIll.Append('0'); }
            if (m_objView.m_rdb_MotherIll_RCQGXY.Checked) { stbIll.Append('1'); } else { stbIll.Append('0'); }
            if (m_objView.m_rdb_MotherIll_QT.Checked)
            {
                stbIll.Append('1');
                p_objHomeVisitRecordVO.m_strGESTATIONILLNESS_OTHER_VCHR = m_objView.m_txt_MotherIll_QT.Text.ToString().Trim();
            }
            else
            {
                stbIll.Append('0');
            }
            p_objHomeVisitRecordVO.m_strGESTATIONILLNESS_CHR = stbIll.ToString();
            p_objHomeVisitRecordVO.m_strHELPATLAMBINGNAME_VCHR = m_objView.m_txtName.Text.ToString().Trim();
            // The birth-state buttons are tested with separate ifs, so if more than one were
            // checked the last one would win. If none is checked, the field keeps the VO's
            // default.
            if (m_objView.m_rdb_CSQK_SC.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 1;
            }
            if (m_objView.m_rdb_CSQK_TX.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 2;
            }
            if (m_objView.m_rdb_CSQK_CQ.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 3;
            }
            if (m_objView.m_rdb_CSQK_PG.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 4;
            }
            if (m_objView.m_rdb_CSQK_SDT.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 5;
            }
            if (m_objView.m_rdb_CSQK_TW.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 6;
            }
            if (m_objView.m_rdb_CSQK_QT.Checked)
            {
                p_objHomeVisitRecordVO.m_intBORNSTATE_INT = 7;
                p_objHomeVisitRecordVO.m_strBORNSTATE_OTHER_VCHR = m_objView.m_txt_CSQK_QT.Text.ToString().Trim();
            }

            if (m_objView.m_rdbXSEZX_W.Checked)
            {
                p_objHomeVisitRecordVO.m_intNEWBORNCHOKE_INT = 1;
            }
            // The choke sub-degree is read only when Y is chosen, so it stays at its default for a
            // W answer.
            if (m_objView.m_rdbXSEZX_Y.Checked)
            {
                p_objHomeVisitRecordVO.m_intNEWBORNCHOKE_INT = 2;
                if (m_objView.m_rdbXSEZX_Y_Q.Checked)
                {
                    p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT = 1;
                }
                if (m_objView.m_rdbXSEZX_Y_Z.Checked)
                {
                    p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT = 2;
                }
                if (m_objView.m_rdbXSEZX_Y_ZH.Checked)
                {
                    p_objHomeVisitRecordVO.m_intNEWBORNCHOKED_INT = 3;
                }
            }
            if (m_objView.m_rdb_SFJX_W.Checked)
            {
                p_objHomeVisitRecordVO.m_intABNORMALITY_INT = 1;
            }
            if (m_objView.m_rdb_SFJX_Y.Checked)
            {
                p_objHomeVisitRecordVO.m_intABNORMALITY_INT = 2;
                p_objHomeVisitRecordVO.m_strABNORMALITY_VCHR = m_objView.m_txt_SFJX_Y.Text.ToString().Trim();
            }

            if (m_objView.m_rdb_XSETL_TG.Checked)
            {
                p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT = 1;
            }
            if (m_objView.m_rdb_XSETL_WTG.Checked)
            {
                p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT = 2;
            }
            if (m_objView.m_rdb_XSETL_WSC.Checked)
            {
                p_objHomeVisitRecordVO.m_intNEWBORNHEARCHECK_INT = 3;
            }
            // Yes is tested before no. The result description is copied only for a yes answer.
            if (m_objView.m_rdbJBSC_Y.Checked)
            {
                p_objHomeVisitRecordVO.m_strDISEASESCREENING_CHR = "1";
                p_objHomeVisitRecordVO.m_strDISEASESCREENINGDESCRIPTION = m_objView.m_txtJBSC_JG.Text.Trim();
            }
            else if (m_objView.m_rdbJBSC_N.Checked)
            {
                p_objHomeVisitRecordVO.m_strDISEASESCREENING_CHR = "2";
            }
            if (m_objView.m_rdbSWMSC_Y.Checked)
            {
                p_objHomeVisitRecordVO.m_strRETINALSCREENING = "1";
                p_objHomeVisitRecordVO.m_strRETINALSCREENINGDESCRIPTION = m_objView.m_txtSWMSC_JG.Text.Trim();
            }
            else if (m_objView.m_rdbSWMSC_N.Checked)
            {
                p_objHomeVisitRecordVO.m_strRETINALSCREENING = "2";
            }
            // Birth weight and length must pass m_blnIsNUmber when not empty. They are then stored
            // as trimmed strings rather than numbers.
            if (!string.IsNullOrEmpty(m_objView.m_txtXSECSTC.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txtXSECSTC.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的出生体重数！", "出生体重", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txtXSECSTC.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_strNEWBORNWEIGHT_VCHR = m_objView.m_txtXSECSTC.Text.ToString().Trim();
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_CSSC.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_CSSC.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的出生身长数！", "出生身长", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_CSSC.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_strNEWBORNHEIGHT_VCHR = m_objView.m_txt_CSSC.Text.ToString().Trim();
            }

            // An empty current-weight box leaves the float at its default, which the display path
            // treats as blank because it skips zero.
            if (!string.IsNullOrEmpty(m_objView.m_txtNowWeight.Text.Trim()))
            {
                if (!m_blnIsNUmber(m_objView.m_txtNowWeight.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的体重数！", "目前体重", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txtNowWeight.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_fltNOWWEIGHT_INT = Convert.ToSingle(m_objView.m_txtNowWeight.Text.Trim());
            }

            if (!string.IsNullOrEmpty(m_objView.m_txt_TW.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_TW.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的体温数！", "体温", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_TW.Focus();
                    return;
                }
                // Temperatures below 30 or above 40 ask for confirmation. For example, 41 brings
                // up the prompt: No aborts with a null VO, and Yes stores 41. The values 30 and 40
                // themselves pass without a prompt.
                float fltTw = Convert.ToSingle(m_objView.m_txt_TW.Text.Trim().ToString());
                if (fltTw < 30 || fltTw > 40)
                {
                    if (MessageBox.Show("你输入的体温数超出了正常的范围，是否继续？", "体温", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        p_objHomeVisitRecordVO = null;
                        m_objView.m_txt_TW.Focus();
                        return;
                    }
                }
                p_objHomeVisitRecordVO.m_fltTEMPERATURE_INT = fltTw;
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_HXPL.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_HXPL.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "呼吸频率", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_HXPL.Focus();
                    return;
                }
                // Breathing rate, pulse and heart rate are stored as ints through Convert.ToInt32
                // after the number check.
                p_objHomeVisitRecordVO.m_intBREATHINGRATE_INT = Convert.ToInt32(m_objView.m_txt_HXPL.Text.ToString());
            }
            // Feeding mode codes 1, 2 and 3 map to CMR, HH and RG. The display path reverses this
            // mapping.
            if (m_objView.m_rdb_WYFS_CMR.Checked)
            {
                p_objHomeVisitRecordVO.m_intFEEDMODE_INT = 1;
            }
            if (m_objView.m_rdb_WYFS_HH.Checked)
            {
                p_objHomeVisitRecordVO.m_intFEEDMODE_INT = 2;
            }
            if (m_objView.m_rdb_WYFS_RG.Checked)
            {
                p_objHomeVisitRecordVO.m_intFEEDMODE_INT = 3;
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_ML.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_ML.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "脉率", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_ML.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_intPULSERATE_INT = Convert.ToInt32(m_objView.m_txt_ML.Text.ToString());
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_XL.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_XL.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "心率", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_XL.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_intHEARTRATE_INT = Convert.ToInt32(m_objView.m_txt_XL.Text.Trim());
            }
            // Complexion codes 1, 2 and 3 map to HR, HRAN and QT. Only QT copies its text.
            if (m_objView.m_rdb_MS_HR.Checked)
            {
                p_objHomeVisitRecordVO.m_intCOMPLEXION_INT = 1;
            }
            if (m_objView.m_rdb_MS_HRAN.Checked)
            {
                p_objHomeVisitRecordVO.m_intCOMPLEXION_INT = 2;
            }
            if (m_objView.m_rdb_MS_QT.Checked)
            {
                p_objHomeVisitRecordVO.m_intCOMPLEXION_INT = 3;
                p_objHomeVisitRecordVO.m_strCOMPLEXION_OTHER_VCHR = m_objView.m_txt_MS_QT.Text.ToString().Trim();
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_QX1.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_QX1.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "前囟", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_QX1.Focus();
                    return;
                }
                // Both fontanelle sizes are stored as doubles, and each needs its own passing
                // number check.
                p_objHomeVisitRecordVO.m_intBREGMA_H_INT = Convert.ToDouble(m_objView.m_txt_QX1.Text);
            }
            if (!string.IsNullOrEmpty(m_objView.m_txt_QX2.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txt_QX2.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "前囟", MessageBoxButtons.OK);
                    p_objHomeVisitRecordVO = null;
                    m_objView.m_txt_QX2.Focus();
                    return;
                }
                p_objHomeVisitRecordVO.m_intBREGMA_V_INT = Convert.ToDouble(m_objView.m_txt_QX2.Text);
            }
            if (m_objView.m_rdb_QX_ZC.Checked)
            {
                p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT = 1;
            }
            if (m_objView.m_rdb_QX_PL.Checked)
            {
                p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT = 2;
            }
            if (m_objView.m_rdb_QX_AX.Checked)
            {
                p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT = 3;
            }
            if (m_objView.m_rdb_QX_QT.Checked)
            {
                p_objHomeVisitRecordVO.m_intBREGMADEVELOPMENT_INT = 4;
                p_objHomeVisitRecordVO.m_strBREGMADEVELOPMENTQT_VCHR = m_objView.m_txt_QX_QT.Text.ToString().Trim();
            }
            // Each organ check from here on writes 1 for no abnormality, or 2 together with its
            // trimmed description. When neither button is checked, the code stays at its default.
            if (m_objView.m_rdb_Y_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intEYESCHECK_INT = 1;
            }
            if (m_objView.m_rdb_Y_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intEYESCHECK_INT = 2;
                p_objHomeVisitRecordVO.m_strEYESCHECK_VCHR = m_objView.m_txt_Y_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_SZHDD_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intLIMBSACTIVTY_INT = 1;
            }
            if (m_objView.m_rdb_SZHDD_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intLIMBSACTIVTY_INT = 2;
                p_objHomeVisitRecordVO.m_strLIMBSACTIVTY_VCHR = m_objView.m_txt_SZHDD_YC.Text.Trim();
            }
            if (m_objView.m_rdb_E_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intEARSCHECK_INT = 1;
            }
            if (m_objView.m_rdb_E_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intEARSCHECK_INT = 2;
                p_objHomeVisitRecordVO.m_strEARSCHECK_YC_VCHR = m_objView.m_txt_E_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_JBBK_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intNECKMASSES_INT = 1;
            }
            if (m_objView.m_rdb_JBBK_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intNECKMASSES_INT = 2;
                p_objHomeVisitRecordVO.m_strNECKMASSES_VCHR = m_objView.m_txt_JBBK_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_B_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intNOSECHECK_INT = 1;
            }
            if (m_objView.m_rdb_B_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intNOSECHECK_INT = 2;
                p_objHomeVisitRecordVO.m_strNOSECHECK_YC_VCHR = m_objView.m_txt_B_YC.Text.Trim();
            }
            // Skin is read with an else-if chain, so the first checked button in the order WJYC,
            // SZ, ML, QT, HR decides the code.
            if (m_objView.m_rdb_PF_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intSKINCHECK_INT = 1;
            }
            else if (m_objView.m_rdb_PF_SZ.Checked)
            {
                p_objHomeVisitRecordVO.m_intSKINCHECK_INT = 2;
            }
            else if (m_objView.m_rdb_PF_ML.Checked)
            {
                p_objHomeVisitRecordVO.m_intSKINCHECK_INT = 3;
            }
            else if (m_objView.m_rdb_PF_QT.Checked)
            {
                p_objHomeVisitRecordVO.m_intSKINCHECK_INT = 4;
                p_objHomeVisitRecordVO.m_strSKINCHECK_QT_VCHR = m_objView.m_txt_PF_QT.Text.ToString().Trim();
            }
            else if (m_objView.m_rdb_PF_HR.Checked)
            {
                p_objHomeVisitRecordVO.m_intSKINCHECK_INT = 5;
            }

            if (m_objView.m_rdb_KQ_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intMOUTH_INT = 1;
            }
            if (m_objView.m_rdb_KQ_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intMOUTH_INT = 2;
                p_objHomeVisitRecordVO.m_strMOUTH_VCHR = m_objView.m_txt_KQ_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_GM_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intANUS_INT = 1;
            }
            if (m_objView.m_rdb_GM_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intANUS_INT = 2;
                p_objHomeVisitRecordVO.m_strANUS_VCHR = m_objView.m_txt_GM_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_XF_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intHEARTLUNG_INT = 1;
            }
            if (m_objView.m_rdb_XF_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intHEARTLUNG_INT = 2;
                p_objHomeVisitRecordVO.m_strHEARTLUNG_VCHR = m_objView.m_txt_XF_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_WSZQ_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intGENITALIA_INT = 1;
            }
            if (m_objView.m_rdb_WSZQ_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intGENITALIA_INT = 2;
                p_objHomeVisitRecordVO.m_strGENITALIA_VCHR = m_objView.m_txt_WSZQ_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_FB_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intSINKFATTINESS_INT = 1;
            }
            if (m_objView.m_rdb_FB_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intSINKFATTINESS_INT = 2;
                p_objHomeVisitRecordVO.m_strSINKFATTINESS_VCHR = m_objView.m_txt_FB_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_JZ_WJYC.Checked)
            {
                p_objHomeVisitRecordVO.m_intVERTEBRALCOLUMN_INT = 1;
            }
            if (m_objView.m_rdb_JZ_YC.Checked)
            {
                p_objHomeVisitRecordVO.m_intVERTEBRALCOLUMN_INT = 2;
                p_objHomeVisitRecordVO.m_strVERTEBRALCOLUMN_VCHR = m_objView.m_txt_JZ_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdb_QD_WT.Checked)
            {
                p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT = 1;
            }
            if (m_objView.m_rdb_QD_TL.Checked)
            {
                p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT = 2;
            }
            if (m_objView.m_rdb_QD_QBYSC.Checked)
            {
                p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT = 3;
            }
            if (m_objView.m_rdb_QD_QT.Checked)
            {
                p_objHomeVisitRecordVO.m_intUMBILICALCORD_INT = 4;
                p_objHomeVisitRecordVO.m_strUMBILICALCORD_VCHR = m_objView.m_txt_QD_QT.Text.ToString().Trim();
            }
            // The other-condition text is always copied, trimmed, even when empty.
            p_objHomeVisitRecordVO.m_strOTHERCONDITION = m_objView.m_txtQTQK.Text.Trim();
            if (m_objView.m_rdb_ZZ_W.Checked)
            {
                p_objHomeVisitRecordVO.m_intREFERRALS_INT = 1;
            }
            if (m_objView.m_rdb_ZZ_Y.Checked)
            {
                p_objHomeVisitRecordVO.m_intREFERRALS_INT = 2;
                // Under a yes referral, the reason and institution are copied only when their
                // boxes are not empty, so empty boxes leave those fields at their defaults.
                if (m_objView.m_txt_ZZ_Y_YY.Text != "")
                {
                    p_objHomeVisitRecordVO.m_strREFERRALSREASON_VCHR = m_objView.m_txt_ZZ_Y_YY.Text.ToString().Trim();
                }
                if (m_objView.m_txt_ZZ_Y_JGJKS.Text != "")
                {
                    p_objHomeVisitRecordVO.m_strREFERRALSORGANIZ_VCHR = m_objView.m_txt_ZZ_Y_JGJKS.Text.ToString().Trim();
                }
            }
            // Always builds five guidance flags in the order WYZD, MRWY, HLZD, JBYFZD, QT. For
            // example, the mode-0 defaults give "11110". The other-guidance text is copied only
            // when the fifth box is ticked.
            StringBuilder stbGuid = new StringBuilder();
            if (m_objView.m_chk_ZD_WYZD.Checked){stbGuid.Append('1');}else{stbGuid.Append('0');}
            if (m_objView.m_chk_ZD_MRWY.Checked){stbGuid.Append('1');}else{stbGuid.Append('0');}
            if (m_objView.m_chk_ZD_HLZD.Checked){stbGuid.Append('1');}else{stbGuid.Append('0');}
            if (m_objView.m_chk_ZD_JBYFZD.Checked){stbGuid.Append('1');}else{stbGuid.Append('0');}
            if (m_objView.m_chk_ZD_QT.Checked){stbGuid.Append('1');p_objHomeVisitRecordVO.m_strGUIDANCE_VCHR = m_objView.m_txtZD_QT.Text.Trim();}else{stbGuid.Append('0');}
            p_objHomeVisitRecordVO.m_strGUIDE_CHR = stbGuid.ToString();
            // The record date is required. The space-filled mask text aborts with a null VO, and
            // any other text goes through Convert.ToDateTime.
            if (m_objView.m_dtpRecordDate.Text == "    年  月  日")
            {
                System.Windows.Forms.MessageBox.Show("请选择记录时间！", "新生儿家庭随访记录",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objHomeVisitRecordVO = null;
                return;
            }
            p_objHomeVisitRecordVO.m_dtmRECORDDATE_DAT = Convert.ToDateTime(m_objView.m_dtpRecordDate.Text.ToString());
            if (m_objView.m_txtNextPlace.Text != "")
            {
                p_objHomeVisitRecordVO.m_strNEXTADDR_VCHR = m_objView.m_txtNextPlace.Text.ToString().Trim();
            }
            // A blank next-visit date asks the user. Yes stores DateTime.MinValue, which the
            // display path shows as the placeholder, and No aborts with a null VO.
            if (m_objView.m_dtpNextTime.Text == "    年  月  日")
            {
                if (MessageBox.Show("你没有选择下次随访时间，是否继续？", "新生儿家庭随访记录",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    p_objHomeVisitRecordVO.m_dtmNEXTDATE_DAT = DateTime.MinValue;
                }
                else
                {
                    p_objHomeVisitRecordVO = null;
                    return;
                }

            }
            else
            {
                p_objHomeVisitRecordVO.m_dtmNEXTDATE_DAT = Convert.ToDateTime(m_objView.m_dtpNextTime.Text.ToString());
            }
            // The doctor sign and then the entry person are required. These checks come last, so
            // they are reached only after every number check above has passed.
            if (m_objView.m_txtDoctorSign.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择医生签名！", "新生儿家庭随访记录",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objHomeVisitRecordVO = null;
                return;
            }
            p_objHomeVisitRecordVO.m_strRECORDDOCNAME_VCHR = m_objView.m_txtDoctorSign.Text;

            if (m_objView.m_txtListEntryPersonXSE.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择录入医生！", "新生儿家庭随访记录",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objHomeVisitRecordVO = null;
                return;
            }
            p_objHomeVisitRecordVO.m_strEntryPersonName_vchr = m_objView.m_txtListEntryPersonXSE.Text;
            // The family signature is optional and stored trimmed.
            p_objHomeVisitRecordVO.m_strFAMILIESSIGNATURE_VCHR = m_objView.m_txtJSQM.Text.Trim();
        }

        /// <summary>
        /// Copies the health-check tab into the given VO under the same contract as the home-visit
        /// reader: any failed check shows a message, sets the ref to null and returns, and the
        /// caller must test for null.
        /// </summary>
        public void m_mthGetChildHealthCheckInfo(ref clsChildHealthChecked_VO p_objChildHealthCheckedVO)
        {
            p_objChildHealthCheckedVO.m_strCheckage_vchr = m_objView.m_cboCheckAge.Text.ToString().Trim();
            if (!string.IsNullOrEmpty(m_objView.m_txtTZ.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txtTZ.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "体重", MessageBoxButtons.OK);
                    p_objChildHealthCheckedVO = null;
                    m_objView.m_txtTZ.Focus();
                    return;
                }
                // Weight is stored as a double after the number check. The grade box next to it is
                // copied as free text, whether or not the appraise methods filled it.
                p_objChildHealthCheckedVO.m_dblAvoirdupois_int = Convert.ToDouble(m_objView.m_txtTZ.Text.ToString().Trim());
            }
            p_objChildHealthCheckedVO.m_strAvoirdupoisGraded = m_objView.m_cboTZ.Text.ToString().Trim();
            if (!string.IsNullOrEmpty(m_objView.m_txtSC.Text.ToString()))
            {
                if (!m_blnIsNUmber(m_objView.m_txtSC.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "身长", MessageBoxButtons.OK);
                    p_objChildHealthCheckedVO = null;
                    m_objView.m_txtSC.Focus();
                    return;
                }
                p_objChildHealthCheckedVO.m_intStature_int = Convert.ToDouble(m_objView.m_txtSC.Text.ToString().Trim());
            }
            if (!string.IsNullOrEmpty(m_objView.m_txtTW.Text.Trim()))
            {
                if(!m_blnIsNUmber(m_objView.m_txtTW.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的头围数值！","头围",MessageBoxButtons.OK);
                    p_objChildHealthCheckedVO = null;
                    m_objView.m_txtTW.Focus();
                    return;
                }
                p_objChildHealthCheckedVO.m_dblHEADCIRCUMFERENCE_INT = Convert.ToDouble(m_objView.m_txtTW.Text.Trim());
            }
            p_objChildHealthCheckedVO.m_strStatureGraded = m_objView.m_cboSC.Text.ToString().Trim();
            // The tooth count is read only while its box is enabled. A disabled box leaves the
            // count at its default, whatever text it shows.
            if (m_objView.m_txtToothNum.Enabled)
            {
                if (!string.IsNullOrEmpty(m_objView.m_txtToothNum.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtToothNum.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "出牙数", MessageBoxButtons.OK);
                        p_objChildHealthCheckedVO = null;
                        m_objView.m_txtToothNum.Focus();
                        return;
                    }
                    p_objChildHealthCheckedVO.m_intToothCount_int = Convert.ToInt32(m_objView.m_txtToothNum.Text.ToString().Trim());
                }
            }

            // Growth grades are read with separate ifs in the order ZC, DTZ, XS, FYCH, FP, giving
            // the codes 1 to 5 that the display path expects.
            if (m_objView.m_rdbTGFY_ZC.Checked)
            {
                p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int = 1;
            }
            if (m_objView.m_rdbTGFY_DTZ.Checked)
            {
                p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int = 2;
            }
            if (m_objView.m_rdbTGFY_XS.Checked)
            {
                p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int = 3;
            }
            if (m_objView.m_rdbTGFY_FYCH.Checked)
            {
                p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int = 4;
            }
            if (m_objView.m_rdbTGFY_FP.Checked)
            {
                p_objChildHealthCheckedVO.m_intBuildgrowthgraded_int = 5;
            }
            if (m_objView.m_rdbQX_BH.Checked)
            {
                p_objChildHealthCheckedVO.m_intHealthXimen_int = 1;
            }
            // Choosing WB makes both fontanelle sizes mandatory. An empty box aborts before the
            // number checks, and each size is then checked and stored separately.
            if (m_objView.m_rdbQX_WB.Checked)
            {
                p_objChildHealthCheckedVO.m_intHealthXimen_int = 2;
                if (m_objView.m_txtQX_WB_H.Text == "" || m_objView.m_txtQX_WB_V.Text == "" )
                {
                    MessageBox.Show("你已经选择了前囟未闭，请填写大小。", "儿童健康检查", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    p_objChildHealthCheckedVO = null;
                    return;
                }
                if (!m_blnIsNUmber(m_objView.m_txtQX_WB_H.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "前囟", MessageBoxButtons.OK);
                    p_objChildHealthCheckedVO = null;
                    m_objView.m_txtQX_WB_H.Focus();
                    return;
                }
                p_objChildHealthCheckedVO.m_intBregma_h_int = Convert.ToDouble(m_objView.m_txtQX_WB_H.Text.ToString().Trim());
                if (!m_blnIsNUmber(m_objView.m_txtQX_WB_V.Text.ToString()))
                {
                    MessageBox.Show("请输入有效的数字！", "前囟", MessageBoxButtons.OK);
                    p_objChildHealthCheckedVO = null;
                    m_objView.m_txtQX_WB_V.Focus();
                    return;
                }
                p_objChildHealthCheckedVO.m_intBregma_v_int = Convert.ToDouble(m_objView.m_txtQX_WB_V.Text.ToString().Trim());
            }
            if (m_objView.m_rdbMS_HR.Checked)
            {
                p_objChildHealthCheckedVO.m_intComplexion_int = 1;
            }
            if (m_objView.m_rdbMS_HRuan.Checked)
            {
                p_objChildHealthCheckedVO.m_intComplexion_int = 2;
            }
            if (m_objView.m_rdbMS_QT.Checked)
            {
                p_objChildHealthCheckedVO.m_intComplexion_int = 3;
                p_objChildHealthCheckedVO.m_strComplexion_vchr = m_objView.m_txtMS_QT.Text.ToString().Trim();
            }
            if (m_objView.m_rdbPF_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intSkin_int = 1;
            }
            if (m_objView.m_rdbPF_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intSkin_int = 2;
                p_objChildHealthCheckedVO.m_strSkin_vchr = m_objView.m_txtPF_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbY_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intEyes_int = 1;
            }
            if (m_objView.m_rdbY_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intEyes_int = 2;
                p_objChildHealthCheckedVO.m_strEyes_vchr = m_objView.m_txtY_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbE_WCJY.Checked)
            {
                p_objChildHealthCheckedVO.m_intEars_int = 1;
            }
            if (m_objView.m_rdbE_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intEars_int = 2;
                p_objChildHealthCheckedVO.m_strEARS_vchr = m_objView.m_txtE_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbXF_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intHeartlung_int = 1;
            }
            if (m_objView.m_rdbXF_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intHeartlung_int = 2;
                p_objChildHealthCheckedVO.m_strHeart_vchr = m_objView.m_txtXF_YC.Text.ToString().Trim();
            }
            // label46 decides whether the FB buttons are saved as the abdomen fields or the
            // liver/spleen fields, the same test the display path uses when loading the record
            // back.
            if (m_objView.label46.Text == "腹部")
            {
                if (m_objView.m_rdbFB_WJYC.Checked)
                {
                    p_objChildHealthCheckedVO.m_intSinkfattiness_int = 1;
                }
                if (m_objView.m_rdbFB_YC.Checked)
                {
                    p_objChildHealthCheckedVO.m_intSinkfattiness_int = 2;
                    p_objChildHealthCheckedVO.m_strSinkFattiness_vchr = m_objView.m_txtFB_YC.Text.ToString().Trim();
                }
            }
            else
            {
                if (m_objView.m_rdbFB_WJYC.Checked)
                {
                    p_objChildHealthCheckedVO.m_intLiverSpleen_int = 1;
                }
                if (m_objView.m_rdbFB_YC.Checked)
                {
                    p_objChildHealthCheckedVO.m_intLiverSpleen_int = 2;
                    p_objChildHealthCheckedVO.m_strLiver_vchr = m_objView.m_txtFB_YC.Text.ToString().Trim();
                    // In the liver/spleen case, the single FB text box is stored as both the liver
                    // text and the spleen text.
                    p_objChildHealthCheckedVO.m_strSpleen_vchr = m_objView.m_txtFB_YC.Text.ToString().Trim();
                }
            }
            if (m_objView.m_rdbQB_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intUmbilicalregion_int = 1;
            }
            if (m_objView.m_rdbQB_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intUmbilicalregion_int = 2;
                p_objChildHealthCheckedVO.m_strUmbilicalregion_vchr = m_objView.m_txtQB_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbSZ_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intLimbs_int = 1;
            }
            if (m_objView.m_rdbSZ_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intLimbs_int = 2;
                p_objChildHealthCheckedVO.m_strLimbs_vchr = m_objView.m_txtSZ_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbBT_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intWalk_int = 1;
            }
            if (m_objView.m_rdbBT_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intWalk_int = 2;
                p_objChildHealthCheckedVO.m_strWalk_vchr = m_objView.m_txtBT_YC.Text.ToString().Trim();
            }
            if (m_objView.m_rdbGMSZQ_WJYC.Checked)
            {
                p_objChildHealthCheckedVO.m_intAnusgenitalia_int = 1;
            }
            if (m_objView.m_rdbGMSZQ_YC.Checked)
            {
                p_objChildHealthCheckedVO.m_intAnusgenitalia_int = 2;
                p_objChildHealthCheckedVO.m_strAnusgenitalia_vchr = m_objView.m_txtGMSZQ_YC.Text.ToString().Trim();
            }
            // Four rachitis-symptom flags in the order W, YJ, DH, FZ. For example, only YJ ticked
            // gives "0100".
            StringBuilder stbChkSign = new StringBuilder();
                 if (m_objView.m_chkGLBZZ_W.Checked) { stbChkSign.Append('1'); } else { stbChkSign.Append('0'); }
                 if (m_objView.m_chkGLBZZ_YJ.Checked) { stbChkSign.Append('1'); } else { stbChkSign.Append('0'); }
                 if (m_objView.m_chkGLBZZ_DH.Checked) { stbChkSign.Append('1'); } else { stbChkSign.Append('0'); }
                 if (m_objView.m_chkGLBZZ_FZ.Checked) { stbChkSign.Append('1'); } else { stbChkSign.Append('0'); }
            p_objChildHealthCheckedVO.m_strRachitisymptom_chr = stbChkSign.ToString();
            stbChkSign = null;
            // Eleven rachitis-sign flags. For example, only the first box, W, ticked gives
            // "10000000000". The order must match the display path.
            StringBuilder stbChkSign1 = new StringBuilder();
                 if (m_objView.m_chkGLBTZ_W.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_LGRH.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_FL.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_ZT.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_LCZ.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_LWF.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_RLGG.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_JX.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_SZZ.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_OXT.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
                 if (m_objView.m_chkGLBTZ_XXT.Checked) { stbChkSign1.Append('1'); } else { stbChkSign1.Append('0'); }
            p_objChildHealthCheckedVO.m_strRachitis_chr = stbChkSign1.ToString();
            stbChkSign1 = null;
            // Haemoglobin, outdoor activity and vitamin D are each read only while their box is
            // enabled. Disabled boxes leave the fields at their defaults.
            if (m_objView.m_txtXHDBZ.Enabled)
            {
                if (!string.IsNullOrEmpty(m_objView.m_txtXHDBZ.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtXHDBZ.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "血红蛋白值", MessageBoxButtons.OK);
                        p_objChildHealthCheckedVO = null;
                        m_objView.m_txtXHDBZ.Focus();
                        return;
                    }
                    // Haemoglobin is converted with Convert.ToInt32 before being stored in the
                    // double field.
                    p_objChildHealthCheckedVO.m_dblHematin_int = Convert.ToInt32(m_objView.m_txtXHDBZ.Text.ToString());
                }
            }            
                // Feeding and solid-food answers become one-character codes "1", "2" or "3" and
                // "1" or "2". An unanswered group leaves its field unset.
                if (m_objView.m_rdbWYFS_CMR.Checked)
                {
                    p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR = "1";
                }
                else if (m_objView.m_rdbWYFS_HH.Checked)
                {
                    p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR = "2";
                }
                else if (m_objView.m_rdbWYFS_RG.Checked)
                {
                    p_objChildHealthCheckedVO.m_strFEEDINGPATTERNSCODE_CHR = "3";
                }

            if (m_objView.m_rdbIsAddGTSW_Y.Checked)
            {
                p_objChildHealthCheckedVO.m_strISADDSOLIDFOOD_CHR = "1";
            }
            else if (m_objView.m_rdbIsAddGTSW_N.Checked)
            {
                p_objChildHealthCheckedVO.m_strISADDSOLIDFOOD_CHR = "2";
            }

            if (m_objView.m_txtHWHD.Enabled)
            {
                if (!string.IsNullOrEmpty(m_objView.m_txtHWHD.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtHWHD.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "户外活动", MessageBoxButtons.OK);
                        p_objChildHealthCheckedVO = null;
                        m_objView.m_txtHWHD.Focus();
                        return;
                    }
                    p_objChildHealthCheckedVO.m_intActivity_int = Convert.ToSingle(m_objView.m_txtHWHD.Text.ToString().Trim());
                }
            }
            if (m_objView.m_txtFYVD.Enabled)
            {
                if (!string.IsNullOrEmpty(m_objView.m_txtFYVD.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtFYVD.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "服用维生素D", MessageBoxButtons.OK);
                        p_objChildHealthCheckedVO = null;
                        m_objView.m_txtFYVD.Focus();
                        return;
                    }
                    p_objChildHealthCheckedVO.m_intVitamind_int = Convert.ToInt32(m_objView.m_txtFYVD.Text.ToString());
                }
            }
            // WHB saves 1 and HB saves 2. The growth evaluations use 1 for TG and 2 for WTG.
            if (m_objView.m_rdbHBQK_WHB.Checked) { p_objChildHealthCheckedVO.m_intIllness_int = 1; }
            if (m_objView.m_rdbHBQK_HB.Checked) { p_objChildHealthCheckedVO.m_intIllness_int = 2; }
            if (m_objView.m_rdbFYPGXW_TG.Checked) { p_objChildHealthCheckedVO.m_intGrowthevaluate_int = 1; }
            if (m_objView.m_rdbFYPGXW_WTG.Checked) { p_objChildHealthCheckedVO.m_intGrowthevaluate_int = 2; }
            if (m_objView.m_rdbFYPGSJ_TG.Checked) { p_objChildHealthCheckedVO.m_intGrowthevaluate_social_int = 1; }
            if (m_objView.m_rdbFYPGSJ_WTG.Checked) { p_objChildHealthCheckedVO.m_intGrowthevaluate_social_int = 2; }
            // Nine child-illness flags in the order W, FY, MZ, PX, YYBL, GLB, FXZY, WSZY, QT. For
            // example, only W ticked gives "100000000". The four boxes with text copy it
            // untrimmed.
            StringBuilder stbChildill = new StringBuilder();
            if (m_objView.m_chkYEQHB_W.Checked) { stbChildill.Append('1'); } else { stbChildill.Append('0'); }
            if (m_objView.m_chkYEQHB_FY.Checked)
            {
                stbChildill.Append('1');
                p_objChildHealthCheckedVO.m_strChildill_pneumonia_vchr = m_objView.m_txtYEQHB_FY.Text.ToString();
            }
            else
            {
                stbChildill.Append('0');
            }
            if (m_objView.m_chkYEQHB_MZ.Checked) { stbChildill.Append('1'); } else { stbChildill.Append('0'); }
            if (m_objView.m_chkYEQHB_PX.Checked) { stbChildill.Append('1'); } else { stbChildill.Append('0'); }
            if (m_objView.m_chkYEQHB_YYBL.Checked) { stbChildill.Append('1'); } else { stbChildill.Append('0'); }
            if (m_objView.m_chkYEQHB_GLB.Checked) { stbChildill.Append('1'); } else { stbChildill.Append('0'); }
            if (m_objView.m_chkYEQHB_FXZY.Checked)
            {
                stbChildill.Append('1');
                p_objChildHealthCheckedVO.m_strChildill_laxness_vchr = m_objView.m_txtYEQHB_FXZY.Text.ToString();
            }
            else
            {
                stbChildill.Append('0');
            }
            if (m_objView.m_chkYEQHB_WSZY.Checked)
            {
                stbChildill.Append('1');
                p_objChildHealthCheckedVO.m_strChildill_trauma_vchr = m_objView.m_txtYEQHB_WSZY.Text.ToString();
            }
            else
            {
                stbChildill.Append('0');
            }
            if (m_objView.m_chkYEQHB_QT.Checked)
            {
                stbChildill.Append('1');
                p_objChildHealthCheckedVO.m_strChildill_other_vchr = m_objView.m_txtYEQHB_QT.Text.ToString();
            }
            else
            {
                stbChildill.Append('0');
            }
            p_objChildHealthCheckedVO.m_strChildillness_chr = stbChildill.ToString();
            if (m_objView.m_rdbGMS_W.Checked) { p_objChildHealthCheckedVO.m_intAllergy_int = 1; }
            if (m_objView.m_rdbGMS_Y.Checked)
            {
                p_objChildHealthCheckedVO.m_intAllergy_int = 2;
                p_objChildHealthCheckedVO.m_strAllergy_vchr = m_objView.m_txtGMS_Y.Text.ToString();
            }
            // Other notes, allergy text and referral texts are copied without trimming, unlike
            // most home-visit text fields.
            p_objChildHealthCheckedVO.m_strOther_vchr = m_objView.m_txtQT.Text.ToString();
            if (m_objView.m_rdbZZ_W.Checked) { p_objChildHealthCheckedVO.m_intReferrals_int = 1; }
            if (m_objView.m_rdbZZ_Y.Checked)
            {
                p_objChildHealthCheckedVO.m_intReferrals_int = 2;
                p_objChildHealthCheckedVO.m_strReferralsreason_vchr = m_objView.m_txtZZ_YY.Text.ToString();
                p_objChildHealthCheckedVO.m_strReferralsorganiz_vchr = m_objView.m_txtZZ_JGJKS.Text.ToString();
            }
            // Three guidance flags in the order WYZD, YWSH, JBYFC. For example, all ticked gives
            // "111".
            StringBuilder stbGuide = new StringBuilder();
            if (m_objView.m_chkZD_WYZD.Checked)
            {
                stbGuide.Append('1');
            }
            else
            {
                stbGuide.Append('0');
            }
            if (m_objView.m_chkZD_YWSH.Checked)
            {
                stbGuide.Append('1');
            }
            else
            {
                stbGuide.Append('0');
            }
            if (m_objView.m_chkZD_JBYFC.Checked)
            {
                stbGuide.Append('1');
            }
            else
            {
                stbGuide.Append('0');
            }
            p_objChildHealthCheckedVO.m_strGuide_chr = stbGuide.ToString();

            if (m_objView.m_dtpThisRecordDate.Text == "    年  月  日")
            {
                System.Windows.Forms.MessageBox.Show("请选择记录时间！", "儿童健康检查",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objChildHealthCheckedVO = null;
                return;
            }
            // The check date is stored as the raw box text in a string field; it is not parsed
            // here.
            p_objChildHealthCheckedVO.m_strCheckedDate_dat = m_objView.m_dtpThisRecordDate.Text.ToString();
            // A blank next check date asks. Yes stores DateTime.MinValue, and No aborts with a
            // null VO.
            if (m_objView.m_dtpNextRecordDate.Text == "    年  月  日")
            {
                if (MessageBox.Show("你没有选择下次随访时间，是否继续？", "儿童健康检查",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat = DateTime.MinValue;
                }
                else
                {
                    p_objChildHealthCheckedVO = null;
                    return;
                }
            }
            else
            {
                p_objChildHealthCheckedVO.m_dtmNextCheckeDate_dat = Convert.ToDateTime(m_objView.m_dtpNextRecordDate.Text.ToString());
            }
            // The checking doctor is required. Its Value is stored as the doctor id and its Text
            // as the doctor name.
            if (m_objView.m_lsvRecodDoc.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择随访医生！", "儿童健康检查",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objChildHealthCheckedVO = null;
                return;
            }
            p_objChildHealthCheckedVO.m_strCheckDoctorID = m_objView.m_lsvRecodDoc.Value;
            p_objChildHealthCheckedVO.m_strCheckDoctor_chr = m_objView.m_lsvRecodDoc.Text;
            // The entry person is required and stored by name only.
            if (m_objView.m_txtListEntryPersonET.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择录入医生！", "儿童健康检查",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                p_objChildHealthCheckedVO = null;
                return;
            }
            p_objChildHealthCheckedVO.m_strEntryPersonName_vchr = m_objView.m_txtListEntryPersonET.Text.ToString();
            p_objChildHealthCheckedVO.m_strFAMILIESSIGNATURE_VCHR = m_objView.m_txtETJKJC_JSQM.Text.Trim();
        }
        #endregion


        #region 比较分析之后的控制

        /// <summary>
        /// 判断父亲的信息是否发生了修改
        /// </summary>
        /// <param name="p_objVo"></param>
        /// <returns></returns>
        private bool m_blnFaterInfo(clsNewbornHomeVisitRecord_VO p_objVo)
        {
            //判断父亲信息是否发生修改
            if (m_objFatherInhabitantVO != null && !string.IsNullOrEmpty(m_objFatherInhabitantVO.m_strPATIENTID_CHR))
            {
                // When a father was picked and has a patient id, the picked record's career,
                // workplace and phone are compared with the form. The first difference returns
                // true.
                if (m_objFatherInhabitantVO.m_strCAREER_VCHR != p_objVo.m_strFATHERJOBCODE_VCHR)
                    return true;
                if (m_objFatherInhabitantVO.m_strWORKPLACE_VCHR != p_objVo.m_strFATHEROFFICEPC_VCHR)
                    return true;
                if (m_objFatherInhabitantVO.m_strPHONENUMBER_VCHR != p_objVo.m_strFATHERPHONE_VCHR)
                    return true;
            }
            else
            {
                // Without such a pick, the form is compared with the father fields on the child's
                // own resident record, but only when that record names a father code. After a
                // successful insert the save path copies the form values into those fields, so an
                // unchanged second save compares equal.
                if (!string.IsNullOrEmpty(m_objView.m_objCurrentInhabitantVO.m_strFATHERCODE_VCHR))
                {
                    if (!p_objVo.m_strFATHERJOBCODE_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strFATHEROCCUPATION))
                        return true;
                    if (!p_objVo.m_strFATHEROFFICEPC_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strFATHEREMPLOYER))
                        return true;
                    if (!p_objVo.m_strFATHERPHONE_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strFATHEROFFICEPHONE))
                        return true;
                }
            }
            // No pick and no father code on the child's record, or no difference found, gives
            // false.
            return false;
        }
        /// <summary>
        /// 判断母亲的信息是否发生了修改
        /// </summary>
        /// <param name="p_objVo"></param>
        /// <returns></returns>
        private bool m_blnMotherInfo(clsNewbornHomeVisitRecord_VO p_objVo)
        {
            // Same test for the mother: the picked mother is compared when she has a patient id,
            // otherwise the child's record is compared when it names a mother code. The first
            // difference returns true.
            if (m_objMotherInhabitantVO != null && !string.IsNullOrEmpty(m_objMotherInhabitantVO.m_strPATIENTID_CHR))
            {
                if (m_objMotherInhabitantVO.m_strCAREER_VCHR != p_objVo.m_strMOTHERJOBCODE_VCHR)
                    return true;
                if (m_objMotherInhabitantVO.m_strWORKPLACE_VCHR != p_objVo.m_strMOTHEROFFICEPC_VCHR)
                    return true;
                if (m_objMotherInhabitantVO.m_strPHONENUMBER_VCHR != p_objVo.m_strMOTHERPHONE_VCHR)
                    return true;
            }
            else
            {
                if (!string.IsNullOrEmpty(m_objView.m_objCurrentInhabitantVO.m_strMOTHERCODE_VCHR))
                {
                    if (!p_objVo.m_strMOTHERJOBCODE_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strMOTHEROCCUPATION))
                        return true;
                    if (!p_objVo.m_strMOTHEROFFICEPC_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strMOTHEREMPLOYER))
                        return true;
                    if (!p_objVo.m_strMOTHERPHONE_VCHR.Equals(m_objView.m_objCurrentInhabitantVO.m_strMOTHEROFFICEPHONE))
                        return true;
                }
            }
            // No mother to compare against, or no difference found, gives false.
            return false;
        }

        /// <summary>
        /// Reports whether the parent links on the child's record should change. For example, if
        /// the picked father's code equals the stored father code, no mother is picked and a mother
        /// code is stored, the result is false; if a stored code is missing or a picked code
        /// differs, it is true.
        /// </summary>
        private bool m_blnParentsInfo()
        {
            // No pick at all never asks for a link change, even when the child's record names no
            // parents.
            if (m_objFatherInhabitantVO == null && m_objMotherInhabitantVO == null)
                return false;
            else if (string.IsNullOrEmpty(m_objView.m_objCurrentInhabitantVO.m_strFATHERCODE_VCHR))
                return true;
            else
            {
                // A picked father whose code differs from the stored one asks for a change.
                // Without a father pick this step is skipped.
                if (m_objFatherInhabitantVO != null)
                {
                    if (!m_objView.m_objCurrentInhabitantVO.m_strFATHERCODE_VCHR.Equals(m_objFatherInhabitantVO.m_strINHABITANTCODE_CHR))
                        return true;
                }
                // With the father code present, a missing stored mother code asks for a change
                // even when no mother was picked.
                if (string.IsNullOrEmpty(m_objView.m_objCurrentInhabitantVO.m_strMOTHERCODE_VCHR))
                    return true;
                else
                {
                    if (m_objMotherInhabitantVO != null)
                    {
                        if (!m_objView.m_objCurrentInhabitantVO.m_strMOTHERCODE_VCHR.Equals(m_objMotherInhabitantVO.m_strINHABITANTCODE_CHR))
                            return true;
                    }
                    return false;
                }
            }
        }

        #endregion

        #region 保存
        /// <summary>
        /// 描述：保存家庭随访记
        /// </summary>
        public void m_mthSave()
        {
            // Saves whichever tab is selected: index 0 saves a home visit and index 1 a health
            // check. Any other index does nothing. Without a loaded child it returns at once.
            if (m_objInhabitantBase == null) return;
            switch (m_objView.m_tabCheckType.SelectedIndex)
            {
                case 0:
                    // Only the home-visit tab has this pre-check. It runs before the form is read,
                    // so a missing parent name or phone never reaches the number checks.
                    if (!m_blnNewBornRequired()) return;
                    clsNewbornHomeVisitRecord_VO p_objHomeVisitRecordVO = new clsNewbornHomeVisitRecord_VO();
                    // The reader may replace the VO with null on a failed check, so the null test
                    // just below is what stops a save.
                    m_mthGetHomeVisitRecordInfo(ref p_objHomeVisitRecordVO);
                    if (p_objHomeVisitRecordVO != null)
                    {
                        string strFatherCode = "";
                        string strMotherCode = "";
                        bool blnIsNeedUpdateFather = false;
                        bool blnIsNeedUpdateMother = false;
                        bool blnIsNeedUpdateParents = false;
                        if (m_objFatherInhabitantVO != null)
                            strFatherCode = m_objFatherInhabitantVO.m_strPATIENTID_CHR;
                        if (m_objMotherInhabitantVO != null)
                            strMotherCode = m_objMotherInhabitantVO.m_strPATIENTID_CHR;
                        //判断是否需要修改父母的信息
                        blnIsNeedUpdateFather = m_blnFaterInfo(p_objHomeVisitRecordVO);
                        blnIsNeedUpdateMother = m_blnMotherInfo(p_objHomeVisitRecordVO);
                        // All three flags are worked out from the state before this save and
                        // passed to both the insert and the update call.
                        blnIsNeedUpdateParents = m_blnParentsInfo();
                        // Status 1 and the child's id are stamped on the VO for both paths.
                        // Neither value comes from the form.
                        p_objHomeVisitRecordVO.m_intSTATUS_INT = 1;
                        p_objHomeVisitRecordVO.m_strInhabitantCode_chr = m_objInhabitantBase.m_strInhabitantID;
                        // A null Tag means a new record, and the domain insert returns the new seq
                        // id. A non-null Tag is treated as the seq id of the record being edited.
                        if (m_objView.m_lsvHistoryRecord.Tag == null)
                        {
                            long lngSeqId = 0;
                            long lngRes = m_objDomain.m_lngSaveNewbornHomeVisitRecord(p_objHomeVisitRecordVO, out lngSeqId,
                                                    m_objFatherInhabitantVO, m_objMotherInhabitantVO,
                                                    blnIsNeedUpdateFather,blnIsNeedUpdateMother,blnIsNeedUpdateParents,
                                                        m_objView.m_objCurrentInhabitantVO);
                            if (lngRes > 0)
                            {
                                // Storing the new seq id in the Tag makes the next save from this
                                // form an update of this record instead of a second insert.
                                m_objView.m_lsvHistoryRecord.Tag = lngSeqId;
                                p_objHomeVisitRecordVO.m_lngSEQID = lngSeqId;
                                //添加到当前历史记录集合中
                                p_objHomeVisitRecordVO.m_strRECORDDOCNAME_VCHR = m_objView.m_txtDoctorSign.Text.Trim();
                                p_objHomeVisitRecordVO.m_strEntryPersonName_vchr = m_objView.m_txtListEntryPersonXSE.Text.Trim();
                                // The new record is put first: for example, an array [A, B]
                                // becomes [new, A, B]. A null array becomes a one-element array.
                                if (m_objNewbornHomeVisitRecordVOArr == null)
                                {
                                    m_objNewbornHomeVisitRecordVOArr = new clsNewbornHomeVisitRecord_VO[] { p_objHomeVisitRecordVO };
                                }
                                else
                                {
                                    int intLength = m_objNewbornHomeVisitRecordVOArr.Length;
                                    clsNewbornHomeVisitRecord_VO[] p_objNewArr = new clsNewbornHomeVisitRecord_VO[intLength + 1];
                                    p_objNewArr[0] = p_objHomeVisitRecordVO;
                                    for (int i = 1; i < intLength + 1; i++)
                                    {
                                        p_objNewArr[i] = m_objNewbornHomeVisitRecordVOArr[i - 1];
                                    }
                                    m_objNewbornHomeVisitRecordVOArr = p_objNewArr;
                                }
                                // The list is rebuilt from the array, so the list view shows the
                                // new record at the top.
                                if (m_listNewbornHomeVisit == null)
                                {
                                    m_listNewbornHomeVisit = new List<clsNewbornHomeVisitRecord_VO>();
                                }
                                else
                                {
                                    m_listNewbornHomeVisit.Clear();
                                }
                                m_listNewbornHomeVisit.AddRange(m_objNewbornHomeVisitRecordVOArr);
                                m_mthShowToListView(m_listNewbornHomeVisit, m_objInhabitantBase, m_objView.m_lsvHistoryRecord);
                                System.Windows.Forms.MessageBox.Show("保存成功！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                // After a successful insert, the form's father job, employer and
                                // phone are copied onto the view's resident record when no father
                                // with a patient id was picked. m_blnFaterInfo then compares
                                // against the new values on the next save.
                                if (blnIsNeedUpdateFather)
                                {
                                    if (m_objFatherInhabitantVO == null || string.IsNullOrEmpty(m_objFatherInhabitantVO.m_strPATIENTID_CHR))
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHEROCCUPATION = p_objHomeVisitRecordVO.m_strFATHERJOBCODE_VCHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHEREMPLOYER = p_objHomeVisitRecordVO.m_strFATHEROFFICEPC_VCHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHEROFFICEPHONE = p_objHomeVisitRecordVO.m_strFATHERPHONE_VCHR;
                                    }
                                }
                                // The same copy is made for the mother when no mother with a
                                // patient id was picked.
                                if (blnIsNeedUpdateMother)
                                {
                                    if (m_objMotherInhabitantVO == null 
                                        || string.IsNullOrEmpty(m_objMotherInhabitantVO.m_strPATIENTID_CHR))
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHEROCCUPATION = p_objHomeVisitRecordVO.m_strMOTHERJOBCODE_VCHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHEREMPLOYER = p_objHomeVisitRecordVO.m_strMOTHEROFFICEPC_VCHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHEROFFICEPHONE = p_objHomeVisitRecordVO.m_strMOTHERPHONE_VCHR;
                                    }
                                }
                                // When the links were reported as changed, the picked parents'
                                // codes and names are copied onto the view's resident record, so
                                // m_blnParentsInfo sees them as current.
                                if (blnIsNeedUpdateParents)
                                {
                                    if (m_objFatherInhabitantVO != null)
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHERCODE_VCHR = m_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHERNAME_VCHR = m_objFatherInhabitantVO.m_strINHABITANTNAME_VCHR;
                                    }
                                    if (m_objMotherInhabitantVO != null)
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHERCODE_VCHR = m_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHERNAME_VCHR = m_objMotherInhabitantVO.m_strINHABITANTNAME_VCHR;
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("保存失败！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // The update path takes the seq id from the Tag and finds its position
                            // in the list.
                            long lngSeqId = Convert.ToInt32(m_objView.m_lsvHistoryRecord.Tag);
                            p_objHomeVisitRecordVO.m_lngSEQID = lngSeqId;
                            int intLength = m_intFindListIndex(m_listNewbornHomeVisit, lngSeqId);
                            // If the VO's Equals reports the new object equal to the stored entry,
                            // the method returns with no message and no domain call.
                            if (p_objHomeVisitRecordVO.Equals(m_listNewbornHomeVisit[intLength]))
                            {
                                return;
                            }
                            long lngRes = m_objDomain.m_lngUpdateNewbornHomeVisitRecord(p_objHomeVisitRecordVO,
                                                                    m_objFatherInhabitantVO, m_objMotherInhabitantVO,
                                                                    blnIsNeedUpdateFather,blnIsNeedUpdateMother,
                                                                    blnIsNeedUpdateParents,m_objView.m_objCurrentInhabitantVO);
                            if (lngRes > 0)
                            {
                                p_objHomeVisitRecordVO.m_strRECORDDOCNAME_VCHR = m_objView.m_txtDoctorSign.Text.Trim();
                                p_objHomeVisitRecordVO.m_strEntryPersonName_vchr = m_objView.m_txtListEntryPersonXSE.Text.Trim();
                                int intCount = m_listNewbornHomeVisit.Count;
                                // Every list entry with this seq id is replaced and the list view
                                // redrawn. The loop keeps going after a match.
                                for (int i = 0; i < intCount; i++)
                                {
                                    if (m_listNewbornHomeVisit[i].m_lngSEQID == lngSeqId)
                                    {
                                        m_listNewbornHomeVisit[i] = p_objHomeVisitRecordVO;
                                        m_mthShowToListView(m_listNewbornHomeVisit, m_objInhabitantBase, m_objView.m_lsvHistoryRecord);
                                    }
                                }
                                System.Windows.Forms.MessageBox.Show("保存修改成功！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                // The update path refreshes only the parent codes and names on the
                                // resident record. The job, employer and phone copy made after an
                                // insert does not happen here.
                                if (blnIsNeedUpdateParents)
                                {
                                    if (m_objFatherInhabitantVO != null)
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHERCODE_VCHR = m_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strFATHERNAME_VCHR = m_objFatherInhabitantVO.m_strINHABITANTNAME_VCHR;
                                    }
                                    if (m_objMotherInhabitantVO != null)
                                    {
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHERCODE_VCHR = m_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                                        m_objView.m_objCurrentInhabitantVO.m_strMOTHERNAME_VCHR = m_objMotherInhabitantVO.m_strINHABITANTNAME_VCHR;
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("修改失败！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                case 1:
                    clsChildHealthChecked_VO p_objChildHealthCheckedVO = new clsChildHealthChecked_VO();
                    m_mthGetChildHealthCheckInfo(ref p_objChildHealthCheckedVO);
                    // The health-check tab has no pre-check. The reader's null result is the only
                    // gate.
                    if (p_objChildHealthCheckedVO != null)
                    {
                        p_objChildHealthCheckedVO.m_intStatus_int = 1;
                        p_objChildHealthCheckedVO.m_strInhabitantCode_chr = m_objInhabitantBase.m_strInhabitantID;
                        if (m_objView.m_lsvHistroyRecords.Tag == null)
                        {
                            long lngSeqId = 0;
                            // The check insert passes no parent data. It returns the new seq id,
                            // which is stored in the Tag just below.
                            long lngRes = m_objDomain.m_lngSaveChildHealthChecked_gb(p_objChildHealthCheckedVO, out lngSeqId);
                            if (lngRes > 0)
                            {
                                m_objView.m_lsvHistroyRecords.Tag = lngSeqId;
                                p_objChildHealthCheckedVO.m_lngSeqId = lngSeqId;
                                // The new check is put first, exactly as on the home-visit tab.
                                if (m_objChildHealthCheckedVOArr == null)
                                {
                                    m_objChildHealthCheckedVOArr = new clsChildHealthChecked_VO[] { p_objChildHealthCheckedVO };
                                }
                                else
                                {
                                    int intLength = m_objChildHealthCheckedVOArr.Length;
                                    clsChildHealthChecked_VO[] p_objNewArr = new clsChildHealthChecked_VO[intLength + 1];
                                    p_objNewArr[0] = p_objChildHealthCheckedVO;
                                    for (int i = 1; i < intLength + 1; i++)
                                    {
                                        p_objNewArr[i] = m_objChildHealthCheckedVOArr[i - 1];
                                    }
                                    m_objChildHealthCheckedVOArr = p_objNewArr;
                                }
                                if (m_ListChildHealthCheck == null)
                                {
                                    m_ListChildHealthCheck = new List<clsChildHealthChecked_VO>();
                                }
                                else
                                {
                                    m_ListChildHealthCheck.Clear();
                                }
                                m_ListChildHealthCheck.AddRange(m_objChildHealthCheckedVOArr);
                                m_mthShowToListView(m_ListChildHealthCheck, m_objInhabitantBase, m_objView.m_lsvHistroyRecords);
                                System.Windows.Forms.MessageBox.Show("保存成功！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                //在体检过程中血色素检查
                                if (m_objView.m_lngVersionSet == 1)
                                {
                                    // When m_lngVersionSet is 1 and the check-age text contains
                                    // "6月", "8月", "18月" or "30月", the user is offered a
                                    // haemoglobin check after the save has already succeeded.
                                    if (m_objView.m_cboCheckAge.Text.Trim().Contains("6月") || m_objView.m_cboCheckAge.Text.Trim().Contains("8月") || m_objView.m_cboCheckAge.Text.Trim().Contains("18月") || m_objView.m_cboCheckAge.Text.Trim().Contains("30月"))
                                    {
                                        if (MessageBox.Show("是否进行血色素检查，检查点“是”，点“否”不检查！", "血色素检查提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            jalmeDor.CommunitySystem.clsCtl_Public CMPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
                                            // The main form's m_iwiReturnOpenModule is asked,
                                            // through reflection, for a ctlChildHealthManage. When
                                            // that yields null, a new control is created, and
                                            // either way it is shown through m_mthShowIWorkItem.
                                            ctlChildHealthManage ctlGARVETEC = (ctlChildHealthManage)CMPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlChildHealthManage", m_objView.FindForm());
                                            if (ctlGARVETEC == null)
                                            {
                                                ctlGARVETEC = new ctlChildHealthManage();
                                            }
                                            CMPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", ctlGARVETEC, m_objView.FindForm());
                                        }
                                    }
                                }
                           }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("保存失败！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // The seq id comes from the Tag, and the stored entry it names is
                            // compared with the new VO before any update is sent.
                            long lngSeqId = Convert.ToInt32(m_objView.m_lsvHistroyRecords.Tag);
                            p_objChildHealthCheckedVO.m_lngSeqId = lngSeqId;
                            int intLength = m_intFindListIndex(m_ListChildHealthCheck, lngSeqId);
                            if (p_objChildHealthCheckedVO.Equals(m_ListChildHealthCheck[intLength]))
                            {
                                return;
                            }
                            long lngRes = m_objDomain.m_lngUpdateChildHealthChecked_gb(p_objChildHealthCheckedVO);
                            if (lngRes > 0)
                            {
                                // The index variable is reused as the loop bound. Each entry with
                                // this seq id is replaced and the list view redrawn.
                                intLength = m_ListChildHealthCheck.Count;
                                for (int i = 0; i < intLength; i++)
                                {
                                    if (m_ListChildHealthCheck[i].m_lngSeqId == lngSeqId)
                                    {
                                        m_ListChildHealthCheck[i] = p_objChildHealthCheckedVO;
                                        m_mthShowToListView(m_ListChildHealthCheck, m_objInhabitantBase, m_objView.m_lsvHistroyRecords);
                                    }
                                }
                                System.Windows.Forms.MessageBox.Show("保存修改成功！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("修改失败！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                // Tabs other than the two record tabs are ignored.
                default:
                    break;

            }           
        }
        /// <summary>
        /// 新生儿家访记录的必须项检查
        /// </summary>
        /// <returns></returns>
        private bool m_blnNewBornRequired()
        {
            // At least one parent name is required, and a named parent must have a phone. The
            // checks run father first, stop at the first failure and switch tabControl1 to its
            // first page so the field is visible.
            if (m_objView.m_txtFatherName.Text.Trim() == "" && m_objView.m_txtMotherName.Text.Trim() == "")
            {
                MessageBox.Show("请输入母亲或父亲姓名！", "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if(m_objView.tabControl1.SelectedIndex !=0)
                    m_objView.tabControl1.SelectedIndex = 0;
                return false;
            }
            else if (m_objView.m_txtFatherName.Text.Trim() != "" && m_objView.m_txtFatherPhone.Text.Trim() == "")
            {
                MessageBox.Show("请输入父亲的联系电话！", "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (m_objView.tabControl1.SelectedIndex != 0)
                    m_objView.tabControl1.SelectedIndex = 0;
                m_objView.m_txtFatherPhone.Focus();
                return false;
            }
            else if (m_objView.m_txtMotherName.Text.Trim() != "" && m_objView.m_txtMotherPhone.Text.Trim() == "")
            {
                MessageBox.Show("请输入母亲的联系电话！", "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (m_objView.tabControl1.SelectedIndex != 0)
                    m_objView.tabControl1.SelectedIndex = 0;
                m_objView.m_txtMotherPhone.Focus();
                return false;
            }
            else
                return true;
        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes on the selected tab. A selected list item is required before the prompt, but the
        /// record removed is the one whose seq id is in the list view's Tag, that is, the record
        /// last put into edit mode on that tab.
        /// </summary>
        public void m_mthDelete()
        {
            if (m_objInhabitantBase == null) return;
            switch (m_objView.m_tabCheckType.SelectedIndex)
            {
                case 0:
                    if (m_objView.m_lsvHistoryRecord.SelectedItems != null &&
                        m_objView.m_lsvHistoryRecord.SelectedItems.Count > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你确定要删除这次随访记录吗？", "新生儿家庭访视记录",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                            == DialogResult.Yes)
                        {
                            // The Tag is read with Convert.ToInt64, so a null Tag gives seq id 0.
                            long lngSeqId = Convert.ToInt64(m_objView.m_lsvHistoryRecord.Tag);
                            long lngRes = m_objDomain.m_lngDelNewbornHomeVisitRecord(lngSeqId);
                            if (lngRes > 0)
                            {
                                // After the domain delete succeeds, the record is removed from the
                                // list at its found index and the list view is redrawn.
                                int intLength = m_intFindListIndex(m_listNewbornHomeVisit, lngSeqId);
                                m_listNewbornHomeVisit.RemoveAt(intLength);
                                m_mthShowToListView(m_listNewbornHomeVisit, m_objInhabitantBase, m_objView.m_lsvHistoryRecord);
                                System.Windows.Forms.MessageBox.Show("       删除成功！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK);
                                // The form is cleared with mode 1 and the Tag reset, so the tab
                                // returns to new-record mode.
                                m_mthClearHomeVisitRecord(1);
                                m_objView.m_lsvHistoryRecord.Tag = null;
                                // The array is rebuilt from the list only if it existed. When the
                                // list is empty after the delete, the loop never runs and the
                                // array stays null.
                                if (m_objNewbornHomeVisitRecordVOArr != null)
                                {
                                    m_objNewbornHomeVisitRecordVOArr = null;
                                    for (int i = 0; i < m_listNewbornHomeVisit.Count; i++)
                                    {
                                        if (m_objNewbornHomeVisitRecordVOArr == null)
                                        {
                                            m_objNewbornHomeVisitRecordVOArr = new clsNewbornHomeVisitRecord_VO[m_listNewbornHomeVisit.Count];
                                        }
                                        m_objNewbornHomeVisitRecordVOArr[i] = m_listNewbornHomeVisit[i];
                                    }
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("       删除失败！", "新生儿家庭访视记录",
                                    System.Windows.Forms.MessageBoxButtons.OK);
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("请选择你要删除的数据。", "新生儿家庭访视记录", 
                            System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    break;
                case 1:
                    if (m_objView.m_lsvHistroyRecords.SelectedItems != null &&
                        m_objView.m_lsvHistroyRecords.SelectedItems.Count > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你确定要删除这次随访记录吗？", "儿童健康检查",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                            == DialogResult.Yes)
                        {
                            // The check tab uses its own Tag in the same way.
                            long lngSeqId = Convert.ToInt64(m_objView.m_lsvHistroyRecords.Tag);
                            long lngRes = m_objDomain.m_lngDelChildHealthRecord(lngSeqId);
                            if (lngRes > 0)
                            {
                                int intLength = m_intFindListIndex(m_ListChildHealthCheck, lngSeqId);
                                m_ListChildHealthCheck.RemoveAt(intLength);
                                m_mthShowToListView(m_ListChildHealthCheck, m_objInhabitantBase, m_objView.m_lsvHistroyRecords);
                                System.Windows.Forms.MessageBox.Show("删除成功！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK);
                                // The check form is cleared, and its family signature default is
                                // recomputed from the home-visit list.
                                m_mthClearChildHealthCheck();
                                m_objView.m_lsvHistroyRecords.Tag = null;
                                // ToArray gives an empty array, not null, when the last check was
                                // deleted.
                                m_objChildHealthCheckedVOArr = m_ListChildHealthCheck.ToArray();
                             }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("删除失败！", "儿童健康检查",
                                    System.Windows.Forms.MessageBoxButtons.OK);
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("请选择你要删除的数据。", "儿童健康检查",
                            System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    break;
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        internal void m_mthQuery()
        {
            //打开居民健康档案查询界面
            jalmeDor.CommunitySystem.clsCtl_Public p_objPublic = new jalmeDor.CommunitySystem.clsCtl_Public();
            // Opens the resident search through the main form by reflection. m_iwiReturnOpenModule
            // is asked for a ctlInhabitantIntegrateSelect work item.
            jalmeDor.CommunitySystem.IWorkItem p_iwItem = (jalmeDor.CommunitySystem.IWorkItem)p_objPublic.m_mthInvokeMethodWithReflection
                ("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect"
                , m_objView.FindForm());
            // A null answer calls ShowInhatitantRecordsSearch with no argument. Otherwise the
            // returned item is passed to m_mthShowIWorkItem.
            if (p_iwItem == null)
            {
                p_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "ShowInhatitantRecordsSearch", null, m_objView.FindForm());
            }
            else
            {
                p_objPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", p_iwItem, m_objView.FindForm());
            }
        }
        #endregion

        #region 在Listview中显示新生儿家庭访视记录
        /// <summary>
        /// Redraws a home-visit list view from the list. The columns are record date, doctor, entry
        /// person, next date and next place; each item's Tag holds the VO and its Name the seq id
        /// text. A null or empty list leaves the view empty.
        /// </summary>
        internal void m_mthShowToListView(List<CommunitySystemVO.clsNewbornHomeVisitRecord_VO> p_objList, jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objInhabitantBase, System.Windows.Forms.ListView p_ListView)
        {
            try
            {
                if (p_ListView == null) return;
                // BeginUpdate and the EndUpdate in finally bracket the whole redraw, so the view
                // repaints once, and EndUpdate also runs after the early return for an empty list
                // and after an exception.
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objTipsVO;
                // The items are built into an array and added in one AddRange call, in list order,
                // so the first list entry is the top row.
                ListViewItem[] arrLtvItems = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objTipsVO = p_objList[i];
                    // Dates use the yyyy-MM-dd format, so a next date stored as DateTime.MinValue
                    // appears as 0001-01-01.
                    arrLtvItems[i] = new ListViewItem(new string[]{p_objTipsVO.m_dtmRECORDDATE_DAT.ToString("yyyy-MM-dd"),
                            p_objTipsVO.m_strRECORDDOCNAME_VCHR,p_objTipsVO.m_strEntryPersonName_vchr,
                            p_objTipsVO.m_dtmNEXTDATE_DAT.ToString("yyyy-MM-dd"),p_objTipsVO.m_strNEXTADDR_VCHR});
                    arrLtvItems[i].Tag = p_objTipsVO;
                    arrLtvItems[i].Name = p_objTipsVO.m_lngSEQID.ToString();
                }
                p_ListView.Items.AddRange(arrLtvItems);
            }
            catch (System.Exception ex)
            {
                // Any exception while building items is shown by its message with a Stop icon, and
                // the view keeps whatever rows were added before it.
                MessageBox.Show(ex.Message, "新生儿家庭访视记录",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            finally
            {
                p_ListView.EndUpdate();
            }

        }
        #endregion

        #region 在Listview中显示儿童健康检查记录
        /// <summary>
        /// Redraws a health-check list view. The columns are check date, check age, doctor, entry
        /// person and next date; each item's Tag holds the VO and its Name the seq id text.
        /// </summary>
        internal void m_mthShowToListView(List<CommunitySystemVO.clsChildHealthChecked_VO> p_objList, jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO p_objInhabitantBase, System.Windows.Forms.ListView p_ListView)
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
                CommunitySystemVO.clsChildHealthChecked_VO p_objTipsVO;
                ListViewItem[] arrLtvItems = new ListViewItem[p_objList.Count];
                for (int i = 0; i < p_objList.Count; i++)
                {
                    p_objTipsVO = p_objList[i];
                    // Both dates use yyyy-MM-dd, and a next check date of DateTime.MinValue
                    // appears as 0001-01-01.
                    arrLtvItems[i] = new ListViewItem(new string[]{p_objTipsVO.M_dtCheckedDate_dat.ToString("yyyy-MM-dd"),
                            p_objTipsVO.m_strCheckage_vchr,p_objTipsVO.m_strCheckDoctor_chr,
                            p_objTipsVO.m_strEntryPersonName_vchr,p_objTipsVO.m_dtmNextCheckeDate_dat.ToString("yyyy-MM-dd")});
                    arrLtvItems[i].Tag = p_objTipsVO;
                    arrLtvItems[i].Name = p_objTipsVO.m_lngSeqId.ToString();
                }
                p_ListView.Items.AddRange(arrLtvItems);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "儿童健康检查",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
            finally
            {
                p_ListView.EndUpdate();
            }

        }
        #endregion

        public bool m_blnIsNUmber(string p_strVaule)
        {
            // Accepts an optional minus sign, digits, then at most one dot and three more digits.
            // "36.5", "-3" and "120" match, "abc", ".", "-" and "1..2" fail, and "1.2345" fails
            // because only three digits may follow the dot. Every caller checks IsNullOrEmpty
            // before calling this.
            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"^-?([0-9]+([.][0-9]{0,3})?|[.][0-9]{1,3})$");
            // A new Regex is built on every call. Because ^ and $ anchor the whole string, text
            // with leading or trailing spaces does not match.
            return r1.IsMatch(p_strVaule);
        }
        #region 在集合中查找指定的访视记录并返回索引下标
        /// <summary>
        /// 在集合中查找指定的访视记录并返回索引下标
        /// </summary>
        /// <param name="p_objList">访视记录集合</param>
        /// <param name="p_lngSeqId">访视记录标识</param>
        /// <returns>如果在集合中找到该信息返回索引，否则返回-1</returns>
        internal int m_intFindListIndex(List<clsNewbornHomeVisitRecord_VO> p_objList, long p_lngSeqId)
        {
            // Linear search that returns the index of the first entry with the given seq id, or -1
            // when the list is null, empty or has no such entry.
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        #region 在集合中查找指定的访视记录并返回索引下标
        /// <summary>
        /// 在集合中查找指定的访视记录并返回索引下标
        /// </summary>
        /// <param name="p_objList">检查记录集合</param>
        /// <param name="p_lngSeqId">检查记录标识</param>
        /// <returns>如果在集合中找到该信息返回索引，否则返回-1</returns>
        internal int m_intFindListIndex(List<clsChildHealthChecked_VO> p_objList,long p_lngSeqId)
        {
            // Same search over health checks, matching on m_lngSeqId.
            if (p_objList == null || p_objList.Count <= 0) return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
        #region 获取当前居民的信息

        /// <summary>
        /// Loads one resident record by id and puts it on the view as M_objCurrentInhabitant.
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantVO = null;
            long lngRes = m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out p_objInhabitantVO);
            // A failed load shows a message, but the assignment below still runs with whatever the
            // domain returned.
            if (lngRes <= 0)
            {
                MessageBox.Show("获取居民信息失败！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            m_objView.M_objCurrentInhabitant = p_objInhabitantVO;
        }

        #endregion
        #region 获取系统配置

        /// <summary>
        /// Passes the two ids straight to the domain and returns its result unchanged, with the
        /// setting value in the out parameter.
        /// </summary>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1,p_strID2, out p_lngValue);
        } 

        #endregion

        #region 体重身高相关设置

        /// <summary>
        /// 初始化标准对照数据表
        /// </summary>
        internal void m_mthGetDataTableChildAppraise()
        {
            // A non-positive result shows an error box. The table field keeps whatever the domain
            // call set.
            if (m_objDomain.m_lngGetChildAppraise(out m_dtChildAppraise) <= 0)
            {
                MessageBox.Show("获取儿童体重评价标准失败","儿童健康检查",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// 体重评价
        /// </summary>
        internal void m_mthWeightAppraise()
        {
            // Grades the entered weight for the selected check age. No age selected moves the
            // focus there and warns; an empty weight returns silently; a weight that fails
            // m_blnIsNUmber warns and focuses the weight box.
            if (m_objView.m_cboCheckAge.Text == "")
            {
                m_objView.m_cboCheckAge.Focus();
                MessageBox.Show("请选择检查月龄！", "儿童健康检查",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (string.IsNullOrEmpty(m_objView.m_txtTZ.Text.Trim()))
            {
                return;
            }

            
                if (!string.IsNullOrEmpty(m_objView.m_txtTZ.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtTZ.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "体重", MessageBoxButtons.OK);
                        m_objView.m_txtTZ.Focus();
                        return;
                    }
                }
                //年龄       
                int intMonthAge=0;
                // Check-age text is mapped to months: "满月" gives 1 and "3岁" gives 36, with the
                // month labels in between. Any other text leaves 0 and is looked up as month 0.
                if (m_objView.m_cboCheckAge.Text.Trim() == "满月")
                {
                    intMonthAge = 1;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "3月龄")
                {
                    intMonthAge = 3;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "6月龄")
                {
                    intMonthAge = 6;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "8月龄")
                {
                    intMonthAge = 8;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "12月龄")
                {
                    intMonthAge = 12;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "18月龄")
                {
                    intMonthAge = 18;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "24月龄")
                {
                    intMonthAge = 24;
                }
                else if(m_objView.m_cboCheckAge.Text.Trim() == "30月龄")
                {
                    intMonthAge = 30;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "3岁")
                {
                    intMonthAge = 36;
                }
                //年龄-end
            
                int intSex = 0;
                // Sex is 1 only for the exact trimmed text "女". Every other value, including
                // empty, is looked up as 0.
                if(m_objView.m_txtSex.Text.Trim().Equals("女"))
                {
                    intSex = 1;
                }


                // Builds the row filter. For example, "6月龄" for a girl gives "monthage = 6 and sex
                // = 1 and type = 0". Weight uses type 0, and the height method uses type 1.
                string strSelect = "monthage = " + intMonthAge.ToString();
                strSelect = strSelect + " and sex = " + intSex.ToString();
                strSelect = strSelect + " and type = " + 0.ToString();

                DataRow[] drTmp = m_dtChildAppraise.Select(strSelect);
                // No matching row returns without touching the grade box, so an earlier grade
                // stays on screen.
                if (drTmp.Length < 1)
                {
                    return;
                }

                //输入的值
                float fltTemp;
                // The weight already passed the number check. If TryParse still fails, the value
                // becomes 0.
                float.TryParse(m_objView.m_txtTZ.Text.Trim(), out fltTemp);

                // Only the first matching row is used when several match.
                DataRow drGraded = drTmp[0];
                //评价标准
                float[] fltGradedStandard = new float[2];
                // fsd2 is read as the lower bound and zsd2 as the upper bound. An unreadable cell
                // becomes 0.
                float.TryParse(drGraded["fsd2"].ToString(), out fltGradedStandard[0]);
                float.TryParse(drGraded["zsd2"].ToString(), out fltGradedStandard[1]);

                m_objView.m_cboTZ.Text = m_strGetAppraiseResult(fltTemp, fltGradedStandard);

            
        }
        /// <summary>
        /// 身高评价
        /// </summary>
        internal void m_mthHeightAppraise()
        {
            // Grades the entered length the same way as the weight, with the same age and sex
            // mapping, but filters on type 1 and writes the result to the length grade box.
            if (m_objView.m_cboCheckAge.Text == "")
            {
                m_objView.m_cboCheckAge.Focus();
                MessageBox.Show("请选择检查月龄！", "儿童健康检查",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (string.IsNullOrEmpty(m_objView.m_txtSC.Text.Trim()))
            {
                return;
            }

            
                if (!string.IsNullOrEmpty(m_objView.m_txtSC.Text.ToString()))
                {
                    if (!m_blnIsNUmber(m_objView.m_txtSC.Text.ToString()))
                    {
                        MessageBox.Show("请输入有效的数字！", "身长", MessageBoxButtons.OK,MessageBoxIcon.Information);
                        m_objView.m_txtSC.Focus();
                        return;
                    }
                }
                //年龄       
                int intMonthAge = 0;
                if (m_objView.m_cboCheckAge.Text.Trim() == "满月")
                {
                    intMonthAge = 1;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "3月龄")
                {
                    intMonthAge = 3;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "6月龄")
                {
                    intMonthAge = 6;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "8月龄")
                {
                    intMonthAge = 8;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "12月龄")
                {
                    intMonthAge = 12;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "18月龄")
                {
                    intMonthAge = 18;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "24月龄")
                {
                    intMonthAge = 24;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "30月龄")
                {
                    intMonthAge = 30;
                }
                else if (m_objView.m_cboCheckAge.Text.Trim() == "3岁")
                {
                    intMonthAge = 36;
                }
                //年龄-end

                int intSex = 0;
                if (m_objView.m_txtSex.Text.Trim().Equals("女"))
                {
                    intSex = 1;
                }


                string strSelect = "monthage = " + intMonthAge.ToString();
                strSelect = strSelect + " and sex = " + intSex.ToString();
                // Type 1 selects the length standards. The rest of the filter is the same as for
                // weight.
                strSelect = strSelect + " and type = " + 1.ToString();

                DataRow[] drTmp = m_dtChildAppraise.Select(strSelect);
                if (drTmp.Length < 1)
                {
                    return;
                }

                //输入的值
                float fltTemp;
                float.TryParse(m_objView.m_txtSC.Text.Trim(), out fltTemp);

                DataRow drGraded = drTmp[0];
                //评价标准
                float[] fltGradedStandard = new float[2];
                float.TryParse(drGraded["fsd2"].ToString(), out fltGradedStandard[0]);
                float.TryParse(drGraded["zsd2"].ToString(), out fltGradedStandard[1]);

                // The length grade box is overwritten only when a matching row exists.
                m_objView.m_cboSC.Text = m_strGetAppraiseResult(fltTemp, fltGradedStandard);

        }


        /// <summary>
        /// 根据标准值和目标值返回其评价结果
        /// </summary>
        /// <param name="p_fltGradedValue">目标值</param>
        /// <param name="p_fltGradedStandard">标准值</param>
        /// <returns>返回比较之后的结果</returns>
        private string m_strGetAppraiseResult(float p_fltGradedValue, params float[] p_fltGradedStandard)
        {
            // Grades a value against a lower and an upper bound. For example, with bounds 5 and 9,
            // the value 4.9 gives "下", 7 gives "中", and 9 gives "上". With both bounds 0, any value
            // of 0 or more gives "上". NaN fails every comparison and gives an empty string.
            string strGraded = "";
            if (p_fltGradedValue < p_fltGradedStandard[0])
            {
                strGraded = "下";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[0] && p_fltGradedValue < p_fltGradedStandard[1])
            {
                strGraded = "中";
            }
            else if (p_fltGradedValue >= p_fltGradedStandard[1])
            {
                strGraded = "上";
            }
            return strGraded;
        }
        #endregion


        #region 获取儿童到期关键提示未做记录，在桌面上显示


        /// <summary>
        /// 获取儿童访视到期提示记录，在桌面上显示
        /// </summary>
        internal void m_mthGetUndetectedDueRecord(out DataTable p_dtResult)
        {
            // Fetches the due-but-undone check records into the out table. A non-positive domain
            // result shows an error box, and the table is whatever the domain returned.
            p_dtResult = null;
            if(m_objDomain.m_lngGetUndetectedDueRecord(out p_dtResult)<=0)
            {
                MessageBox.Show("获取儿童到期未检提示记录失败！",
                    "儿童到期未检提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            

        }

        #endregion
    }
}
