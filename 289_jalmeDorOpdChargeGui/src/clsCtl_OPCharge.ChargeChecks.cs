/*
 * Validates an outpatient charge before settlement and, separately, asks for confirmation when
 * herbal medicine is charged for a single dose. m_blnCheck runs its guards in a fixed order and
 * returns false at the first one that fails. Most failures show a message box, and some also focus
 * the field to fix. m_blnNeedRemined scans the grid, sets the shared fields m_blnContainDrug and
 * m_blnChangeTimes, and prompts the user only when both are true.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Charge.Gui {
    public partial class clsCtl_OPCharge : clsController_Base {

        internal bool m_blnCheck() {

            // Reset on every call so a value from an earlier call does not carry over; it becomes
            // false only when m_mthCheckInvoice returns true below.
            IsInvoNoPass=true;
            // A missing or blank patient ID fails silently, with no message.
            if(m_objViewer.m_PatientBasicInfo.PatientID  == null || m_objViewer.m_PatientBasicInfo.PatientID.Trim() == "") {
                return false ;
            }

            if (!m_blnClearInvalidRows1()) {
                return false;
            }

            // An empty doctor blocks settlement and moves focus to the doctor box so the user can
            // pick one.
            if (m_objViewer.m_PatientBasicInfo.DoctorID.Trim() == "") {
                System.Windows.Forms.MessageBox.Show("请选择医生再结账。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ((System.Windows.Forms.Control)m_objViewer.m_PatientBasicInfo.txtRegisterDoctor).Focus();
                return false;
            }

            if (m_objViewer.m_PatientBasicInfo.DeptID.Trim() == "") {
                System.Windows.Forms.MessageBox.Show("请选择科室再结账。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ((System.Windows.Forms.Control)m_objViewer.m_PatientBasicInfo.txtRegisterDept).Focus();
                return false;
            }

            if (! m_blnInvoiceExpression()) return false;
            
            // The invoice check runs only when the pay type is not in m_objGreenPayTypeIDArr and
            // set9041 is not "2"; its result never stops the check by itself.
            if (m_objGreenPayTypeIDArr.IndexOf(m_objViewer.m_PatientBasicInfo.PayTypeID) < 0 && m_objViewer.set9041 != "2")
            {
                if (m_mthCheckInvoice()) IsInvoNoPass=false;//验证
            }

            // With no tag on the save button, settlement needs IsChargeReceiverRec to be true.
            if (m_objViewer.btSave.Tag == null || m_objViewer.btSave.Tag.ToString().Trim() == "") {
                if (!IsChargeReceiverRec) {
                    System.Windows.Forms.MessageBox.Show("系统当前设置为不能结算收款员所开处方项目。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Moves the current cell to the quantity column of the last row, e.g. RowCount 5 gives
            // row 4; with one row or none it uses row 0.
            if(m_objViewer.ctlDataGrid1.RowCount-1>0) {
                m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(m_objViewer.ctlDataGrid1.RowCount-1,this.QuantityColumn);
            }
            else {
                m_objViewer.ctlDataGrid1.CurrentCell = new DataGridCell(0,this.QuantityColumn);
            }

            string m_strCheckNumber = string.Empty;
            string strFormID = string.Empty;
            System.Collections.Hashtable hsFromID = new System.Collections.Hashtable();
            for (int i = 0; i < m_objViewer.ctlDataGrid1.RowCount; i++)
            {
                //只有中草药或者中成药，采取判断药房唯一
                m_strCheckNumber = m_objViewer.ctlDataGrid1[i, PharmacyCodeColumn].ToString().PadLeft(4, '0');
                // Codes are padded to four digits, so "1" becomes "0001"; only these two codes add
                // their DeptIdColumn value, and the Hashtable keeps each distinct value once.
                if (m_strCheckNumber == "0001" || m_strCheckNumber == "0002")
                {

                    strFormID = m_objViewer.ctlDataGrid1[i, DeptIdColumn].ToString();
                    if (!hsFromID.ContainsKey(strFormID))
                    {
                        hsFromID.Add(strFormID, strFormID);
                    }
                }
            }

            // Unless setting 0322 is "1", two such rows with different department values give
            // Count 2 and block settlement.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0322", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)!="1")
            {
                if (hsFromID.Count > 1)
                {
                    MessageBox.Show("同一张处方不能存在2个以上药房。", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Stock is checked last, after all form and invoice checks have passed.
            if (!m_blnCheckStoreValid())
            {
                System.Windows.Forms.MessageBox.Show("处方里存在库存不足药品。", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        private bool m_blnNeedRemined()
        {

            
            bool blnResult = true;
            int intRowCount = m_objViewer.ctlDataGrid1.RowCount;
            int intContainDrugCount = 0;
            // The loop stops at the first matching charge type, so intContainDrugCount is only 0
            // or 1.
            for (int i = 0; i < intRowCount; i++)
            {
                if (CMInvoTypeIDArr.IndexOf(m_objViewer.ctlDataGrid1[i, ChargeTypeColumn].ToString().Trim()) >= 0)
                {
                    intContainDrugCount++;
                    m_blnContainDrug = true;
                    break;
                }
            }
            if (intContainDrugCount == 0)
            {
                m_blnContainDrug = false;
            }
            // A dose count of 1 or less marks the single-dose case.
            if (m_objViewer.numericUpDown1.Value > 1)
            {
                m_blnChangeTimes = false;
            }
            else
            {
                m_blnChangeTimes = true;
            }
             
            if (m_blnChangeTimes && m_blnContainDrug)
            {
                // The default button is No; answering No returns false, and any other path returns
                // true.
                if (MessageBox.Show("当前的中药服数为 1，是否继续？", "提示",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    blnResult = false;
                }
            }

            return blnResult;
        }
    }
}
