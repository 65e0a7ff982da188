/*
 * Manages return-referral records for one resident. m_lstVO is kept parallel to the date combo on
 * the view, so entry i in the list is always item i in the combo. Loading appends to both. Saving
 * a new record inserts it into both at the same position in newest-first date order. Deleting
 * removes the same index from both, and a selection change shows the VO at the selected index. The
 * view must come through the constructor that takes it. After each successful save or update, the
 * logged-in employee's number is recorded against the resident code.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 双向转诊记录 回转 控制层
    /// </summary>
    internal class clsCtl_TransferDiagnosisInRecord:clsController_Base
    {
        private ctlTransferDiagnosisIn m_objView;//双向转诊记录 回转 界面显示
        private clsDcl_TransferDiagnosisRecord m_objDomain;//双向转诊记录 业务层
        /// <summary>
        /// 记录列表
        /// </summary>
        internal List<clsTransferDiagnosisIn_VO> m_lstVO;
        /// <summary>
        /// Null until m_lngGetEmployee fills it.
        /// </summary>
        internal System.Data.DataTable m_dtEmployee;

        /// <summary>
        /// 双向转诊记录 回转 控制层 构造函数
        /// </summary>
        public clsCtl_TransferDiagnosisInRecord()
            : base()
        {
            this.m_objDomain = new clsDcl_TransferDiagnosisRecord();
            this.m_lstVO = new List<clsTransferDiagnosisIn_VO>();
        }
        /// <summary>
        /// The parameterless constructor leaves m_objView null. Every method that touches the combo
        /// or form needs this constructor.
        /// </summary>
        public clsCtl_TransferDiagnosisInRecord(ctlTransferDiagnosisIn p_objView)
            : this()
        {
            m_objView = p_objView;
        }
        /// <summary>
        /// 获取双向转诊记录 回转 记录
        /// </summary>
        /// <param name="p_strInhabitantCode">档案编号</param>
        public void m_mthGetTransferDiagnosisInRecord(string p_strInhabitantCode)
        {
            // An empty code loads nothing and shows no message.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
                return;
            clsTransferDiagnosisIn_VO[] objVOArr;
            if (this.m_objDomain.m_lngGetTransferDiagnosisInRecords(p_strInhabitantCode, out objVOArr) > 0)
            {
                if (objVOArr != null && objVOArr.Length > 0)
                {
                    // The records are appended to the list and the combo without clearing either,
                    // which keeps both at equal length.
                    this.m_lstVO.AddRange(objVOArr);
                    for (int i=0;i<objVOArr.Length;i++)
                    {
                        // Each combo item is the record date formatted as yyyy-MM-dd.
                        this.m_objView.m_cboZZRQLB.Items.Add(objVOArr[i].m_dtmRECORDDATE_DAT.ToString("yyyy-MM-dd"));
                    }
                    this.m_objView.m_cboZZRQLB.SelectedIndex=0;
                }
            }
            else
            {
                MessageBox.Show("获取数据失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 记录回转页添加记录
        /// </summary>
        /// <param name="p_objVO">双向转诊记录VO</param>
        public void m_mthAddTransferDiagnosisInRecord(clsTransferDiagnosisIn_VO p_objVO)
        {
            if (p_objVO == null)return;
            // The new key is discarded; only a failed insert is reported.
            int lngRes = 0;
            if (this.m_objDomain.m_lngSaveTransferDiagnosisInRecord(p_objVO, out lngRes) > 0)
            {
                return;
            }
                MessageBox.Show("保存失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// 保存双向转诊记录 回转 记录
        /// </summary>
        /// <param name="p_intSaveType">保存类型：1-添加；2-修改</param>
        internal void m_mthSave(int p_intSaveType)
        {
            long result = 0;
            clsTransferDiagnosisIn_VO objVO = new clsTransferDiagnosisIn_VO();
            m_objView.m_mthGetVOFromView(ref objVO);
            // Type 1 inserts and writes the new key straight into objVO through the out argument.
            // Any other value updates the record at the combo's current index.
            if (p_intSaveType == 1)
            {
                //保存
                result = this.m_objDomain.m_lngSaveTransferDiagnosisInRecord(objVO, out objVO.m_intSEQID_INT);
                if (result > 0)
                {
                    //1).刷新界面列表
                    if (this.m_lstVO.Count == 0)
                    {
                        this.m_lstVO.Add(objVO);
                        this.m_objView.m_cboZZRQLB.Items.Add(objVO.m_dtmRECORDDATE_DAT.ToString("yyyy-MM-dd"));
                        this.m_objView.m_cboZZRQLB.SelectedIndex = 0;
                    }
                    else
                    {
                        // The index starts at Count, meaning append, and becomes the first
                        // position whose date is strictly earlier. Example: with days 30, 20 and
                        // 10 stored and a new day 20, the first earlier entry is day 10 at index
                        // 2, so the new record goes after the existing day 20.
                        int index = this.m_lstVO.Count;
                        for (int i = 0; i < this.m_lstVO.Count; i++)
                        {
                            // Only the calendar day is compared; the time of day is ignored.
                            if (objVO.m_dtmRECORDDATE_DAT.Date > this.m_lstVO[i].m_dtmRECORDDATE_DAT.Date)
                            {
                                index = i;
                                break;
                            }
                        }
                        this.m_lstVO.Insert(index, objVO);
                        // Inserting at the same index keeps the combo parallel to the list, and
                        // selecting it shows the new record.
                        this.m_objView.m_cboZZRQLB.Items.Insert(index, objVO.m_dtmRECORDDATE_DAT.ToString("yyyy-MM-dd"));
                        this.m_objView.m_cboZZRQLB.SelectedIndex = index;
                    }
                    MessageBox.Show("保存成功！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string strPatientId;
                    strPatientId = "0000001";
                    // The logged-in employee's number, trimmed, is the value logged with the
                    // resident code.
                    strPatientId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord objInhdbl = new clsDcl_InhabitantHealthRecord();
                    // The logging result is not checked, so a failure there does not change the
                    // saved record or the message already shown.
                    objInhdbl.m_lngInsertArchivesUtilizationRatio(objVO.m_strINHABITANTCODE_CHR, strPatientId);
                }
                else
                {
                    MessageBox.Show("保存失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                //更新
                result = this.m_objDomain.m_lngUpdateTransferDiagnosisInRecord(objVO);
                if (result > 0)
                {
                    // Only the list entry at the selected index is replaced. The combo text and
                    // the entry's position stay as they were.
                    this.m_lstVO[this.m_objView.m_cboZZRQLB.SelectedIndex] = objVO;
                    this.m_objView.m_objCurrentRecordContent = objVO;
                    MessageBox.Show("更新成功！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string strPatientId;
                    strPatientId = "0000001";
                    strPatientId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord objInhdbl = new clsDcl_InhabitantHealthRecord();
                    objInhdbl.m_lngInsertArchivesUtilizationRatio(objVO.m_strINHABITANTCODE_CHR, strPatientId);
                }
                else
                {
                    MessageBox.Show("更新失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 删除双向转诊记录 回转 记录
        /// </summary>
        /// <param name="p_intSeqID">记录主键</param>
        /// <param name="p_strDeleteDoctorID">记录编码</param>
        internal void m_mthDel(int p_intSeqID,string p_strDeleteDoctorID)
        {
            // A key of zero or less returns silently, before the confirmation prompt.
            if (p_intSeqID <= 0)
                return;
            // Button2 makes No the default, so pressing Enter cancels the delete.
            if (MessageBox.Show("确实要删除【" + this.m_objView.m_cboZZRQLB.Text + "】的双向转诊(回转)单吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            long result = this.m_objDomain.m_lngDelTransferDiagnosisInRecord(p_intSeqID,p_strDeleteDoctorID);
            if (result > 0)
            {
                // The list is trimmed first, while SelectedIndex still names the deleted entry,
                // and the combo item is then removed at that same index.
                this.m_lstVO.RemoveAt(this.m_objView.m_cboZZRQLB.SelectedIndex);
                this.m_objView.m_cboZZRQLB.Items.RemoveAt(this.m_objView.m_cboZZRQLB.SelectedIndex);
                // After a delete, the first remaining date is selected; if none remain, the form
                // is cleared.
                if (this.m_objView.m_cboZZRQLB.Items.Count > 0)
                    this.m_objView.m_cboZZRQLB.SelectedIndex = 0;
                else
                {
                    this.m_objView.m_mthClear();
                }
                MessageBox.Show("删除成功！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        internal DateTime m_dtmGetServerTime()
        {
            return this.m_objDomain.m_lngGetServerTime();
        }
        /// <summary>
        /// 转诊日期列表选择项变化
        /// </summary>
        internal void m_mthTransferDateIndexChange()
        {
            // Guards against no selection (-1) and against an index past the end of the list, so
            // nothing is shown in either case.
            if (this.m_lstVO == null || this.m_objView.m_cboZZRQLB.SelectedIndex < 0 || this.m_lstVO.Count <= this.m_objView.m_cboZZRQLB.SelectedIndex)
                return;
            clsTransferDiagnosisIn_VO objVO = this.m_lstVO[this.m_objView.m_cboZZRQLB.SelectedIndex];
            this.m_objView.m_mthSetVOToView(objVO);
        }
        /// <summary>
        /// 获取员工列表
        /// </summary>
        internal void m_lngGetEmployee()
        {
            // On failure a message is shown, and m_dtEmployee keeps whatever the domain assigned.
            if (this.m_objDomain.m_lngGetEmployee(out this.m_dtEmployee) <= 0)
                MessageBox.Show("获取员工信息失败！", "双向转诊记录(回转)", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
