/*
 * Loads pay-type, category and requesting-unit filter lists into its form and runs the
 * sample-receipt report into a DataWindow, with no hjalriria filter. Set_GUI_Apperance has to run
 * before the other two methods, since they read combos and the operator name from the stored form.
 * The query passes only the criteria object to the domain object. On a positive return with rows
 * it fills header text and hands the table over; otherwise it shows a message box.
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
    /// Same sample-receipt report as clsCtl_LISReportSampleReceive, but with no hjalriria filter;
    /// the query takes only the criteria object.
    /// </summary>
    public class clsCtl_LISReportSampleReceive_NotRealTime : clsController_Base
    {
        internal DataTable m_dtAppUnit;
        internal DataTable m_dtCheckCategory;
        internal DataTable m_dtPatintType;
        private clsDcl_LISReportSampleReveivc_NotRealTime m_objDomain;
        private frmLISReportSampleReceive_NotRealTime m_objViewer;
        internal string m_strHjalriRiaName;

        public clsCtl_LISReportSampleReceive_NotRealTime()
        {
            this.m_objDomain = new clsDcl_LISReportSampleReveivc_NotRealTime();
            this.m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        public void m_lngQuerySampleReceiveReport(DataWindowControl p_dw, clsReportSampleReceivce_VO p_objSampleReceivceVO)
        {
            DataTable p_dtResult = null;
            try
            {
                // Clearing before the domain call means an empty or failed query leaves the report
                // blank rather than showing the previous result.
                p_dw.SetRedrawOff();
                p_dw.Reset();
                // Success needs a positive return, a non-null table and at least one row; anything
                // else shows the no-data message.
                if (((this.m_objDomain.m_lngQuerySampleReceiveReport(p_objSampleReceivceVO, out p_dtResult) > 0L) && (p_dtResult != null)) && (p_dtResult.Rows.Count > 0))
                {
                    // The header dates come straight from the criteria object's strings; only the
                    // print date is formatted here, as yyyy-MM-dd.
                    p_dw.Modify("t_startdate.text='" + p_objSampleReceivceVO.m_strDataFrom + "'");
                    p_dw.Modify("t_enddate.text='" + p_objSampleReceivceVO.m_strDataTo + "'");
                    p_dw.Modify("operatorname.text='" + this.m_objViewer.m_strEmpName + "'");
                    p_dw.Modify("printdate.text='" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(new object[] { p_dtResult });
                }
                else
                {
                    MessageBox.Show("没有符合条件的数据", "标本核收报表统计提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                // Exceptions are shown and swallowed, and the finally block still restores redraw.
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
            // When the domain call returns zero or less, nothing is bound and no message is shown,
            // so the combos stay empty.
            if (this.m_objDomain.m_lngInitInfo(out this.m_dtPatintType, out this.m_dtCheckCategory, out this.m_dtAppUnit) > 0L)
            {
                DataRow row = null;
                // Each list gets an empty-id row at index 0, so choosing the first item passes an
                // empty id as the filter.
                row = this.m_dtPatintType.NewRow();
                row["paytypeid_chr"] = "";
                row["paytypename_vchr"] = "全部";
                this.m_dtPatintType.Rows.InsertAt(row, 0);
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
                // The requesting-unit table is handed over without an added row.
                this.m_objViewer.m_ctlAppUnit.m_mthInit(this.m_dtAppUnit);
            }
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmLISReportSampleReceive_NotRealTime)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
    }
}
