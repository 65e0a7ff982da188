/*
 * Loads filter lists into the sample-receipt form and runs its report into a DataWindow.
 * Set_GUI_Apperance must run first: it stores the form that the other two methods read the combos
 * and the operator name from, and m_objViewer is null until then. m_mthInitInfo adds an empty-id
 * row at the top of each list it binds, so picking that row sends an empty filter rather than
 * none. m_lngQuerySampleReceiveReport passes the criteria object and the selected hjalriria id to
 * the domain object. It then writes header text into the report and hands over the result table,
 * or it shows a message box when nothing comes back or a call throws.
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
    /// Controller for the sample-receipt report. It fills the pay-type, category, requesting-unit
    /// and hjalriria filters and runs the report for a set of criteria.
    /// </summary>
    internal class clsCtl_LISReportSampleReceive : clsController_Base
    {
        /// <summary>
        /// Filled by m_mthInitInfo and handed unchanged to the requesting-unit control. Unlike the
        /// pay-type and category lists, it gets no added row here.
        /// </summary>
        internal DataTable m_dtAppUnit;
        internal DataTable m_dtCheckCategory;
        internal DataTable m_dtHjalririaInfo;
        /// <summary>
        /// Bound as the pay-type combo's data source after an empty-id row is inserted at index 0.
        /// </summary>
        internal DataTable m_dtPatintType;
        private clsDcl_LISReportSampleReceive m_objDomain;
        private frmLISRportSampleReceive m_objViewer;
        internal string m_strHjalriRiaName;

        public clsCtl_LISReportSampleReceive()
        {
            this.m_objDomain = new clsDcl_LISReportSampleReceive();
            this.m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        public void m_lngQuerySampleReceiveReport(DataWindowControl p_dw, clsReportSampleReceivce_VO p_objSampleReceivceVO)
        {
            DataTable p_dtResult = null;
            try
            {
                // Redraw is turned off and old rows are cleared before the domain call, so a
                // failed or empty query leaves the report blank. The finally block turns redraw
                // back on whatever happens.
                p_dw.SetRedrawOff();
                p_dw.Reset();
                string p_strHjalriria = null;
                // Stays null when the hjalriria combo was never bound.
                if (this.m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    p_strHjalriria = this.m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // All three checks must pass: a positive return, a non-null table and at least one
                // row. A positive return with zero rows still ends in the no-data message.
                if (((this.m_objDomain.m_lngQuerySampleReceiveReport(p_objSampleReceivceVO, p_strHjalriria, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    // Header texts are set through Modify before Retrieve. The dates are shown
                    // exactly as stored in the criteria object, and the print date is today in
                    // yyyy-MM-dd form.
                    p_dw.Modify("t_startdate.text='" + p_objSampleReceivceVO.m_strDataFrom + "'");
                    p_dw.Modify("t_enddate.text='" + p_objSampleReceivceVO.m_strDataTo + "'");
                    p_dw.Modify("operatorname.text='" + this.m_objViewer.m_strEmpName + "'");
                    p_dw.Modify("printdate.text='" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    // The result table is passed as the single retrieval argument.
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    MessageBox.Show("没有符合条件的数据", "标本核收报表统计提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Any exception, including one from a form that was never set, is shown in a
                // message box and not rethrown, so the caller gets no failure signal.
                MessageBox.Show(exception.Message, "标本核收报表统计提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        public void m_mthInitInfo()
        {
            // The three lists are bound only when the domain call succeeds. The hjalriria list
            // below is loaded either way.
            if (this.m_objDomain.m_lngInitInfo(out this.m_dtPatintType, out this.m_dtCheckCategory, out this.m_dtAppUnit) > 0L)
            {
                DataRow row = null;
                // The empty-id row sits at index 0, so it is the first item once the table is
                // bound. When it is picked, the combo returns an empty string, not null.
                row = this.m_dtPatintType.NewRow();
                row["paytypeid_chr"] = "";
                row["paytypename_vchr"] = "全部";
                this.m_dtPatintType.Rows.InsertAt(row, 0);
                // Display and value members are set before DataSource, so the binding uses the
                // right columns when it takes effect.
                this.m_objViewer.m_cboPatintType.ValueMember = "paytypeid_chr";
                this.m_objViewer.m_cboPatintType.DisplayMember = "paytypename_vchr";
                this.m_objViewer.m_cboPatintType.DataSource = this.m_dtPatintType;
                row = this.m_dtCheckCategory.NewRow();
                row["check_category_id_chr"] = "";
                row["check_category_desc_vchr"] = "全部";
                this.m_dtCheckCategory.Rows.InsertAt(row, 0);
                this.m_objViewer.m_cboCheckCategory.ValueMember = "check_category_id_chr";
                this.m_objViewer.m_cboCheckCategory.DisplayMember = "check_category_desc_vchr";
                this.m_objViewer.m_cboCheckCategory.DataSource = this.m_dtCheckCategory;
                this.m_objViewer.m_ctlAppUnit.m_mthInit(this.m_dtAppUnit);
            }
            // The return value is ignored and only a null table skips binding. In that case the
            // combo's SelectedValue stays null and queries pass a null hjalriria filter.
            this.m_objDomain.m_lngGetHjalririaName(out this.m_dtHjalririaInfo);
            if (this.m_dtHjalririaInfo != null)
            {
                DataRow row2 = this.m_dtHjalririaInfo.NewRow();
                row2["hjalririaid_chr"] = "";
                row2["hjalriria_name_chr"] = "全部";
                this.m_dtHjalririaInfo.Rows.InsertAt(row2, 0);
                this.m_objViewer.m_cboHjalriria.DisplayMember = "hjalriria_name_chr";
                this.m_objViewer.m_cboHjalriria.ValueMember = "hjalririaid_chr";
                this.m_objViewer.m_cboHjalriria.DataSource = this.m_dtHjalririaInfo;
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast requires a frmLISRportSampleReceive; any other form type throws
            // InvalidCastException.
            this.m_objViewer = (frmLISRportSampleReceive)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
    }
}
