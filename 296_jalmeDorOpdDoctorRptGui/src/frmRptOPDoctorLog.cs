/*
 * Builds, shows and saves a daily outpatient work report for one department and date. On load it
 * splits six system parameters into ID lists, fills the department picker from the report service
 * and lists the dates that already have saved reports in the dtRq grid. Running the query, or
 * clicking a date row, has clsCtl_OPReport fill DataWindowControl and then writes the department
 * name, date and a flag into the report's t_deptname, t_date and t_flag text objects. Saving reads
 * t_date and every report row back into clsOPDoctorLog_VO objects, sends them to the service and
 * reloads the date list. The ID lists, the department selection and those text objects are the
 * state that the handlers share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    public partial class frmRptOPDoctorLog : frmDataWindowReportBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmRptOPDoctorLog()
        {
            // InitializeComponent attaches the Load, query, save, grid-click and department-change
            // handlers, so none of them can run before this call.
            InitializeComponent();
        }

        #region 窗体级方法
        /// <summary>
        ///  加载处理
        /// </summary>
        private void frmRptOPDoctorLog_Load(object sender, EventArgs e)
        {
            //设置标题
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
            // The report object is chosen here, before the Modify call below, because t_title
            // belongs to this report object.
            this.DataWindowObject = "d_op_doctlog";
            String strHjalririaName = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(this.LoginInfo.m_strHjalririaId);
            // The hjalriria name is placed inside the single quotes of a Modify expression, so the
            // title becomes that name followed by the fixed report caption.
            this.DataWindowControl.Modify("t_title.text = '" + strHjalririaName + "门诊工作日报'");

            // Each parameter value is split on ';' into a list of IDs. The six lists are kept for
            // the life of the form and are passed unchanged to every m_mthDoctorLog call. They are
            // read with the global hjalriria ID, while the report calls use LoginInfo's ID.
            NorIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');//普通门诊
            ExpDIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0102", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');//专家门诊
            ExpPIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0103", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');//专家号
            PEIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0104", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');//体检门诊 
            EmerIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0105", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');////急诊
            OPSIDArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0106", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');//VIP门诊

            // The date list is built before the whole-hjalriria default below is set, so at this
            // point it uses whatever SelectedValue the box already holds.
            this.m_mthBindDeptData();
            // If SelectedValue is still null here, m_mthCreateDateList returns without touching
            // the grid.
            this.m_mthCreateDateList();

            // txtDept_ItemSelectedChanged treats "全院" or "0000000" as the whole hjalriria and
            // disables saving for it.
            this.txtDept.SelectedText = "全院";
            this.txtDept.SelectedValue = "0000000";
            // Focus goes to the date picker so that a date can be chosen straight away after
            // loading.
            dteRq.Focus();
        }

        /// <summary>
        /// 加载科室名录
        /// </summary>
        private void m_mthBindDeptData()
        {
            // dtbDoct stays null when the service call throws. The exception is only logged, and
            // the null table is still bound as the DataSource below.
            DataTable dtbDoct = null;
            try
            {
                Inf_clsSvc_DoctorReport_Query clsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                clsService.m_lngGetOpDept(this.LoginInfo.m_strHjalririaId, out dtbDoct);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
            }

            //表头、字段(第一列字段名必须是ID)与宽度
            ctlTextBoxItemSelected.TextBoxFilterColumn[] arrFilter = new ctlTextBoxItemSelected.TextBoxFilterColumn[]{

													   new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID",0),
													   new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码",80),
													   new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称",120),
													   new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码",80)
												   };
            // The filter columns are appended on every call, and this method is called only from
            // the Load handler.
            txtDept.Columns.AddRange(arrFilter);
            // With ValueMember set to deptid_chr, SelectedValue yields the department ID string
            // that the date list, the query and the save all send to the service.
            txtDept.ValueMember = "deptid_chr";
            txtDept.DisplayMember = "deptname_vchr";
            txtDept.DataSource = dtbDoct;
        }

        /// <summary>
        /// 加载时间坐标
        /// </summary>
        private void m_mthCreateDateList()
        {
            // With no selected department there is no ID to query by, so the grid keeps whatever
            // rows it already has.
            if (this.txtDept.SelectedValue == null)
            {
                return;
            }

            String a_strDeptID = this.txtDept.SelectedValue;

            DataTable a_tblDateTable = null;
            // a_lngRes starts at 0, so when the service call throws and the exception is logged,
            // the check below skips the refresh and the previous dates stay on screen.
            long a_lngRes = 0;

            Inf_clsSvc_DoctorReport_Query clsService = null;
            try
            {
                clsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                a_lngRes = clsService.m_lngRptGetDoctorLogHistoryDateScope(this.LoginInfo.m_strHjalririaId, a_strDeptID, out a_tblDateTable);
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.Inf_clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
            }

            // Only a positive service result clears and refills the grid. A zero or negative
            // result leaves the old list in place.
            if (a_lngRes > 0)
            {
                dtRq.Rows.Clear();
                DataRow drvLogItem = null;
                // Each table row becomes a grid row holding a 1-based serial number and the
                // rptdate_chr text. btnStat_Click later compares column 1 against a date formatted
                // as yyyy-MM-dd, so a saved date is recognised only when rptdate_chr has that
                // exact text.
                for (int l_lngLoop = 0; l_lngLoop < a_tblDateTable.Rows.Count; ++l_lngLoop)
                {
                    drvLogItem = a_tblDateTable.Rows[l_lngLoop];
                    dtRq.Rows.Add(new string[] {System.Convert.ToString(l_lngLoop+1),drvLogItem["rptdate_chr"].ToString()});
                    // IEEERemainder(x, 2) is 0 only for even x. For example, index 1 gives 1 and
                    // index 3 gives -1, so the 1st, 3rd and 5th rows shown are the shaded ones.
                    if (System.Math.IEEERemainder(System.Convert.ToDouble(l_lngLoop), 2) == 0)
                    {
                        dtRq.Rows[l_lngLoop].DefaultCellStyle.BackColor = Color.FromArgb(235, 240, 235);
                    }
                }
            }
        }
        #endregion

        #region  事件处理

        //保存按钮单击事件
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no report rows there is nothing to build value objects from, so the save stops
            // with a message.
            if (this.DataWindowControl.RowCount == 0)
            {
                MessageBox.Show("没有门诊工作日报！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The value in row 1, column 2 is checked first. When it is blank or "*", the save is
            // abandoned without any message.
            String ls_getnumber = this.DataWindowControl.GetItemString(1, (short)2);
            if ((string.Empty == ls_getnumber.Trim()) || ("*" == ls_getnumber.Trim()))
            {
                return;
            }

            // AcceptText commits a cell that is still being edited, so the GetItemString calls
            // below read the typed value.
            this.DataWindowControl.AcceptText();

            string ls_strDeptID = "";
            string ls_strRptDate = "";
            string ls_flag = this.DataWindowControl.Describe("t_flag.text");

            ls_strDeptID = this.txtDept.SelectedValue;
            // The saved date comes from the t_date text set by the last query or date click, not
            // from dteRq. Changing the picker without querying again does not change the date that
            // gets saved.
            ls_strRptDate = this.DataWindowControl.Describe("t_date.text");
            string ls_tmp = "";

            // There is one value object per report row. DataWindow rows are numbered from 1, hence
            // i + 1 in every GetItemString call.
            clsOPDoctorLog_VO[] objLogItem = new clsOPDoctorLog_VO[this.DataWindowControl.RowCount];

            //赋科室信息
            for (int i = 0; i < objLogItem.Length; i++)
            {
                objLogItem[i] = new clsOPDoctorLog_VO();
                objLogItem[i].deptid_chr = ls_strDeptID;
                objLogItem[i].deptname_vchr = this.txtDept.SelectedText;
                objLogItem[i].rptdate_chr = ls_strRptDate;
                objLogItem[i].doctid_chr = this.DataWindowControl.GetItemString(i + 1, "coldoctid");
                objLogItem[i].doctno_vchr = this.DataWindowControl.GetItemString(i + 1, "coldoctno");
                objLogItem[i].doctname_vchr = this.DataWindowControl.GetItemString(i + 1, "coldoctname");

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colnorpersonnum");
                // An empty cell is stored as 0. Any other text goes through decimal.Parse, which
                // throws on non-numeric text, and nothing in this method catches that exception.
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].norpersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].norpersontimes_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colnorworktime");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].norworktime_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].norworktime_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colexpdpersonnum");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].expdpersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].expdpersontimes_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colexpdworktime");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].expdworktime_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].expdworktime_dec = decimal.Parse(ls_tmp);
                }

                // Only the talrara hjalriria carries expert name and night counts, and it saves
                // through its own service call below.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.talrara)
                {
                    string expdname = this.DataWindowControl.GetItemString(i + 1, "colexpdname");
                    // A blank expert name leaves expdname_vchr at whatever default the value
                    // object gives it.
                    if (!string.IsNullOrEmpty(expdname))
                    {
                        objLogItem[i].expdname_vchr = expdname;
                    }

                    ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colnightnum");
                    if (ls_tmp == string.Empty)
                    {
                        objLogItem[i].nighttimes_dec = (decimal)0;
                    }
                    else
                    {
                        objLogItem[i].nighttimes_dec = decimal.Parse(ls_tmp);
                    }
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colexpppersonnum");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].expppersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].expppersontimes_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colexppworktime");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].exppworktime_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].exppworktime_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colopspersonnum");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].opspersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].opspersontimes_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colpepersonnum");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].pepersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].pepersontimes_dec = decimal.Parse(ls_tmp);
                }

                ls_tmp = this.DataWindowControl.GetItemString(i + 1, "colempersonnum");
                if (ls_tmp == string.Empty)
                {
                    objLogItem[i].emerpersontimes_dec = (decimal)0;
                }
                else
                {
                    objLogItem[i].emerpersontimes_dec = decimal.Parse(ls_tmp);
                }

            }

            // lngRes stays 0 if the save throws, so the error is logged and the failure message
            // below is shown.
            long lngRes = 0;

            Inf_clsSvc_DoctorReport_Query clsService = null;
            try
            {
                clsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // The talrara hjalriria saves through its own service method. Every other
                // hjalriria uses m_lngRptSaveDoctorLogData with the same arguments.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.talrara)
                {
                    lngRes = clsService.m_lngRptSaveDoctorLogData_talrara(this.LoginInfo.m_strHjalririaId, ls_strDeptID, ls_strRptDate, objLogItem);
                }
                else
                {
                    lngRes = clsService.m_lngRptSaveDoctorLogData(this.LoginInfo.m_strHjalririaId, ls_strDeptID, ls_strRptDate, objLogItem);
                }
            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
            }

            if (lngRes > 0)
            {
                // The date list is reloaded so that the newly saved date appears. t_flag is then
                // set to '1', the same value btnStat_Click gives a date that is already in the
                // list.
                this.m_mthCreateDateList();
                this.DataWindowControl.Modify("t_flag.text = '1'");
                MessageBox.Show("保存日报信息成功。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("保存日报信息失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnStat_Click(object sender, EventArgs e)
        {
            // The report is cleared before any check, so a rejected query leaves an empty report
            // behind.
            this.DataWindowControl.SetRedrawOff();
            this.DataWindowControl.Reset();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();

            // Only an empty string is rejected here. A null SelectedValue passes this check,
            // whereas dtRq_CellClick tests for null instead.
            if (this.txtDept.SelectedValue == "")
            {
                MessageBox.Show("请先选择科室。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            String a_strDate = dteRq.Value.ToString("yyyy-MM-dd");
            bool blIsHaveRec = false;
            // This is a linear scan of the grid's date column. A match means a saved report exists
            // for the chosen date, and iReport becomes 1; otherwise it stays 0.
            for (int l_lngLoop = 0; l_lngLoop < dtRq.Rows.Count; ++l_lngLoop)
            {
                if (dtRq.Rows[l_lngLoop].Cells[1].Value.ToString() == a_strDate)
                {
                    blIsHaveRec = true;
                    break;
                }
            }
            int iReport = blIsHaveRec ? 1 : 0;

            // The progress bar is hidden in the finally block even if report generation throws.
            // The exception itself is not caught and leaves the click handler.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在生成医生日报，请稍候...");
            try
            {
                clsCtl_OPReport objCtlReport = new clsCtl_OPReport();
                objCtlReport.m_mthDoctorLog(this.LoginInfo.m_strHjalririaId, this.txtDept.SelectedValue, a_strDate, 
                    this.NorIDArr, this.ExpDIDArr, this.ExpPIDArr, this.PEIDArr, this.EmerIDArr, this.OPSIDArr, this.DataWindowControl, iReport);
                objCtlReport.Dispose();
                objCtlReport = null;

                // These text objects record the department name, date and flag of the report now
                // shown. btnSave_Click reads t_date back from them as the date to save under.
                this.DataWindowControl.Modify("t_deptname.text = '" + this.txtDept.SelectedText + "'");
                this.DataWindowControl.Modify("t_date.text = '" + a_strDate + "'");
                this.DataWindowControl.Modify("t_flag.text = '" + iReport.ToString() + "'");
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        private void dtRq_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            if (txtDept.SelectedValue == null)
            {
                MessageBox.Show("请先选择科室。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在医生日报，请稍候...");
            try
            {
                clsCtl_OPReport objCtlReport = new clsCtl_OPReport();
                // Every grid row stands for a date with a saved report, so 1 is always passed as
                // the report flag, and t_flag is set to the same value below.
                objCtlReport.m_mthDoctorLog(this.LoginInfo.m_strHjalririaId, this.txtDept.SelectedValue, dtRq.Rows[e.RowIndex].Cells[1].Value.ToString(), 
                    this.NorIDArr, this.ExpDIDArr, this.ExpPIDArr, this.PEIDArr, this.EmerIDArr, this.OPSIDArr, this.DataWindowControl, 1);
                objCtlReport.Dispose();
                objCtlReport = null;
                this.DataWindowControl.Modify("t_deptname.text = '" + this.txtDept.SelectedText + "'");
                this.DataWindowControl.Modify("t_date.text = '" + dtRq.Rows[e.RowIndex].Cells[1].Value.ToString() + "'");
                this.DataWindowControl.Modify("t_flag.text = '1'");
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        private void txtDept_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            // Either the "全院" display text or the "0000000" value is enough to disable saving. Any
            // other department enables it again.
            if (this.txtDept.SelectedText == "全院" || "0000000" == this.txtDept.SelectedValue)
            {
                this.btnSave.Enabled = false;
            }
            else
                this.btnSave.Enabled = true;
            // The report is cleared so that data from the previous department does not stay on
            // screen.
            this.DataWindowControl.SetRedrawOff();
            this.DataWindowControl.Reset();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();

            // The date list is reloaded for the newly selected department.
            this.m_mthCreateDateList();
        }
        #endregion
    }
}
