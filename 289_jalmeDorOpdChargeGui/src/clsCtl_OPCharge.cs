/*
 * Fills the outpatient charge grid with default charge items for the current patient, resolves
 * usage and frequency names from their IDs, and warns about a patient's same-day registrations.
 * m_mthGetDefaultItem reads patient, recipe type, doctor rank and pay type from the viewer,
 * removes empty rows and earlier default rows, and moves rows flagged for it to the patient's
 * department. It then asks the domain object for default items and appends each one to the grid.
 * Optional automatic service charges and a record-count check follow. m_mthCountRegDepts branches
 * on the global m_enmHjalriria setting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Gui {
    public partial class clsCtl_OPCharge:jalmeDor.Base.Gui.clsController_Base {

        public void m_mthGetDefaultItem() {
            // Nothing is defaulted until a patient ID is present, or when m_blnGreenRecipe is set.
            if(this.m_objViewer.m_PatientBasicInfo.PatientID.Trim() == String.Empty)
                return;
            if(m_blnGreenRecipe == true) return;

            string m_strOldRecipeID = "";
            // The save button's Tag holds the earlier recipe ID, which is passed to the
            // default-item query; it stays empty when the Tag is null.
            if(m_objViewer.btSave.Tag != null) {
                m_strOldRecipeID = m_objViewer.btSave.Tag.ToString();
            }
            String patientCardID = m_objViewer.m_PatientBasicInfo.RegisterID.Trim();
            // The recipe type code is read from the combo box's Tag, not from its text.
            string strRecipeType = ((System.Windows.Forms.Control)m_objViewer.m_cmbRecipeType).Tag.ToString();
            string strTechRank = "";
            // A blank rank on the patient record falls back to a domain lookup by doctor ID.
            if(m_objViewer.m_PatientBasicInfo.DoctTechnicalRank.Trim() != "") {
                strTechRank = m_objViewer.m_PatientBasicInfo.DoctTechnicalRank;
            } else {
                strTechRank = m_objDomain.m_strGetTechnicalRank(this.m_objViewer.m_PatientBasicInfo.DoctorID);
            }
            String strPayMethodID = m_objViewer.m_PatientBasicInfo.PayTypeID;

            // 检查收费界面上是否存在空记录行，如果有则删除该空记录行
            this.m_mthClearEmptyRow();

            this.m_mthDeleteChargeItemByItem();

            // rowNO is reset after the clean-up so it matches the real row count; the department
            // reset below uses it as its bound, and the loop then advances it by one per appended
            // row.
            m_objViewer.rowNO = m_objViewer.ctlDataGrid1.RowCount;

            this.m_mthResetItemExecDeptByDoctorChanged();

            //开始默认处方
            DataTable dtDefault = new DataTable();
            // Rows are appended only when the query returns a positive result and at least one
            // row.
            if(m_objDomain.m_mthGetDefaultItem(m_objViewer.LoginInfo.m_strHjalririaId, out dtDefault, strPayMethodID, strRecipeType, strTechRank.Trim(),
                                                            m_strOldRecipeID, m_objViewer.m_PatientBasicInfo.RegisterID, m_objViewer.m_PatientBasicInfo.DoctorID) > 0 && dtDefault.Rows.Count > 0) {
                for(int i = 0; i < dtDefault.Rows.Count; i++) {
                    m_objViewer.ctlDataGrid1.m_mthAppendRow();
                    // A regflag_int value of "3" marks the item as self-paid when it is loaded
                    // into the row.
                    bool boolSelfPayFlag = (dtDefault.Rows[i]["regflag_int"].ToString().Trim() == "3");
                    this.m_mthGetChargeItemByItem(dtDefault.Rows[i]["ITEMID_CHR"].ToString().Trim(), strPayMethodID, boolSelfPayFlag, dtDefault.Rows[i]["dutyname_vchr"].ToString().Trim());
                    this.m_objViewer.IsSave = false;
                    // The cell-changed handler is called with null arguments so the new row is
                    // refreshed as if the user had moved to it.
                    m_objViewer.ctlDataGrid1_m_evtCurrentCellChanged(null, null);
                    m_objViewer.rowNO = m_objViewer.rowNO + 1;
                }
                this.m_mthSetFocusOnDataGrid();

            }
            // Automatic medical service fees are added only when the OpChargeAdd derive version
            // check passes.
            if(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(
                jalmeDor.Base.Global.Data.enmDeriveVersion.OpChargeAdd)) {
                //处方默认之后自动生成医疗服务费
                this.m_mthGetAutoChargeForMedService_Obdatix(patientCardID,strPayMethodID);
            }

            //默认之后进行记录数量校验
            if(!Recsumflag) {
                // The record-count check runs only when Recsumflag is false.
                m_mthIsOverFlow();
            }
        }

        private void m_mthResetItemExecDeptByDoctorChanged() {
            for(int i = 0; i < this.m_objViewer.rowNO; i++) {
                // Only rows whose execution flag column holds "1" get the patient's department
                // name and ID.
                if(this.m_objViewer.ctlDataGrid1[i, this.ItemExecFlagColumn].ToString().Trim().CompareTo("1") == 0) {
                    m_objViewer.ctlDataGrid1[i, this.DeptNameColumn] = this.m_objViewer.m_PatientBasicInfo.DeptName;
                    m_objViewer.ctlDataGrid1[i, this.DeptIdColumn] = this.m_objViewer.m_PatientBasicInfo.DeptID;
                }
            }
        }

        /// <summary>
        /// 统计当天病人的挂号科室
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        public void m_mthCountRegDepts(string p_strPatientCardID) {
            switch(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.DalnotroHjalriria:
                    DataTable oTable;
                    this.m_objDomain.m_lngGetIntradayRegisterRecord(m_objViewer.LoginInfo.m_strHjalririaId, p_strPatientCardID, out oTable);
                    // A warning needs more than one registration and more than one distinct
                    // department, so two registrations in the same department give one distinct
                    // row and no message.
                    if (oTable != null && oTable.Rows.Count > 1)
                    {
                        oTable = oTable.DefaultView.ToTable(true, new string[] { "deptid_chr", "deptname_vchr" });
                        if (oTable.Rows.Count > 1)
                        {
                            StringBuilder strB = new StringBuilder("");
                            for (int i = 0; i < oTable.Rows.Count; i++)
                            {
                                strB.Append(oTable.Rows[i]["deptname_vchr"] + "\r\n\r\n");
                            }
                            MessageBox.Show("注意，该病人今天挂了以下科室的号：\r\n\r\n" + strB + "请注意核对处方的科室", "操作提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                    }
                    break;

                case enmHjalriria.SecondAffiliatedHjalriria:
                    // For this setting no department check is made; the patient-type handler runs
                    // instead.
                    this.m_mthPatientTypeChanged();
                    break;
                default: 
                    break;
            }    

        }

        public string m_mthFindUsageNameByID(string strID) {
            string strRtn = "";
            DataTable dtResult;
            // A blank ID returns an empty string without a query; otherwise the name comes from
            // the first matching row, or stays empty when none is found.
            if(strID.Trim() != "") {
                if(m_objDomain.m_mthFindUsage(strID, out dtResult) > 0 && dtResult.Rows.Count > 0) {
                    strRtn = dtResult.Rows[0]["USAGENAME_VCHR"].ToString().Trim();
                }
            }
            return strRtn;
        }

        public string m_mthFindFreqNameByID(string strID) {
            string strRtn = "";
            DataTable dtResult;
            // Same rule as the usage lookup: blank IDs or no rows give an empty string.
            if(strID.Trim() != "") {
                if(m_objDomain.m_mthFindFrequency(strID, out dtResult) > 0 && dtResult.Rows.Count > 0) {
                    strRtn = dtResult.Rows[0]["FREQNAME_CHR"].ToString().Trim();
                }
            }
            return strRtn;
        }

    }
}
