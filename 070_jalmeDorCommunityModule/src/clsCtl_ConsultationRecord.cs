/*
 * Drives the consultation-record screen. It loads a resident's records through the domain object
 * into m_lstVO and fills the view's date combo with one formatted entry per record. It then saves,
 * updates and deletes records while keeping the list and the combo in step. The rule tying it
 * together is that combo item i shows the date of m_lstVO[i], so the combo's SelectedIndex is used
 * directly as a list index when showing, editing or deleting a record. Successful saves and
 * updates also log archive use for the logged-in employee through the health-record domain, and
 * results are reported with message boxes rather than return values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.CommunityModule
{
    #region Collapsed Code
    /// <summary>
    /// 描述：会诊记录控制器类
    /// </summary>
    internal class clsCtl_ConsultationRecord : clsController_Base
    {
        /// <summary>
        /// Set only by the constructor that takes a view, so use that constructor before calling
        /// any method that reads the combo or calls view methods.
        /// </summary>
        private ctlConsultationRecord m_objView;            // 视图
        private clsDcl_ConsultationRecord m_objDomain;      // 领域层对象

        /// <summary>
        /// Kept in the same order as the items of the view's date combo, so index i in one matches
        /// index i in the other.
        /// </summary>
        internal List<clsConsultationRecord_VO> m_lstVO;    // 会诊记录VO列表
        /// <summary>
        /// Filled by m_lngGetEmployee from the domain's out parameter.
        /// </summary>
        internal DataTable m_dtEmployee;                    // 所有员工
        /// <summary>
        /// Filled by m_mthGetOrganByMainSeqID for one main record at a time, and each call replaces
        /// it.
        /// </summary>
        internal DataTable m_dtOrgan;                       // 医疗机构表

        #region 构造器
        /// <summary>
        /// 无参构造器
        /// </summary>
        public clsCtl_ConsultationRecord()
            : base()
        {
            m_objDomain = new clsDcl_ConsultationRecord();
            // Created empty here so the query and save paths can add to it without a null check.
            m_lstVO = new List<clsConsultationRecord_VO>();
        }
        /// <summary>
        /// 带参构造器
        /// </summary>
        /// <param name="p_objView">界面</param>
        public clsCtl_ConsultationRecord(ctlConsultationRecord p_objView)
            : this()
        {
            m_objView = p_objView;
        }
        #endregion

        #region 业务方法

        #region 查询

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        public void m_mthGetConsultationRecord(string p_strInhabitantCode)
        {
            // A null or empty code returns silently and leaves the list and the combo untouched.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return;
            }
            clsConsultationRecord_VO[] objVOArr;
            // Only a result above zero counts as success; any other result falls through to the
            // error box.
            long lngRes = m_objDomain.m_lngGetConsultationRecords(p_strInhabitantCode,out objVOArr);
            if (lngRes > 0)
            {
                if (objVOArr != null && objVOArr.Length != 0)
                {
                    // Records are appended after anything already in m_lstVO, and each one gets a
                    // combo entry formatted to the minute as yyyy-MM-dd HH:mm.
                    m_lstVO.AddRange(objVOArr);
                    for (int i = 0; i < objVOArr.Length; i++)
                    {
                        m_objView.m_cboHZRQLB.Items.Add(objVOArr[i].m_dtmCONSULTATIONDATE_DAT.ToString("yyyy-MM-dd HH:mm"));
                    }
                    // The first entry becomes the current combo selection.
                    m_objView.m_cboHZRQLB.SelectedIndex = 0;
                }
                // A successful query that returns no records ends here without any message.
                return;
            }
            MessageBox.Show("获取数据失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 添加
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_objVO">居民会诊记录VO</param>
        public void m_mthAddConsultationRecord(clsConsultationRecord_VO p_objVO, List<clsConsultationRecordOrgan_VO> p_objOrganArr)
        {
            if (p_objVO == null)
            {
                return;
            }
            int intGenerateSeqID = 0;
            // The generated sequence id is discarded, and neither m_lstVO nor the combo is updated
            // here; only failure is reported.
            long lngRes = m_objDomain.m_lngSaveConsultationRecord(p_objVO, p_objOrganArr, out intGenerateSeqID);
            if (lngRes >0)
            {
                return;
            }
            MessageBox.Show("保存失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="p_intSaveType"></param>
        internal void m_mthSave(int p_intSaveType)
        {
            long lngRes = 0;
            clsConsultationRecord_VO objVO = new clsConsultationRecord_VO();
            List<clsConsultationRecordOrgan_VO> lstvo = new List<clsConsultationRecordOrgan_VO>();
            // The view fills a freshly built VO and organ list, so the entry in m_lstVO is
            // replaced rather than edited in place.
            m_objView.m_mthGetVOFromView(objVO, lstvo);
            // A save type of 1 inserts a new record; any other value updates the record selected
            // in the combo.
            if (p_intSaveType == 1)
            {
                #region 新增
                // The domain writes the new sequence id straight into the VO.
                lngRes = m_objDomain.m_lngSaveConsultationRecord(objVO,lstvo, out objVO.m_intSEQID_INT);
                if (lngRes > 0)
                {
                    // For the first record, the new VO becomes the only entry at index 0 of both
                    // the list and the combo.
                    if (m_lstVO.Count == 0)
                    {
                        m_lstVO.Add(objVO);
                        m_objView.m_cboHZRQLB.Items.Add(objVO.m_dtmCONSULTATIONDATE_DAT.ToString("yyyy-MM-dd HH:mm"));
                        m_objView.m_cboHZRQLB.SelectedIndex = 0;
                    }
                    else
                    {
                        int intIndex = 0;
                        // Finds the first existing record whose calendar date is earlier than the
                        // new one and inserts the new record before it; times are ignored because
                        // only .Date is compared. Example: existing dates are the 10th and the
                        // 1st, and the new date is the 4th. At i=0 the check fails because the 4th
                        // is not after the 10th; at i=1 it succeeds, so the record goes to index
                        // 1, between them.
                        for (int i = 0; i < m_lstVO.Count; i++)
                        {
                            if (objVO.m_dtmCONSULTATIONDATE_DAT.Date > m_lstVO[i].m_dtmCONSULTATIONDATE_DAT.Date)
                            {
                                intIndex = i;
                                break;
                            }
                        }
                        // The list and the combo are inserted at the same index to keep them
                        // aligned, and the new entry is then selected.
                        m_lstVO.Insert(intIndex, objVO);
                        m_objView.m_cboHZRQLB.Items.Insert(intIndex, objVO.m_dtmCONSULTATIONDATE_DAT.ToString("yyyy-MM-dd HH:mm"));
                        m_objView.m_cboHZRQLB.SelectedIndex = intIndex;
                    }
                    MessageBox.Show("保存成功！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // After the success message, archive use is logged for the resident with the
                    // logged-in employee's trimmed number, and its result is not checked.
                    string strEmpNo = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord objHealthRecordDomain = new clsDcl_InhabitantHealthRecord();
                    objHealthRecordDomain.m_lngInsertArchivesUtilizationRatio(objVO.m_strINHABITANTCODE_CHR, strEmpNo);
                }
                else
                {
                    MessageBox.Show("保存失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
            else
            {
                #region 修改
                // On the update path, the combo's current selection decides which list entry is
                // replaced.
                lngRes = m_objDomain.m_lngUpdateConsultationRecord(objVO, lstvo);
                if (lngRes > 0)
                {
                    // Relies on the combo selection still pointing at the record that was loaded
                    // into the view.
                    m_lstVO[m_objView.m_cboHZRQLB.SelectedIndex] = objVO;
                    // The view's current-record reference is refreshed to the saved VO.
                    m_objView.m_objCurrentRecordContent = objVO;
                    m_objView.m_cboHZRQLB.SelectedIndex = m_objView.m_cboHZRQLB.SelectedIndex;
                    MessageBox.Show("更新成功！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string strEmpNo = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord objHealthRecordDomain = new clsDcl_InhabitantHealthRecord();
                    objHealthRecordDomain.m_lngInsertArchivesUtilizationRatio(objVO.m_strINHABITANTCODE_CHR, strEmpNo);
                }
                else
                {
                    MessageBox.Show("更新失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                #endregion
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_intSeqID">序号</param>
        /// <param name="p_strDeleteDoctorID">删除人</param>
        internal void m_mthDel(int p_intSeqID, string p_strDeleteDoctorID)
        {
            // An id of zero or less returns before any prompt, since it cannot name a stored
            // record.
            if (p_intSeqID <= 0)
            {
                return;
            }
            // The prompt names the selected combo text and makes No the default button; only No
            // cancels.
            if (MessageBox.Show("确实要删除【" + m_objView.m_cboHZRQLB.Text + "】的会诊记录吗？", "删除确认",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            long lngRes = m_objDomain.m_lngDelConsultationRecord(p_intSeqID, p_strDeleteDoctorID);
            if (lngRes >0)
            {
                // The list entry is removed first, while SelectedIndex still points at the deleted
                // item. Removing the combo item changes the selection, so reversing the order
                // would read a changed index.
                m_lstVO.RemoveAt(m_objView.m_cboHZRQLB.SelectedIndex);

                m_objView.m_cboHZRQLB.Items.RemoveAt(m_objView.m_cboHZRQLB.SelectedIndex);
                // If records remain, the first is selected; if none remain, the view is cleared.
                if (m_objView.m_cboHZRQLB.Items.Count > 0)
                    m_objView.m_cboHZRQLB.SelectedIndex = 0;
                else
                {
                    m_objView.m_mthClear();
                }
                MessageBox.Show("删除成功！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns>时间</returns>
        internal DateTime m_dtmGetServerTime()
        {
            // The time comes from the domain layer, not the local clock.
            return m_objDomain.m_lngGetServerTime();
        }

        #region 会诊记录切换时，右边的数据跟着变更
        internal void m_mthConsultationDateIndexChange()
        {
            // Returns when there is no selection or the index lies past the list, leaving the
            // view's current contents unchanged.
            if (m_lstVO == null || m_objView.m_cboHZRQLB.SelectedIndex < 0 || m_lstVO.Count <= m_objView.m_cboHZRQLB.SelectedIndex) return;
            clsConsultationRecord_VO vo = m_lstVO[m_objView.m_cboHZRQLB.SelectedIndex];
            // Pushes the selected record into the view's detail controls.
            m_objView.m_mthSetVOToView(vo);
        }
        #endregion

        #region 获取员工
        /// <summary>
        /// 获取员工
        /// </summary>
        /// <returns></returns>
        internal void m_lngGetEmployee()
        {
            // A result of zero or less shows an error box, and m_dtEmployee then holds whatever
            // the domain wrote.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
                MessageBox.Show("获取员工信息失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 获取主表对应的会诊医生及其所在医疗机构
        /// <summary>
        /// 获取主表对应的会诊医生及其所在医疗机构
        /// </summary>
        /// <returns></returns>
        internal void m_mthGetOrganByMainSeqID(int p_intMainSeqID)
        {
            // A result of zero or less shows an error box, and m_dtOrgan then holds whatever the
            // domain wrote.
            if (m_objDomain.m_lngGetOrganByMainSeqID(p_intMainSeqID, out m_dtOrgan) <= 0)
                MessageBox.Show("获取会诊医生及其所在医疗机构列表失败！", "会诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region 根据系统功能调用状态表 判断该功能是否可被调用
        /// <summary>
        /// 根据系统功能调用状态表 判断该功能是否可被调用
        /// </summary>
        /// <param name="p_strID1">按钮编码</param>
        /// <param name="p_strID2">用户编码</param>
        /// <param name="p_lngValue">可用状态(1可用,0不可用)</param>
        /// <returns>成功,返回大于0值</returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue )
        {
            // A thin pass-through that shows no message, so the caller must check the returned
            // value itself.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
        #endregion
        #endregion
    }
    #endregion
}
