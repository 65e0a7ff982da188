/*
 * Handles one resident's visit records on the ctlReceiveExamineRecord control. m_lstVO and the
 * m_cboJZRQLB combo box are kept as parallel lists: the record at index i is the one whose visit
 * date is combo item i. Every load, insert, update and delete therefore changes both at the same
 * index, and a selection change loads the record at the selected index into the view. Inserts and
 * updates also add an archive-use entry for the resident under the logged-in employee's number.
 * The view must be supplied through the second constructor before any method that touches it.
 */
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using System;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule 
{
    internal class clsCtl_ReceiveExamineRecord : clsController_Base
    {
        private ctlReceiveExamineRecord m_objView;
        private clsDcl_ReceiveExamineRecord m_objDomain;
        /// <summary>
        /// Created empty in the constructor, so it is never null in the methods here.
        /// </summary>
        internal List<clsReceiveExamineRecord> m_lstVO;
        internal DataTable m_dtEmployee;
        
        public clsCtl_ReceiveExamineRecord()
        {
            m_objDomain = new clsDcl_ReceiveExamineRecord();
            m_lstVO = new List<clsReceiveExamineRecord>();
        }

        public clsCtl_ReceiveExamineRecord(ctlReceiveExamineRecord p_objView):this()
        {
            m_objView = p_objView;
        }

        public void m_mthGetReceiveExamineRecord(string p_strInhabitantCode)
        {
            // A null or empty code returns before the domain call, leaving the list and the combo
            // box as they are.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
                return;
            clsReceiveExamineRecord[] l_objVOArr;
            if (m_objDomain.m_lngGetReceiveExamineRecords(p_strInhabitantCode, out l_objVOArr) > 0)
            {
                if (l_objVOArr != null && l_objVOArr.Length > 0)
                {
                    // Records are appended without clearing m_lstVO or the combo items, so a
                    // second load on the same controller adds to what earlier loads left.
                    m_lstVO.AddRange(l_objVOArr);
                    for (int item = 0; item < l_objVOArr.Length; item++)
                    {
                        m_objView.m_cboJZRQLB.Items.Add(l_objVOArr[item].m_dtmRECEIVEDATE_DAT.ToString());
                    }
                    m_objView.m_cboJZRQLB.SelectedIndex = 0;
                }
            }
            else
            {
                MessageBox.Show("获取数据失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        

        public void m_mthAddReceiveExamineRecord(clsReceiveExamineRecord p_objVO)
        {
            if(p_objVO == null) return;
            int l_intSeqId = 0;
            // The new sequence id is received but not stored, and neither m_lstVO nor the combo
            // box changes; a message appears only on failure.
            if (m_objDomain.m_lngSaveReceiveExamineRecord(p_objVO,out l_intSeqId) > 0)
            {
                return;
            }
            MessageBox.Show("保存失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        internal void m_mthSave(int p_intSaveType)
        {
            long l_lngWeb = 0;
            clsReceiveExamineRecord l_objVO = new clsReceiveExamineRecord();
            //保存
            m_objView.m_mthGetVOFromView(ref l_objVO);
            // Save type 1 inserts; any other value updates the record at the combo box's current
            // selection.
            if (p_intSaveType == 1)
            {
                l_lngWeb = m_objDomain.m_lngSaveReceiveExamineRecord(l_objVO, out l_objVO.m_intSEQID_INT);
                if (l_lngWeb > 0)
                {
                    if (m_lstVO.Count == 0)
                    {
                        m_lstVO.Add(l_objVO);
                        m_objView.m_cboJZRQLB.Items.Add(l_objVO.m_dtmRECEIVEDATE_DAT.ToString());
                        m_objView.m_cboJZRQLB.SelectedIndex = 0;
                    }
                    else
                    {
                        int i = 0;
                        // Finds the first cached record with an earlier date and inserts the new
                        // one before it; if no record is earlier, i stays 0. Example: cached dates
                        // 10th, 6th, 2nd and a new 8th stop at index 1, giving 10th, 8th, 6th,
                        // 2nd. Only the date part is compared, so a record from the same day does
                        // not count as earlier.
                        for (int index = 0; index < m_lstVO.Count; index++)
                        {
                            if (l_objVO.m_dtmRECEIVEDATE_DAT.Date > m_lstVO[index].m_dtmRECEIVEDATE_DAT.Date)
                            {
                                i = index;
                                break;
                            }
                        }
                        m_lstVO.Insert(i, l_objVO);
                        m_objView.m_cboJZRQLB.Items.Insert(i, l_objVO.m_dtmRECEIVEDATE_DAT.ToString());
                        m_objView.m_cboJZRQLB.SelectedIndex = i;
                    }                    

                    MessageBox.Show("保存成功！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string p_strUniqueID;
                    p_strUniqueID = "0000001";

                        // The trimmed employee number of the global logged-in employee is the id
                        // recorded with the archive-use entry for the saved record's resident.
                        p_strUniqueID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord inhabitantHealthRecord = new clsDcl_InhabitantHealthRecord();
                    inhabitantHealthRecord.m_lngInsertArchivesUtilizationRatio(l_objVO.m_strINHABITANTCODE_CHR, p_strUniqueID);
                }
                else
                {
                    MessageBox.Show("保存失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                l_lngWeb = m_objDomain.m_lngUpdateReceiveExamineRecord(l_objVO);
                if (l_lngWeb > 0)
                {
                    // The update replaces the cached record at the selected index, which keeps the
                    // list and the combo box aligned, and makes it the view's current content.
                    m_lstVO[m_objView.m_cboJZRQLB.SelectedIndex] = l_objVO;
                    m_objView.m_objCurrentRecordContent = l_objVO;
                    MessageBox.Show("更新成功！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string p_strUniqueID;
                    p_strUniqueID = "0000001";
                    p_strUniqueID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();
                    clsDcl_InhabitantHealthRecord inhabitantHealthRecord = new clsDcl_InhabitantHealthRecord();
                    inhabitantHealthRecord.m_lngInsertArchivesUtilizationRatio(l_objVO.m_strINHABITANTCODE_CHR, p_strUniqueID);
                }
                else
                {
                    MessageBox.Show("更新失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
            }

        }

        internal void m_mthDel(int p_intSeqID, string p_strDeleteDoctorID)
        {
            // A sequence id of zero or less means there is no stored record, so the method returns
            // without asking.
            if (p_intSeqID <= 0) return;
            // The default button is No, so pressing Enter cancels the delete.
            if (MessageBox.Show("确实要删除【" + m_objView.m_cboJZRQLB.Text + "】的接诊记录吗？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            long l_lngWeb = m_objDomain.m_lngDelReceiveExamineRecord(p_intSeqID, p_strDeleteDoctorID);
            if (l_lngWeb>0)
            {
                // m_lstVO is changed first while the combo box's SelectedIndex still points at the
                // deleted item, so both removals hit the same position.
                m_lstVO.RemoveAt(m_objView.m_cboJZRQLB.SelectedIndex);
                m_objView.m_cboJZRQLB.Items.RemoveAt(m_objView.m_cboJZRQLB.SelectedIndex);
                // After the removal, the first remaining record is selected if any remain;
                // otherwise the view is cleared.
                if (m_objView.m_cboJZRQLB.Items.Count > 0)
                    m_objView.m_cboJZRQLB.SelectedIndex = 0;
                else
                {
                    m_objView.m_mthClear();
                }
                MessageBox.Show("删除成功！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        internal DateTime m_dtmGetServerTime()
        {
            // The domain method's value is the server time and is returned as is.
            return m_objDomain.m_lngGetServerTime();
        }



        internal void m_mthReceiveDateIndexChange()
        {
            // Returns without changing anything when nothing is selected or the index lies beyond
            // the cached list.
            if (m_lstVO == null || m_objView.m_cboJZRQLB.SelectedIndex < 0 || m_lstVO.Count <= m_objView.m_cboJZRQLB.SelectedIndex) return;
            clsReceiveExamineRecord l_objReceiveExamineRecord = m_lstVO[m_objView.m_cboJZRQLB.SelectedIndex];
            m_objView.m_mthSetVOToView(l_objReceiveExamineRecord);
            return;
        }

        internal void m_lngGetEmployee()
        {
            // Fills m_dtEmployee through the out parameter; a status of zero or less shows an
            // error.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
                MessageBox.Show("获取员工信息失败！", "接诊记录", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
