/*
 * Fills a lab workload report grouped by instrument on frmLISRepots_HY. Set_GUI_Apperance must run
 * first, since the other methods reach the form only through the viewer it stores. m_mthInit binds
 * the check categories, with a "全部" row added at the top, to the category combo. m_mthQuery builds
 * the date range and, only for the 类别_仪器 report type, hands it with the chosen category to
 * m_mthQueryWorkLoadByDevice. That method redraws the DataWindow from the domain rows and returns
 * the domain's code, while errors and the no-data notice go to m_strQueryMessage.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Rpt.Gui
{
    internal class clsCtl_LISReport_HY : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance assigns it.
        /// </summary>
        private frmLISRepots_HY m_objViewer;
        /// <summary>
        /// Created in the constructor; it supplies the categories and the instrument report rows.
        /// </summary>
        private clsDcl_LISReports_HY m_objDomain;

        #region 公共变量声明段区;


        /// <summary>
        /// Copied from the global hjalriria record at construction.
        /// </summary>
        internal string m_strHjalriRiaName;

        /// <summary>
        /// Category table; it holds the extra "全部" row at index 0 once m_mthInit succeeds.
        /// </summary>
        private DataTable m_dtCategory;

        internal string m_strMessageTitle = "系统提示";

        /// <summary>
        /// "" after a successful fill, otherwise the no-data notice or an exception message;
        /// m_mthQuery clears it first.
        /// </summary>
        internal string m_strQueryMessage;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type.
            m_objViewer = (frmLISRepots_HY)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 构造函数
        public clsCtl_LISReport_HY()
        {
            m_objDomain = new clsDcl_LISReports_HY();

            // The global hjalriria record is dereferenced here, so it must exist before
            // construction.
            m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region 初始化

        public void m_mthInit()
        {
            // Only a negative code or a null table stops here; a zero code with a table still gets
            // the "全部" row and is bound.
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) < 0 || m_dtCategory == null)
            {
                MessageBox.Show("获取类别失败", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The empty id of "全部" later means no category filter and no subtitle suffix.
            DataRow drCategory = m_dtCategory.NewRow();
            drCategory["check_category_id_chr"] = "";
            drCategory["check_category_desc_vchr"] = "全部";
            m_dtCategory.Rows.InsertAt(drCategory, 0);

            m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
            m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;
        }
        #endregion

        #region 查询

        public void m_mthQuery()
        {
            m_strQueryMessage = "";


            // Any time on the start picker is replaced by 00:00:00.
            string strStartDate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            // The end date is the picker's display text as it stands, in whatever format the
            // picker shows, with no time added; it goes unchanged to the domain and the header.
            string strEndDate = m_objViewer.m_dtpOverDateTo.Text;
            // SelectedValue is null when initialization aborted; that gives an empty id, as for
            // "全部".
            string strCheckCategoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            // The display text is used only for the subtitle.
            string strCatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();


            // Any other report type does nothing and leaves the message empty.
            try
            {
                //仪器
                if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.类别_仪器)
                {
                    // The returned code is not used here; only m_strQueryMessage tells the caller
                    // how the query went.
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
        /// <param name="p_strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        public long m_mthQueryWorkLoadByDevice(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string p_strCatoryName,
            string p_strStartDat, string p_strEndDat)
        {
            // Stays 0 if an exception is thrown before the domain call returns.
            long lngRes = 0;
            try
            {
                // Redraw is off while the window is cleared and filled; the finally block restores
                // it on every path.
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                lngRes = m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, out dtbDetailInfo);
                // A positive code with a null or empty table still falls to the no-data branch.
                if (lngRes > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    // Example: category chosen gives report name plus "(category name)"; "全部"
                    // gives the bare report name.
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle += "(" + p_strCatoryName + ")";
                    }
                    // Header values are placed between single quotes inside Modify expressions.
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    // The print date is today, not part of the queried range.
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

            // Returns the domain's code even when the no-data message was set, so a positive
            // result does not prove rows were shown.
            return lngRes;
        }
        #endregion
    }
}
