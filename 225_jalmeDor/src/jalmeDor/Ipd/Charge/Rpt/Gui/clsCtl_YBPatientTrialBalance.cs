/*
 * Drives the insurance trial-balance form. m_mthInit reads system parameter 0038 into the
 * insurance patient type IDs and binds a department picker. The two m_mthQuery overloads load
 * insurance patients into the grid, by department or by register ID. m_mthYBTrialBalance writes
 * one patient's charge categories and settlement amounts into a DataWindow. Set_GUI_Apperance must
 * run first because every method works through the cast viewer, and m_mthInit must succeed before
 * the department query because it supplies m_strYBTypeIDArr.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 病人医保试算
    /// </summary>
    internal class clsCtl_YBPatientTrialBalance : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Department list bound to m_txtDept; stays unset when m_mthInit returns before the domain
        /// call.
        /// </summary>
        internal DataTable m_dtDept;
        /// <summary>
        /// Patient list from the latest m_mthQuery call of either overload, bound to m_dgvPatient.
        /// </summary>
        internal DataTable m_dtPatient;
        /// <summary>
        /// 医保病人类型
        /// </summary>
        internal string[] m_strYBTypeIDArr = null; 
        private frmYBPatientTrialBalance m_objViewer = null;
        private clsDcl_YBReports m_objDomian = null;
        /// <summary>
        /// 试算标识
        /// </summary>
        internal string m_strRptID = "1303";
        public clsCtl_YBPatientTrialBalance()
            : base()
        {
            this.m_objDomian = new clsDcl_YBReports();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Throws InvalidCastException if the form passed in is not a frmYBPatientTrialBalance.
            this.m_objViewer = (frmYBPatientTrialBalance)frmMDI_Child_Base_in;
        }

        internal void m_mthInit()
        {
            string v_m_strYBPatTypeString = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (!string.IsNullOrEmpty(v_m_strYBPatTypeString))
            {
                // Empty entries are dropped, so "a;;b;" yields two IDs; a value made only of
                // separators leaves an empty array, and the check below stops initialisation.
                m_strYBTypeIDArr = v_m_strYBPatTypeString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            if (m_strYBTypeIDArr == null || m_strYBTypeIDArr.Length == 0)
            {
                MessageBox.Show("请查看参数 0038 是否设置好！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            long v_lngRes = -1;

            // When m_intScope is 1 the list is requested by the logged-in employee's ID; any other
            // value loads it without one.
            if (m_objViewer.m_intScope == 1)
            {
                v_lngRes = m_objDomian.m_lngGetDeptAndArea(m_objViewer.LoginInfo.m_strEmpID, out m_dtDept);
            }
            else
            {
                v_lngRes = m_objDomian.m_lngGetDeptAndArea(out m_dtDept);
            }


            if (!(v_lngRes > 0))
            {
                MessageBox.Show("获取科室信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Columns are cleared before being added so a repeated call does not duplicate them;
            // the ID column has width 0 and serves as the value member.
            this.m_objViewer.m_txtDept.Columns.Clear();
            this.m_objViewer.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0));
            this.m_objViewer.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编号", 80));
            this.m_objViewer.m_txtDept.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室", 120));
            this.m_objViewer.m_txtDept.ValueMember = "deptid_chr";
            this.m_objViewer.m_txtDept.DisplayMember = "deptname_vchr";
            this.m_objViewer.m_txtDept.DataSource = m_dtDept;
        }

        internal void m_mthQuery()
        {
            // SelectedValue is the deptid_chr of the chosen row, as set by ValueMember in
            // m_mthInit.
            string v_strRes = m_objViewer.m_txtDept.SelectedValue;
            if (string.IsNullOrEmpty(v_strRes))
            {
                MessageBox.Show("请选择科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                // A non-positive result shows a box and leaves the grid as it was; exceptions are
                // caught and their message shown.
                long v_lngRes = m_objDomian.m_lngGetYBPatientByDeptID(v_strRes,m_strYBTypeIDArr,out m_dtPatient);
                if (!(v_lngRes > 0))
                {
                    MessageBox.Show("获取医保病人信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                m_objViewer.m_dgvPatient.DataSource = m_dtPatient;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        internal void m_mthQuery(string p_strRegID)
        {
            // This overload has no try/catch, so an exception from the domain call reaches the
            // caller.
            long v_lngRes = m_objDomian.m_lngGetYBPatientByRegID(p_strRegID, out m_dtPatient);
            if (!(v_lngRes > 0))
            {
                MessageBox.Show("获取医保病人信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_objViewer.m_dgvPatient.DataSource = m_dtPatient;
        }

        /// <summary>
        /// 医保病人试算
        /// </summary>
        internal void m_mthYBTrialBalance(string p_strRegisterID,Sybase.DataWindow.DataWindowControl p_dwRep)
        {
            // An empty register ID returns before the DataWindow is touched.
            if (string.IsNullOrEmpty(p_strRegisterID))
                return;

            System.Data.DataTable v_dtbData = null;
            jalmeDor.Ipd.ValueObject.clsYBPatientChargeInfo_VO v_objInfo = null;
            jalmeDor.Ipd.ValueObject.clsYBPatientInfo v_obPatientInfo = null;

            try
            {
                // Redraw is suspended and the DataWindow cleared; the finally block restores
                // redraw and refreshes on every path, including the return inside catch.
                p_dwRep.SetRedrawOff();
                p_dwRep.Reset();

                // The second call runs only if this one succeeds. This one gives the patient
                // header and per-category totals for report m_strRptID; the second gives the
                // trial-balance amounts.
                long v_lngRes = this.m_objDomian.m_lngQueryPatientChargeByTypeByRegID(this.m_strRptID, p_strRegisterID, out v_obPatientInfo, out v_dtbData);

                if (v_lngRes > 0)
                {
                    v_lngRes = this.m_objDomian.m_lngTrialBalanceByPatientRegID(p_strRegisterID, out v_objInfo);
                    if (v_lngRes > 0)
                    {
                        DataRow dr = null;
                        int row = 0;
                        for (int i = 0; i < v_dtbData.Rows.Count; i++)
                        { 
                            dr = v_dtbData.Rows[i]; 
                            // InsertRow(0) appends at the end, one row per category, with the
                            // total formatted by "###,##0.00", e.g. 1234.5 becomes "1,234.50".
                            row = p_dwRep.InsertRow(0); 
                            p_dwRep.SetItemString(row, "typename", dr["typename_vchr"].ToString()); 
                            p_dwRep.SetItemString(row, "totalmoney", Convert.ToDecimal(dr["totalmoney_dec"].ToString()).ToString("###,##0.00")); 
                        }
                        p_dwRep.Modify("t_bedcode.text='" + v_obPatientInfo.m_strBedCode + "'");
                        p_dwRep.Modify("t_patname.text='" + v_obPatientInfo.m_strName + "'");
                        p_dwRep.Modify("t_inpatientid.text='" + v_obPatientInfo.m_strInPatientID + "'");
                        p_dwRep.Modify("t_area.text='" + v_obPatientInfo.m_strAreaName + "'");
                        p_dwRep.Modify("t_times.text='" + v_obPatientInfo.m_strInHosDate + "'");
                        p_dwRep.Modify("t_todate.text='" + v_obPatientInfo.m_strOutHosDate + "'");
                        p_dwRep.Modify("t_totalmoney.text='"+ v_objInfo.m_decTotalMoney .ToString("###,##0.00") +"'");
                        p_dwRep.Modify("t_7.text='" + v_obPatientInfo.m_decPreMoney.ToString("###,##0.00") + "'");
                        // Prepaid money minus personal total, e.g. 5000 prepaid and 1200 personal
                        // total show 3800.00 in t_9; the variable is then reused for t_11.
                        decimal v_dmlRatio= v_obPatientInfo.m_decPreMoney - v_objInfo.m_decPersonalTotalMoney;
                        p_dwRep.Modify("t_9.text='" + v_dmlRatio.ToString("###,##0.00") + "'");
                        // t_11 is personal money plus personal first money, e.g. 300 + 200 gives
                        // 500.00.
                        v_dmlRatio = v_objInfo.m_decPersonalMoney + v_objInfo.m_decPersonalFirstMoney;
                        p_dwRep.Modify("t_11.text='" + v_dmlRatio.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_13.text='" + v_objInfo.m_decFloorLevel_INT.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_15.text='" + v_objInfo.m_decIndividualMoney.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_17.text='" + v_objInfo.m_decZDJBIndividualMoney.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_19.text='" + v_objInfo.m_decPersonalTotalMoney.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_21.text='" + v_objInfo.m_decZDJBSocializeMoney.ToString("###,##0.00") + "'");
                        p_dwRep.Modify("t_23.text='" + v_objInfo.m_decSocializeMoney.ToString("###,##0.00") + "'");
                        // t_25 stamps the local time at which the trial balance was produced.
                        p_dwRep.Modify("t_25.text='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                        p_dwRep.Sort();
                        p_dwRep.CalculateGroups();
                    }
                    else
                    {
                        MessageBox.Show("获取数据失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("获取数据失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                p_dwRep.SetRedrawOn();
                p_dwRep.Refresh();
            }
        }
    }
}
