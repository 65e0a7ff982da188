/*
 * Controller for a maternal-care screen that sits between the view in m_objView and the domain
 * object in m_objDomain. Load methods fill the fields below from the domain and bind some of them
 * to the view's grids. Save methods read the view, split each edited DataTable by row state into
 * delete keys, update arrays and insert arrays, and send them in one domain call. After a
 * successful save they write new keys back into the rows and call AcceptChanges. Every sub-record
 * save and delete depends on the main record selected in m_cboHistoryRecord, and returns -100 when
 * none is selected. Cached objects such as m_objBodyCheck and m_objPreg42 decide whether the next
 * save inserts, updates or deletes.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.Base.ValueObject;
#endregion
namespace jalmeDor.CommunityModule 
{
    #region using

    #endregion
    /// <summary>
    /// 孕产妇管理-控制层
    /// </summary>
    internal class clsCtl_PregnantManageNew : clsController_Base
    {
        #region 变量
        #region 视图层
        /// <summary>
        /// View whose controls, Tag properties and fill/read helpers this controller uses directly;
        /// assigned once in the constructor.
        /// </summary>
        ctlPregnantManageNew m_objView;
        #endregion
        #region 领域层
        /// <summary>
        /// Domain object behind every load, save and delete here; each of its results is treated as
        /// a failure when it is less than or equal to 0.
        /// </summary>
        clsDcl_PregnantManageNew m_objDomain;
        #endregion
        #region 字典
        /// <summary>
        /// Dictionary table; m_mthAddMember and m_mthModifyRecord pass a ToTable copy of its
        /// DefaultView to frmCreateMember, so both need it loaded first.
        /// </summary>
        internal DataTable m_dtDict;
        #endregion
        #region 员工
        /// <summary>
        /// Employee table used by m_mthInitLVEmployee; rows are filtered on the empno_chr,
        /// lastname_vchr and pycode_chr columns.
        /// </summary>
        internal DataTable m_dtEmployee;
        #endregion
        #region 当前孕妇的基本信息
        /// <summary>
        /// 当前孕妇的基本信息
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objCurPreg;
        #endregion
        #region 孕产妇管理主记录
        /// <summary>
        /// 孕产妇管理主记录
        /// </summary>
        internal List<clsPregnantMain_VO> m_lstPregMain;
        #endregion
        #region  孕产妇系统保健检查记录
        /// <summary>
        /// 孕产妇系统保健检查记录
        /// </summary>
        internal DataTable m_dtPMCheckRecord;
        #endregion
        #region 当前孕妇的基本情况
        /// <summary>
        /// 当前孕妇的基本情况
        /// </summary>
        internal clsCurPregInfo_VO m_objPregInfo;
        #endregion
        #region 孕妇的生育史集合
        /// <summary>
        /// 孕妇的生育史集合
        /// </summary>
        internal DataTable m_dtPMHistory;
        #endregion
        #region 孕妇的体格检查
        /// <summary>
        /// 孕妇的体格检查
        /// </summary>
        internal clsPregBodyCheck_VO m_objBodyCheck;
        #endregion
        #region 产前检查
        /// <summary>
        /// 产前检查
        /// </summary>
        internal DataTable m_dtConfinementCheck;
        #endregion
        #region 产妇分娩情况
        /// <summary>
        /// 产妇分娩情况
        /// </summary>
        internal clsParturitionCase_VO m_objParturitionCase;
        #endregion
        #region 产后访视记录
        /// <summary>
        /// 孕妇产后访视记录
        /// </summary>
        internal DataTable m_dtPregPostPrartum;
        /// <summary>
        /// 新生儿产后访视记录
        /// </summary>
        internal DataTable m_dtChildPostPrartum;
        /// <summary>
        /// 孕妇42天访视
        /// </summary>
        internal clsPregPostPrartum42_VO m_objPreg42;
        /// <summary>
        /// 新生儿42天访视
        /// </summary>
        internal clsChildPostPrartum42_VO m_objChild42;
        #endregion
        #endregion
        #region 方法
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objViewer">视图层</param>
        public clsCtl_PregnantManageNew(ctlPregnantManageNew p_objViewer)
        {
            // The view is kept for the controller's lifetime, and each controller creates its own
            // domain instance.
            m_objView = p_objViewer;
            //实例化领域层
            m_objDomain = new clsDcl_PregnantManageNew();
        }
        #endregion
        #region m_mthGetDictSet
        /// <summary>
        /// 获取字典信息集合
        /// </summary>
        internal void m_mthGetDictSet()
        {
            m_dtDict = null;
            // A result of 0 or less only shows a message; execution goes on with whatever table
            // the out parameter returned.
            if (m_objDomain.m_lngGetDictSet(out m_dtDict) <= 0)
            {
                MessageBox.Show("获取字典信息失败！");
            }
        }
        #endregion
        #region m_mthGetEmyloyee
        /// <summary>
        /// 获取所有员工对象
        /// </summary>
        internal void m_mthGetEmyloyee()
        {
            // If this fails, m_mthInitLVEmployee sees a null or empty table and returns without
            // filling the list.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
            {
                MessageBox.Show("获取员工信息失败！");
            }
        }
        #endregion
        #region m_mthGetInhabitantInfo
        /// <summary>
        /// 获取孕产妇的基本信息
        /// </summary>
        /// <param name="p_strInhabitantID">孕产妇档案编号(居民健康档案)</param>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantBaseInfo_VO objTemp;
            // The out value is used whether or not the lookup succeeded.
            if (m_objDomain.m_lngGetSpecifyInhabitant(p_strInhabitantID, out objTemp) <= 0)
            {
                MessageBox.Show("获取孕产妇基本信息失败！");
            }
            // The view receives objTemp even after a failure, so it can be given a null or partial
            // record. This method does not set m_objCurPreg.
            m_objView.M_objInhabitantBase = objTemp;
        }
        #endregion
        #region m_mthGetPregManageMain
        /// <summary>
        /// 获取孕产妇管理主表记录
        /// </summary>
        internal void m_mthGetPregManageMain()
        {
             
            // The same list instance is kept and only cleared, so existing references to
            // m_lstPregMain still point at the live list. Binding an empty list leaves the history
            // combo with no items.
            if (m_lstPregMain == null)
                m_lstPregMain = new List<clsPregnantMain_VO>();
            else
                m_lstPregMain.Clear();
            //绑定查询出来的数据
            m_mthBindingComboBox(m_objView.m_cboHistoryRecord, m_lstPregMain);
        }
        #endregion
        #region m_mthBindingComboBox
        /// <summary>
        /// 给选择历史孕产时绑定数据
        /// </summary>
        /// <param name="p_cboCtl"></param>
        /// <param name="p_lstRecord"></param>
        internal void m_mthBindingComboBox(ComboBox p_cboCtl, List<clsPregnantMain_VO> p_lstRecord)
        {
            // With no combo there is nothing to bind.
            if (p_cboCtl == null)
                return;
            // Items are cleared before the list is checked, so passing a null list simply empties
            // the combo.
            p_cboCtl.Items.Clear();
            if (p_lstRecord == null)
                return;
            // Sort reorders the caller's list in place using the element type's default
            // comparison, so m_lstPregMain itself is reordered on every bind.
            p_lstRecord.Sort();
            // The combo items are the VO objects themselves, which is why SelectedItem is cast
            // back to clsPregnantMain_VO and why m_lngSaveXTBJ can reselect an item by reference.
            p_cboCtl.Items.AddRange(p_lstRecord.ToArray());
        }
        #endregion
        #region m_mthGetPregMainCheckedRecord
        /// <summary>
        /// 获取孕产妇系统保健检查记录
        /// </summary>
        /// <param name="p_lngMainSeqId">孕产妇主表主键</param>
        internal void  m_mthGetPregMainCheckedRecord(long p_lngMainSeqId)
        {
            // The check-record table is replaced by the domain's out value even on failure.
            if (m_objDomain.m_lngGetPregMainCheckRecord(p_lngMainSeqId,out m_dtPMCheckRecord) <=0)
            {
                MessageBox.Show("获取孕产妇系统保健检查记录失败！");
            }
            // The grid is bound on success and on failure alike; a null table clears it.
            m_objView.m_dgvYCFXT.DataSource = m_dtPMCheckRecord;
        }
        #endregion
        #region m_mthGetCurPregInfo
        /// <summary>
        /// 获取孕妇基本情况表
        /// </summary>
        /// <param name="p_lngMainSeqId">孕产妇主表主键</param>
        internal void m_mthGetCurPregInfo(long p_lngMainSeqId)
        {
            // m_lngSaveCQJCJL relies on this field: if it is null, the next save sends -1 as the
            // key so the record is treated as new; otherwise it reuses this record's key.
            if (m_objDomain.m_lngGetCurPregInfo(p_lngMainSeqId, out m_objPregInfo) <= 0)
            {
                MessageBox.Show("获取孕妇基本情况失败！");
            }
        }
        #endregion
        #region m_mthGetPregHisTory
        /// <summary>
        /// 获取孕产史记录
        /// </summary>
        internal void m_mthGetPregHisTory()
        {
            
            // Birth history is keyed by the woman's inhabitant ID, not by a main-record key, so it
            // covers all of her pregnancies. With no current woman or an empty ID, nothing is
            // loaded and the previous table stays in place.
            if (m_objCurPreg != null && !string.IsNullOrEmpty(m_objCurPreg.m_strInhabitantID))
            {
                if (m_objDomain.m_lngGetPregHisTory(m_objCurPreg.m_strInhabitantID, out m_dtPMHistory) <= 0)
                {
                    MessageBox.Show("获取孕产妇生育史记录失败！");
                }
                // The history grid is bound to the same table that m_lngSaveCQJCJL later diffs by
                // row state.
                m_objView.m_dgvCQJCJLB_SYS.DataSource = m_dtPMHistory;
            }
        }
        #endregion
        #region m_mthGetPregBodyCheckRecord
        /// <summary>
        /// 获取某个孕产妇的孕期体格检查记录
        /// </summary>
        /// <param name="p_lngMainSeqId">孕产妇主表主键</param>
        internal void m_mthGetPregBodyCheckRecord(long p_lngMainSeqId)
        {
             
            //先设置成null
            m_objBodyCheck = null;
            // The field is cleared before the key check, so a non-positive key leaves it null and
            // the next m_lngSaveYQTGJC inserts a new record.
            if (p_lngMainSeqId <= 0)
                return;
            if (m_objDomain.m_lngGetPregBodyCheckRecord(p_lngMainSeqId, out m_objBodyCheck) <= 0)
            {
                MessageBox.Show("获取孕期体格检查记录失败！");
            }
        }
        #endregion
        #region m_mthGetConfinementCheck
        /// <summary>
        /// 获取某个孕产妇的产前检查集合
        /// </summary>
        /// <param name="p_lngMainSeqId">孕产妇主表主键</param>
        internal void m_mthGetConfinementCheck(long p_lngMainSeqId)
        {
            // The table is cleared before the key check. With a non-positive key the method
            // returns before the grid is rebound, so the grid keeps its earlier DataSource.
            m_dtConfinementCheck = null ;
            if (p_lngMainSeqId <= 0)
                return;
            if (m_objDomain.m_lngGetConfinementCheck(p_lngMainSeqId, out m_dtConfinementCheck) <= 0)
            {
                MessageBox.Show("获取产前检查记录失败！");
            }
            // m_lngSaveCQJC and case 3 of m_lngDelRecord edit this table in place, so it must be
            // loaded with a positive key before either runs.
            m_objView.m_dgvCQJC.DataSource = m_dtConfinementCheck;
        }
        #endregion
        #region m_mthGetParturitionCase
        /// <summary>
        /// 获取某个孕产妇的分娩情况
        /// </summary>
        /// <param name="p_lngMainSeqId">孕产妇主表主键</param>
        internal void m_mthGetParturitionCase(long p_lngMainSeqId)
        {

            //先设置成null
            m_objParturitionCase = null;
            // A null case makes m_lngSaveFMQK take its insert path.
            if (p_lngMainSeqId <= 0)
                return;
            if (m_objDomain.m_lngGetParturitionCase(p_lngMainSeqId, out m_objParturitionCase) <= 0)
            {
                MessageBox.Show("获取分娩情况失败！");
            }
        }
        #endregion
        #region m_mthGetPostParatumRecord
        /// <summary>
        /// 获取产后访视记录
        /// </summary>
        /// <param name="p_lngMainSeqId"></param>
        internal void m_mthGetPostParatumRecord(long p_lngMainSeqId)
        {
             
            //先设置成null
            m_dtPregPostPrartum = null;
            // All four post-partum holders are cleared first, so a non-positive key leaves them
            // null. m_lngSaveCHFS then treats a checked 42-day box as an insert.
            m_dtChildPostPrartum = null;
            m_objPreg42 = null;
            m_objChild42 = null;
            if (p_lngMainSeqId <= 0)
                return;
            // One domain call fills both visit tables and both 42-day records.
            if (m_objDomain.m_lngGetPostPartum(p_lngMainSeqId,
                   out m_dtPregPostPrartum, out m_dtChildPostPrartum, out m_objPreg42, out m_objChild42) <= 0)
            {
                MessageBox.Show("获取产后访视记录失败！");
            }
        }
        #endregion
        #region m_lngSaveXTBJ
        /// <summary>
        /// 保存系统保健记录（包括主表和检查记录）
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveXTBJ()
        {
            // Starts at 1 so that the path where the main record is unchanged still goes on to
            // save the check records.
            long lngRes = 1;
            clsPregnantMain_VO objNew = new clsPregnantMain_VO();
            clsPregnantMain_VO objTemp = null;

            //先获取界面数据
            m_objView.m_mthGetXTBJView(ref objNew);
            // Every record this controller saves gets status 1 before it is sent.
            objNew.m_intSTATUS = 1;
            // m_objCurPreg is dereferenced without a check, so a current woman must be set before
            // this save.
            objNew.m_strINHABITANTID_VCHR = m_objCurPreg.m_strInhabitantID;
            // The Tag of m_txtPregCount holds the main record currently being edited; a null Tag
            // or a Tag of another type means a new record is inserted.
            if(m_objView.m_txtPregCount.Tag != null)
                objTemp = m_objView.m_txtPregCount.Tag as clsPregnantMain_VO;

            //进行主表记录更新
            if (objTemp == null)//插入操作
            {
                // The recorder is the login employee of the hosting form. The view must sit on a
                // frmMDI_Child_Base for this cast to succeed.
                objNew.m_strRECORDER_VCHR = ((frmMDI_Child_Base)((Control)m_objView).FindForm()).LoginInfo.m_strEmpID;
                // The new key is written straight into objNew through the out argument.
                lngRes = m_objDomain.m_lngInsertPregManageMain(objNew, out objNew.m_lngSeqId_int);
                if (lngRes > 0)
                {
                    // m_lstPregMain must already exist, which m_mthGetPregManageMain ensures; the
                    // new record is added only after a successful insert.
                    m_lstPregMain.Add(objNew);
                }
            }
            else //更新操作
            {
                // An update keeps the stored key and the original recorder rather than the current
                // login.
                objNew.m_lngSeqId_int = objTemp.m_lngSeqId_int;
                objNew.m_strRECORDER_VCHR = objTemp.m_strRECORDER_VCHR;
                // When m_mthEquals reports no difference, no update is sent and lngRes stays 1.
                if (!objNew.m_mthEquals(objTemp))
                {
                    lngRes = m_objDomain.m_lngUpdatePregManageMain(objNew);
                    //更新成功之后，更新窗体集合list
                    if (lngRes > 0)
                    {
                        // The list entry is replaced by key. If the key is not found (-1), the
                        // record is appended instead, so the list still contains it.
                        int intIndex = m_intFindIDXInLst(m_lstPregMain, objNew.m_lngSeqId_int);
                        if (intIndex >= 0 && intIndex < m_lstPregMain.Count)
                        {
                            m_lstPregMain[intIndex] = objNew;
                        }
                        else//越界则新增到lst中
                        {
                            m_lstPregMain.Add(objNew);
                        }
                    }
                }
                else
                {
                    // Reusing objTemp keeps the exact object that is already in the combo, so the
                    // reselect below finds it by reference.
                    objNew = objTemp;
                }
            }
            // A failed main-record save returns before any check record is written. Otherwise the
            // method's final result is the check-record save's result, which can be 0 or 1 without
            // a database write.
            if (lngRes <= 0)
                return lngRes;
            //保存检查记录，并更新孕产妇历史记录ComboBox的绑定数据
            lngRes = m_lngSaveXTBJJL();
            // Rebinding re-sorts the list and refills the combo. The saved record is then selected
            // by reference, and the Tag is set so that the next save takes the update path.
            m_mthBindingComboBox(m_objView.m_cboHistoryRecord, m_lstPregMain);
            m_objView.m_cboHistoryRecord.SelectedItem = objNew;
            m_objView.m_txtPregCount.Tag = objNew;
            return lngRes;
        }
        #endregion
        #region m_lngSaveXTBJJL
        /// <summary>
        /// 用datagridview保存孕产妇保健检查记录
        /// </summary>
        /// <returns>大于0表示成功，否则表示用户取消</returns>
        internal long m_lngSaveXTBJJL()
        {
            // 0 is returned both when no main record is in the Tag and when validation fails.
            long lngRes = 0;
            //主记录为空时，返回忽略
            if (m_objView.m_txtPregCount.Tag == null)
                return lngRes;
            //获取最后的datagridview的设置
            m_objView.m_txtPregCount.Focus();
            // Moving focus away from the grid and calling EndEdit pushes a pending cell edit into
            // the DataTable; without this, GetChanges would miss the last edit.
            m_objView.m_dgvYCFXT.EndEdit();
            //检验字段有效性
            if (m_blnJudgePMCheckVO())
                return lngRes;
            //检查记录集合为空时，返回忽略
            if (m_dtPMCheckRecord == null)
                return 1;
            // Deleted check-record keys are collected here; rows with a null or non-positive key
            // are not sent.
            List<long> lstDelekeyId = new List<long>();
            //获取删除的检查记录
            clsPregMainCheck_VO[] vovoVOArrUpd = null;
            clsPregMainCheck_VO[] vovoVOArr = null;
          
            DataTable dtTemp = null;
            // GetChanges returns a copy holding only the deleted rows, or null when there are
            // none. Deleted rows expose their values only through DataRowVersion.Original, which
            // is why that version is used below.
            dtTemp = m_dtPMCheckRecord.GetChanges(DataRowState.Deleted); 
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                long lngTemp = 0;
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    if (dtTemp.Rows[i]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                    {
                        lngTemp = Convert.ToInt64(dtTemp.Rows[i]["seqid_int", DataRowVersion.Original]);
                        if (lngTemp > 0)
                            lstDelekeyId.Add(lngTemp);
                    }
                }
            }
            //获取修改了的记录(无新增的记录)
            dtTemp = m_dtPMCheckRecord.GetChanges(DataRowState.Modified);
            // GetChanges(Modified) yields a copy of the edited rows only; added rows are collected
            // separately below.
            if (dtTemp != null && dtTemp.Rows.Count > 0)
            {
                //得到更新的更新对象数组
                vovoVOArrUpd = new clsPregMainCheck_VO[dtTemp.Rows.Count];
                clsPregMainCheck_VO vocTemp=null;
                DataRow drTemp = null;
                for (int i = 0; i < vovoVOArrUpd.Length; i++)
                {
                    drTemp = dtTemp.Rows[i];
                    vocTemp = new clsPregMainCheck_VO();
                    // Each changed row is copied into a fresh VO, so the arrays sent to the domain
                    // hold no DataRow references.
                    clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                    vovoVOArrUpd[i] = vocTemp;
                }
            }
            //获取新增的记录集
            DataView dv = new DataView(m_dtPMCheckRecord,null,null, DataViewRowState.Added);
            // This view over Added rows is kept on purpose: after the save, the new keys are
            // written back through it by position.
            if (dv != null && dv.Count > 0)
            {
                clsPregnantMain_VO Preg = m_objView.m_txtPregCount.Tag as clsPregnantMain_VO;
                // If the Tag does not hold a main record, no insert array is built and new rows
                // are not saved.
                if (Preg != null)
                {
                    //得到新增的对象数组
                    vovoVOArr = new clsPregMainCheck_VO[dv.Count];
                    clsPregMainCheck_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vovoVOArr.Length; i++)
                    {
                        drTemp = dv[i].Row;
                        vocTemp = new clsPregMainCheck_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        // New check rows are linked to the main record's key. Update rows keep
                        // whatever main key the row already carries.
                        vocTemp.m_lngMainSeqId_int = Preg.m_lngSeqId_int;
                        vovoVOArr[i] = vocTemp;
                    }
                }
            }
            long[] lngKeyIdArr = null;
            //调用持久层方法
            lngRes = m_objDomain.m_lngChangePregMainChecked(lstDelekeyId.ToArray(),vovoVOArrUpd,vovoVOArr, out lngKeyIdArr);
            // Deletes, updates and inserts all go in one call; an empty key array or a null VO
            // array means none of that kind.
            if (lngRes > 0)
            {
                //添加新增回来的主键
                if (lngKeyIdArr != null && lngKeyIdArr.Length != 0)
                {
                    for (int i = 0; i < lngKeyIdArr.Length; i++)
                    {
                        // Key i goes to added row i, so the domain's key order must match the
                        // insert array. For example, two new rows with returned keys 57 and 58 get
                        // 57 and 58 in view order. This must run before AcceptChanges, because
                        // afterwards the rows are no longer Added and the view is empty.
                        dv[i].Row["seqid_int"] = lngKeyIdArr[i];
                    }
                }
                //修改成功之后，更新datatable表
                m_dtPMCheckRecord.AcceptChanges();
            }
            // On failure AcceptChanges is skipped, so every pending change stays in the table and
            // is sent again on the next save.
            return lngRes;
        }
        #endregion
        #region m_blnJudgePMCheckVO
        /// <summary>
        /// 判断检查记录datatable不符合约束条件
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgePMCheckVO()
        {
            //检查记录集合不为空时“检查时间，检查者”不能为空
            if (m_dtPMCheckRecord != null && m_dtPMCheckRecord.Rows.Count > 0)
            {
                // Returns true when the table is invalid, so callers abort on true.
                DataRow drTemp=null;
                int intCount = m_dtPMCheckRecord.Rows.Count;
                for (int i = 0; i < intCount; i++)
                {
                    drTemp= m_dtPMCheckRecord.Rows[i];
                    // Deleted rows are skipped because reading their current values would throw.
                    if(drTemp.RowState == DataRowState.Deleted)
                        continue;
                    // Rows are checked in order and the first missing date or checker ends the
                    // scan with a single message. For example, if row 0 has a date but no checker,
                    // the checker message is shown even when row 1 lacks a date.
                    if (drTemp["checkeddate_dat"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入检查时间！");
                        return true;
                    }
                    if (drTemp["checkeder_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入检查者！");
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region m_intFindIDXInLst
        /// <summary>
        /// 在给定的孕产妇记录集合中查找给定ID主键pc的记录的序号
        /// </summary>
        /// <param name="p_lstPM_VO">孕产妇记录的List，List不能为空</param>
        /// <param name="p_lngSeqId">序号ID</param>
        /// <returns></returns>
        internal int m_intFindIDXInLst(List<clsPregnantMain_VO> p_lstPM_VO, long p_lngSeqId)
        {
            // A null or empty list, or a key of 0 or less, returns -1 without searching.
            int intTemp = -1;//若list为空或记录ID小于0，返回-1
            if (p_lstPM_VO == null || p_lstPM_VO.Count <= 0 || p_lngSeqId <= 0)
                return intTemp;
            // A linear scan returns the index of the first entry whose key matches; duplicates
            // after it are never reached.
            for (int i = 0; i < p_lstPM_VO.Count; i++)
            {
                if (p_lstPM_VO[i].m_lngSeqId_int == p_lngSeqId)
                {
                    intTemp = i;
                    break;
                }
            }
            return intTemp;
        }
        #endregion
        #region m_lngSaveCQJCJL
        /// <summary>
        /// 保存孕妇基本情况及生育史记录
        /// </summary>
        /// <returns>大于0表示成功，否则表示用户取消</returns>
        internal long m_lngSaveCQJCJL()
        {
            // Starts at 1, and the validation failure below returns this 1 without saving, so
            // callers cannot tell that case apart from success by the sign.
            long lngRes = 1;
            clsPregnantMain_VO objMainPrge =null;
            // Sub-records hang off the main record chosen in the history combo; without one, the
            // method returns -100 before touching the view.
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if(objMainPrge==null)
                return -100;
            //获取最后的datagridview的设置
            m_objView.m_txtCQJCJLB_BRID.Focus();
            // Committing the history grid's pending edit before validating lets both the check and
            // the diff see the last typed value.
            m_objView.m_dgvCQJCJLB_SYS.EndEdit();
            //检验字段有效性
            if (m_lngJudgePregHistory())
                return lngRes;
            clsCurPregInfo_VO objNew = new clsCurPregInfo_VO();
            // The view fills the basic-information object, which is then linked to the selected
            // main record's key.
            m_objView.m_mthGetCQJCJLView(ref objNew);
            objNew.m_intSTATUS = 1;
            objNew.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
            // The cached m_objPregInfo decides identity: its key is reused for an update, and -1
            // tells the domain the record is new.
            if (m_objPregInfo != null)
            {
                objNew.m_lngSeqId_int = m_objPregInfo.m_lngSeqId_int;
            }
            else
            {
                objNew.m_lngSeqId_int = -1;
            }

            List<long> lstDelekeyId = new List<long>();
            clsPregHistory_VO[] vocArrUpd = null;
            clsPregHistory_VO[] vocArrNew = null; 
            DataTable dtTemp = null;   
            DataView dv = null;
            //获取删除了的孕妇生育史记录元组的主键
            if (m_dtPMHistory != null && m_dtPMHistory.Rows.Count > 0)
            {
                // The outer check counts deleted rows too, so a table whose rows are all deleted
                // still reaches this branch and sends those deletes.
                dtTemp = m_dtPMHistory.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    long lngTemp = 0;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (dtTemp.Rows[i]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngTemp = Convert.ToInt64(dtTemp.Rows[i]["seqid_int", DataRowVersion.Original]);
                            if (lngTemp > 0)
                                lstDelekeyId.Add(lngTemp);
                        }
                    }
                }
                 
                //获取修改了的历史动态记录(无新增记录集、)
                dtTemp = m_dtPMHistory.GetChanges(DataRowState.Modified);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    //得到更新的更新对象数组
                    vocArrUpd = new clsPregHistory_VO[dtTemp.Rows.Count];
                    clsPregHistory_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocArrUpd.Length; i++)
                    {
                        drTemp = dtTemp.Rows[i];
                        vocTemp = new clsPregHistory_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        // History rows are stamped with the woman's inhabitant ID rather than the
                        // main key, matching how m_mthGetPregHisTory loads them.
                        vocTemp.m_strINHABITANTID_VCHR = objMainPrge.m_strINHABITANTID_VCHR;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocArrUpd[i] = vocTemp;
                    }
                }
                 
                //获取新增的记录集
                dv = new DataView(m_dtPMHistory, null, null, DataViewRowState.Added);
                // New history rows get the same stamping; their keys come back from the domain in
                // this view's order.
                if (dv != null && dv.Count > 0)
                {
                    //得到新增的对象数组
                    vocArrNew = new clsPregHistory_VO[dv.Count];
                    clsPregHistory_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocArrNew.Length; i++)
                    {
                        drTemp = dv[i].Row;
                        vocTemp = new clsPregHistory_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        vocTemp.m_strINHABITANTID_VCHR = objMainPrge.m_strINHABITANTID_VCHR;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocArrNew[i] = vocTemp;
                    }
                }
            }
            long lngPregSeqId =0;
            long[] lngPrecedSeqIdArr =null;
            // The basic information and the history diff are saved in one call, which returns the
            // information key and the keys of the inserted history rows.
            lngRes = m_objDomain.m_lngChangePregPrecedRecord(objNew, lstDelekeyId.ToArray(), vocArrUpd, vocArrNew, out lngPregSeqId, out lngPrecedSeqIdArr);
            if (lngRes > 0)
            {
                // Only a newly inserted information record takes the returned key; an existing one
                // keeps its own.
                if (objNew.m_lngSeqId_int <= 0)
                {
                    objNew.m_lngSeqId_int = lngPregSeqId;
                }
                // Caching the saved object makes the next save an update with the same key.
                m_objPregInfo = objNew;
                    
                //更新新增加的元素Key
                if (lngPrecedSeqIdArr != null && lngPrecedSeqIdArr.Length != 0)
                {
                    for (int i = 0; i < lngPrecedSeqIdArr.Length; i++)
                    {
                        // This writes the history keys back by position, as in m_lngSaveXTBJJL,
                        // and must run before AcceptChanges clears the Added state.
                        dv[i].Row["seqid_int"] = lngPrecedSeqIdArr[i];
                    }
                }
                //修改成功之后，更新datatable表
                m_dtPMHistory.AcceptChanges();
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
            return lngRes;
        }
        #endregion
        #region m_lngJudgePregHistory
        /// <summary>
        /// 判断生育史记录中“孕次，分娩年月”不能为空
        /// </summary>
        /// <returns></returns>
        internal bool m_lngJudgePregHistory()
        {
            // Returns true on the first live row missing its pregnancy count, year or month;
            // deleted rows are skipped.
            if (m_dtPMHistory != null && m_dtPMHistory.Rows.Count > 0)
            {
                DataRow drTemp = null;
                int intCount = m_dtPMHistory.Rows.Count;
                for (int i = 0; i < intCount; i++)
                {
                    drTemp = m_dtPMHistory.Rows[i];
                    if (drTemp.RowState == DataRowState.Deleted)
                        continue;
                    if (drTemp["pregnantcount_int"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入孕次！");
                        return true;
                    }
                    // Year and month are checked separately but share one message.
                    if (drTemp["year_int"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入分娩年月！");
                        return true;
                    }
                    if (drTemp["month_int"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入分娩年月！");
                        return true;
                    }  
                }
            }
            return false;
        }
        #endregion
        #region m_lngSaveYQTGJC
        /// <summary>
        /// 用ctr保存孕期体格检查记录
        /// </summary>
        /// <returns>大于0表示成功，否则表示用户取消</returns>
        internal long m_lngSaveYQTGJC()
        {
            // Starts at 1, so an unchanged record counts as saved and the success message is still
            // shown.
            long lngRes = 1;
            clsPregnantMain_VO objMainPrge = null;
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if (objMainPrge == null)
                return -100;
            //判断数据验证
            if (m_objView.m_blnJudgeYQTGJCView())
                return 1;
            // The view's own check (returning true when invalid) runs first; when it fails, this
            // method returns 1 without saving.
            clsPregBodyCheck_VO objNew = new clsPregBodyCheck_VO();
            m_objView.m_mthGetYQTGJCView(ref objNew);
            objNew.m_intSTATUS_INT  = 1;
            objNew.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
            //进行插入和更新相关操作
            if (m_objBodyCheck != null)//更新操作
            {
                // With a cached record the cached key is reused, and the update call is skipped
                // when m_mthEquals finds no change.
                objNew.m_lngSeqId_int = m_objBodyCheck.m_lngSeqId_int;
                if (!objNew.m_mthEquals(m_objBodyCheck))
                    lngRes = m_objDomain.m_lngUpdatePregBodyCheckRecord(objNew);
            }
            else//新增操作
            {
                // -1 marks the record as new; the insert writes the real key into objNew through
                // the out argument.
                objNew.m_lngSeqId_int = -1;
                lngRes = m_objDomain.m_lngInsertPregBodyCheckRecord(objNew, out objNew.m_lngSeqId_int);
            }
            if (lngRes > 0)
            {
                // The cache changes only on success, so a failed save leaves the next attempt on
                // the same insert or update path.
                m_objBodyCheck = objNew;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
            return lngRes;
        }
        #endregion
        #region m_lngSaveCQJC
        /// <summary>
        /// 用datagridview保存变更产前等操作
        /// </summary>
        /// <returns>大于0表示成功，否则表示用户取消</returns>
        internal long m_lngSaveCQJC()
        {
            long lngRes = 1;
            clsPregnantMain_VO objMainPrge = null;
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if (objMainPrge == null)
                return -100;
            //判断数据有效性
            if (m_objView.m_blnJudgeCQJCView())
                return 1;
            clsConfinementCheck_VO objNew = new clsConfinementCheck_VO();
            m_objView.m_mthGetCQJCView(ref objNew);
            objNew.m_intSTATUS_INT = 1;
            objNew.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
            //进行插入和更新相关操作
            if (m_objView.m_dtpCQJC_CheckDat.Tag != null)//更新操作
            {
                // The date picker's Tag holds the prenatal-check record loaded into the editor;
                // while it is set, saves update that record.
                clsConfinementCheck_VO objTemp = m_objView.m_dtpCQJC_CheckDat.Tag as clsConfinementCheck_VO;
                objNew.m_lngSeqId_int = objTemp.m_lngSeqId_int;
                if (!objNew.m_mthEquals(objTemp))
                {
                    lngRes = m_objDomain.m_lngUpdateConfinementCheck(objNew);
                    if (lngRes > 0)
                    {
                        // After an update, the grid's current row is overwritten with the saved
                        // values. This assumes the current grid row is the record being edited.
                        DataRowView drvTemp = m_objView.m_dgvCQJC.CurrentRow.DataBoundItem as DataRowView;
                        if (drvTemp.Row != null)
                            clsDateChange.m_mthChangeVOToDR(objNew, drvTemp.Row);
                        // AcceptChanges makes the in-place copy count as stored, so it is not
                        // reported as a pending modification.
                        m_dtConfinementCheck.AcceptChanges();
                    }
                }
            }
            else//新增操作
            {
                objNew.m_lngSeqId_int = -1;
                lngRes = m_objDomain.m_lngInsertConfinementCheck(objNew, out objNew.m_lngSeqId_int);
                if (lngRes > 0)
                {
                    // After an insert, a row built from the saved VO, including its new key, is
                    // appended to the bound table and accepted at once.
                    DataRow drNew = m_dtConfinementCheck.NewRow();
                    clsDateChange.m_mthChangeVOToDR(objNew, drNew);
                    m_dtConfinementCheck.Rows.Add(drNew);
                    m_dtConfinementCheck.AcceptChanges();
                }
            }
            if (lngRes > 0)
            {
                // Storing the saved object in the Tag turns later saves from this editor into
                // updates of the same key.
                m_objView.m_dtpCQJC_CheckDat.Tag = objNew;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
            return lngRes;
        }
        #endregion
        #region m_lngSaveFMQK
        /// <summary>
        /// 保存分娩情况
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveFMQK()
        {
            // Works like m_lngSaveYQTGJC, with m_objParturitionCase as the cache that chooses
            // insert or update.
            long lngRes = 1;
            clsPregnantMain_VO objMainPrge = null;
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if (objMainPrge == null)
                return -100;
            //判断数据有效性
            if (m_objView.m_blnJudgeFMQKView())
                return 1;
            clsParturitionCase_VO objNew = new clsParturitionCase_VO();
            m_objView.m_mthGetFMQKView(ref objNew);
            objNew.m_intSTATUS_INT = 1;
            objNew.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
            //进行插入和更新相关操作
            if (m_objParturitionCase != null)//更新操作
            {
                // An unchanged case skips the update call and still reports success.
                objNew.m_lngSeqId_int = m_objParturitionCase.m_lngSeqId_int;
                if (!objNew.m_mthEquals(m_objParturitionCase))
                    lngRes = m_objDomain.m_lngUpdateParturitionCase(objNew);
            }
            else//新增操作
            {
                objNew.m_lngSeqId_int = -1;
                // The new key reaches objNew through the out argument and is cached below.
                lngRes = m_objDomain.m_lngInserttParturitionCase(objNew, out objNew.m_lngSeqId_int);
            }
            if (lngRes > 0)
            {
                m_objParturitionCase = objNew;
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
            return lngRes;
        }
        #endregion
        #region m_lngSaveCHFS
        /// <summary>
        /// 保存产后访视
        /// </summary>
        /// <returns></returns>
        internal long m_lngSaveCHFS()
        {
             
            // Both validation failures return this 1 without saving.
            long lngRes = 1;
            clsPregnantMain_VO objMainPrge = null;
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if (objMainPrge == null)
                return -100;
            //判断界面数据有效性
            m_objView.m_dgvCHFS_Child.Focus();
            // Focusing each grid in turn moves focus off the other, which commits pending edits in
            // both before they are checked and diffed.
            m_objView.m_dgvCHFS_CFQK.Focus();
            // Row checks run first and the 42-day form checks second; either one failing aborts
            // the save.
            if (m_blnJudgeCHFS() || m_objView.m_blnJudgeCHFS42View())
                return lngRes;
            //获取删除的主键
            List<long> lst_PregDelKey = new List<long>();
            clsPregPostprartum_VO[] vocPregTempVOArrUpd = null;
            clsPregPostprartum_VO[] vocPregTempVOArr = null;
            List<long> lst_ChildDelKey = new List<long>();
            clsChildPostPrartum_VO[] vocChildTempVOArrUpd = null;
            clsChildPostPrartum_VO[] vocChildTempVOArr = null;
            DataView dvPreg = null;
            DataView dvChild = null;
            DataTable dtTemp = null;
            //获取孕妇产后访视，更改了的记录
            if (m_dtPregPostPrartum != null && m_dtPregPostPrartum.Rows.Count >0)
            {
                // Deleted mother-visit keys are read from the original row version, as in the
                // other saves.
                dtTemp = m_dtPregPostPrartum.GetChanges(DataRowState.Deleted); 
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    long lngTemp = 0;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (dtTemp.Rows[i]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngTemp = Convert.ToInt64(dtTemp.Rows[i]["seqid_int", DataRowVersion.Original]);
                            if (lngTemp > 0)
                                lst_PregDelKey.Add(lngTemp);
                        }
                    }
                }
                //获取修改了的记录
                dvPreg = new DataView(m_dtPregPostPrartum,null,null, DataViewRowState.ModifiedCurrent);
                // Unlike the other saves, modified rows are read through a live DataView with
                // ModifiedCurrent, so the VOs are built from the table's own rows with their
                // current values.
                if (dvPreg != null && dvPreg.Count > 0)
                {
                    //得到更新的更新对象数组
                    vocPregTempVOArrUpd = new clsPregPostprartum_VO[dvPreg.Count];
                    clsPregPostprartum_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocPregTempVOArrUpd.Length; i++)
                    {
                        drTemp = dvPreg[i].Row;
                        vocTemp = new clsPregPostprartum_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        // Every mother-visit row sent is stamped with the selected main key and
                        // status 1, whether or not the row already had them.
                        vocTemp.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocPregTempVOArrUpd[i] = vocTemp;
                    }
                }
                //获取新增的记录集
                dvPreg = new DataView(m_dtPregPostPrartum,null,null, DataViewRowState.Added);
                // dvPreg is reassigned to the Added view here, and that is the view used later for
                // writing back keys.
                if (dvPreg != null && dvPreg.Count > 0)
                {
                    //得到新增的对象数组
                    vocPregTempVOArr = new clsPregPostprartum_VO[dvPreg.Count];
                    clsPregPostprartum_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocPregTempVOArr.Length; i++)
                    {
                        drTemp = dvPreg[i].Row;
                        vocTemp = new clsPregPostprartum_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        vocTemp.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocPregTempVOArr[i] = vocTemp;
                    }
                }
             }
            //获取新生儿产后访视，更改了的记录
            if (m_dtChildPostPrartum !=null && m_dtChildPostPrartum.Rows.Count>0)
            {
                // The newborn-visit table goes through the same delete, update and insert split as
                // the mother's table.
                dtTemp = m_dtChildPostPrartum.GetChanges(DataRowState.Deleted);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    long lngTemp = 0;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        if (dtTemp.Rows[i]["seqid_int", DataRowVersion.Original] != DBNull.Value)
                        {
                            lngTemp = Convert.ToInt64(dtTemp.Rows[i]["seqid_int", DataRowVersion.Original]);
                            if (lngTemp > 0)
                                lst_ChildDelKey.Add(lngTemp);
                        }
                    }
                }
                //获取修改了的记录
                dvChild = new DataView(m_dtChildPostPrartum,null,null, DataViewRowState.ModifiedCurrent);
                if (dvChild != null && dvChild.Count > 0)
                {
                    //得到更新的更新对象数组
                    vocChildTempVOArrUpd = new clsChildPostPrartum_VO[dvChild.Count];
                    clsChildPostPrartum_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocChildTempVOArrUpd.Length; i++)
                    {
                        drTemp = dvChild[i].Row;
                        vocTemp = new clsChildPostPrartum_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        vocTemp.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocChildTempVOArrUpd[i] = vocTemp;
                    }
                }
                //获取新增的记录集
                dvChild = new DataView(m_dtChildPostPrartum,null,null, DataViewRowState.Added);
                // dvChild ends as the Added view, which the key write-back after the save depends
                // on.
                if (dvChild != null && dvChild.Count > 0)
                {
                    //得到新增的对象数组
                    vocChildTempVOArr = new clsChildPostPrartum_VO[dvChild.Count];
                    clsChildPostPrartum_VO vocTemp = null;
                    DataRow drTemp = null;
                    for (int i = 0; i < vocChildTempVOArr.Length; i++)
                    {
                        drTemp = dvChild[i].Row;
                        vocTemp = new clsChildPostPrartum_VO();
                        clsDateChange.m_mthChangeDRToVO(drTemp, ref vocTemp);
                        vocTemp.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                        vocTemp.m_intSTATUS_INT = 1;
                        vocChildTempVOArr[i] = vocTemp;
                    }
                }
            }
            //获取孕妇42天保健
            clsPregPostPrartum42_VO vocPreg42 = null;
            clsChildPostPrartum42_VO vocChlid42 = null;
            long lngPreg42SeqId =0;
            long lngChild42SeqId = 0;
            // The operation codes used for the 42-day records are 0 for no change, 1 for insert, 2
            // for update and 3 for delete.
            int intPregType = 0;
            int intChlidType = 0;
            //获取孕妇42天访视
            if (m_objView.m_chkCHFS_CF42.Checked)
            {
                // A checked box means the 42-day form is filled in; the VO is read from the view
                // and linked to the main record.
                vocPreg42 = new clsPregPostPrartum42_VO();
                m_objView.m_mthGetCHFS_Preg42(ref vocPreg42);
                vocPreg42.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                vocPreg42.m_intSTATUS_INT = 1;
                if (m_objPreg42 == null)//新增操作
                {
                    intPregType = 1;
                }
                else//修改操作
                {
                    // An update reuses the cached key. If m_mthEquals finds no difference, the
                    // code stays 0 and nothing is sent for this record.
                    vocPreg42.m_lngSeqId_int = m_objPreg42.m_lngSeqId_int;
                    if (m_objPreg42.m_mthEquals(vocPreg42))
                    {
                        intPregType = 0;//没有做操作
                    }
                    else
                    {
                        intPregType = 2;//修改操作
                    }
                }
            }
            else
            {
                // Unchecking the box with a cached record requests a delete, and the key to delete
                // is passed in lngPreg42SeqId. For example, a cached key of 12 with the box
                // unchecked sends type 3 with key 12.
                if (m_objPreg42 != null)//删除操作
                {
                    intPregType = 3;
                    lngPreg42SeqId = m_objPreg42.m_lngSeqId_int;
                    vocPreg42 = null;
                }
            }
            //获取新生儿42天访视
            if (m_objView.m_chkCHFS_Child42.Checked)
            {
                // The newborn 42-day record follows the same rules as the mother's.
                vocChlid42 = new clsChildPostPrartum42_VO();
                m_objView.m_mthGetCHFS_Child42(ref vocChlid42);
                vocChlid42.m_lngMainSeqId_int = objMainPrge.m_lngSeqId_int;
                vocChlid42.m_intSTATUS_INT = 1;
                if (m_objChild42 == null)//新增操作
                {
                    intChlidType = 1;
                }
                else//修改操作
                {
                    vocChlid42.m_lngSeqId_int = m_objChild42.m_lngSeqId_int;
                    if (m_objChild42.m_mthEquals(vocChlid42))
                    {
                        intChlidType = 0;//没有做操作
                    }
                    else
                    {
                        intChlidType = 2;//修改操作
                    }
                }
            }
            else
            {
                if (m_objChild42 != null)//删除操作
                {
                    // Delete request for the newborn record, with its key passed by ref.
                    intChlidType = 3;
                    lngChild42SeqId = m_objChild42.m_lngSeqId_int;
                }
            }
            //保存基本信息
            long[] lngPregSeqIdvArr = null;
            long[] lngChildSeqIdvArr = null;
            // Everything is sent in one call. The two ref keys carry delete keys in and the keys
            // of newly inserted 42-day records out.
            lngRes = m_objDomain.m_lngSavePostPartum(
                lst_PregDelKey.ToArray(), vocPregTempVOArrUpd, vocPregTempVOArr,
                lst_ChildDelKey.ToArray(), vocChildTempVOArrUpd, vocChildTempVOArr,
                vocPreg42, vocChlid42,intPregType,intChlidType
                , out lngPregSeqIdvArr, out  lngChildSeqIdvArr
                ,ref lngPreg42SeqId,ref lngChild42SeqId);
            if (lngRes > 0)
            {
                //添加新增回来的主键
                if (lngPregSeqIdvArr != null && lngPregSeqIdvArr.Length != 0)
                {
                    for (int i = 0; i < lngPregSeqIdvArr.Length; i++)
                    {
                        // The new mother-visit keys are written back by position into the Added
                        // view before AcceptChanges.
                        dvPreg[i].Row["seqid_int"] = lngPregSeqIdvArr[i];
                    }
                }
                if (lngChildSeqIdvArr != null && lngChildSeqIdvArr.Length != 0)
                {
                    for (int i = 0; i < lngChildSeqIdvArr.Length; i++)
                    {
                        dvChild[i].Row["seqid_int"] = lngChildSeqIdvArr[i];
                    }
                }
                // Both visit tables are accepted unconditionally here, so a successful save
                // assumes m_mthGetPostParatumRecord loaded both of them.
                m_dtChildPostPrartum.AcceptChanges();
                m_dtPregPostPrartum.AcceptChanges();
                //复制孕妇42天相关的信息
                switch (intPregType)
                {
                    // After an insert, the key returned by ref is copied into the VO before it
                    // becomes the cache, so the next save is an update.
                    case 1:
                        vocPreg42.m_lngSeqId_int = lngPreg42SeqId;
                        m_objPreg42 = vocPreg42;
                        break;
                    case 2:
                        m_objPreg42 = vocPreg42;
                        break;
                    // A delete clears the cache, so checking the box again later inserts a new
                    // record. Code 0 leaves the cache as it was.
                    case 3:
                        m_objPreg42 = null;
                        break;
                }
                switch (intChlidType)
                {
                    // The newborn cache follows the same rules as the mother's.
                    case 1:
                        vocChlid42.m_lngSeqId_int = lngChild42SeqId;
                        m_objChild42 = vocChlid42;
                        break;
                    case 2:
                        m_objChild42 = vocChlid42;
                        break;
                    case 3:
                        m_objChild42 = null;
                        break;
                }
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
             
            return lngRes;
        }
        #endregion
        #region m_blnJudgeCHFS
        /// <summary>
        /// 产后访视数据格式验证
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeCHFS()
        {
            DataRow drTemp =null;
            int intCount=0;
            //访视日期不能为空，且签名不能为空
            if (m_dtPregPostPrartum != null && m_dtPregPostPrartum.Rows.Count > 0)
            {
                // Checks mother rows and then newborn rows; the first live row without a visit
                // date or visitor returns true, and the message names which table holds it.
                intCount = m_dtPregPostPrartum.Rows.Count;
                for (int i = 0; i < intCount; i++)
                {
                    drTemp = m_dtPregPostPrartum.Rows[i];
                    if (drTemp.RowState == DataRowState.Deleted)
                        continue;
                    if (drTemp["visitdate_dat"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入访视日期！在产妇情况");
                        return true;
                    }
                    if (drTemp["visistor_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请签名！在产妇情况");
                        return true;
                    }
                }
            }
            //访视日期不能为空，且签名不能为空
            if (m_dtChildPostPrartum != null && m_dtChildPostPrartum.Rows.Count > 0)
            {
                intCount = m_dtChildPostPrartum.Rows.Count;
                for (int i = 0; i < intCount; i++)
                {
                    drTemp = m_dtChildPostPrartum.Rows[i];
                    if (drTemp.RowState == DataRowState.Deleted)
                        continue;
                    if (drTemp["visitdate_dat"] == DBNull.Value)
                    {
                        MessageBox.Show("请输入访视日期！在新生儿情况");
                        return true;
                    }
                    if (drTemp["visistor_chr"] == DBNull.Value)
                    {
                        MessageBox.Show("请签名！在新生儿情况");
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region m_lngDelRecord
        /// <summary>
        /// 删除记录相关操作
        /// </summary>
        internal long m_lngDelRecord(int p_intSelectedIndex)
        {
            //未经查询，不能删除
            if (p_intSelectedIndex < 0)
                return -200;
            // Besides -200 for a negative selection, -100 is returned when no woman or no main
            // record is selected. An index outside 0 to 4 does nothing and returns 0.
            if (m_objCurPreg == null)
                return -100;
            clsPregnantMain_VO objMainPrge = null;
            if (m_objView.m_cboHistoryRecord.SelectedItem != null)
            {
                objMainPrge = m_objView.m_cboHistoryRecord.SelectedItem as clsPregnantMain_VO;
            }
            //孕产妇主记录为空
            if (objMainPrge == null)
                return -100;
            string strTemp =string.Empty;
            long lngRes =0;
            switch (p_intSelectedIndex)
            {
                case 0:
                    strTemp ="是否确定删除该孕娩记录？这将删除所有与该孕娩记录相关的记录！";
                    // Case 0 removes the whole main record. Only the Yes answer proceeds; No shows
                    // a message and returns 0.
                    if (MessageBox.Show(strTemp, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        lngRes = m_objDomain.m_lngDelPregManageMain(objMainPrge.m_lngSeqId_int);
                        if (lngRes > 0)
                        {
                            //直接撤销所有数据
                            m_objView.m_mthCreanAll(m_objView.m_tabRecord);
                            //释放数据集
                            if (m_dtPMCheckRecord != null)
                                m_dtPMCheckRecord = m_dtPMCheckRecord.Clone();
                            // Clone keeps each table's schema but drops its rows, so the held
                            // tables become empty. Birth history is left alone because it belongs
                            // to the woman, not to this record.
                            if (m_dtConfinementCheck != null)
                                m_dtConfinementCheck = m_dtConfinementCheck.Clone();
                            if (m_dtPregPostPrartum != null)
                                m_dtPregPostPrartum = m_dtPregPostPrartum.Clone();
                            if (m_dtChildPostPrartum != null)
                                m_dtChildPostPrartum = m_dtChildPostPrartum.Clone();
                            // Clearing the caches sends any later save of these records down the
                            // insert path.
                            m_objPregInfo = null;
                            m_objBodyCheck = null;
                            m_objParturitionCase = null;
                            m_objPreg42 = null;
                            m_objChild42 = null;
                            //删除comboBox中的项目
                            m_objView.m_cboHistoryRecord.Items.Remove(objMainPrge);
                            // The record is removed from both the combo and the list by reference,
                            // so they stay in step.
                            m_lstPregMain.Remove(objMainPrge);
                            MessageBox.Show("删除成功！");
                        }
                        else
                        {
                            MessageBox.Show("删除失败！");
                        }
                    }
                    else//用户取消
                    {
                        MessageBox.Show("用户取消！");
                    }
                    break;
                case 1:
                    // Cases 1, 2 and 4 need their cached record; without it nothing happens and 0
                    // is returned.
                    if (m_objPregInfo != null)
                    {
                        strTemp = "是否确定删除产前检查记录表记录？";
                        if (MessageBox.Show(strTemp, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            lngRes = m_objDomain.m_lngDelCurPregInfoById(m_objPregInfo.m_lngSeqId_int);
                            if (lngRes > 0)
                            {
                                //直接撤销所有数据
                                m_objView.m_mthCreanAll(m_objView.tabPageCQJCJL);
                                m_objPregInfo = null;
                                MessageBox.Show("删除成功！");
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                        else//用户取消
                        {
                            MessageBox.Show("用户取消！");
                        }
                    }
                    break;
                case 2:
                    if (m_objBodyCheck != null)
                    {
                        strTemp = "是否确定删除孕期体格检查记录？";
                        if (MessageBox.Show(strTemp, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            lngRes = m_objDomain.m_lngDelPregBodyCheckById(m_objBodyCheck.m_lngSeqId_int);
                            if (lngRes > 0)
                            {
                                //直接撤销所有数据
                                m_objView.m_mthCreanAll(m_objView.tabPageYQTGJCJL);
                                m_objBodyCheck = null;
                                MessageBox.Show("删除成功！");
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                        else//用户取消
                        {
                            MessageBox.Show("用户取消！");
                        }
                    }
                    break;
                case 3:
                    if (m_objView.m_dgvCQJC.SelectedRows != null && m_objView.m_dgvCQJC.SelectedRows.Count >0)
                    {
                        strTemp = "是否确定删除所选产前检查记录？";
                        if (MessageBox.Show(strTemp, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            long lngSeqId =0;
                            // The key is parsed from the first selected grid row; if parsing
                            // fails, lngSeqId stays 0 and that 0 is sent to the domain.
                            long.TryParse(((DataRowView)m_objView.m_dgvCQJC.SelectedRows[0].DataBoundItem).Row["seqid_int"].ToString(),out lngSeqId);
                            lngRes = m_objDomain.m_lngDelConfinementCheckById(lngSeqId);
                            if (lngRes > 0)
                            {
                                //直接撤销所有数据
                                m_objView.m_mthCreanAll(m_objView.m_gboCQJC);
                                // The editor is cleared and its Tag nulled so the next save
                                // inserts rather than updating the deleted key.
                                m_objView.m_dtpCQJC_CheckDat.Tag = null ;
                                ((DataRowView)m_objView.m_dgvCQJC.SelectedRows[0].DataBoundItem).Row.Delete();
                                // Delete followed by AcceptChanges removes the row from the table
                                // outright, so no pending delete is left for a later diff.
                                m_dtConfinementCheck.AcceptChanges();
                                MessageBox.Show("删除成功！");
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                        else//用户取消
                        {
                            MessageBox.Show("用户取消！");
                        }
                    }
                    break;
                case 4:
                    if (m_objParturitionCase != null)
                    {
                        strTemp = "是否确定删除分娩情况记录？";
                        if (MessageBox.Show(strTemp, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Case 4 clears the delivery tab and the case cache so the next
                            // delivery save inserts.
                            lngRes = m_objDomain.m_lngDelParturitionCaseById(m_objParturitionCase.m_lngSeqId_int);
                            if (lngRes > 0)
                            {
                                //直接撤销所有数据
                                m_objView.m_mthCreanAll(m_objView.tabPageFMQK);
                                m_objParturitionCase = null;
                                MessageBox.Show("删除成功！");
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                        else//用户取消
                        {
                            MessageBox.Show("用户取消！");
                        }
                    }
                    break;
            }
            // A declined confirmation also returns 0.
            return lngRes;
        }
        #endregion
        #region m_mthInitLVEmployee
        /// <summary>
        /// 初始化LV员工数据，根据条件筛选数据
        /// </summary>
        /// <param name="p_lv">视图层LV</param>
        /// <param name="p_strFilter">过滤条件</param>
        internal void m_mthInitLVEmployee(ListView p_lv, string p_strFilter)
        {
            // Without employees there is nothing to list, and the ListView is left as it was.
            if (m_dtEmployee == null || m_dtEmployee.Rows.Count <= 0)
                return;
            // Single quotes are doubled so the text stays inside the RowFilter string literal; for
            // example a'b becomes a''b.
            string strValue = (p_strFilter ?? string.Empty).Replace("'", "''");
            StringBuilder strFilter = new StringBuilder(64);
            // The filter matches the text anywhere in the number, last name or pycode_chr. For
            // example "12" gives empno_chr like '%12%' or lastname_vchr like '%12%' or pycode_chr
            // like '%12%', and an empty filter keeps every row with a non-null value in any of the
            // three.
            strFilter.Append("empno_chr like '%");
            strFilter.Append(strValue).Append("%'");
            strFilter.Append(" or lastname_vchr like '%");
            strFilter.Append(strValue).Append("%'");
            strFilter.Append(" or pycode_chr like '%");
            strFilter.Append(strValue).Append("%'");
            //通过查询条件，设置要显示的员工数据的过滤器
            DataView dvTemp = new DataView(m_dtEmployee, strFilter.ToString().Trim(), null, DataViewRowState.CurrentRows);
           //加载要显示的数据
            DataRow drTemp = null;
            // Items are built first and then added in one AddRange between BeginUpdate and
            // EndUpdate, so the list redraws only once.
            ListViewItem[] ltemArr = new ListViewItem[dvTemp.Count];
            for (int i = 0; i < dvTemp.Count; i++)
            {
                drTemp = dvTemp[i].Row;
                //通过过滤器获取要显示的系统中行元素
                ltemArr[i] = new ListViewItem(new String[] { drTemp["empno_chr"].ToString().Trim(), drTemp["lastname_vchr"].ToString().Trim() });
                //将整行数据添加到每个ListViewItem的Tag中
                ltemArr[i].Tag = drTemp;
            }
            p_lv.BeginUpdate();
            //先清除原来的数据
            p_lv.Items.Clear();
            //将加载的数据添加到listview中去
            p_lv.Items.AddRange(ltemArr);
            //设置光标在第一条记录不为空
            if (p_lv.Items.Count > 0)
                p_lv.Items[0].Selected = true;
            // Each item's Tag holds its full DataRow, and the first item is preselected when any
            // match, so callers can read the chosen employee from the selection.
            p_lv.EndUpdate();
        }
        #endregion
        #region m_mthQuery
        /// <summary>
        /// 检索孕产妇数据
        /// </summary>
        internal void m_mthQuery()
        {
            //直接调用SYS模块提供的方法显示
            clsCtl_Public objCom = new clsCtl_Public();
            // The main community form's methods are called by reflection through clsCtl_Public,
            // with the view's form passed in. It first asks for an open module named
            // ctlInhabitantIntegrateSelect.
            IWorkItem objItem = (IWorkItem)objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
     "m_iwiReturnOpenModule", "ctlInhabitantIntegrateSelect", ((Control)m_objView).FindForm());
            // With no such module, ShowInhatitantRecordsSearch is invoked; otherwise
            // m_mthShowIWorkItem is invoked with the module that was found.
            if (objItem == null)
            {
                objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
              "ShowInhatitantRecordsSearch", null, ((Control)m_objView).FindForm());
            }
            else
            {
                objCom.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
              "m_mthShowIWorkItem", objItem, ((Control)m_objView).FindForm());
            }
            return;
        }
        #endregion
        #region m_mthAddMember
        /// <summary>
        /// 添加孕产妇
        /// </summary>
        internal void m_mthAddMember()
        {
            clsInhabitantBaseInfo_VO objBI = new clsInhabitantBaseInfo_VO();
            // The dialog gets a copy of the dictionary's default view, the employee table, the
            // value 2 and an empty record; m_dtDict must be loaded before this call.
            frmCreateMember frmCM = new frmCreateMember(m_dtDict.DefaultView.ToTable(), m_dtEmployee, 2, objBI);
            frmCM.ShowDialog();
            // The result is read after the modal dialog closes and before Dispose. The view is
            // updated only when the record has a non-empty inhabitant ID.
            objBI = frmCM.m_objRecord;
            //释放窗口资源
            frmCM.Dispose();
            if (objBI != null && !string.IsNullOrEmpty(objBI.m_strInhabitantID))
            {
                m_objView.M_objInhabitantBase = objBI;
                m_objView.Activate();
            }
        }
        #endregion
        #region m_mthModifyRecord
        /// <summary>
        /// 修改孕产妇
        /// </summary>
        internal void m_mthModifyRecord()
        {
            clsInhabitantBaseInfo_VO objBI = new clsInhabitantBaseInfo_VO();
            // Same flow as m_mthAddMember with the current woman's ID passed in, so m_objCurPreg
            // must be set.
            frmCreateMember frmCM = new frmCreateMember(m_dtDict.DefaultView.ToTable(), m_dtEmployee, 2,m_objCurPreg.m_strInhabitantID, objBI);
            frmCM.ShowDialog();
            objBI = frmCM.m_objRecord;
            //释放窗口资源
            frmCM.Dispose();
            if (objBI != null && !string.IsNullOrEmpty(objBI.m_strInhabitantID))
            {
                // A record with an empty or missing ID leaves the view unchanged.
                m_objView.M_objInhabitantBase = objBI;
                m_objView.Activate();
            }
        }
      #endregion
      #endregion
    }
}
