/*
 * Fills a lab workload report grouped by instrument. Set_GUI_Apperance has to run before m_mthInit
 * and m_mthQuery, because both reach the form only through the viewer reference it stores.
 * m_mthInit loads the check categories, puts a "全部" row at the top and binds them to the category
 * combo. m_mthQuery turns the two date pickers into a whole-day range and, only for the device
 * report type, hands that range and the chosen category to m_mthQueryWorkLoadByDevice. Errors and
 * the no-data notice are left in m_strQueryMessage instead of being shown here.
 */
using System;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using System.Data;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 检验报表查询控件－按开单科室统计无实时差
    /// </summary>
    public class clsCtl_LISReport_ByAppUnit_NotRealTime : clsController_Base
    {

        /// <summary>
        /// Domain object created in the constructor; it supplies the category list and the report
        /// rows.
        /// </summary>
        private clsDcl_LISReport_ByAppUnit_NotRealTime m_objDomain;
        /// <summary>
        /// Null until Set_GUI_Apperance assigns it.
        /// </summary>
        private frmLISReport_ByAppUnit_NotRealTime m_objViewer;

        #region 公共变量声明段区;


        /// <summary>
        /// Copied from the global hjalriria record when the controller is built.
        /// </summary>
        internal string m_strHjalriRiaName;

        /// <summary>
        /// Category table from the domain; m_mthInit inserts the "全部" row at index 0 and binds the
        /// table to the combo.
        /// </summary>
        private DataTable m_dtCategory;

        internal string m_strMessageTitle = "系统提示";

        /// <summary>
        /// Outcome of the last query: "" after a successful fill, otherwise the no-data notice or
        /// an exception message.
        /// </summary>
        internal string m_strQueryMessage;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, before the base class
            // sees the form.
            m_objViewer = (frmLISReport_ByAppUnit_NotRealTime)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 构造函数
        public clsCtl_LISReport_ByAppUnit_NotRealTime()
        {
            m_objDomain = new clsDcl_LISReport_ByAppUnit_NotRealTime();

            // This dereferences the global hjalriria record, so that record has to exist before
            // the controller is created.
            m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region 初始化

        internal void m_mthInit()
        {
            // On failure the message box is the only result, and the category combo stays unbound.
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) <= 0 || m_dtCategory == null)
            {
                MessageBox.Show("获取检验类别失败！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The "全部" row sits first, so it is the initial choice; its empty id means no category
            // filter and no subtitle suffix.
            DataRow drCategory = m_dtCategory.NewRow();
            drCategory["check_category_id_chr"] = "";
            drCategory["check_category_desc_vchr"] = "全部";
            m_dtCategory.Rows.InsertAt(drCategory, 0);

            m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
            m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;
        }
        #endregion

        #region 查询

        internal void m_mthQuery()
        {
            m_strQueryMessage = "";


            // Only the day is kept: the start becomes that day at 00:00:00 and the end its day at
            // 23:59:59, so both end days are covered in full.
            string strStartDate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDate = m_objViewer.m_dtpOverDateTo.Value.ToString("yyyy-MM-dd 23:59:59");
            // SelectedValue is null if initialization aborted; that gives an empty id, as for
            // "全部".
            string strCheckCategoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            // The visible text is used only for the report subtitle.
            string strCatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();


            // A report type other than the device report does nothing and leaves the message
            // empty.
            try
            {
                //仪器统计
                if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByDevice)
                {
                    m_mthQueryWorkLoadByDevice(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strEndDate);
                }
            }
            catch (Exception ex)
            {
                m_strQueryMessage = ex.Message;
            }
        }

        /// <summary>
        /// 按仪器统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByDevice(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strEndDat)
        {
            try
            {
                // Redraw stays off while the DataWindow is cleared and filled; the finally block
                // turns it back on and refreshes, even after an exception.
                p_dw.SetRedrawOff();
                // Reset drops the previous rows, so a query without data leaves the window empty.
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                // A report is drawn only for a positive code and at least one row; a zero or
                // negative code and an empty table both lead to the same no-data message.
                if (m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    // Example: with a category chosen the subtitle is the report name followed by
                    // "(category name)"; with "全部" it is the bare report name.
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {

                        strSubTitle += "(" + strCatoryName + ")";
                    }
                    // Each header value is set through a Modify expression that puts it between
                    // single quotes.
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    // The print date is the current day, independent of the queried range.
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtbDetailInfo);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }

            }
            catch (Exception ex)
            {
                m_strQueryMessage = ex.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        #endregion
    }
}
