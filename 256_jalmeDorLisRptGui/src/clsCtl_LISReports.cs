/*
 * Drives a report screen offering seven workload report kinds, each filtered by category, date
 * range and hjalriria. Set_GUI_Apperance stores the form and must run before m_mthInit or
 * m_mthQuery, which read its combos, date pickers, DataWindow and current report type. m_mthQuery
 * reads the shared inputs once, clears m_strQueryMessage and dispatches on the report type to one
 * of seven handlers, each repeating the same steps with its own domain call. Problems from a query
 * are stored as text in m_strQueryMessage rather than shown; only a failed category load in
 * m_mthInit shows a message box.
 */
namespace jalmeDor.Lis.Rpt.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Lis.ValueObject;
    using Sybase.DataWindow;
    using System;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Controller for the workload report screen. It fills the category and hjalriria filters, then
    /// routes a query to one of seven report kinds by the selected report type.
    /// </summary>
    internal class clsCtl_LISReports : clsController_Base
    {
        /// <summary>
        /// Category list with an added empty-id row at index 0; it is the data source of
        /// m_cboStaticCatory.
        /// </summary>
        private DataTable m_dtCategory;
        internal DataTable m_dtHjalririaInfo;
        private clsDcl_LISReports m_objDomain;
        private frmLISReports m_objViewer;
        internal string m_strHjalriRiaName;
        /// <summary>
        /// Caption of the message box that m_mthInit shows.
        /// </summary>
        internal string m_strMessageTitle = "系统提示";
        /// <summary>
        /// After a query this holds the no-data text or an exception message; m_mthQuery clears it
        /// at the start of each run.
        /// </summary>
        internal string m_strQueryMessage;

        public clsCtl_LISReports()
        {
            this.m_objDomain = new clsDcl_LISReports();
            this.m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// Loads the filter lists. A failed category load shows a message and also skips the
        /// hjalriria list, leaving that combo unbound.
        /// </summary>
        internal void m_mthInit()
        {
            // A non-positive return and a null table both count as failure.
            if ((this.m_objDomain.m_lngGetLISCheck_Category(out this.m_dtCategory) <= 0L) || (this.m_dtCategory == null))
            {
                MessageBox.Show("获取检验类别失败！", this.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The empty-id row at index 0 lets the first choice mean every category. The
                // handlers treat an empty id as no category and leave the name out of the
                // subtitle.
                DataRow row = this.m_dtCategory.NewRow();
                row["check_category_id_chr"] = "";
                row["check_category_desc_vchr"] = "全部";
                this.m_dtCategory.Rows.InsertAt(row, 0);
                this.m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
                this.m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
                this.m_objViewer.m_cboStaticCatory.DataSource = this.m_dtCategory;
                // The return value is not checked; only a null table skips binding. An unbound
                // combo later yields a null hjalriria filter.
                this.m_objDomain.m_lngGetHjalririaName(out this.m_dtHjalririaInfo);
                if (this.m_dtHjalririaInfo != null)
                {
                    row = this.m_dtHjalririaInfo.NewRow();
                    row["hjalririaid_chr"] = "";
                    row["hjalriria_name_chr"] = "全部";
                    this.m_dtHjalririaInfo.Rows.InsertAt(row, 0);
                    this.m_objViewer.m_cboHjalriria.DisplayMember = "hjalriria_name_chr";
                    this.m_objViewer.m_cboHjalriria.ValueMember = "hjalririaid_chr";
                    this.m_objViewer.m_cboHjalriria.DataSource = this.m_dtHjalririaInfo;
                }
            }
        }

        internal void m_mthQuery()
        {
            this.m_strQueryMessage = "";
            // The start is the picker's date with the time set to midnight, in yyyy-MM-dd 00:00:00
            // form. The end is the picker's text as displayed, so its format follows the picker's
            // own settings.
            string p_strStartDat = this.m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string p_strEndDat = this.m_objViewer.m_dtpOverDateTo.Text;
            // Read outside the try. An unbound category combo gives an empty id, as for "全部".
            string strCatoryID = Convert.ToString(this.m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            // The category's display text is passed along only for the subtitle.
            string text = this.m_objViewer.m_cboStaticCatory.Text.Trim();
            try
            {
                // A report type outside the seven cases does nothing: the DataWindow is untouched
                // and m_strQueryMessage stays empty, just as after a success.
                switch (this.m_objViewer.m_objCurrentReportType.m_enuReportType)
                {
                    case enuLISReportType.enuWorkLoadByCommitorID:
                        this.m_mthQueryWorkLoadByCommitorID(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWorkLoadByAppDoctor:
                        this.m_mthQueryWorkLoadByAppDoctor(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWorkLoadByAppDept:
                        this.m_mthQueryWorkLoadByAppDept(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWorkLoadByDevice:
                        this.m_mthQueryWorkLoadByDevice(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWorkLoadByCheckResult:
                        this.m_mthQueryWorkLoadByCheckResult(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWorkLoadByCheckItem:
                        this.m_mthQueryWorkLoadByCheckItem(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;

                    case enuLISReportType.enuWOrkLoadBySampleInfo:
                        this.m_mthQueryWorkLoadBySampleInfo(this.m_objViewer.m_dwControl, strCatoryID, text, p_strStartDat, p_strEndDat);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Each handler catches its own exceptions, so this catch sees only failures in the
                // switch itself, such as reading the current report type.
                this.m_strQueryMessage = exception.Message;
            }
        }

        /// <summary>
        /// Workload by requesting department. It clears the DataWindow and queries with the
        /// category id, both dates and the selected hjalriria id. When rows come back, it sets the
        /// header texts and hands over the table. The six handlers below follow the same steps with
        /// their own domain call.
        /// </summary>
        internal void m_mthQueryWorkLoadByAppDept(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                // A null SelectedValue from an unbound combo is passed on as null, while the
                // empty-id row passes an empty string.
                string p_strHjalriria = null;
                // If the hjalriria combo was never bound, the hjalriria filter is passed as null.
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // Success needs a positive return, a non-null table and at least one row.
                // Otherwise only the no-data text is stored, and the DataWindow stays blank from
                // the Reset above.
                if (((this.m_objDomain.m_lngQueryWorkLoadByAppDept(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    // The subtitle is the current report name, with the category name in brackets
                    // when a category id is set. For report name N and category C it becomes N(C);
                    // with the empty-id row chosen it stays N.
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    // The header shows the same date strings that went to the query, so the start
                    // keeps its 00:00:00 time.
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");
                    // The operator name comes from the form's login info.
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    // The text is only stored; nothing in this class shows it.
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                // Runs on every path, success, no data or exception, so redraw is restored each
                // time.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by requesting doctor; same steps as the department handler, with its own domain
        /// call.
        /// </summary>
        internal void m_mthQueryWorkLoadByAppDoctor(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (((this.m_objDomain.m_lngQueryWorkLoadByAppDoctor(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by check item; same steps with its own domain call.
        /// </summary>
        internal void m_mthQueryWorkLoadByCheckItem(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (((this.m_objDomain.m_lngQueryWorkLoadByCheckItem(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by check result; same steps with its own domain call.
        /// </summary>
        internal void m_mthQueryWorkLoadByCheckResult(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (((this.m_objDomain.m_lngQueryWorkLoadByCheckResult(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by committer id; same steps with its own domain call.
        /// </summary>
        internal void m_mthQueryWorkLoadByCommitorID(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (((this.m_objDomain.m_lngQueryWorkLoadByCommitorID(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by device; same steps with its own domain call.
        /// </summary>
        internal void m_mthQueryWorkLoadByDevice(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // An empty category id here means all categories; it reaches the domain call as an
                // empty string, not null.
                if (((this.m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Workload by sample info. Unlike the other six handlers, it rewrites the start date
        /// before setting the header.
        /// </summary>
        internal void m_mthQueryWorkLoadBySampleInfo(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable p_dtResult = null;
                string p_strHjalriria = null;
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (((this.m_objDomain.m_lngQueryWorkLoadBySampleInfo(p_strCatoryID, p_strStartDat, p_strEndDat, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    string str = this.m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        str = str + "(" + strCatoryName + ")";
                    }
                    // The query above already used the midnight form. The header instead shows the
                    // start as plain yyyy-MM-dd from the picker, while the end keeps the picker's
                    // text.
                    p_strStartDat = this.m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd");
                    p_dw.Modify("t_subTitle.text = '" + str + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    this.m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception exception)
            {
                this.m_strQueryMessage = exception.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast requires a frmLISReports; any other form type throws InvalidCastException.
            this.m_objViewer = (frmLISReports)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
    }
}
