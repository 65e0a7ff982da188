using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Gui
{
    /// <summary>
    /// 门诊医生工作站的控制类：候诊/接诊、病历与西药处方的录入保存、就诊历史、就诊结束（业务类 clsDcl_DoctorWorkstation）
    /// </summary>
    public class clsCtl_DoctorWorkstation : clsController_Base
    {
        private frmdoctorworkstation m_objViewer;
        private clsDcl_DoctorWorkstation m_objDomain = new clsDcl_DoctorWorkstation();
        private DataTable m_dtbUsage;
        private DataTable m_dtbFrequency;
        private DataTable m_dtbMedStore;
        private DataTable m_dtbFound;
        private int m_intFindRow = -1;
        /// <summary>当前就诊：挂号、候诊、病人、身份、科室</summary>
        private string m_strRegisterID, m_strWaitID, m_strPatientID, m_strPayTypeID, m_strDeptID;
        private string m_strCaseHisID;
        private string m_strRecipeID;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmdoctorworkstation)frmMDI_Child_Base_in;
        }

        private string m_strDoctorID
        {
            get { return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR; }
        }

        internal void m_mthInit()
        {
            m_objDomain.m_lngGetUsageAndFrequency(out m_dtbUsage, out m_dtbFrequency);
            if (m_objDomain.m_lngGetMedStore(out m_dtbMedStore) > 0 && m_dtbMedStore != null)
            {
                foreach (DataRow dr in m_dtbMedStore.Rows)
                    m_objViewer.m_cboMedStore.Items.Add(dr["medstorename_vchr"].ToString());
                if (m_objViewer.m_cboMedStore.Items.Count > 0)
                    m_objViewer.m_cboMedStore.SelectedIndex = 0;
            }
            m_mthLoadPatients();
            m_mthNewRecipe();
        }

        /// <summary>候诊病人与今日已接诊的病人</summary>
        internal void m_mthLoadPatients()
        {
            DataTable dtbWait, dtbTaken;
            m_objDomain.m_lngGetWaitReg(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, false, m_strDoctorID, m_objViewer.LoginInfo.m_strDepartmentID, out dtbWait, "",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            m_objViewer.m_dgvWait.DataSource = dtbWait;
            m_objDomain.m_lngGetTakeReg(m_strDoctorID, out dtbTaken);
            m_objViewer.m_dgvTaken.DataSource = dtbTaken;
        }

        private static DataRow s_drSelected(DataGridView p_dgv)
        {
            if (p_dgv.CurrentRow == null || p_dgv.CurrentRow.Index < 0)
                return null;
            DataRowView drv = p_dgv.CurrentRow.DataBoundItem as DataRowView;
            return drv == null ? null : drv.Row;
        }

        /// <summary>接诊所选的候诊病人</summary>
        internal void m_mthTakeSelected()
        {
            DataRow dr = s_drSelected(m_objViewer.m_dgvWait);
            if (dr == null)
            {
                MessageBox.Show("请选择候诊病人", "接诊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsTakeDiagrec objRecord = new clsTakeDiagrec();
            objRecord.m_strREGISTERID_CHR = dr["registerid_chr"].ToString();
            objRecord.m_strTAKEDIAGDR_CHR = m_strDoctorID;
            objRecord.m_strTAKEDIAGDEPT_CHR = dr["diagdept_chr"].ToString();
            objRecord.m_strTAKEDIAGTIME_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objRecord.m_strPatientID = dr["patientid_chr"].ToString();
            objRecord.m_strPayTypeID = dr["paytypeid_chr"].ToString();
            string strRecordID;
            if (m_objDomain.m_lngTakeDiag(objRecord, out strRecordID) <= 0)
            {
                MessageBox.Show("接诊失败", "接诊", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_mthOpenPatient(dr);
            m_mthLoadPatients();
        }

        /// <summary>继续就诊一位已接诊的病人</summary>
        internal void m_mthOpenTaken()
        {
            DataRow dr = s_drSelected(m_objViewer.m_dgvTaken);
            if (dr != null)
                m_mthOpenPatient(dr);
        }

        private void m_mthOpenPatient(DataRow dr)
        {
            m_strRegisterID = dr["registerid_chr"].ToString();
            m_strWaitID = dr["waitdiaglistid_chr"].ToString();
            m_strPatientID = dr["patientid_chr"].ToString();
            m_strPayTypeID = dr["paytypeid_chr"].ToString();
            m_strDeptID = dr["diagdept_chr"].ToString();
            string strAge = "";
            DateTime datBirth;
            if (DateTime.TryParse(dr["birth_dat"].ToString(), out datBirth))
                strAge = (DateTime.Today.Year - datBirth.Year - (DateTime.Today.DayOfYear < datBirth.DayOfYear ? 1 : 0)) + "岁";
            m_objViewer.m_lblPatient.Text = string.Format("{0}  {1}  {2}  卡号 {3}  {4}  挂号 {5}  {6}", dr["lastname_vchr"], dr["sex_chr"], strAge,
                dr["patientcardid_chr"], dr["paytypename_vchr"], dr["registerno_chr"], dr["deptname_vchr"]);
            m_strCaseHisID = null;
            m_objViewer.m_txtDiagMain.Text = m_objViewer.m_txtDiag.Text = m_objViewer.m_txtTreatment.Text = "";
            DataTable dtbCaseHis = m_mthLoadHistory();
            // 本次挂号已写过的病历读回来接着改
            if (dtbCaseHis != null && dtbCaseHis.Rows.Count > 0 && dtbCaseHis.Rows[0]["registerid_chr"].ToString() == m_strRegisterID)
            {
                m_strCaseHisID = dtbCaseHis.Rows[0]["casehisid_chr"].ToString();
                m_objViewer.m_txtDiagMain.Text = dtbCaseHis.Rows[0]["diagmain_vchr"].ToString();
                m_objViewer.m_txtDiag.Text = dtbCaseHis.Rows[0]["diag_vchr"].ToString();
                m_objViewer.m_txtTreatment.Text = dtbCaseHis.Rows[0]["treatment_vchr"].ToString();
            }
            m_mthNewRecipe();
        }

        private DataTable m_mthLoadHistory()
        {
            DataTable dtbRecipes, dtbCaseHis;
            m_objDomain.m_lngGetHistory(m_strPatientID, out dtbRecipes, out dtbCaseHis);
            m_objViewer.m_dgvHistory.DataSource = dtbRecipes;
            return dtbCaseHis;
        }

        internal void m_mthShowHistoryLines()
        {
            DataRow dr = s_drSelected(m_objViewer.m_dgvHistory);
            DataTable dtbLines = null;
            if (dr != null)
                m_objDomain.m_lngGetRecipeLines(dr["outpatrecipeid_chr"].ToString(), out dtbLines);
            m_objViewer.m_dgvHistoryLines.DataSource = dtbLines;
        }

        /// <summary>新处方：清空明细，留一空行</summary>
        internal void m_mthNewRecipe()
        {
            m_strRecipeID = null;
            m_objViewer.m_dgvRecipe.Rows.Clear();
            m_objViewer.m_dgvRecipe.Rows.Add();
            m_objViewer.m_lstMedicine.Visible = false;
            m_mthSumUp();
        }

        internal void m_mthDeleteRow()
        {
            DataGridView dgv = m_objViewer.m_dgvRecipe;
            if (dgv.CurrentCell != null && dgv.Rows.Count > 1)
                dgv.Rows.RemoveAt(dgv.CurrentCell.RowIndex);
            m_mthSumUp();
        }

        private DataRow m_drCurrentMedStore
        {
            get
            {
                int intIndex = m_objViewer.m_cboMedStore.SelectedIndex;
                return m_dtbMedStore == null || intIndex < 0 ? null : m_dtbMedStore.Rows[intIndex];
            }
        }

        internal void m_mthRecipeCellEdited(int p_intRow, string p_strColumn)
        {
            DataGridViewRow row = m_objViewer.m_dgvRecipe.Rows[p_intRow];
            string strValue = Convert.ToString(row.Cells[p_strColumn].Value).Trim();
            if (p_strColumn == "itemcode_vchr")
            {
                if (strValue == "" || strValue == Convert.ToString(row.Cells["itemcode_vchr"].Tag))
                    return;
                DataRow drStore = m_drCurrentMedStore;
                m_objDomain.m_lngFindMedicine(strValue, m_strPayTypeID, drStore == null ? "" : drStore["deptid_chr"].ToString(), out m_dtbFound);
                if (m_dtbFound == null || m_dtbFound.Rows.Count == 0)
                {
                    MessageBox.Show("未找到药品：" + strValue, "处方", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                m_intFindRow = p_intRow;
                if (m_dtbFound.Rows.Count == 1)
                {
                    m_mthFillMedicine(m_dtbFound.Rows[0]);
                    return;
                }
                ListBox lst = m_objViewer.m_lstMedicine;
                lst.Items.Clear();
                foreach (DataRow dr in m_dtbFound.Rows)
                    lst.Items.Add(string.Format("{0}  {1}  {2}  {3}元/{4}  库存 {5}", dr["itemcode_vchr"], dr["itemname_vchr"], dr["itemspec_vchr"], dr["ipprice_mny"], dr["itemipunit_chr"], dr["availqty_dec"]));
                lst.SelectedIndex = 0;
                lst.Visible = true;
                lst.Focus();
                return;
            }
            if (p_strColumn == "usage" && strValue != "")
                m_mthMatchCode(row, m_dtbUsage, strValue, "usageid_chr", "usagename_vchr", "usage", "usageid_chr", null);
            if (p_strColumn == "freq" && strValue != "")
                m_mthMatchCode(row, m_dtbFrequency, strValue, "freqid_chr", "freqname_chr", "freq", "freqid_chr", "times_int");
            if (p_strColumn != "tolqty_dec")
                m_mthComputeQty(row);
            m_mthComputeAmount(row);
            m_mthSumUp();
        }

        /// <summary>用法、频次按编号、助记码或名称找</summary>
        private static void m_mthMatchCode(DataGridViewRow row, DataTable p_dtb, string p_strValue, string p_strIDColumn, string p_strNameColumn, string p_strCell, string p_strIDCell, string p_strTimesColumn)
        {
            if (p_dtb == null)
                return;
            foreach (DataRow dr in p_dtb.Rows)
            {
                if (dr[p_strIDColumn].ToString() == p_strValue || string.Equals(dr["usercode_chr"].ToString(), p_strValue, StringComparison.OrdinalIgnoreCase) || dr[p_strNameColumn].ToString() == p_strValue)
                {
                    row.Cells[p_strCell].Value = dr[p_strNameColumn].ToString();
                    row.Cells[p_strIDCell].Value = dr[p_strIDColumn].ToString();
                    if (p_strTimesColumn != null)
                        row.Cells["times_int"].Value = dr[p_strTimesColumn];
                    return;
                }
            }
            row.Cells[p_strCell].Value = null;
            row.Cells[p_strIDCell].Value = null;
        }

        internal void m_mthPickMedicine()
        {
            ListBox lst = m_objViewer.m_lstMedicine;
            if (m_dtbFound != null && lst.SelectedIndex >= 0 && lst.SelectedIndex < m_dtbFound.Rows.Count)
                m_mthFillMedicine(m_dtbFound.Rows[lst.SelectedIndex]);
            lst.Visible = false;
        }

        private void m_mthFillMedicine(DataRow dr)
        {
            DataGridView dgv = m_objViewer.m_dgvRecipe;
            if (m_intFindRow < 0 || m_intFindRow >= dgv.Rows.Count)
                return;
            DataGridViewRow row = dgv.Rows[m_intFindRow];
            row.Cells["itemcode_vchr"].Value = dr["itemcode_vchr"].ToString();
            row.Cells["itemcode_vchr"].Tag = dr["itemcode_vchr"].ToString();
            row.Cells["itemid_chr"].Value = dr["itemid_chr"].ToString();
            row.Cells["itemname_vchr"].Value = dr["itemname_vchr"].ToString();
            row.Cells["itemspec_vchr"].Value = dr["itemspec_vchr"].ToString();
            row.Cells["unit"].Value = dr["itemipunit_chr"].ToString();
            row.Cells["price_mny"].Value = Convert.ToDecimal(dr["ipprice_mny"]);
            row.Cells["availqty_dec"].Value = dr["availqty_dec"];
            if (Convert.ToString(row.Cells["qty_dec"].Value) == "")
                row.Cells["qty_dec"].Value = 1;
            if (Convert.ToString(row.Cells["days_int"].Value) == "")
                row.Cells["days_int"].Value = 1;
            if (Convert.ToString(row.Cells["usageid_chr"].Value) == "" && m_dtbUsage != null && m_dtbUsage.Rows.Count > 0)
                m_mthMatchCode(row, m_dtbUsage, m_dtbUsage.Rows[0]["usageid_chr"].ToString(), "usageid_chr", "usagename_vchr", "usage", "usageid_chr", null);
            if (Convert.ToString(row.Cells["freqid_chr"].Value) == "" && m_dtbFrequency != null && m_dtbFrequency.Rows.Count > 0)
                m_mthMatchCode(row, m_dtbFrequency, m_dtbFrequency.Rows[0]["freqid_chr"].ToString(), "freqid_chr", "freqname_chr", "freq", "freqid_chr", "times_int");
            m_mthComputeQty(row);
            m_mthComputeAmount(row);
            if (m_intFindRow == dgv.Rows.Count - 1)
                dgv.Rows.Add();
            m_mthSumUp();
        }

        private static decimal s_decCell(DataGridViewRow row, string p_strColumn)
        {
            decimal dec;
            return decimal.TryParse(Convert.ToString(row.Cells[p_strColumn].Value), out dec) ? dec : 0;
        }

        /// <summary>总量 = 每次量 × 每天次数 × 天数（向上取整）</summary>
        private static void m_mthComputeQty(DataGridViewRow row)
        {
            decimal decTimes = s_decCell(row, "times_int");
            if (Convert.ToString(row.Cells["itemid_chr"].Value) == "" || decTimes == 0)
                return;
            row.Cells["tolqty_dec"].Value = Math.Ceiling(s_decCell(row, "qty_dec") * decTimes * s_decCell(row, "days_int"));
        }

        private static void m_mthComputeAmount(DataGridViewRow row)
        {
            if (Convert.ToString(row.Cells["itemid_chr"].Value) != "")
                row.Cells["tolprice_mny"].Value = Math.Round(s_decCell(row, "tolqty_dec") * s_decCell(row, "price_mny"), 2);
        }

        private void m_mthSumUp()
        {
            decimal decTotal = 0;
            foreach (DataGridViewRow row in m_objViewer.m_dgvRecipe.Rows)
                decTotal += s_decCell(row, "tolprice_mny");
            m_objViewer.m_lblTotal.Text = "合计：" + decTotal.ToString("0.00");
        }

        /// <summary>保存病历与处方</summary>
        internal void m_mthSave()
        {
            if (string.IsNullOrEmpty(m_strRegisterID))
            {
                MessageBox.Show("请先接诊病人", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_objViewer.m_txtDiag.Text.Trim() == "")
            {
                MessageBox.Show("请输入诊断", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objViewer.m_txtDiag.Focus();
                return;
            }
            m_objViewer.m_dgvRecipe.EndEdit();
            DataRow drStore = m_drCurrentMedStore;
            List<clsOutpatientPWMRecipeDe_VO> lstLines = new List<clsOutpatientPWMRecipeDe_VO>();
            foreach (DataGridViewRow row in m_objViewer.m_dgvRecipe.Rows)
            {
                if (Convert.ToString(row.Cells["itemid_chr"].Value) == "")
                    continue;
                if (s_decCell(row, "tolqty_dec") <= 0 || Convert.ToString(row.Cells["usageid_chr"].Value) == "" || Convert.ToString(row.Cells["freqid_chr"].Value) == "")
                {
                    MessageBox.Show("请输入 " + row.Cells["itemname_vchr"].Value + " 的用法、频次与总量", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                clsOutpatientPWMRecipeDe_VO objLine = new clsOutpatientPWMRecipeDe_VO();
                objLine.m_strItemID = row.Cells["itemid_chr"].Value.ToString();
                objLine.m_strItemname = Convert.ToString(row.Cells["itemname_vchr"].Value);
                objLine.m_strItemspec = Convert.ToString(row.Cells["itemspec_vchr"].Value);
                objLine.m_strUnit = Convert.ToString(row.Cells["unit"].Value);
                objLine.UnitType = "1";
                objLine.m_decQty = s_decCell(row, "qty_dec");
                objLine.m_decTolQty = s_decCell(row, "tolqty_dec");
                objLine.m_decPrice = s_decCell(row, "price_mny");
                objLine.m_decTolPrice = s_decCell(row, "tolprice_mny");
                objLine.m_decDays = s_decCell(row, "days_int");
                objLine.m_strUsageID = row.Cells["usageid_chr"].Value.ToString();
                objLine.m_strFrequency = row.Cells["freqid_chr"].Value.ToString();
                if (drStore != null)
                {
                    objLine.m_strExecDeptID = drStore["deptid_chr"].ToString();
                    objLine.m_strExecDeptName = drStore["medstorename_vchr"].ToString();
                    objLine.m_strMedstoreID = drStore["medstoreid_chr"].ToString();
                }
                lstLines.Add(objLine);
            }
            clsOutpatientCaseHis_VO objCaseHis = s_objCaseHistory(m_strRegisterID, m_strPatientID, m_strDoctorID, m_strDeptID, m_objViewer.m_txtDiagMain.Text.Trim(),
                m_objViewer.m_txtDiag.Text.Trim(), m_objViewer.m_txtTreatment.Text.Trim());
            clsOutPatientRecipe_VO objRecipe = s_objRecipe(m_strRecipeID, m_strRegisterID, m_strPatientID, m_strPayTypeID, m_strDoctorID, m_strDeptID);
            string strRecipeID;
            long lngRes = m_objDomain.m_lngSaveRecipe(objCaseHis, ref m_strCaseHisID, objRecipe, lstLines.ToArray(), out strRecipeID);
            if (lngRes > 0 && lstLines.Count > 0)
                m_strRecipeID = strRecipeID;
            m_mthLoadHistory();
            if (lngRes > 0)
                MessageBox.Show(lstLines.Count > 0 ? "保存成功，处方号：" + strRecipeID : "病历保存成功", "保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(lngRes == -2 ? "处方明细保存失败：药房库存不足" : "保存失败", "保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>本次就诊的病历：挂号、病人、医生与科室，主诉、诊断、处理</summary>
        public static clsOutpatientCaseHis_VO s_objCaseHistory(string p_strRegisterID, string p_strPatientID, string p_strDoctorID, string p_strDeptID, string p_strDiagMain, string p_strDiag, string p_strTreatment)
        {
            clsOutpatientCaseHis_VO objCaseHis = new clsOutpatientCaseHis_VO();
            objCaseHis.m_strRegisterID = p_strRegisterID;
            objCaseHis.m_strPatientID = p_strPatientID;
            objCaseHis.m_strDiagDrID = objCaseHis.m_strRecordEmpID = p_strDoctorID;
            objCaseHis.m_strDiagDeptID = p_strDeptID;
            objCaseHis.m_strRecordDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            objCaseHis.strDiagMain = p_strDiagMain;
            objCaseHis.strDiag = p_strDiag;
            objCaseHis.strTreatMent = p_strTreatment;
            return objCaseHis;
        }

        /// <summary>处方主体：新开（p_strRecipeID 为空）时状态 1 未收费</summary>
        public static clsOutPatientRecipe_VO s_objRecipe(string p_strRecipeID, string p_strRegisterID, string p_strPatientID, string p_strPayTypeID, string p_strDoctorID, string p_strDeptID)
        {
            clsOutPatientRecipe_VO objRecipe = new clsOutPatientRecipe_VO();
            objRecipe.m_strOutpatRecipeID = p_strRecipeID;
            objRecipe.m_strRegisterID = p_strRegisterID;
            objRecipe.m_strPatientID = p_strPatientID;
            objRecipe.m_strPatientType = p_strPayTypeID;
            objRecipe.m_strDoctorID = objRecipe.m_strOperatorID = p_strDoctorID;
            objRecipe.m_strDepID = p_strDeptID;
            objRecipe.m_intPStatus = 1;
            return objRecipe;
        }

        /// <summary>就诊结束（p_blnReturnWait 时退回候诊）</summary>
        internal void m_mthEnd(bool p_blnReturnWait)
        {
            string strRegisterID = m_strRegisterID, strWaitID = m_strWaitID;
            if (p_blnReturnWait && string.IsNullOrEmpty(strRegisterID))
            {
                DataRow dr = s_drSelected(m_objViewer.m_dgvTaken);
                if (dr != null)
                {
                    strRegisterID = dr["registerid_chr"].ToString();
                    strWaitID = dr["waitdiaglistid_chr"].ToString();
                }
            }
            if (string.IsNullOrEmpty(strRegisterID))
            {
                MessageBox.Show("请先接诊病人", "就诊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_objDomain.m_lngEndTake(strRegisterID, strWaitID, p_blnReturnWait) <= 0)
            {
                MessageBox.Show("操作失败", "就诊", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_strRegisterID = m_strWaitID = m_strPatientID = m_strPayTypeID = m_strDeptID = m_strCaseHisID = null;
            m_objViewer.m_lblPatient.Text = "未接诊病人";
            m_objViewer.m_txtDiagMain.Text = m_objViewer.m_txtDiag.Text = m_objViewer.m_txtTreatment.Text = "";
            m_objViewer.m_dgvHistory.DataSource = null;
            m_objViewer.m_dgvHistoryLines.DataSource = null;
            m_mthNewRecipe();
            m_mthLoadPatients();
        }
    }
}
