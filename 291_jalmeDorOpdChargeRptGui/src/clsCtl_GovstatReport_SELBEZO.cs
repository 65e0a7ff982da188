/*
 * Runs a report window that asks a report service for public-fee charge figures and shows them in
 * one DataWindow, in one of three layouts picked by a report-type code. Set_GUI_Apperance binds
 * the form first, and m_mthInitView then fixes the report type, fills the pay-type combo and the
 * charge-employee picker, and loads the matching DataWindow object. m_mthStatReport later sends
 * control to one query method chosen by the stored type. That method reads the date range,
 * pay-type choice and employee from the form, calls the service, and writes the result into the
 * grid as rows or, for the monthly form, into text objects. The report type, the hjalriria name
 * and the combo's Tag table are the state these steps share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller behind frmGovstatReport_SELBEZO. One instance serves one report type, fixed by
    /// m_mthInitView. The three query methods each call Inf_clsReport_Svc and fill the shared
    /// DataWindow m_dwcView.
    /// </summary>
    public class clsCtl_GovstatReport_SELBEZO : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance, and every other method reads the form through it, so that
        /// call has to come before m_mthInitView or anything else here.
        /// </summary>
        private frmGovstatReport_SELBEZO m_objViewer = null;
        /// <summary>
        /// Full list of pay-type ids given to m_mthInitView. It fills the combo and is sent whole
        /// to the service when the combo's first entry is selected.
        /// </summary>
        private string[] m_strGfTypeArr = null;
        /// <summary>
        /// Set once by m_mthSetReportType. It then picks the caption, the DataWindow object in
        /// m_mthInitDwc and the query method in m_mthStatReport, so these three always agree.
        /// </summary>
        private EnmGovReprotType_SELBEZO m_enmGovReportType;
        /// <summary>
        /// Prefixed to the window caption and the GFBP and GFJZHZ titles, and written into
        /// t_hjalriria on the monthly form.
        /// </summary>
        private string m_strHjalririaName = string.Empty;
        /// <summary>
        /// Sent to the GFBP and GFJZHZ service calls only; the monthly query does not take it.
        /// </summary>
        private string m_strRptId = string.Empty;

        public clsCtl_GovstatReport_SELBEZO()
        {
            
        }


        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form is any other type, because this controller reads many
            // fields of frmGovstatReport_SELBEZO directly.
            this.m_objViewer = (frmGovstatReport_SELBEZO)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// The steps here depend on their order. The hjalriria name and the report type must be set
        /// before m_strGetTitle builds the caption, and m_mthInitDwc at the end reads both.
        /// </summary>
        internal void m_mthInitView(string p_strRptId, string p_strReportType, string[] p_strGfTypeArr)
        {
            // Read from the global hjalriria object, so it is the same for every report opened in
            // this session.
            this.m_strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            this.m_strRptId = p_strRptId;
            this.m_mthSetReportType(p_strReportType);
            this.m_strGfTypeArr = p_strGfTypeArr;
            // The caption is built only after m_mthSetReportType has run, because m_strGetTitle
            // switches on the report type.
            this.m_objViewer.Text = this.m_strHjalririaName + this.m_strGetTitle();
            System.Data.DataTable dtGfType = null;
            System.Data.DataTable empDT = null;
            jalmeDor.Base.Gui.Inf_clsReport_Svc objReport = null;

            try
            {
                objReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // With a null or empty id list the service is not called, so the combo stays empty
                // and the query methods later see SelectedIndex -1 and send a null pay-type array.
                if (this.m_strGfTypeArr != null && m_strGfTypeArr.Length > 0)
                {
                    long lngRes = objReport.m_lngGetGovPayTypelist(this.m_strGfTypeArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtGfType);
                    // A result of zero or less, or no rows, leaves the combo empty in the same way
                    // as an empty id list.
                    if (lngRes > 0 && dtGfType.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtGfType.Rows.Count; i++)
                        {
                            // Items are added in row order, so combo index n matches row n of
                            // dtGfType. The query methods rely on this when they read
                            // paytypeid_chr by SelectedIndex.
                            this.m_objViewer.m_cboGovList.Items.Add(dtGfType.Rows[i]["paytypename_vchr"].ToString().Trim());
                        }

                        // The query methods read the table back from Tag to turn the selected
                        // index into a pay-type id.
                        this.m_objViewer.m_cboGovList.Tag = dtGfType;
                        // Index 0 is the selection that makes the query methods send the whole
                        // m_strGfTypeArr instead of a single id.
                        this.m_objViewer.m_cboGovList.SelectedIndex = 0;
                    }
                }               

                // Its result code is not checked; only whether empDT comes back non-null decides
                // if the picker is filled.
                objReport.m_lngGetChargeEmpList(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out empDT);
            }
            catch (System.Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText normalLog = new jalmeDor.Pub.Utility.clsLogText();
                normalLog.LogError("连接中间件clsReport_Svc)操作异常，" + e.Message);
            }
            finally
            {
                if (objReport != null)
                {
                    // This only drops the local reference; nothing is disposed here.
                    objReport = null;
                }
            }

            // If the service call threw before empDT was set, the employee picker gets no table
            // and the form keeps whatever it shows.
            if (empDT != null)
            {
                // Columns are renamed to display headers before the table goes to the picker, so
                // the picker shows these names, not the database column names.
                empDT.Columns["EMPNO_CHR"].ColumnName = "工号";
                empDT.Columns["LASTNAME_VCHR"].ColumnName = "收费员姓名";
                empDT.Columns["PYCODE_CHR"].ColumnName = "拼音码";
                empDT.Columns["OPEREMP_CHR"].ColumnName = "员工ID";
                this.m_objViewer.m_ctfChargeEmp.m_GetDataTable = empDT;
            }

            // The monthly report hides the pay-type and employee filters and shows panel3 with the
            // make-date picker instead. The combo is still filled above, so the query methods
            // still read its selection.
            if (this.m_enmGovReportType == EnmGovReprotType_SELBEZO.GFGZSYJ)
            {
                this.m_objViewer.lblGfType.Visible = false;
                this.m_objViewer.m_cboGovList.Visible = false;
                this.m_objViewer.lblChargeEmp.Visible = false;
                this.m_objViewer.m_ctfChargeEmp.Visible = false;
                this.m_objViewer.panel3.Visible = true;
                // This seeds the make date. m_mthGetGovstatReport_GFGZSYJ resets it to the current
                // time on every query.
                this.m_objViewer.m_dtpMakeDate.Value = DateTime.Now;
            }

            // Must run last: it reads both m_enmGovReportType and m_strHjalririaName, which are
            // set above.
            this.m_mthInitDwc(this.m_objViewer.m_dwcView);
        }

        private void m_mthSetReportType(string p_strReportType)
        {
            // Unknown codes fall to default along with "1". For example "5", or a null string,
            // gives GFBP.
            switch (p_strReportType)
            {
                case "1":
                default:
                    this.m_enmGovReportType = EnmGovReprotType_SELBEZO.GFBP;
                    break;
                case "2":
                    this.m_enmGovReportType = EnmGovReprotType_SELBEZO.GFJZHZ;
                    break;
                case "3":
                    this.m_enmGovReportType = EnmGovReprotType_SELBEZO.GFGZSYJ;
                    break;
            }
        }

        private string m_strGetTitle()
        {
            string strTitle = string.Empty;
            switch (this.m_enmGovReportType)
            {
                case EnmGovReprotType_SELBEZO.GFBP:
                default:
                    strTitle = "公费报盘报表";
                    break;
                case EnmGovReprotType_SELBEZO.GFJZHZ:
                    strTitle = "公费记账汇总表";
                    break;
                case EnmGovReprotType_SELBEZO.GFGZSYJ:
                    // This title leaves out the hjalriria name because the monthly report prints
                    // the name in its own t_hjalriria field.
                    strTitle = "广州市公费医疗挂钩医疗机构医疗费用月结算申报表";
                    break;
            }
            return strTitle;
        }

        private void m_mthInitDwc(DataWindowControl p_dwcView)
        {
            // The library list is set before DataWindowObject so the object name can be found in
            // the opd.charge libraries.
            p_dwcView.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");

            switch (this.m_enmGovReportType)
            {
                case EnmGovReprotType_SELBEZO.GFBP:
                default:
                    p_dwcView.DataWindowObject = "d_op_govstatreport_selbezo";
                    // The title is changed after DataWindowObject is assigned, because loading the
                    // object replaces the layout and its t_title text.
                    p_dwcView.Modify("t_title.text = '" + this.m_strHjalririaName + this.m_strGetTitle() + "'");
                    break;
                case EnmGovReprotType_SELBEZO.GFJZHZ:
                    p_dwcView.DataWindowObject = "d_op_govcollect_selbezo";
                    p_dwcView.Modify("t_title.text = '" + this.m_strHjalririaName + this.m_strGetTitle() + "'");
                    break;
                case EnmGovReprotType_SELBEZO.GFGZSYJ:
                    p_dwcView.DataWindowObject = "d_op_govmonthreport_selbezo";
                    // Unlike the other two reports, the hjalriria name is not prefixed here; see
                    // m_strGetTitle.
                    p_dwcView.Modify("t_title.text = '" + this.m_strGetTitle() + "'");
                    break;
            }
        }

        internal void m_mthStatReport()
        {
            // The progress bar is shown before the query so the user sees the wait message during
            // the service call.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("公费记账报表", "正在查询数据，请稍候...");

            // Pumps pending window messages so the progress bar paints before the blocking query
            // starts on this thread.
            System.Windows.Forms.Application.DoEvents();

            try
            {
                DataWindowControl dwcView = this.m_objViewer.m_dwcView;

                switch (this.m_enmGovReportType)
                {
                    case EnmGovReprotType_SELBEZO.GFBP:
                    default:
                        this.m_mthGetGovstatReport_GFBP(dwcView);
                        break;
                    case EnmGovReprotType_SELBEZO.GFJZHZ:
                        this.m_mthGetGovstatReport_GFJZHZ(dwcView);
                        break;
                    case EnmGovReprotType_SELBEZO.GFGZSYJ:
                        this.m_mthGetGovstatReport_GFGZSYJ(dwcView);
                        break;
                }
            }
            finally
            {
                // In finally so the progress bar is hidden even when a query method throws. Each
                // query method also catches its own errors and shows a message box.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();                
            }
        }

        private void m_mthGetGovstatReport_GFBP(DataWindowControl p_dwcView)
        {
            try
            {
                // Both ends of the range come straight from the form. Their order is not checked
                // here; they are sent to the service as they are.
                DateTime dtRq1 = this.m_objViewer.dteRq1.Value;
                DateTime dtRq2 = this.m_objViewer.dteRq2.Value;

                // A 24-hour "yyyy-MM-dd HH:mm:ss" string is what the service receives for both
                // ends of the range.
                string strRq1 = dtRq1.ToString("yyyy-MM-dd HH:mm:ss");
                string strRq2 = dtRq2.ToString("yyyy-MM-dd HH:mm:ss");

                string[] strPaytypeidArr = null;
                string strEmpNo = null;
                // Index 0 stands for the whole id list. Index -1 (empty combo) matches neither
                // branch, so the array stays null.
                if (this.m_objViewer.m_cboGovList.SelectedIndex == 0)
                {
                    strPaytypeidArr = this.m_strGfTypeArr;
                }
                else if (this.m_objViewer.m_cboGovList.SelectedIndex > 0)
                {
                    if (this.m_objViewer.m_cboGovList.Tag != null)
                    {
                        System.Data.DataTable dtGfType = this.m_objViewer.m_cboGovList.Tag as System.Data.DataTable;
                        // For example, with three combo items, choosing index 2 sends a
                        // one-element array holding row 2's paytypeid_chr from the Tag table.
                        strPaytypeidArr = new string[] { dtGfType.Rows[this.m_objViewer.m_cboGovList.SelectedIndex]["paytypeid_chr"].ToString() };
                    }
                }
                // The employee filter comes from the picker's Tag; when no employee is chosen it
                // stays null and is sent as null.
                if (this.m_objViewer.m_ctfChargeEmp.Tag != null)
                {
                    strEmpNo = this.m_objViewer.m_ctfChargeEmp.Tag.ToString();
                }

                // The heading shows both range ends joined by "至", in the same format as sent to
                // the service.
                p_dwcView.Modify("t_date.text='" + dtRq1.ToString("yyyy-MM-dd HH:mm:ss") + "至" + dtRq2.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                DataTable dt = null;
                long lngRes = 0;

                jalmeDor.Base.Gui.Inf_clsReport_Svc objReport = null;

                try
                {
                    objReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                    // Returns a result code; rows are filled only when it is positive and dt has
                    // rows.
                    lngRes = objReport.m_lngGetGovstatReport_GFBP(this.m_strRptId, strRq1, strRq2, strPaytypeidArr,strEmpNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (System.Exception e)
                {
                    jalmeDor.Pub.Utility.clsLogText normalLog = new jalmeDor.Pub.Utility.clsLogText();
                    normalLog.LogError("连接中间件clsReport_Svc)操作异常，" + e.Message);
                    // After this message the method goes on with lngRes 0, so the grid below is
                    // reset and left empty instead of keeping old rows.
                    System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + e.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    if (objReport != null)
                    {
                        objReport = null;
                    }
                }

                // The grid is reset before any returned rows are filled in.
                p_dwcView.Reset();
                // All three checks are needed: a positive code with a null or empty table, or rows
                // with a failed code, both leave the grid empty.
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // Redraw stays off while many cells are set one by one; SetRedrawOn after the
                    // loop turns it back on.
                    p_dwcView.SetRedrawOff();

                    for (int i = 0, j = dt.Rows.Count; i < j; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        // In DataWindow, InsertRow(0) appends after the last row, so grid rows
                        // keep the order of dt.
                        int iRow = p_dwcView.InsertRow(0);

                        // The row number is 1-based and taken from the loop index, so the third
                        // row of dt shows "3".
                        p_dwcView.SetItemString(iRow, "rowno", System.Convert.ToString(i + 1));
                        p_dwcView.SetItemString(iRow, "operdate", dr["operdate"].ToString().Trim());
                        p_dwcView.SetItemString(iRow, "patientname", dr["patientname"].ToString().Trim());
                        p_dwcView.SetItemString(iRow, "govcard", dr["govcard"].ToString().Trim());
                        p_dwcView.SetItemString(iRow, "govtype", dr["govtype"].ToString().Trim());
                        p_dwcView.SetItemString(iRow, "diag", dr["diag"].ToString().Trim());
                        decimal dy = 0M;
                        // When the text is not a number, for example an empty string from a
                        // DBNull, TryParse sets dy to 0, so the cell shows 0 and nothing throws.
                        // dy is reused for every money column in this way.
                        decimal.TryParse(dr["zyf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "zyf", dy);
                        decimal.TryParse(dr["xyf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "xyf", dy);
                        decimal.TryParse(dr["zcf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "zcf", dy);
                        decimal.TryParse(dr["jcf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "jcf", dy);
                        decimal.TryParse(dr["zlf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "zlf", dy);
                        decimal.TryParse(dr["hyf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "hyf", dy);
                        decimal.TryParse(dr["gjf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gjf", dy);
                        decimal.TryParse(dr["spzlyf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "spzlyf", dy);
                        decimal.TryParse(dr["ssf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "ssf", dy);
                        decimal.TryParse(dr["sxf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "sxf", dy);
                        decimal.TryParse(dr["cwf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "cwf", dy);
                        decimal.TryParse(dr["jz"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "jz", dy);

                        // For the BELRAVEL enum value the rate column always shows "20%", whatever
                        // gfzfbl the service returned; the gfzf amount below is still taken from
                        // the data.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.BELRAVEL) // 要求写死gfzfbl为20%
                        {
                            p_dwcView.SetItemString(iRow, "gfzfbl", "20%");
                        }
                        else
                        {
                            p_dwcView.SetItemString(iRow, "gfzfbl", dr["gfzfbl"].ToString().Trim());
                        }

                        decimal.TryParse(dr["gfzf"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gfzf", dy);
                        decimal.TryParse(dr["gfjz"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gfjz", dy);
                        decimal.TryParse(dr["ypcbje"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "ypcbje", dy);
                        decimal.TryParse(dr["zfje"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "zfje", dy);
                        decimal.TryParse(dr["ylfzje"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "ylfzje", dy);
                    }
                }
                // Group totals are computed again after all rows are in place, and also when the
                // grid is empty.
                p_dwcView.CalculateGroups();
                p_dwcView.SetRedrawOn();
                //设置DWView只读
                p_dwcView.Modify("DataWindow.ReadOnly=Yes");
                // Refresh redraws the grid with the new rows, totals and read-only state.
                p_dwcView.Refresh();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + ex.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }


        }

        private void m_mthGetGovstatReport_GFJZHZ(DataWindowControl p_dwcView)
        {
            try
            {
                DateTime dtRq1 = this.m_objViewer.dteRq1.Value;
                DateTime dtRq2 = this.m_objViewer.dteRq2.Value;

                string strRq1 = dtRq1.ToString("yyyy-MM-dd HH:mm:ss");
                string strRq2 = dtRq2.ToString("yyyy-MM-dd HH:mm:ss");

                string[] strPaytypeidArr = null;
                string strGfType = string.Empty;
                string strEmpNo = null;
                // The same pay-type selection rule as in the GFBP query: index 0 sends the whole
                // id list, a higher index sends the one id from the Tag table, and -1 sends null.
                if (this.m_objViewer.m_cboGovList.SelectedIndex == 0)
                {
                    strPaytypeidArr = this.m_strGfTypeArr;
                }
                else if (this.m_objViewer.m_cboGovList.SelectedIndex > 0)
                {
                    if (this.m_objViewer.m_cboGovList.Tag != null)
                    {
                        System.Data.DataTable dtGfType = this.m_objViewer.m_cboGovList.Tag as System.Data.DataTable;
                        strPaytypeidArr = new string[] { dtGfType.Rows[this.m_objViewer.m_cboGovList.SelectedIndex]["paytypeid_chr"].ToString() };
                    }
                }
                // The heading shows the combo's text, so it names the selected pay type or is
                // empty when the combo has no items.
                strGfType = this.m_objViewer.m_cboGovList.Text;
                if (this.m_objViewer.m_ctfChargeEmp.Tag != null)
                {
                    strEmpNo = this.m_objViewer.m_ctfChargeEmp.Tag.ToString();
                }

                // This layout's date heading is t_chargedate, not t_date as in the GFBP layout.
                p_dwcView.Modify("t_chargedate.text='" + dtRq1.ToString("yyyy-MM-dd HH:mm:ss") + "至" + dtRq2.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                // t_unit is cleared each time, so no unit text from the layout design shows.
                p_dwcView.Modify("t_unit.text=''");
                p_dwcView.Modify("t_ybtype.text='" + strGfType + "'");
                // The print date is the current time in Chinese year-month-day form, not a date
                // from the query range.
                p_dwcView.Modify("t_printdate.text='" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
                p_dwcView.Modify("t_printemp.text='" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                DataTable dt = null;
                long lngRes = 0;

                jalmeDor.Base.Gui.Inf_clsReport_Svc objReport = null;               

                try
                {
                    objReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                    // Takes the same arguments as the GFBP call; only the service method and the
                    // shape of the returned rows differ.
                    lngRes = objReport.m_lngGetGovstatReport_GFJZHZ(this.m_strRptId, strRq1, strRq2, strPaytypeidArr, strEmpNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (System.Exception e)
                {
                    jalmeDor.Pub.Utility.clsLogText normalLog = new jalmeDor.Pub.Utility.clsLogText();
                    normalLog.LogError("连接中间件clsReport_Svc)操作异常，" + e.Message);
                    System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + e.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    if (objReport != null)
                    {
                        objReport = null;
                    }
                }

                // Reset runs whether or not the call succeeded, so a failed query shows an empty
                // grid rather than the previous one.
                p_dwcView.Reset();
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_dwcView.SetRedrawOff();

                    for (int i = 0, j = dt.Rows.Count; i < j; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        // Appends at the end as in the GFBP query, one grid row per returned item.
                        int iRow = p_dwcView.InsertRow(0);

                        p_dwcView.SetItemString(iRow, "itemname", dr["itemname"].ToString().Trim());
                        decimal dy = 0M;
                        // The five money columns parse the same way as in GFBP: text that is not a
                        // number becomes 0.
                        decimal.TryParse(dr["totalfee"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "totalfee", dy);
                        decimal.TryParse(dr["sbfee"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "sbfee", dy);
                        decimal.TryParse(dr["gffee"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gffee", dy);
                        decimal.TryParse(dr["gfjzfee"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gfjzfee", dy);
                        decimal.TryParse(dr["gfzffee"].ToString().Trim(), out dy);
                        p_dwcView.SetItemDecimal(iRow, "gfzffee", dy);
                    }
                }
                p_dwcView.CalculateGroups();
                p_dwcView.SetRedrawOn();
                //设置DWView只读
                p_dwcView.Modify("DataWindow.ReadOnly=Yes");
                p_dwcView.Refresh();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + ex.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void m_mthGetGovstatReport_GFGZSYJ(DataWindowControl p_dwcView)
        {
            try
            {
                // The make date is set to the current time on every query, so t_opdate below shows
                // the query time until m_mthModifyMakeDate changes it.
                m_objViewer.m_dtpMakeDate.Value = DateTime.Now;

                DateTime dtRq1 = this.m_objViewer.dteRq1.Value;
                DateTime dtRq2 = this.m_objViewer.dteRq2.Value;

                string strRq1 = dtRq1.ToString("yyyy-MM-dd HH:mm:ss");
                string strRq2 = dtRq2.ToString("yyyy-MM-dd HH:mm:ss");

                string[] strPaytypeidArr = null;
                string strGfType = string.Empty;
                string strEmpNo = null;
                if (this.m_objViewer.m_cboGovList.SelectedIndex == 0)
                {
                    strPaytypeidArr = this.m_strGfTypeArr;
                }
                else if (this.m_objViewer.m_cboGovList.SelectedIndex > 0)
                {
                    if (this.m_objViewer.m_cboGovList.Tag != null)
                    {
                        System.Data.DataTable dtGfType = this.m_objViewer.m_cboGovList.Tag as System.Data.DataTable;
                        strPaytypeidArr = new string[] { dtGfType.Rows[this.m_objViewer.m_cboGovList.SelectedIndex]["paytypeid_chr"].ToString() };
                    }
                }
                // Read for symmetry with the other queries; this method does not write strGfType
                // anywhere.
                strGfType = this.m_objViewer.m_cboGovList.Text;
                if (this.m_objViewer.m_ctfChargeEmp.Tag != null)
                {
                    strEmpNo = this.m_objViewer.m_ctfChargeEmp.Tag.ToString();
                }
                
                // The monthly form prints the hjalriria name in its own field, not in the title.
                p_dwcView.Modify("t_hjalriria.text='" + this.m_strHjalririaName + "'");
                // Only the month of the end date is shown. The start date limits the query but
                // does not appear in this heading.
                p_dwcView.Modify("t_date.text='申报结算月份" + dtRq2.ToString("yyyy年MM月") + "'");               
                
                DataTable dt = null;
                long lngRes = 0;

                jalmeDor.Base.Gui.Inf_clsReport_Svc objReport = null;

                try
                {
                    objReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                    // Unlike the other two calls, no report id is passed.
                    lngRes = objReport.m_lngGetGovstatReport_GFGZSYJ(strRq1, strRq2, strPaytypeidArr, strEmpNo, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (System.Exception e)
                {
                    jalmeDor.Pub.Utility.clsLogText normalLog = new jalmeDor.Pub.Utility.clsLogText();
                    normalLog.LogError("连接中间件clsReport_Svc)操作异常，" + e.Message);
                    System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + e.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    if (objReport != null)
                    {
                        objReport = null;
                    }
                }

                // This report has no grid rows: its figures go into text objects through Modify.
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // Only the first returned row is read; any further rows are ignored.
                    DataRow dr = dt.Rows[0];
                    decimal dy = 0M;
                    // Each value is written three times, to the plain, mintotal and total text
                    // objects. For example rc_mz "12" shows 12 in t_rc_mz, t_mintotal_rc_mz and
                    // t_total_rc_mz. Text that is not a number shows 0.
                    decimal.TryParse(dr["rc_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_rc_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_rc_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_rc_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["ylzfy_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_ylzfy_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_ylzfy_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_ylzfy_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["zfje_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_zfje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_zfje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_zfje_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["ypcbje_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_ypcbje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_ypcbje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_ypcbje_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["gfzfje_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_gfzfje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_gfzfje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_gfzfje_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["gfjzje_mz"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_gfjzje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_gfjzje_mz.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_gfjzje_mz.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["rc_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_rc_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_rc_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_rc_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["ts_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_ts_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_ts_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_ts_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["ylzfy_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_ylzfy_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_ylzfy_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_ylzfy_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["zfje_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_zfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_zfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_zfje_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["ypcbje_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_ypcbje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_ypcbje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_ypcbje_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["dwzfje_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_dwzfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_dwzfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_dwzfje_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["gfzfje_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_gfzfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_gfzfje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_gfzfje_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["gfjzje_zy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_gfjzje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_gfjzje_zy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_gfjzje_zy.text = '" + dy.ToString() + "'");
                    decimal.TryParse(dr["gfjzje_mzzy"].ToString().Trim(), out dy);
                    p_dwcView.Modify("t_gfjzje_mzzy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_mintotal_gfjzje_mzzy.text = '" + dy.ToString() + "'");
                    p_dwcView.Modify("t_total_gfjzje_mzzy.text = '" + dy.ToString() + "'");
                }
                else
                {
                    // The same fifteen field names as the branch above, so every text object it
                    // fills is blanked here.
                    string[] strFields = { "rc_mz", "ylzfy_mz", "zfje_mz", "ypcbje_mz", "gfzfje_mz", "gfjzje_mz", "rc_zy", "ts_zy", "ylzfy_zy", "zfje_zy", "ypcbje_zy", "dwzfje_zy", "gfzfje_zy", "gfjzje_zy", "gfjzje_mzzy" };
                    foreach (string strField in strFields)
                    {
                        // Blanking all three objects per field keeps figures from an earlier query
                        // from staying on the form after an empty or failed one.
                        p_dwcView.Modify("t_" + strField + ".text = ''");
                        p_dwcView.Modify("t_mintotal_" + strField + ".text = ''");
                        p_dwcView.Modify("t_total_" + strField + ".text = ''");
                    }
                }
               
                // The operator comes from the form's login info, the same way as the GFJZHZ print
                // employee.
                p_dwcView.Modify("t_opemp.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                // The same "yyyy年 MM月 dd日" format that m_mthModifyMakeDate uses, so either path
                // gives the same look.
                p_dwcView.Modify("t_opdate.text = '" + m_objViewer.m_dtpMakeDate.Value.ToString("yyyy年 MM月 dd日") + "'");
                // Reset clears data rows, and this layout holds none, so the text objects set
                // above keep their values. The redraw and group steps then run on the empty row
                // set.
                p_dwcView.Reset();
                p_dwcView.SetRedrawOff();
                p_dwcView.CalculateGroups();
                p_dwcView.SetRedrawOn();
                //设置DWView只读
                p_dwcView.Modify("DataWindow.ReadOnly=Yes");
                p_dwcView.Refresh();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("查找失败!失败信息：" + ex.Message + "'", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        internal void m_mthModifyMakeDate(DataWindowControl p_dwcView, DateTime p_dtMakeDate)
        {
            // An empty library list means m_mthInitDwc has not run yet, so there is no loaded
            // object to change.
            if (p_dwcView.LibraryList != string.Empty)
            {
                // Only the monthly layout has t_opdate, so for the other two report types the new
                // make date is ignored.
                if (p_dwcView.DataWindowObject == "d_op_govmonthreport_selbezo")
                {
                    p_dwcView.Modify("t_opdate.text = '" + p_dtMakeDate.ToString("yyyy年 MM月 dd日") + "'");
                }
            }
        }
    }
}
