/*
 * Runs the outpatient log report screen: it fills the department and doctor pickers on frmOPLog,
 * turns the form's filter controls into a query, calls the doctor-report service and shows the
 * returned rows in the form's data window. Set_GUI_Apperance must run first, because every other
 * method reaches the form through m_objViewer. m_mthLogData builds each filter in two parallel
 * forms, a quoted WHERE fragment and a placeholder list with matching values. It then picks a
 * service method by the global hospital mode, drops duplicate visits and fills the grid in a
 * layout chosen by that same mode. The field dt holds the last result, and m_dtbGetExport_Obdatix
 * turns such a table into an export copy with Chinese headers and a fixed column order.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using System.IO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Rpt.Gui;
namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// Most branches in this class switch on
    /// clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, so supporting another value means
    /// checking each of those comparisons, in the binders, in the query dispatch, in the duplicate
    /// removal and in the grid filling.
    /// </summary>
    public class clsCtl_OPLog : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It is assigned only in Set_GUI_Apperance and is null
        /// until then, so every binder and the query method depend on that call having happened.
        /// </summary>
        private frmOPLog m_objViewer;
        /// <summary>
        /// 科室列表
        /// </summary>
        /// <returns></returns>
        internal void m_mthBindDeptData()
        {
            // Holds the department lookup result. It stays null if the service call throws, and
            // the picker is then bound to a null DataSource.
            DataTable dt = null;
            // For jalmevan and syrelix the list comes from the remote query service, which is
            // called with both the hospital ID and the logged-in employee ID. Every other mode
            // reads the list locally through clsOpdBase with the hospital ID alone.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan
                ||clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.syrelix)
            {
                Inf_clsSvc_DoctorReport_Query objSvcQuery = null;
                try
                {
                    objSvcQuery = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    objSvcQuery.m_lngGetOpdDept(m_objViewer.LoginInfo.m_strHjalririaId, m_objViewer.LoginInfo.m_strEmpID, out dt);
                }
                catch (Exception objEx)
                {
                    // Failures are only logged. Execution continues to the binding below with dt
                    // still null, so the screen opens with an empty department list instead of an
                    // error.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件(clsSvc_DoctorReport_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objSvcQuery != null) objSvcQuery = null;
                }
            }
            else
            {
                // The local branch is not wrapped in try/catch, so an exception from clsOpdBase
                // propagates to the caller.
                clsOpdBase objOPdBase = new clsOpdBase();
                objOPdBase.m_lngGetOpDept(m_objViewer.LoginInfo.m_strHjalririaId, out dt);
            }
            // Each picker column is given a source column, a header and a width. The ID column
            // gets width 0, so deptid_chr is carried as the value without taking space, while the
            // code, name and pinyin code are shown.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
            columns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            columns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
            columns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
            columns[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);

            // ValueMember and DisplayMember make SelectedValue return deptid_chr and the box show
            // deptname_vchr. m_mthLogData later filters a.diagdept_chr on SelectedValue and also
            // compares the text against the login department name.
            this.m_objViewer.txtDepartment.Columns.AddRange(columns);
            this.m_objViewer.txtDepartment.ValueMember = "deptid_chr";
            this.m_objViewer.txtDepartment.DisplayMember = "deptname_vchr";
            this.m_objViewer.txtDepartment.DataSource = dt;
            // Hooks the handler that, in zenrerio mode, clears the doctor picker whenever a
            // department is picked.
            this.m_objViewer.txtDepartment.ItemSelectedChanged += new ItemSelectedEventHandler(txtDepartment_ItemSelectedChanged); 

        }
        /// <summary>
        /// 科室列表
        /// </summary>
        /// <returns></returns>
        internal void m_mthBindDeptDataany()
        {
            // Same as m_mthBindDeptData, except that the remote branch calls m_lngGetOpDept with
            // only the hospital ID. The result is not narrowed by the logged-in employee.
            DataTable dt = null;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan
                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.syrelix)
            {
                Inf_clsSvc_DoctorReport_Query objSvcQuery = null;
                try
                {
                    objSvcQuery = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    objSvcQuery.m_lngGetOpDept(m_objViewer.LoginInfo.m_strHjalririaId, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件(clsSvc_DoctorReport_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objSvcQuery != null) objSvcQuery = null;
                }
            }
            else
            {
                clsOpdBase objOPdBase = new clsOpdBase();
                objOPdBase.m_lngGetOpDept(m_objViewer.LoginInfo.m_strHjalririaId, out dt);
            }
            // The column layout matches m_mthBindDeptData, so either binder leaves txtDepartment
            // in the same shape for m_mthLogData.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
            columns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            columns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
            columns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
            columns[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
            
            this.m_objViewer.txtDepartment.Columns.AddRange(columns);
            this.m_objViewer.txtDepartment.ValueMember = "deptid_chr";
            this.m_objViewer.txtDepartment.DisplayMember = "deptname_vchr";
            this.m_objViewer.txtDepartment.DataSource = dt;
            this.m_objViewer.txtDepartment.ItemSelectedChanged += new ItemSelectedEventHandler(txtDepartment_ItemSelectedChanged); 

        }

        /// <summary>
        /// In zenrerio mode, choosing a department blanks the doctor picker, so the newest choice
        /// wins and a query then filters by department rather than by both. Other modes leave the
        /// doctor picker alone.
        /// </summary>
        void txtDepartment_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.zenrerio)
             {
                 // Both the value and the text are blanked. m_mthLogData tests only SelectedValue
                 // for the doctor, so the blank value alone is enough to drop the doctor filter.
                 m_objViewer. txtReportDoctor.SelectedValue="";
                 m_objViewer. txtReportDoctor.SelectedText="";
             }
        }

        /// <summary>
        /// 医生列表
        /// </summary>
        /// <returns></returns>
        internal void m_mthBindDocData()
        {
            // Doctors are always read through clsOpdBase with the hospital ID and an empty second
            // argument, whatever the hospital mode.
            DataTable dt = null;
            
            clsOpdBase objOPdBase = new clsOpdBase();
            objOPdBase.m_lngGetOPDoctor(m_objViewer.LoginInfo.m_strHjalririaId, "", out dt);
            
            // The zero-width ID column keeps empid_chr as the value, while the employee number,
            // name and pinyin code are visible. SelectedValue therefore yields empid_chr, which
            // m_mthLogData matches against a.diagdr_chr.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] columns = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];
            columns[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
            columns[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "员工号", 80);
            columns[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
            columns[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
            
            this.m_objViewer.txtReportDoctor.Columns.AddRange(columns);
            this.m_objViewer.txtReportDoctor.ValueMember = "empid_chr";
            this.m_objViewer.txtReportDoctor.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtReportDoctor.DataSource = dt;
            this.m_objViewer.txtReportDoctor.ItemSelectedChanged += new ItemSelectedEventHandler(txtReportDoctor_ItemSelectedChanged);
            
        }

        /// <summary>
        /// Mirrors txtDepartment_ItemSelectedChanged: in zenrerio mode, picking a doctor blanks the
        /// department value and text, which removes the department filter from the next query.
        /// </summary>
        void txtReportDoctor_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zenrerio)
            {
                m_objViewer.txtDepartment.SelectedValue = "";
                m_objViewer.txtDepartment.SelectedText = "";
            }
        }
        

        /// <summary>
        /// Must be called before any bind or query method. The cast throws InvalidCastException if
        /// the form passed in is not an frmOPLog.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmOPLog)frmMDI_Child_Base_in;

          
        }
        /// <summary>
        /// Holds the last query result. The service call in m_mthLogData writes it through an out
        /// argument, a failed call sets it to null, and after duplicate removal it is also stored
        /// on the data window's Tag.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c. A null value passes through as null.
        /// </summary>
        private static string m_strEscapeSql(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 查询发病日志
        /// </summary>
        public void m_mthLogData()
        {
            // lstSql and lstPara grow in step: each placeholder fragment in lstSql pairs with the
            // value at the same index in lstPara. strWhere holds the same filters as quoted
            // literals. The service receives all three, so any new filter must be added to all
            // three, in the same order.
            List<string> lstSql = new List<string>();
            List<string> lstPara = new List<string>();
            string strWhere = "";
            // A department counts as chosen only when both the selected value and the visible text
            // are non-blank. If the text has been cleared by hand, the filter is dropped even
            // though a value may remain.
            if (this.m_objViewer.txtDepartment.SelectedValue != "" && this.m_objViewer.txtDepartment.Text.Trim() != "")
            {
                strWhere += " and a.diagdept_chr = '" + m_strEscapeSql(this.m_objViewer.txtDepartment.SelectedValue) + "'";
                lstSql.Add(" and a.diagdept_chr = ?");
                lstPara.Add(this.m_objViewer.txtDepartment.SelectedValue);
            }
            else
            {
                // Fallback for users who may not query other departments. If the box text still
                // equals the login department's name, the query filters by the login department ID
                // instead of by the selection.
                if (!m_objViewer.m_blnEnalbeToQueryDept)
                {
                    if (this.m_objViewer.LoginInfo.m_strdepartmentName != null && this.m_objViewer.LoginInfo.m_strdepartmentName.Trim() != "")
                    {
                        // The comparison is exact and case-sensitive on the untrimmed text. Any
                        // other text, including a blank box, adds no department filter here.
                        if (this.m_objViewer.txtDepartment.Text == this.m_objViewer.LoginInfo.m_strdepartmentName)
                        {
                            strWhere += " and a.diagdept_chr = '" + m_strEscapeSql(this.m_objViewer.LoginInfo.m_strDepartmentID) + "'";
                            lstSql.Add(" and a.diagdept_chr = ?");
                            lstPara.Add(this.m_objViewer.LoginInfo.m_strDepartmentID);
                        }
                    }
                }
            }

            // Users without department query rights must pick a doctor. In zenrerio mode, users
            // with those rights must pick a doctor or a department. Other modes with the right
            // need neither at this point.
            if (!m_objViewer.m_blnEnalbeToQueryDept)
            {
                if (this.m_objViewer.txtReportDoctor.SelectedValue == "")
                {
                    MessageBox.Show("请选择就诊医生！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                    return;
                }
            }
            else
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zenrerio)
                {
                    if (this.m_objViewer.txtDepartment.SelectedValue == "" && this.m_objViewer.txtReportDoctor.SelectedValue == "")
                    {
                        MessageBox.Show("请选择就诊医生或就诊科室！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        return;
                    }
                }
            }

            // The doctor filter applies whenever a doctor value is selected, in every mode and
            // whether or not it was required above.
            if (this.m_objViewer.txtReportDoctor.SelectedValue != "")
            {
                strWhere += " and a.diagdr_chr = '" + m_strEscapeSql(this.m_objViewer.txtReportDoctor.SelectedValue) + "'";
                lstSql.Add(" and a.diagdr_chr = ?");
                lstPara.Add(this.m_objViewer.txtReportDoctor.SelectedValue);
            }
           
            // The diagnosis text becomes a contains match. Only jalmevan mode uses the alias h
            // instead of c, and both branches add the same %text% parameter. For input flu, the
            // literal reads like '%flu%' and lstPara gets %flu%.
            if (this.m_objViewer.txtDiag.Text.Trim() != "")
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan)
                {
                    strWhere += " and h.diag_vchr like '%" + m_strEscapeSql(this.m_objViewer.txtDiag.Text.Trim()) + "%'";
                    lstSql.Add(" and h.diag_vchr like ?");
                }
                else
                {
                    strWhere += " and c.diag_vchr like '%" + m_strEscapeSql(this.m_objViewer.txtDiag.Text.Trim()) + "%'";
                    lstSql.Add(" and c.diag_vchr like ?");
                }
                lstPara.Add("%" + this.m_objViewer.txtDiag.Text.Trim() + "%");
            }
            // The card number, ICD text and patient name are not put into strWhere. They go to the
            // service as separate arguments, already trimmed.
            string strCardNo = "";
            if (this.m_objViewer.txtCardno.Text.Trim() != "")
            {
                strCardNo = this.m_objViewer.txtCardno.Text.Trim();
            }
            // Both bounds are formatted to the second with a 24-hour clock. The same strings are
            // reused in the report title.
            string strDateFrom = m_objViewer.dtpFrom.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateTo = this.m_objViewer.dtpTo.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // -1 means no date-based statistic type. When the checkbox is ticked, the combo box's
            // SelectedIndex is passed, and that is itself -1 if nothing is selected.
            int intStaType = -1;
            if (this.m_objViewer.chkCheckDate.Checked)
            {
                intStaType = this.m_objViewer.m_cboStatType.SelectedIndex;
            }

            // At least one filter besides the date range is required. A query with only dates set
            // stops here with a prompt, and dt and the grid are left as they were.
            if (strWhere == "" && intStaType == -1 && this.m_objViewer.txtICD.Text.Trim() == "" && strCardNo == "" && this.m_objViewer.txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入查询条件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each mode has its own service method. Only the zenrerio variant takes Flag_All, and
            // only the fallback takes the mode value itself. All of them receive the hospital ID
            // from the global settings.
            Inf_clsSvc_DoctorReport_Query objSvcQuery = null;
            try
            {
                objSvcQuery = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();                
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan)
                {
                    objSvcQuery.m_mthGetOpLog_CP(out dt, lstSql, lstPara, strWhere, this.m_objViewer.txtICD.Text.Trim(), strCardNo, this.m_objViewer.txtName.Text.Trim(), intStaType, strDateFrom, strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zenrerio)
                {
                    objSvcQuery.m_mthGetOpLog_GY(out dt, lstSql, lstPara, strWhere, this.m_objViewer.txtICD.Text.Trim(), strCardNo, this.m_objViewer.txtName.Text.Trim(), intStaType, strDateFrom, strDateTo, this.m_objViewer.Flag_All, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.syrelix)
                {
                    objSvcQuery.m_mthGetOpLog_HY(out dt, lstSql, lstPara, strWhere, this.m_objViewer.txtICD.Text.Trim(), strCardNo, this.m_objViewer.txtName.Text.Trim(), intStaType, strDateFrom, strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }

                else
                    objSvcQuery.m_mthGetOpLog(out dt, lstSql, lstPara, strWhere, this.m_objViewer.txtICD.Text.Trim(), strCardNo, this.m_objViewer.txtName.Text.Trim(), intStaType, strDateFrom, strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            catch (Exception objEx)
            {
                // On failure the error is logged and dt is forced to null, which sends the screen
                // down the reset path below instead of showing a stale result.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件 jalmeDor.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + objEx.Message);
                dt = null;
            }
            finally
            {
                if (objSvcQuery != null) objSvcQuery = null;
            }

            // The title is written into the data window's t_6 text before the null check, so it
            // changes even when the query fails. In jalmevan mode the same text has no spaces
            // around 至.
            string strTitle = "统计时间:" + strDateFrom + " 至 "+strDateTo;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan)
            {
                strTitle = "统计时间:" + strDateFrom + "至" + strDateTo;
            }
            this.m_objViewer.DataWindowControl.Modify("t_6.text = '" + strTitle + "'");
            // With no result, the grid, its Tag and the Excel title are cleared, and the method
            // returns before redraw is turned off, so this path needs no SetRedrawOn. A table that
            // is empty but not null takes the normal path and leaves an empty grid.
            if (dt == null)
            {
                m_objViewer.ExcelTitleAddInfoArr = null;
                m_objViewer.DataWindowControl.Tag = null;
                m_objViewer.DataWindowControl.Reset();
                return;
            }
            else
            {
                // The title becomes the single extra title line used for Excel export.
                m_objViewer.ExcelTitleAddInfoArr = new string[] { strTitle };
            }
            // Redraw stays off while rows are inserted and is turned back on near the end of the
            // method.
            this.m_objViewer.DataWindowControl.SetRedrawOff();
            this.m_objViewer.DataWindowControl.Reset();
            // Duplicate removal. Rows fall into one group when their trimmed card number, visit
            // day (yyyyMMdd), department name and doctor name all match. In garvinor and 通用医院
            // mode, a later row is dropped only if an earlier row in its group has the same
            // trimmed ID card number; two blank ID numbers count as equal.
            if(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.garvinor ||
                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.通用医院)
             {
                List<DataRow> deldr = new List<DataRow>();//存储要删除的行
                Dictionary<string, List<DataRow>> dicBB = new Dictionary<string, List<DataRow>>();//存储相同的行
                // Rows are only collected in deldr here and removed after the loop, because
                // removing from dt.Rows while enumerating it would throw. Convert.ToDateTime
                // requires a convertible recorddate_dat in every row.
                foreach (DataRow dr in dt.Rows)
                {
                    string blh = dr["patientcardno"].ToString().Trim();//病历号/门诊号
                    string rq = Convert.ToDateTime(dr["recorddate_dat"]).ToString("yyyyMMdd");//就诊日期
                    string jzgzdw = dr["deptname_vchr"].ToString().Trim();//科室名称
                    string xmtmp = dr["lastname"].ToString().Trim();//医生姓名
                    string sfz = dr["patientcardid_chr"].ToString().Trim();//身份证号
                    string keytmp = blh + rq + jzgzdw + xmtmp;//组合的key
                    if (!dicBB.ContainsKey(keytmp))//如果不包含则添加入dic
                    {
                        List<DataRow> list = new List<DataRow>();
                        list.Add(dr);
                        dicBB.Add(keytmp, list);
                    }
                    else
                    {
                        // Each later row is compared with every earlier row of its group.
                        // deldr.Contains keeps a row from being listed twice when several earlier
                        // rows match.
                        foreach (DataRow row in dicBB[keytmp])
                        {
                            if (row["patientcardid_chr"].ToString().Trim() == sfz)
                            {
                                if (!deldr.Contains(dr))
                                {
                                    deldr.Add(dr);
                                }
                            }
                        }
                        // A row joins its group even when it is marked for removal, so a third row
                        // in the group is also compared against it.
                        dicBB[keytmp].Add(dr);//添加行到dic
                    }
                }
                foreach (DataRow row in deldr)
                {
                    dt.Rows.Remove(row);
                }
             }
             else
             {
                 // zenrerio mode with Flag_All equal to 1 keeps every row. All other modes use the
                 // looser rule below.
                 if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zenrerio && m_objViewer.Flag_All == 1)
                 {
                 }
                 else
                 {
                     // Looser rule: a later row is dropped when an earlier row in its group has a
                     // blank ID card number, when the two ID numbers match, or when the later
                     // row's own ID is blank. For example, an earlier row with ID X and a later
                     // row with a blank ID: the stricter branch above keeps the later row, this
                     // one drops it.
                     List<DataRow> deldr = new List<DataRow>();//存储要删除的行
                     Dictionary<string, List<DataRow>> dicBB = new Dictionary<string, List<DataRow>>();//存储相同的行
                     foreach (DataRow dr in dt.Rows)
                     {
                         string blh = dr["patientcardno"].ToString().Trim();//病历号/门诊号
                         string rq = Convert.ToDateTime(dr["recorddate_dat"]).ToString("yyyyMMdd");//就诊日期
                         string jzgzdw = dr["deptname_vchr"].ToString().Trim();//科室名称
                         string xmtmp = dr["lastname"].ToString().Trim();//医生姓名
                         string sfz = dr["patientcardid_chr"].ToString().Trim();//身份证号
                         string keytmp = blh  + rq + jzgzdw + xmtmp;//组合的key
                         if (!dicBB.ContainsKey(keytmp))//如果不包含则添加入dic
                         {
                             List<DataRow> list = new List<DataRow>();
                             list.Add(dr);
                             dicBB.Add(keytmp, list);
                         }
                         else
                         {
                             foreach (DataRow row in dicBB[keytmp])
                             {
                                 if ((row["patientcardid_chr"].ToString().Trim() == "" || row["patientcardid_chr"].ToString().Trim() == sfz) || dr["patientcardid_chr"].ToString().Trim()=="")
                                 {
                                     if (!deldr.Contains(dr))
                                     {
                                         deldr.Add(dr);
                                     }
                                 }
                             }
                             dicBB[keytmp].Add(dr);//添加行到dic
                         }
                     }
                     foreach (DataRow row in deldr)
                     {
                         dt.Rows.Remove(row);
                     }
                 }
             }

              // AcceptChanges marks every remaining row as unchanged before the table is stored on
              // the grid's Tag.
              dt.AcceptChanges();
              this.m_objViewer.DataWindowControl.Tag = dt;
              // syrelix, garvinor and 通用医院 copy values field by field into new grid rows. Every
              // source column named here must exist in dt, or the DataRow indexer throws.
              if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.syrelix
                  || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.garvinor
                  || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.通用医院)
              {
                  foreach (DataRow row in dt.Rows)
                  {
                      // InsertRow returns the new row's index, which addresses each SetItemString
                      // call. Values go in through ToString, so a DBNull becomes an empty string.
                      int intRow = this.m_objViewer.DataWindowControl.InsertRow();
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "deptname_vchr", row["deptname_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname", row["lastname"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "recorddate_dat", row["recorddate_dat"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "changdate_dat", row["changdate_dat"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardno", row["patientcardno"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname_vchr", row["lastname_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "man", row["man"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "woman", row["woman"].ToString());
                      // Only 通用医院 computes the age text through clsCalculateAge; the other two
                      // modes copy birthday as delivered.
                      if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.通用医院)
                      {
                          // clsCalculateAge receives the age text, the parsed visit date and the
                          // mode. DateTime.Parse throws on a blank recorddate_dat, unlike the
                          // plain ToString copies around it.
                          string egm_Age = clsCalculateAge.m_strCalAge(row["age"].ToString(), DateTime.Parse(row["recorddate_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", egm_Age.ToString());
                      }
                      else
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", row["birthday"].ToString());
                      }
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "occupation_vchr", row["occupation_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "contactpersonfirstname_vchr", row["contactpersonfirstname_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "homeaddress_vchr", row["homeaddress_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardid_chr", row["patientcardid_chr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "icdcode", row["icdcode"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "exigencetype", row["exigencetype"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "starttype", row["starttype"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "secondtype", row["secondtype"].ToString());
                      // The second diagnosis and the two traditional Chinese medicine fields are
                      // read from diag2_vchr, zhongyizd_vchr and zhongyibz_vchr, but written to
                      // grid columns with other names.
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag_vchr_two", row["diag2_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_diag_vchr", row["zhongyizd_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_Dialectics", row["zhongyibz_vchr"].ToString());
                      // 通用医院 fills the home phone plus pressure_chr and suger_chr. syrelix and
                      // garvinor write the same two values into pressure_chr_1 and suger_chr_1 and
                      // get no phone column.
                      if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.通用医院)
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "homephone_vchr", row["homephone_vchr"].ToString());
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "pressure_chr", row["pressure_chr"].ToString());
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "suger_chr", row["suger_chr"].ToString());
                      }
                      else
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "pressure_chr_1", row["pressure_chr"].ToString());
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "suger_chr_1", row["suger_chr"].ToString());
                      }

                      // Only syrelix shows the employee number and the operator name.
                      if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.syrelix)
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "empno_chr", row["empno_chr"].ToString());
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "operempname", row["operempname"].ToString());
                      }

                  }
              }
              else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.branolix)
              {
                // branolix copies birthday as delivered, with no age calculation, and fills phone,
                // pressure and sugar under the plain column names.
                foreach (DataRow row in dt.Rows)
                {
                    int intRow = this.m_objViewer.DataWindowControl.InsertRow();                
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "deptname_vchr", row["deptname_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname", row["lastname"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "recorddate_dat", row["recorddate_dat"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "changdate_dat", row["changdate_dat"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardno", row["patientcardno"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname_vchr", row["lastname_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "man", row["man"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "woman", row["woman"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", row["birthday"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "occupation_vchr", row["occupation_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "contactpersonfirstname_vchr", row["contactpersonfirstname_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "homeaddress_vchr", row["homeaddress_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardid_chr", row["patientcardid_chr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "icdcode", row["icdcode"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "exigencetype", row["exigencetype"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "starttype", row["starttype"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "secondtype", row["secondtype"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "homephone_vchr", row["homephone_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "pressure_chr", row["pressure_chr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "suger_chr", row["suger_chr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag_vchr_two", row["diag2_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_diag_vchr", row["zhongyizd_vchr"].ToString());
                    this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_Dialectics", row["zhongyibz_vchr"].ToString());
                }
             }
             else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.calroto)
             {
                 // calroto writes age into the grid's birthday column and diag_vchr into diag, and
                 // adds sfz and rqlb, which the other row-by-row layouts do not fill.
                 foreach (DataRow row in dt.Rows)
                 {
                     int intRow = this.m_objViewer.DataWindowControl.InsertRow();
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "deptname_vchr", row["deptname_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname", row["lastname"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "recorddate_dat", row["recorddate_dat"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "changdate_dat", row["changdate_dat"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardno", row["patientcardno"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname_vchr", row["lastname_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "man", row["man"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "woman", row["woman"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", row["age"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "occupation_vchr", row["occupation_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "contactpersonfirstname_vchr", row["contactpersonfirstname_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "homeaddress_vchr", row["homeaddress_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "homephone_vchr", row["homephone_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag", row["diag_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "icdcode", row["icdcode"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "starttype", row["starttype"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "secondtype", row["secondtype"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "exigencetype", row["exigencetype"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "pressure_chr", row["pressure_chr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "suger_chr", row["suger_chr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "sfz", row["sfz"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "rqlb", row["rqlb"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag_vchr_two", row["diag2_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_diag_vchr", row["zhongyizd_vchr"].ToString());
                     this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_Dialectics", row["zhongyibz_vchr"].ToString());
                     // The main-diagnosis column is filled only when the 主诊断版 derived-version
                     // check passes, so dt needs diagmain_vchr only in that case.
                     if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.主诊断版))
                     {
                         this.m_objViewer.DataWindowControl.SetItemString(intRow, "diagmain_vchr", row["diagmain_vchr"].ToString());
                     }
                 }
             }            
              else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zenrerio)
              {
                  // zenrerio fills no patientcardno grid column; it shows patientcardid_chr
                  // instead.
                  foreach (DataRow row in dt.Rows)
                  {
                      int intRow = this.m_objViewer.DataWindowControl.InsertRow();
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "deptname_vchr", row["deptname_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname", row["lastname"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "recorddate_dat", row["recorddate_dat"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "changdate_dat", row["changdate_dat"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "patientcardid_chr", row["patientcardid_chr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "lastname_vchr", row["lastname_vchr"].ToString());

                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "man", row["man"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "woman", row["woman"].ToString());
                      
                      // An age of exactly "0" is replaced by months and days; for example,
                      // babymonth 3 and babyday 12 give 3月12天. Any other text, including a blank,
                      // is copied unchanged.
                      if (row["age"].ToString() == "0")
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", row["babymonth"].ToString() + "月" + row["babyday"].ToString() + "天");
                      }
                      else
                      {
                          this.m_objViewer.DataWindowControl.SetItemString(intRow, "birthday", row["age"].ToString());
                      }
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "occupation_vchr", row["occupation_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "homephone_vchr", row["homephone_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "contactpersonfirstname_vchr", row["contactpersonfirstname_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "homeaddress_vchr", row["homeaddress_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag_vchr", row["diag_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "icdcode", row["icdcode"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "exigencetype", row["exigencetype"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "starttype", row["starttype"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "secondtype", row["secondtype"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "pressure_chr", row["pressure_chr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "suger_chr", row["suger_chr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "diag_vchr_two", row["diag2_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_diag_vchr", row["zhongyizd_vchr"].ToString());
                      this.m_objViewer.DataWindowControl.SetItemString(intRow, "Tcm_Dialectics", row["zhongyibz_vchr"].ToString());
                  }
              } 
              else
              {
                  // Every remaining mode binds dt directly through Retrieve instead of inserting
                  // rows one by one, so the grid's own column definitions decide what is shown.
                  if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmevan)
                  {
                      // jalmevan rewrites birthday inside dt from the age and the visit date
                      // before binding. Rows with a blank age keep their birthday, and
                      // DateTime.Parse throws if a row has an age but a blank recorddate_dat.
                      foreach (DataRow dr in dt.Rows)
                      {
                          if (!string.IsNullOrEmpty(dr["age"].ToString()))
                          {
                              dr["birthday"] = clsCalculateAge.m_strCalAge(dr["age"].ToString(), DateTime.Parse(dr["recorddate_dat"].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                          }
                      }
                  }
                  this.m_objViewer.DataWindowControl.Retrieve(dt);
              }

              // Collects the Tag of every checked lsvSort entry whose name is a column of dt,
              // separated by commas, with the trailing comma trimmed. For checked tags
              // deptname_vchr and age, the result is deptname_vchr,age.
              string strShowModify = "";
              foreach (ListViewItem item in m_objViewer.lsvSort.Items)
              {
                  if (item.Checked && item.Tag != null)
                  {
                      string _col = item.Tag.ToString();
                      if (dt.Columns.Contains(_col))
                      {
                          strShowModify += _col + ",";
                      }
                  }
              }
              strShowModify = strShowModify.Trim(',');
              // Turns repainting back on once the rows are in, matching SetRedrawOff above, and
              // then refreshes the form.
              this.m_objViewer.DataWindowControl.SetRedrawOn();
              this.m_objViewer.Refresh();
        }
        /// <summary>
        /// Export header map, built on the first call and reused afterwards. Its lookups ignore
        /// case.
        /// </summary>
        private Dictionary<string, ExportTableColumnName> _dictColumnNames = null;
        /// <summary>
        /// Columns whose line breaks are replaced in the export copy.
        /// </summary>
        private List<string> lstRemoveRNColumnNames = null;
        /// <summary>
        /// Columns whose non-blank values get a leading apostrophe in the export copy.
        /// </summary>
        private List<string> lstToCharColumnNames = null;

        /// <summary>
        /// Returns a copy of p_dtbSource reduced to the columns listed in _dictColumnNames, renamed
        /// to their Chinese headers and moved toward the listed positions. A null source gives
        /// null.
        /// </summary>
        internal DataTable m_dtbGetExport_Obdatix(DataTable p_dtbSource)
        {
            if (p_dtbSource == null)
            {
                return null;
            }
            // All work is done on this copy, so the caller's table keeps its columns, names and
            // values.
            DataTable _dtbExportSource = p_dtbSource.Copy();
            #region 初始化数据
            if (_dictColumnNames == null)
            {
                // Holds 25 entries, each mapping a source column name to its header and its target
                // position from 0 to 24.
                _dictColumnNames = new Dictionary<string, ExportTableColumnName>(StringComparer.OrdinalIgnoreCase);
                _dictColumnNames.Add("deptname_vchr", new ExportTableColumnName("科室名称", 0));
                _dictColumnNames.Add("lastname", new ExportTableColumnName("医生名称", 1));
                _dictColumnNames.Add("recorddate_dat", new ExportTableColumnName("就诊日期", 2));
                _dictColumnNames.Add("changdate_dat", new ExportTableColumnName("发病日期", 3));
                _dictColumnNames.Add("patientcardno", new ExportTableColumnName("病人卡号", 4));
                _dictColumnNames.Add("lastname_vchr", new ExportTableColumnName("姓名", 5));
                _dictColumnNames.Add("sfz", new ExportTableColumnName("身份证号", 6));
                _dictColumnNames.Add("man", new ExportTableColumnName("男", 7));
                _dictColumnNames.Add("woman", new ExportTableColumnName("女", 8));
                _dictColumnNames.Add("age", new ExportTableColumnName("年龄", 9));
                _dictColumnNames.Add("rqlb", new ExportTableColumnName("人群分类", 10));
                _dictColumnNames.Add("occupation_vchr", new ExportTableColumnName("职业", 11));
                _dictColumnNames.Add("contactpersonfirstname_vchr", new ExportTableColumnName("家长姓名", 12));
                _dictColumnNames.Add("homeaddress_vchr", new ExportTableColumnName("住址", 13));
                _dictColumnNames.Add("homephone_vchr", new ExportTableColumnName("家庭电话", 14));
                _dictColumnNames.Add("diag_vchr", new ExportTableColumnName("诊断", 15));
                _dictColumnNames.Add("icdcode", new ExportTableColumnName("ICD10", 16));
                _dictColumnNames.Add("exigencetype", new ExportTableColumnName("急诊", 17));
                _dictColumnNames.Add("starttype", new ExportTableColumnName("初诊", 18));
                _dictColumnNames.Add("secondtype", new ExportTableColumnName("复诊", 19));
                _dictColumnNames.Add("pressure_chr", new ExportTableColumnName("血压", 20));
                _dictColumnNames.Add("suger_chr", new ExportTableColumnName("血糖", 21));
                _dictColumnNames.Add("diag_vchr_two", new ExportTableColumnName("诊断2", 22));
                _dictColumnNames.Add("Tcm_diag_vchr", new ExportTableColumnName("中医诊断", 23));
                _dictColumnNames.Add("Tcm_Dialectics", new ExportTableColumnName("中医辨证", 24));
            }
            if (lstRemoveRNColumnNames == null)
            {
                lstRemoveRNColumnNames = new List<string>(new string[] { "homeaddress_vchr", "diag_vchr" });
            }
            if (lstToCharColumnNames == null)
            {
                lstToCharColumnNames = new List<string>(new string[] { "patientcardno", "homephone_vchr", "sfz" });
            }
            #endregion

            #region 按格式转换字符串
            List<DataColumn> lstRemoveColumns = new List<DataColumn>();
            // Columns missing from the map are gathered here and removed after the loop, because
            // removing from Columns while enumerating it would throw.
            foreach (DataColumn _dtbCol in _dtbExportSource.Columns)
            {
                string _tmpColNam = _dtbCol.ColumnName.ToString().ToLower();
                //转换成文本格式
                if (!_dictColumnNames.ContainsKey(_tmpColNam))
                {
                    _dtbCol.DataType = typeof(string);
                    lstRemoveColumns.Add(_dtbCol);
                }
            }
            foreach (DataColumn _dtbCol in lstRemoveColumns)
            {
                _dtbExportSource.Columns.Remove(_dtbCol);
            }

            // Keys are visited in insertion order, which is also ascending target position, so
            // each SetOrdinal below places its column after the ones already moved.
            foreach (string _tmpColKey in _dictColumnNames.Keys)
            {
                if (!_dtbExportSource.Columns.Contains(_tmpColKey))
                {
                    continue;
                }
               
                foreach (DataRow _dr in _dtbExportSource.Rows)
                {
                    if (lstRemoveRNColumnNames != null)
                    {
                        //去掉回车换行
                        if (lstRemoveRNColumnNames.Contains(_tmpColKey))
                        {
                            // Line breaks become full-width commas. "\r\n" is replaced first so
                            // that a Windows break turns into one comma, then any bare "\n". For
                            // A\r\nB\nC, the result is A，B，C.
                            if (_dr[_tmpColKey].ToString().Trim() != "")
                            {
                                _dr[_tmpColKey] = _dr[_tmpColKey].ToString().Trim().Replace("\r\n", "，").Trim().Replace("\n", "，");
                            }
                        }
                    }
                    if (lstToCharColumnNames != null)
                    {
                        //加入模拟单引号
                        if (lstToCharColumnNames.Contains(_tmpColKey))
                        {
                            // Blank values are left as they are. Other values are trimmed and get
                            // a leading apostrophe; for example, " 123 " becomes '123.
                            if (_dr[_tmpColKey].ToString().Trim() != "")
                            {
                                _dr[_tmpColKey] = "'" + _dr[_tmpColKey].ToString().Trim();
                            }
                        }
                    }
                }
                // Renaming happens after the row loop, because that loop still addresses the
                // column by its source name.
                DataColumn _col = _dtbExportSource.Columns[_tmpColKey];
                ExportTableColumnName _exportTableColumnName = _dictColumnNames[_tmpColKey];
                _col.ColumnName = _exportTableColumnName.ColumnName;
                // Math.Min keeps the ordinal inside the column count, since SetOrdinal rejects
                // positions past the end. With 10 remaining columns, diag_vchr at position 15 goes
                // to ordinal 9, the last place.
                _col.SetOrdinal(Math.Min(_exportTableColumnName.Index, _dtbExportSource.Columns.Count - 1));
            }
            #endregion
            // Commits the edited values so the returned copy has no pending changes.
            _dtbExportSource.AcceptChanges();
            return _dtbExportSource;
        }
        /// <summary>
        /// Immutable pair of export header text and target column position, used as the value type
        /// of _dictColumnNames.
        /// </summary>
        private class ExportTableColumnName
        {
            public string ColumnName
            {
                get { return _columnName; }
            }

            public int Index
            {
                get { return _index; }
            }
            private string _columnName = "";
            private int _index = -1;

            public ExportTableColumnName(string columnName, int index)
            {
                this._columnName = columnName;
                this._index = index;
            }
        }
       
    }
}
