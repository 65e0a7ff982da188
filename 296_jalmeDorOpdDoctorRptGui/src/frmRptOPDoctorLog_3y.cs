/*
 * Builds a report of outpatient doctor work over a date range, for one department or the whole
 * hjalriria, on a data-window report form. Load points the base report at its library and object,
 * sets the title, reads six ID lists from system settings and binds the department picker. The
 * query button clears the report, checks that a department is chosen, and passes the login
 * hjalriria, department, both dates, the six lists and the report control to clsCtl_OPReport_3y.
 * It then writes the department, dates and flag into the report header. Changing the department
 * also clears the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    public partial class frmRptOPDoctorLog_3y : frmDataWindowReportBase
    {
        //普通
        private List<string> NorIDArr = null;
        /// <summary>
        /// These lists, like NorIDArr above, stay null until Load fills them from settings 0102 to
        /// 0106. btnStat_Click then passes all six unchanged, in this order.
        /// </summary>
        private List<string> ExpDIDArr = null;
        private List<string> ExpPIDArr = null;
        private List<string> PEIDArr = null;
        private List<string> EmerIDArr = null;
        private List<string> OPSIDArr = null;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public frmRptOPDoctorLog_3y()
        {
            InitializeComponent();
        }

        private void frmRptOPDoctorLog_Load(object sender, EventArgs e)
        {
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.doctor");
            DataWindowObject = "d_op_doctlog2";
            //加载医院名称
            string hjalririaname = clsOpdPublic.m_strGetHjalririaName(this.LoginInfo.m_strHjalririaId);
            // The hjalriria name is placed inside a single-quoted Modify expression, so the title
            // reads as that name followed by the fixed report text.
            this.DataWindowControl.Modify("t_title.text = '" + hjalririaname + "门诊工作日报'");

            // Each setting from 0101 to 0106 is a ';'-separated list of IDs. These lists are keyed
            // by the global hjalriria's ID, while the title and the department list use the login's
            // hjalriria ID.
            NorIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0101",
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            ExpDIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0102",
                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            ExpPIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0103",
                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            PEIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0104",
                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            EmerIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0105",
                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            OPSIDArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0106",
                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            //加载科室
            m_mthBindDeptData();
            // The screen starts on the whole-hjalriria choice. The same text and value pair is
            // tested again in txtDept_ItemSelectedChanged.
            this.txtDept.SelectedText = "全院";
            this.txtDept.SelectedValue = "0000000";
            // Focus goes to the start date, since the department already has its whole-hjalriria
            // default.
            this.dteRq.Focus();

        }

        #region 把相关医生列出来
        /// <summary>
        /// 绑定科室信息
        /// </summary>
        private void m_mthBindDeptData()
        {
            // If the service call throws, the error is only logged and dtbDeptList stays null. The
            // null table is still bound below, and the form keeps loading rather than stopping.
            System.Data.DataTable dtbDeptList = null;
            Inf_clsSvc_DoctorReport_Query EmrReportService = null;
            try
            {
                EmrReportService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // The long return value is ignored; the department table arrives only through the
                // out parameter.
                EmrReportService.m_lngGetOpDept(this.LoginInfo.m_strHjalririaId, out dtbDeptList);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (EmrReportService != null)
                {
                    EmrReportService = null;
                }
            }

            // The picker gets four columns from the department table. ValueMember makes
            // SelectedValue the deptid_chr of the chosen row, which is the value btnStat_Click
            // sends to the report. DisplayMember puts the department name in the box.
            ctlTextBoxItemSelected.TextBoxFilterColumn[] objQueryProviderFilter = new ctlTextBoxItemSelected.TextBoxFilterColumn[4];

            #region  请选择窗体数据

            objQueryProviderFilter[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "ID", 0);
            objQueryProviderFilter[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 80);
            objQueryProviderFilter[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 120);
            objQueryProviderFilter[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);

            this.txtDept.Columns.AddRange(objQueryProviderFilter);
            this.txtDept.ValueMember = "deptid_chr";
            this.txtDept.DisplayMember = "deptname_vchr";
            this.txtDept.DataSource = dtbDeptList;


            #endregion
        }

        #endregion

        #region 查询
        private void btnStat_Click(object sender, EventArgs e)
        {
            // The old result is cleared first, so it is not left on screen when the department
            // check below fails or the report call throws.
            this.DataWindowControl.SetRedrawOff();
            this.DataWindowControl.Reset();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();

            // Only an empty value is rejected. The whole-hjalriria value "0000000" set in Load
            // passes and is sent on like any department ID.
            if (this.txtDept.SelectedValue == "")
            {
                MessageBox.Show("请先选择科室。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Both dates go to the report call and to the header as yyyy-MM-dd text, with no check
            // that the start date comes before the end date.
            string strDate = this.dteRq.Value.ToString("yyyy-MM-dd");
            string strDate2 = this.dteRq2.Value.ToString("yyyy-MM-dd");
            // flag is passed without ref, so it is still 0 when it is written into t_flag below.
            int flag = 0;

            // The progress bar is shown outside the try, and the finally block always hides it,
            // even when the report call throws.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在生成医生日报，请稍候...");
            try
            {
                clsCtl_OPReport_3y objCtl = new clsCtl_OPReport_3y();
                objCtl.m_mthDoctorLog(this.LoginInfo.m_strHjalririaId, this.txtDept.SelectedValue, strDate, strDate2
                    , NorIDArr, ExpDIDArr, ExpPIDArr, PEIDArr, EmerIDArr, OPSIDArr
                    , this.DataWindowControl, flag);

                objCtl.Dispose();
                objCtl = null;

                // The header texts are set only after the report call returns. Each value sits
                // inside single quotes in the Modify expression.
                this.DataWindowControl.Modify("t_deptname.text = '" + this.txtDept.SelectedText + "'");
                this.DataWindowControl.Modify("t_date.text = '" + strDate + "'");
                this.DataWindowControl.Modify("t_date2.text = '" + strDate2 + "'");

                this.DataWindowControl.Modify("t_flag.text = '" + flag.ToString() + "'");

            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
        #endregion

        private void txtDept_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            // Redraw is turned off only for a specific department. For the whole hjalriria, Reset
            // runs with redraw on.
            if (!(this.txtDept.SelectedText == "全院" || this.txtDept.SelectedValue == "0000000"))
            {
                this.DataWindowControl.SetRedrawOff();
            }
            // Every department change clears the report, so old results are never shown under a
            // newly chosen department.
            this.DataWindowControl.Reset();
            this.DataWindowControl.SetRedrawOn();
            this.DataWindowControl.Refresh();
        }
    }
}
