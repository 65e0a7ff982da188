/*
 * Runs a single-item report of diagnosis and treatment items in a DataWindow. On load the form
 * sets the date range to the current day, binds the DataWindow library and object, saves the
 * designed title and initializes the hjalriria picker; a change of hjalriria reloads the item
 * list. The two department links open a picker dialog whose confirmed choice is stored in
 * lstDeptVo, and any change of department mode or date basis clears that list. The query gathers
 * hjalriria, item, department mode, departments, date basis and range, asks the report service for
 * a table and loads it into the DataWindow with fresh title, date and item labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 【诊疗项目统计维护 】类
    /// </summary>
    public partial class frmDiagItemStatRpt : frmDataWindowReportBase
    {
        /// <summary>
        /// Departments chosen through a picker dialog. It stays null until a dialog returns OK and
        /// is passed to the report service as it stands, which may be null or empty.
        /// </summary>
        List<clsDepartmentVO> lstDeptVo;
        /// <summary>
        /// Title text read from the DataWindow at load. Each query builds its title from this saved
        /// text.
        /// </summary>
        private string m_strReportTitleEnd = string.Empty;
        public frmDiagItemStatRpt()
        {
            InitializeComponent();
        }

        private void ctlHjalririaSelected1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new hjalriria invalidates the chosen departments and item, so both are cleared and
            // the item list is reloaded for that hjalriria.
            if (lstDeptVo != null)
            {
                lstDeptVo.Clear();
            }
            ctlStatItem.SelectedText = "";
            ctlStatItem.SelectedValue = "";
            m_mthGetOrderic();
        }

        /// <summary>
        /// Wired to both department radio buttons, so one toggle runs it twice; the second run only
        /// repeats the same enabling and clearing.
        /// </summary>
        private void rdDept_CheckedChanged(object sender, EventArgs e)
        {
            // Only the link for the checked mode is enabled. With ordering department checked,
            // only the ordering link works.
            if (rdDept.Checked)
            {
                btnChooseDept.Enabled = true;
                btnChooseExecDept.Enabled = false;
            }
            else
            {
                btnChooseDept.Enabled = false;
                btnChooseExecDept.Enabled = true;
            }
            // Departments chosen for one mode do not carry over to the other, so the list is
            // emptied.
            if (lstDeptVo != null)
            {
                lstDeptVo.Clear();
            }
        }

        /// <summary>
        /// Left empty, so picking an item only changes what the query reads from the control.
        /// </summary>
        private void ctlTextBoxItemSelected1_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {

        }

        /// <summary>
        /// Fills lstDeptVo with the ordering departments the user confirms in the dialog. Cancel
        /// leaves the previous list in place, and a service error is only logged.
        /// </summary>
        private void btnChooseDept_Click(object sender, EventArgs e)
        {
            frmAidChooseDepart frmDeptChoose = new frmAidChooseDepart();
            frmDeptChoose.m_strHjalririaId = ctlHospSelected.SelectedHjalririaId;
            frmDeptChoose.Text = "选择开单科室";
            List<clsDepartmentVO> lstAllDept = null;
            ///查询出医院所有科室
            Inf_clsSvc_ChargeReportAssist_Query s2 = null;
            try
            {
                s2 = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();
                // Loads the departments visible to the logged-in employee for the chosen hjalriria,
                // which the dialog offers for picking.
                s2.m_lngGetAllDeptByEmpid(frmDeptChoose.m_strHjalririaId, this.LoginInfo.m_strEmpID, null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstAllDept);
                // Turns the department list into the table the dialog binds to.
                DataTable data = m_dtbConstructData(ref lstAllDept);
                frmDeptChoose.dtDepart.DataSource = data.DefaultView;
                if (frmDeptChoose.ShowDialog() == DialogResult.OK)
                {
                    // The dialog returns only IDs, so they are sent back to the service to get
                    // full department objects, which replace lstDeptVo.
                    string[] StrTemp = (string[])frmDeptChoose.arrDeptid.ToArray(typeof(string));
                    s2.m_lngGetAllDeptDeptArray(StrTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstDeptVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (s2 != null)
                {
                    s2 = null;
                }
            }
        }

        /// <summary>
        /// Only rdRecordDate is wired here, but it fires both when it becomes checked and when it
        /// is unchecked. A switch to either date basis therefore clears the chosen departments.
        /// </summary>
        private void rdRecordDate_CheckedChanged(object sender, EventArgs e)
        {
            if (lstDeptVo != null)
            {
                lstDeptVo.Clear();
            }
        }

        /// <summary>
        /// Same flow as the ordering-department link, with only the dialog title differing; the
        /// result also goes into lstDeptVo.
        /// </summary>
        private void btnChooseExecDept_Click(object sender, EventArgs e)
        {
            frmAidChooseDepart frmDeptChoose = new frmAidChooseDepart();
            frmDeptChoose.m_strHjalririaId = ctlHospSelected.SelectedHjalririaId;
            frmDeptChoose.Text = "选择执行科室";
            List<clsDepartmentVO> lstAllDept = null;
            Inf_clsSvc_ChargeReportAssist_Query s2 = null;
            try
            {
                s2 = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();
                s2.m_lngGetAllDeptByEmpid(frmDeptChoose.m_strHjalririaId, this.LoginInfo.m_strEmpID, null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstAllDept);
                DataTable data = m_dtbConstructData(ref lstAllDept);
                frmDeptChoose.dtDepart.DataSource = data.DefaultView;
                if (frmDeptChoose.ShowDialog() == DialogResult.OK)
                {
                    string[] StrTemp = (string[])frmDeptChoose.arrDeptid.ToArray(typeof(string));
                    s2.m_lngGetAllDeptDeptArray(StrTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out lstDeptVo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (s2 != null)
                {
                    s2 = null;
                }
            }
        }

        /// <summary>
        /// 为工作处建立数据源
        /// </summary>
        /// <param name="p_lstDept">科室列表</param>
        /// <returns></returns>
        public DataTable m_dtbConstructData(ref List<clsDepartmentVO> p_lstDept)
        {
            // Five columns are always created. A null or empty list therefore still gives a table
            // the dialog can bind, just with no rows.
            DataTable dtbReturn = new DataTable();
            dtbReturn.Columns.Add("deptid_chr");
            dtbReturn.Columns.Add("deptname_vchr");
            dtbReturn.Columns.Add("parentId");
            dtbReturn.Columns.Add("attributeid");
            dtbReturn.Columns.Add("inpatientoroutpatient_int");

            if (p_lstDept != null && p_lstDept.Count != 0)
            {
                ///为数据表添加数据
                DataRow drNewRow = null;
                // One row per department, in list order, with no check for duplicates.
                for (int i = 0; i < p_lstDept.Count; i++)
                {
                    drNewRow = dtbReturn.NewRow();
                    drNewRow["deptid_chr"] = p_lstDept[i].strDeptID;
                    drNewRow["deptname_vchr"] = p_lstDept[i].strDeptName;
                    drNewRow["parentId"] = p_lstDept[i].strPARENTID;
                    drNewRow["attributeid"] = p_lstDept[i].strATTRIBUTEID;
                    drNewRow["inpatientoroutpatient_int"] = p_lstDept[i].intInPatientOrOutPatient;
                    dtbReturn.Rows.Add(drNewRow);
                }
            }
            // Marks the new rows as unchanged, so the table starts with no pending edits.
            dtbReturn.AcceptChanges();
            return dtbReturn;
        }

        private void frmDiagItemStatRpt_Load(object sender, EventArgs e)
        {
            // Sets the range to the whole current day, from 00时00分00秒 to 23时59分59秒, in the
            // picker's custom format.
            dtpBeginDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分00秒";
            dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分59秒";
            // The library and object must be set before the DataWindow is described below, so the
            // designed title is read from this report.
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.multhjalriria");
            this.DataWindowObject = "op_deptdiagitemstat";
            if (DataWindowControl != null)
            {
                // The designed title is read once, before any query changes it. Every query then
                // rebuilds the title from this saved text, so the hjalriria name is never prefixed
                // twice.
                m_strReportTitleEnd = DataWindowControl.Describe("t_title.text");
            }
           
            ctlHospSelected.m_mthInit(); //初始化医院

            
        }

        /// <summary>
        /// 初始化零散收费项目
        /// </summary>
        private void m_mthGetOrderic()
        {
            DataTable l_dtbOrderic = null; 
            ///加载查询下拉菜单
            Inf_clsSvc_ChargeReportAssist_Query s1 = null;
            try
            {
                s1 = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReportAssist_Query>();
                s1.m_lngGetOrderdic(ctlHospSelected.SelectedHjalririaId, out l_dtbOrderic);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReportAssist_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (s1 != null)
                {
                    s1 = null;
                }
            }
            // If the service call failed, the table stays null and the item control keeps whatever
            // data it had before.
            if (l_dtbOrderic != null)
            {
                ctlStatItem.ValueMember = "itemid";
                ctlStatItem.DisplayMember = "itemname";
                ctlStatItem.Columns.Clear();
                ctlTextBoxItemSelected.TextBoxFilterColumn column = null;
                // A width of 0 keeps the ID and pinyin columns out of view while still giving them
                // a place in the control's column set.
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemid", "ID", 0);
                ctlStatItem.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemcode", "编码", 80);
                ctlStatItem.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("itemname", "诊疗项目", 120);
                ctlStatItem.Columns.Add(column);
                column = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode", "拼音码", 0);
                ctlStatItem.Columns.Add(column);
                ctlStatItem.DataSource = l_dtbOrderic;
            }
            
        }

        /// <summary>
        /// 转义 DataWindow Modify 字符串中的特殊字符
        /// </summary>
        private static string m_strEscapeModify(string p_strValue)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(p_strValue))
            {
                return p_strValue;
            }
            // Tilde is doubled first. Otherwise the tildes added before quotes would be doubled
            // again. Example: O'Neil~ becomes O~'Neil~~.
            return p_strValue.Replace("~", "~~").Replace("'", "~'").Replace("\"", "~\"");
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
             DataWindowControl dw = DataWindowControl;

            // Without a DataWindow there is nothing to fill, so the query stops before showing
            // progress.
            if (dw == null)
            {
                return;
            }
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                string strBeginDate = this.dtpBeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string strEndDate = this.dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
               
               DataTable dtbData = null;
                // Ordering-department mode sends 0 and executing-department mode sends 1.
                int deptOrExec = (rdDept.Checked == true ? 0 : 1);
                // Invoice-date basis sends 0 and settlement-date basis sends 1.
                int sendOrExeAccount = (rdRecordDate.Checked == true ? 0 : 1);
                string itemid = "";
                // An item is required. Without one the user is prompted and the method returns,
                // and the outer finally still hides the progress bar.
                if (ctlStatItem.SelectedText != "" || ctlStatItem.SelectedValue != "")
                {
                    itemid = ctlStatItem.SelectedValue;
                      }
                else
                 {
                    clsMessageBox.Show("请选择一个统计项目!");
                    ctlStatItem.Focus();
                    return;
                 }
               string strhjalririaID = ctlHospSelected.SelectedHjalririaId;
               Inf_clsSvc_ChargeReport_Query s1 = null;
               try
               {
                   s1 = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                   // The picker values are passed as DateTime, while the formatted strings above
                   // are used only for the date label.
                   s1.m_lngDiagItemStatRpt(strhjalririaID, itemid, deptOrExec, lstDeptVo, sendOrExeAccount, dtpBeginDate.Value, dtpEndDate.Value, out dtbData);
               }
               catch (Exception ex)
               {
                    clsLogText objLog = new clsLogText();
                   objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
               }
               finally
               {
                   if (s1 != null)
                   {
                       s1 = null;
                   }
               }
                // The hjalriria name is prefixed to the title captured at load, and the result is
                // escaped so a quote or tilde in either part cannot end the Modify string early.
                dw.Modify("t_title.text = '" + m_strEscapeModify(ctlHospSelected.SelectedHjalririaName + m_strReportTitleEnd) + "'");
                // Reset drops the previous result before new data is loaded. SetRedrawOff stops
                // repainting while the labels change and rows load.
                dw.Reset();
                dw.SetRedrawOff();
                dw.Modify("t_date.text = '" + strBeginDate + "至" + strEndDate + "'");
                dw.Modify("t_itemname.text='" + m_strEscapeModify(ctlStatItem.SelectedText) + "'");
                // Loads the service's table into the DataWindow. CalculateGroups then runs after
                // the rows are in, so group values reflect the new data.
                dw.Retrieve(dtbData);
                dw.CalculateGroups();
                dw.Refresh();
                // Redraw is turned back on before the final Refresh, so the finished report is
                // painted once.
                dw.SetRedrawOn();
                dw.Refresh();
            }
            catch (Exception ex)
            {
                // Errors from the DataWindow steps are shown to the user. Service errors are only
                // logged inside the inner try.
                MessageBox.Show(ex.Message + "\r\n查询失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
    }
}
