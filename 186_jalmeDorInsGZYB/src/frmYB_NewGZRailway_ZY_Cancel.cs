/*
 * A Windows Forms screen that lists a patient's settlement records from the railway insurance
 * center and cancels a chosen settlement or admission registration. On load it asks a chooser
 * dialog for business type, treatment type and center ID, builds connection settings from
 * clsInsGZYBPublic.htYBConfig and opens the interface handle pInterface that every later call
 * shares. Each center call follows one order on that handle: start with a function code, put the
 * parameters, run, then read any result set row by row. A query fills the grid, and the cancel
 * actions read the serial number, individual ID and treatment type back from the selected row by
 * column name. A negative return from start or run stops the action and shows the error through
 * m_mthShowErrInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.GZYB;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Child form of the MDI base; LoginInfo, which supplies the operator's employee number and
    /// name for the center calls, comes from that base class.
    /// </summary>
    public class frmYB_NewGZRailway_ZY_Cancel : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Sets defaults before InitializeComponent; pInterface starts as a zero handle, which is
        /// what makes the Load handler open the interface.
        /// </summary>
        public frmYB_NewGZRailway_ZY_Cancel()
        {
            pInterface = new IntPtr();
            m_strZYH = string.Empty;
            m_strCenterID = "620013";
            m_strBizType = string.Empty;
            m_strTreatmentType = string.Empty;
            InitializeComponent();
        }
        
        /// <summary>
        /// Connection settings built in the Load handler and passed to m_mthInit; GZRail_Hosp_ID
        /// from it is sent as the hospital ID on every center call.
        /// </summary>
        internal jalmeDor.Ins.ValueObject.clsYBConnectParm_VO m_objYBConnParm;
        /// <summary>
        /// Native interface handle shared by all center calls; zero until m_mthInit fills it.
        /// </summary>
        internal IntPtr pInterface;
        /// <summary>
        /// Inpatient number a caller may set before the form loads; it is copied into the
        /// txtRegiste search box.
        /// </summary>
        internal string m_strZYH;
        /// <summary>
        /// Replaced on load by the center ID picked in the chooser dialog, so the constructor value
        /// only lasts until then.
        /// </summary>
        internal string m_strCenterID;
        internal string m_strBizType;
        internal string m_strTreatmentType;
        /// <summary>
        /// Runs the chooser dialog with m_strFlag = 1, copies its business type, treatment type and
        /// center ID into the fields, then loads the config values and opens the interface.
        /// </summary>
        private void frmRefundment_GT_Load(object sender, EventArgs e)
        {
            frmYB_NewGZRailway_ChooseType frm = new frmYB_NewGZRailway_ChooseType();
            frm.m_strFlag = 1;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                this.Close();
            }
            m_strBizType = frm.m_strBizType;
            m_strTreatmentType = frm.m_strTreatmentType;
            m_strCenterID = frm.m_strCenterID;
            txtRegiste.Text = m_strZYH;
            this.m_objYBConnParm = new jalmeDor.Ins.ValueObject.clsYBConnectParm_VO();
            this.m_objYBConnParm.HospCode = clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-HjalririaNO"].ToString();
            // Builds a "server=...;database=...;uid=...;pwd=..." connection string from four
            // config entries.
            this.m_objYBConnParm.SQLParm = "server=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-ServerName"].ToString() + ";database=" +
                    clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-DataBase"].ToString() + ";uid=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogID"].ToString() +
                    ";pwd=" + clsInsGZYBPublic.htYBConfig["GUANGZHOU.GY3-LogPassWord"].ToString() + "";
            m_objYBConnParm.GZRail_Center_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Center_ID"].ToString();
            m_objYBConnParm.GZRail_Center_Name = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Center_Name"].ToString();
            m_objYBConnParm.GZRail_Hosp_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_ID"].ToString();
            m_objYBConnParm.GZRail_Hosp_Name = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Hosp_Name"].ToString();
            m_objYBConnParm.GZRail_Server = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Server"].ToString();
            m_objYBConnParm.GZRail_Port = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Port"].ToString();
            m_objYBConnParm.GZRail_Servlet = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Servlet"].ToString();
            m_objYBConnParm.GZRail_Staff_ID = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Staff_ID"].ToString();
            m_objYBConnParm.GZRail_Staff_PWD = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Staff_PWD"].ToString();
            m_objYBConnParm.GZRail_Icd_Flag = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Icd_Flag"].ToString();
            m_objYBConnParm.GZRail_Com1 = clsInsGZYBPublic.htYBConfig["GUANGZHOURAILWAY.GY3-Com1"].ToString();
            // A zero handle means the interface has not been opened yet, so m_mthInit is called
            // only then; the wait cursor covers the blocking init.
            if (pInterface.ToInt32()<=0)
            {
                this.Cursor = Cursors.WaitCursor;
                clsCtl_NewGZRailwayUtil.m_mthInit(m_objYBConnParm, out this.pInterface);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates the date range, clears the grid and runs the query behind the loading label.
        /// </summary>
        private void cmdQuery_Click(object sender, EventArgs e)
        {
            // Whole days are compared: start is set to midnight and end to 23:59:59. The same day
            // on both pickers passes, since 00:00:00 is before 23:59:59; an end day one day before
            // the start day is refused.
            DateTime start = Convert.ToDateTime(this.dtpStart.Value.ToShortDateString() + " 00:00:00");
            DateTime end = Convert.ToDateTime(this.dtpEnd.Value.ToShortDateString() + " 23:59:59");
            if (start > end)
            {
                MessageBox.Show("开始时间大于结束时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The grid is cleared before the query, so a failed or empty query leaves it empty
            // rather than showing older rows.
            m_gdvPatientInfo.Rows.Clear();
            m_mthShowLoading("正在查询...");
            m_mthQuery();
            m_mthHideLoading();
        }

        /// <summary>
        /// Calls center function BIZC200301 with the date range and a patient key, then reads the
        /// "info" result set into the grid. The search key is the inpatient number unless the
        /// individual-ID radio button is checked.
        /// </summary>
        private void m_mthQuery()
        {
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC200301") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            // Operator header (center, hospital, staff) sent first; the same three fields open the
            // other center calls in this form.
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            // Only the yyyy-MM-dd part of each picker is sent; the time bounds set in
            // cmdQuery_Click are used just for the range check.
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "from_date", this.dtpStart.Value.ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "to_date", this.dtpEnd.Value.ToString("yyyy-MM-dd"));
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "biz_type", m_strBizType);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_flag", "1");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "exec_flag", "all");
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            // arg_name tells the center which field arg_value holds: patient_id from txtRegiste by
            // default, indi_id from txtIndiID when rbIndiID is checked.
            string arg_name = "patient_id";
            string arg_value = txtRegiste.Text.Trim();//住院号
            if (this.rbIndiID.Checked)
            {
                arg_name = "indi_id";
                arg_value = txtIndiID.Text.Trim();//个人编号
            }
            // An empty key returns before run, so no center query is executed.
            if (string.IsNullOrEmpty(arg_value))
            {
                MessageBox.Show("请填写住院流水号或个人编号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_name", arg_name);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "arg_value", arg_value);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_strTreatmentType);

            if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            // One buffer is reused for every getbyname call; each value is copied out with
            // ToString right after its call, before the buffer goes to the next one.
            StringBuilder strMessage = new StringBuilder(5000);
            // When setresultset does not return a positive value nothing is added and no message
            // is shown, so the grid stays empty.
            if (clsCtl_NewGZRailwayUtil.setresultset(pInterface, "info") > 0)
            {
                List<Dictionary<string, string>> listDiyInfo = new List<Dictionary<string, string>>();
                int iRows = clsCtl_NewGZRailwayUtil.getrowcount(pInterface);
                if (iRows == 0)
                {
                    MessageBox.Show("此时间段没人此病人结算信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Reads every field of the current row, then nextrow moves to the next; the loop
                // runs getrowcount times.
                for (int i = 0; i < iRows; i++)
                {
                    Dictionary<string, string> diyInfo = new Dictionary<string, string>();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hjalriria_id", strMessage);
                    diyInfo["hjalriria_id"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "hjalriria_name", strMessage);
                    diyInfo["hjalriria_name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "indi_id", strMessage);
                    diyInfo["indi_id"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "serial_no", strMessage);
                    diyInfo["serial_no"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "biz_type", strMessage);
                    diyInfo["biz_type"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "end_flag", strMessage);
                    diyInfo["end_flag"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "disease", strMessage);
                    diyInfo["disease"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reg_man", strMessage);
                    diyInfo["reg_man"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "begin_date", strMessage);
                    diyInfo["begin_date"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "end_date", strMessage);
                    diyInfo["end_date"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "name", strMessage);
                    diyInfo["name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "sex", strMessage);
                    // Maps the sex code: "1" to male, "2" to female, "9" to not stated; any other
                    // value is shown as received.
                    string sex = "";
                    switch (strMessage.ToString().Trim())
                    {
                        case "1":
                            sex = "男";
                            break;
                        case "2":
                            sex = "女";
                            break;
                        case "9":
                            sex = "未说明";
                            break;
                        default:
                            sex = strMessage.ToString().Trim();
                            break;
                    }
                    diyInfo["sex"] = sex;
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "insr_code", strMessage);
                    diyInfo["insr_code"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "idcard", strMessage);
                    diyInfo["idcard"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "finish_flag", strMessage);
                    diyInfo["finish_flag"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "center_id", strMessage);
                    diyInfo["center_id"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "pers_type", strMessage);
                    diyInfo["pers_type"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "office_grade", strMessage);
                    diyInfo["office_grade"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "in_area_name", strMessage);
                    diyInfo["in_area_name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "in_dept_name", strMessage);
                    diyInfo["in_dept_name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "in_bed", strMessage);
                    diyInfo["in_bed"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "bed_type", strMessage);
                    diyInfo["bed_type"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "corp_name", strMessage);
                    diyInfo["corp_name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fin_date", strMessage);
                    diyInfo["fin_date"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fin_disease", strMessage);
                    diyInfo["fin_disease"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "reimburse_flag", strMessage);
                    diyInfo["reimburse_flag"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "patient_id", strMessage);
                    diyInfo["patient_id"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "note", strMessage);
                    diyInfo["note"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "district_code", strMessage);
                    diyInfo["district_code"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "treatment_name", strMessage);
                    diyInfo["treatment_name"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "case_id", strMessage);
                    diyInfo["case_id"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "decl_sn", strMessage);
                    diyInfo["decl_sn"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "fees", strMessage);
                    diyInfo["fees"] = strMessage.ToString().Trim();
                    clsCtl_NewGZRailwayUtil.getbyname(pInterface, "treatment_type", strMessage);
                    diyInfo["treatment_type"] = strMessage.ToString().Trim();
                    listDiyInfo.Add(diyInfo);
                    clsCtl_NewGZRailwayUtil.nextrow(pInterface);
                }
                // All rows are read from the interface before any grid row is added.
                for (int i = 0; i < listDiyInfo.Count; i++)
                {
                    Dictionary<string, string> diyInfo = listDiyInfo[i];
                    // Fourteen values in the grid's column order: sequence number from 1, name,
                    // sex, an empty insurance number, individual ID, serial number, patient ID,
                    // diagnosis, begin and end dates, registrar, finish_flag (shown under the
                    // settlement-flag column), fees and treatment type. Hidden columns still get
                    // values because m_mthReCharge reads indiId and treatment_type back by name.
                    string[] strRow = new string[] { (i + 1).ToString(), diyInfo["name"], diyInfo["sex"],
                                            "", diyInfo["indi_id"],diyInfo["serial_no"],diyInfo["patient_id"],diyInfo["disease"],
                                            diyInfo["begin_date"],diyInfo["end_date"],diyInfo["reg_man"],diyInfo["finish_flag"],diyInfo["fees"],diyInfo["treatment_type"]};
                    m_gdvPatientInfo.Rows.Add(strRow);
                }
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refuses to run when the grid has no rows, otherwise runs the cancellation behind the
        /// loading label.
        /// </summary>
        private void cmdCfee_Click(object sender, EventArgs e)
        {
            if (m_gdvPatientInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有此病人住院信息，请重新查询!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthShowLoading("正在取消结算...");
            m_mthReCharge();
            m_mthHideLoading();
        }

        /// <summary>
        /// Cancels the selected settlement at the center, then saves the reversal against the same
        /// serial number for the current hjalriria.
        /// </summary>
        private void m_mthReCharge()
        {
            // With MultiSelect off and full-row selection, SelectedRows[0] is the single
            // highlighted row; its serial number is used both at the center and in the local save.
            string strSerial = m_gdvPatientInfo.SelectedRows[0].Cells["serialNo"].Value.ToString();
            try
            {                
                if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131259") < 0)//余额退费业务
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    return;
                }
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "save_flag", "3");//业务保存标志

                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", strSerial);
                // Treatment type and individual ID come from hidden grid columns filled by
                // m_mthQuery, so those columns must keep their Names.
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "treatment_type", m_gdvPatientInfo.SelectedRows[0].Cells["treatment_type"].Value.ToString());
                clsCtl_NewGZRailwayUtil.put(pInterface, 1, "indi_id", m_gdvPatientInfo.SelectedRows[0].Cells["indiId"].Value.ToString());

                if (clsCtl_NewGZRailwayUtil.run(pInterface) < 0)
                {
                    clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                    return;
                }
                // The local reversal is saved only after the center call succeeded, and a local
                // failure does not undo the center step; the warning below tells the operator the
                // two now differ.
                clsDcl_InsGZYB objDclIns = new clsDcl_InsGZYB();
                long lngRes = objDclIns.m_lngSaveGTChargeInfoRe(strSerial, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // A positive result from m_lngSaveGTChargeInfoRe counts as success; zero or
                // negative gives the warning.
                if (lngRes > 0)
                {
                    MessageBox.Show("病人退费成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("中心退费已成功，但本地保存退费记录失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                // Any exception, including one from reading the selected row, is shown as its
                // message only.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Refuses to run when the grid has no rows, otherwise cancels the admission registration
        /// behind the loading label.
        /// </summary>
        private void cmdCOutHos_Click(object sender, EventArgs e)
        {
            if (m_gdvPatientInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有此病人出院信息，请重新查询!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthShowLoading("正在取消入院登记...");
            m_mthUnRegiste();
            m_mthHideLoading();
        }

        /// <summary>
        /// Calls center function BIZC131206 for the selected row's serial number, with the
        /// logged-in employee's number and name as fin_staff and fin_man. Unlike m_mthReCharge,
        /// nothing is saved locally and no exception handler wraps it.
        /// </summary>
        private void m_mthUnRegiste()
        {
            string strSerial = m_gdvPatientInfo.SelectedRows[0].Cells["serialNo"].Value.ToString();
            if (clsCtl_NewGZRailwayUtil.start(pInterface, "BIZC131206") < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_centerid", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_hjalririaid", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "oper_staffid", this.LoginInfo.m_strEmpNo);

            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "center_id", m_strCenterID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "hjalriria_id", m_objYBConnParm.GZRail_Hosp_ID);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "serial_no", strSerial);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_staff", this.LoginInfo.m_strEmpNo);
            clsCtl_NewGZRailwayUtil.put(pInterface, 1, "fin_man", this.LoginInfo.m_strEmpName);
            // Only a negative run result counts as failure; zero or above shows the success
            // message.
            long lngRes = clsCtl_NewGZRailwayUtil.run(pInterface);
            if (lngRes < 0)
            {
                clsCtl_NewGZRailwayUtil.m_mthShowErrInfo(pInterface);
                return;
            }
            MessageBox.Show("取消入院登记成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //显示Loading
        internal void m_mthShowLoading(string p_strMsg)
        {
            // Disables the whole form and forces a repaint with Update so the label is drawn
            // before the synchronous center call ties up the UI thread.
            labLoading.Text = p_strMsg;
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }

        //隐藏Loading
        internal void m_mthHideLoading()
        {
            // Re-enables the form; callers pair it with m_mthShowLoading around each center
            // action.
            labLoading.Hide();
            this.Enabled = true;
        }

        /// <summary>
        /// Designer component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components only when called with disposing true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: search group docked at top, button panel at bottom, grid filling the
        /// rest. The grid is read-only, single-select and selects full rows. The Load event is
        /// wired to frmRefundment_GT_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYB_NewGZRailway_ZY_Cancel));
            this.info = new System.Windows.Forms.GroupBox();
            this.rbIndiID = new System.Windows.Forms.RadioButton();
            this.rbRegiste = new System.Windows.Forms.RadioButton();
            this.lbldate = new System.Windows.Forms.Label();
            this.txtIndiID = new System.Windows.Forms.TextBox();
            this.txtRegiste = new System.Windows.Forms.TextBox();
            this.cmdQuery = new System.Windows.Forms.Button();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdCOutHos = new System.Windows.Forms.Button();
            this.m_gdvPatientInfo = new System.Windows.Forms.DataGridView();
            this.NO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InsureNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indiId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inPatientID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disease = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.beginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regMan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fees = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.treatment_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labLoading = new System.Windows.Forms.Label();
            this.cmdCfee = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvPatientInfo)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // info
            // 
            this.info.Controls.Add(this.rbIndiID);
            this.info.Controls.Add(this.rbRegiste);
            this.info.Controls.Add(this.lbldate);
            this.info.Controls.Add(this.txtIndiID);
            this.info.Controls.Add(this.txtRegiste);
            this.info.Controls.Add(this.cmdQuery);
            this.info.Controls.Add(this.lblTo);
            this.info.Controls.Add(this.dtpEnd);
            this.info.Controls.Add(this.dtpStart);
            this.info.Dock = System.Windows.Forms.DockStyle.Top;
            this.info.Location = new System.Drawing.Point(0, 0);
            this.info.Name = "info";
            this.info.Size = new System.Drawing.Size(704, 124);
            this.info.TabIndex = 23;
            this.info.TabStop = false;
            this.info.Text = "查询信息";
            // 
            // rbIndiID
            // 
            this.rbIndiID.AutoSize = true;
            this.rbIndiID.Location = new System.Drawing.Point(35, 57);
            this.rbIndiID.Name = "rbIndiID";
            this.rbIndiID.Size = new System.Drawing.Size(88, 18);
            this.rbIndiID.TabIndex = 6;
            this.rbIndiID.Text = "个人编号:";
            this.rbIndiID.UseVisualStyleBackColor = true;
            // 
            // rbRegiste
            // 
            this.rbRegiste.AutoSize = true;
            this.rbRegiste.Checked = true;
            this.rbRegiste.Location = new System.Drawing.Point(35, 23);
            this.rbRegiste.Name = "rbRegiste";
            this.rbRegiste.Size = new System.Drawing.Size(74, 18);
            this.rbRegiste.TabIndex = 6;
            this.rbRegiste.TabStop = true;
            this.rbRegiste.Text = "住院号:";
            this.rbRegiste.UseVisualStyleBackColor = true;
            // 
            // lbldate
            // 
            this.lbldate.AutoSize = true;
            this.lbldate.Location = new System.Drawing.Point(32, 88);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new System.Drawing.Size(84, 14);
            this.lbldate.TabIndex = 0;
            this.lbldate.Text = "业务时间段:";
            // 
            // txtIndiID
            // 
            this.txtIndiID.Location = new System.Drawing.Point(151, 52);
            this.txtIndiID.Name = "txtIndiID";
            this.txtIndiID.Size = new System.Drawing.Size(154, 23);
            this.txtIndiID.TabIndex = 7;
            // 
            // txtRegiste
            // 
            this.txtRegiste.Location = new System.Drawing.Point(151, 22);
            this.txtRegiste.Name = "txtRegiste";
            this.txtRegiste.Size = new System.Drawing.Size(154, 23);
            this.txtRegiste.TabIndex = 7;
            // 
            // cmdQuery
            // 
            this.cmdQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdQuery.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.cmdQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdQuery.Location = new System.Drawing.Point(518, 79);
            this.cmdQuery.Name = "cmdQuery";
            this.cmdQuery.Size = new System.Drawing.Size(87, 32);
            this.cmdQuery.TabIndex = 5;
            this.cmdQuery.Text = "查询";
            this.cmdQuery.UseVisualStyleBackColor = false;
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(276, 88);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(21, 14);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(303, 84);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(119, 23);
            this.dtpEnd.TabIndex = 3;
            // 
            // dtpStart
            // 
            this.dtpStart.Location = new System.Drawing.Point(151, 84);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(119, 23);
            this.dtpStart.TabIndex = 2;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdClose.Location = new System.Drawing.Point(560, 6);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(120, 41);
            this.cmdClose.TabIndex = 43;
            this.cmdClose.Text = "关闭";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdCOutHos
            // 
            this.cmdCOutHos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCOutHos.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.cmdCOutHos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCOutHos.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCOutHos.Location = new System.Drawing.Point(262, 6);
            this.cmdCOutHos.Name = "cmdCOutHos";
            this.cmdCOutHos.Size = new System.Drawing.Size(120, 41);
            this.cmdCOutHos.TabIndex = 42;
            this.cmdCOutHos.Text = "取消入院";
            this.cmdCOutHos.UseVisualStyleBackColor = false;
            this.cmdCOutHos.Visible = false;
            this.cmdCOutHos.Click += new System.EventHandler(this.cmdCOutHos_Click);
            // 
            // m_gdvPatientInfo
            // 
            this.m_gdvPatientInfo.AllowUserToAddRows = false;
            this.m_gdvPatientInfo.AllowUserToDeleteRows = false;
            this.m_gdvPatientInfo.AllowUserToResizeRows = false;
            this.m_gdvPatientInfo.BackgroundColor = System.Drawing.Color.White;
            this.m_gdvPatientInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_gdvPatientInfo.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.m_gdvPatientInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NO,
            this.name,
            this.sex,
            this.InsureNo,
            this.indiId,
            this.serialNo,
            this.inPatientID,
            this.disease,
            this.beginDate,
            this.endDate,
            this.regMan,
            this.endFlag,
            this.fees,
            this.treatment_type});
            this.m_gdvPatientInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gdvPatientInfo.Location = new System.Drawing.Point(0, 0);
            this.m_gdvPatientInfo.MultiSelect = false;
            this.m_gdvPatientInfo.Name = "m_gdvPatientInfo";
            this.m_gdvPatientInfo.ReadOnly = true;
            this.m_gdvPatientInfo.RowHeadersVisible = false;
            this.m_gdvPatientInfo.RowTemplate.Height = 23;
            this.m_gdvPatientInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gdvPatientInfo.Size = new System.Drawing.Size(704, 313);
            this.m_gdvPatientInfo.StandardTab = true;
            this.m_gdvPatientInfo.TabIndex = 2;
            // 
            // NO
            // 
            this.NO.HeaderText = "序";
            this.NO.Name = "NO";
            this.NO.ReadOnly = true;
            this.NO.Width = 30;
            // 
            // name
            // 
            this.name.HeaderText = "姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 50;
            // 
            // sex
            // 
            this.sex.HeaderText = "性别";
            this.sex.Name = "sex";
            this.sex.ReadOnly = true;
            this.sex.Width = 50;
            // 
            // InsureNo
            // 
            this.InsureNo.HeaderText = "保险号";
            this.InsureNo.Name = "InsureNo";
            this.InsureNo.ReadOnly = true;
            this.InsureNo.Visible = false;
            this.InsureNo.Width = 70;
            // 
            // indiId
            // 
            this.indiId.HeaderText = "个人编号";
            this.indiId.Name = "indiId";
            this.indiId.ReadOnly = true;
            this.indiId.Visible = false;
            // 
            // serialNo
            // 
            this.serialNo.HeaderText = "业务序列号";
            this.serialNo.Name = "serialNo";
            this.serialNo.ReadOnly = true;
            // 
            // inPatientID
            // 
            this.inPatientID.HeaderText = "住院号";
            this.inPatientID.Name = "inPatientID";
            this.inPatientID.ReadOnly = true;
            this.inPatientID.Width = 70;
            // 
            // disease
            // 
            this.disease.HeaderText = "入院诊断";
            this.disease.Name = "disease";
            this.disease.ReadOnly = true;
            this.disease.Width = 150;
            // 
            // beginDate
            // 
            this.beginDate.HeaderText = "入院时间";
            this.beginDate.Name = "beginDate";
            this.beginDate.ReadOnly = true;
            this.beginDate.Width = 70;
            // 
            // endDate
            // 
            this.endDate.HeaderText = "出院时间";
            this.endDate.Name = "endDate";
            this.endDate.ReadOnly = true;
            this.endDate.Width = 70;
            // 
            // regMan
            // 
            this.regMan.HeaderText = "登记人";
            this.regMan.Name = "regMan";
            this.regMan.ReadOnly = true;
            this.regMan.Width = 70;
            // 
            // endFlag
            // 
            this.endFlag.HeaderText = "结算标志";
            this.endFlag.Name = "endFlag";
            this.endFlag.ReadOnly = true;
            this.endFlag.Width = 70;
            // 
            // fees
            // 
            this.fees.HeaderText = "总费用";
            this.fees.Name = "fees";
            this.fees.ReadOnly = true;
            // 
            // treatment_type
            // 
            this.treatment_type.HeaderText = "待遇类型";
            this.treatment_type.Name = "treatment_type";
            this.treatment_type.ReadOnly = true;
            this.treatment_type.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labLoading);
            this.panel3.Controls.Add(this.m_gdvPatientInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(704, 313);
            this.panel3.TabIndex = 23;
            // 
            // labLoading
            // 
            this.labLoading.BackColor = System.Drawing.Color.Lavender;
            this.labLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labLoading.ForeColor = System.Drawing.Color.Red;
            this.labLoading.Location = new System.Drawing.Point(254, 139);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(196, 34);
            this.labLoading.TabIndex = 8;
            this.labLoading.Text = "正在加载......";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labLoading.Visible = false;
            // 
            // cmdCfee
            // 
            this.cmdCfee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCfee.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.cmdCfee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCfee.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCfee.Location = new System.Drawing.Point(414, 6);
            this.cmdCfee.Name = "cmdCfee";
            this.cmdCfee.Size = new System.Drawing.Size(114, 41);
            this.cmdCfee.TabIndex = 41;
            this.cmdCfee.Text = "取消结算";
            this.cmdCfee.UseVisualStyleBackColor = false;
            this.cmdCfee.Click += new System.EventHandler(this.cmdCfee_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdClose);
            this.panel2.Controls.Add(this.cmdCOutHos);
            this.panel2.Controls.Add(this.cmdCfee);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 437);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 52);
            this.panel2.TabIndex = 24;
            // 
            // frmYB_NewGZRailway_ZY_Cancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 489);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.info);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmYB_NewGZRailway_ZY_Cancel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "铁路医保 - 取消收费";
            this.Load += new System.EventHandler(this.frmRefundment_GT_Load);
            this.Click += new System.EventHandler(this.frmRefundment_GT_Load);
            this.info.ResumeLayout(false);
            this.info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gdvPatientInfo)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox info;
        internal System.Windows.Forms.Button cmdQuery;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lbldate;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Button cmdCOutHos;
        /// <summary>
        /// Result grid: m_mthQuery fills it, and both cancel actions read the selected row from it
        /// by column Name.
        /// </summary>
        internal System.Windows.Forms.DataGridView m_gdvPatientInfo;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Button cmdCfee;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds the individual ID, used as the search key only when rbIndiID is checked.
        /// </summary>
        private System.Windows.Forms.TextBox txtIndiID;
        private System.Windows.Forms.TextBox txtRegiste;
        /// <summary>
        /// These two radio buttons choose which text box feeds arg_value in m_mthQuery; rbRegiste
        /// starts checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbIndiID;
        private System.Windows.Forms.RadioButton rbRegiste;
        private System.Windows.Forms.Label labLoading;
        /// <summary>
        /// Column order here matches the strRow array built in m_mthQuery, so adding or reordering
        /// a column means changing that array too.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn NO;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex;
        private System.Windows.Forms.DataGridViewTextBoxColumn InsureNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn indiId;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn inPatientID;
        private System.Windows.Forms.DataGridViewTextBoxColumn disease;
        private System.Windows.Forms.DataGridViewTextBoxColumn beginDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn endDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn regMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn endFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn fees;
        private System.Windows.Forms.DataGridViewTextBoxColumn treatment_type;
    }
}
