/*
 * Drives the workload report form that filters by check category. m_mthInit fills the category
 * combo with a leading 全部 row. m_mthQuery reads the date range and selected category, then passes
 * them to one of six report methods chosen by the current report type. Each report method turns
 * redraw off, clears the DataWindow, asks the domain object for a table, writes header texts and
 * loads the rows, and restores redraw in finally. m_objViewer is set only by Set_GUI_Apperance, so
 * that call must come first. m_strQueryMessage carries the outcome back: empty, the no-data text,
 * or an exception message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Rpt.Gui
{
    public class clsCtl_LISReport_NotRealTime : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Created in the constructor; every category and workload query is made through it.
        /// </summary>
        clsDcl_LISReport_NotRealTime m_objDomain = null;
        frmLISReport_NotRealTime m_objViewer = null;

        internal string m_strHjalriRiaName;
        internal string m_strMessageTitle = "系统提示";
        /// <summary>
        /// Filled by m_mthInit and bound to the combo, so the inserted 全部 row becomes the combo's
        /// first entry.
        /// </summary>
        private DataTable m_dtCategory;
        /// <summary>
        /// Cleared at the start of each m_mthQuery and read by the form afterwards to report no
        /// data or an error.
        /// </summary>
        internal string m_strQueryMessage;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // m_objViewer stays null until this cast runs; a form of any other type throws
            // InvalidCastException here.
            m_objViewer = (frmLISReport_NotRealTime)frmMDI_Child_Base_in;            
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        public clsCtl_LISReport_NotRealTime()
            : base()
        {
            m_objDomain = new clsDcl_LISReport_NotRealTime();
            m_strHjalriRiaName =
                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

        }
        #region 初始化

        internal void m_mthInit()
        {
            // Here a zero return counts as failure, as do a negative return and a null table. On
            // failure the message box shows and the combo is left unbound.
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) <= 0 || m_dtCategory == null)
            {
                MessageBox.Show("获取检验类别失败！", m_strMessageTitle,
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The 全部 row has an empty id; the report methods test that id with IsNullOrEmpty to
            // leave the category name off the subtitle.
            DataRow objrow_Temp = m_dtCategory.NewRow();
            objrow_Temp["check_category_id_chr"] = "";
            objrow_Temp["check_category_desc_vchr"] = "全部";
            m_dtCategory.Rows.InsertAt(objrow_Temp, 0);

            // Both members are assigned before DataSource, so binding picks up these columns at
            // once.
            m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
            m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;
        }
        #endregion //初始化

        #region 查询
        internal void m_mthQuery()
        {
            m_strQueryMessage = "";
            // The start becomes the picked day at 00:00:00, whatever time the picker holds.
            string strStartDate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            // The end is the picker's Text as displayed, so its form follows the control's display
            // format, and no time of day is appended to it.
            string strEndDat = m_objViewer.m_dtpOverDateTo.Text;
            // Convert.ToString turns a null SelectedValue into an empty string, the same as
            // choosing 全部.
            string strCatoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            string strCatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();
            try
            {
                // Every case passes the same five arguments; unlisted report types fall to default
                // and do nothing.
                switch (m_objViewer.m_objCurrentReportType.m_enuReportType)
                {
                    //按送检单位查询工作量
                    case enuLISReportType.enuWorkLoadByCommitorID:
                        m_mthQueryWorkLoadByCommitorID(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                    
                    //按送检医生查询工作量
                    case enuLISReportType.enuWorkLoadByAppDoctor:
                        m_mthQueryWorkLoadByAppDoctor(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                    
                    //按送检科室查询工作量
                    case enuLISReportType.enuWorkLoadByAppDept:
                        m_mthQueryWorkLoadByAppDept(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                    
                    //按设备查询工作量
                    case enuLISReportType.enuWorkLoadByDevice:
                        m_mthQueryWorkLoadByDevice(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                    
                    //按结果查询工作量
                    case enuLISReportType.enuWorkLoadByCheckResult:
                        m_mthQueryWorkLoadByCheckResult(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                    
                    //按检验项目查询工作量
                    case enuLISReportType.enuWorkLoadByCheckItem:
                        m_mthQueryWorkLoadByCheckItem(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;                 
                    //其他
                    default:
                        break;
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }

        }
        #endregion //查询

        #region 查询报表
        /// <summary>
        /// Clears the DataWindow first, so when the query fails or returns no rows the form shows
        /// an empty report together with the no-data message.
        /// </summary>
        internal void m_mthQueryWorkLoadByAppDoctor(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {

            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                // The domain result must be positive and the table non-null with at least one row.
                // && stops at the first failed test, so the row count is never read on a null
                // table.
                if (m_objDomain.m_lngQueryWorkLoadByAppDoctor(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0 && dtResult != null
                     && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    // Example: report name R with category C gives the subtitle R(C); with 全部
                    // selected the subtitle is just R.
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    // Each Modify sets a header text object in the DataWindow by name, with the
                    // value placed inside single quotes in the expression.
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    // The print date is the current date at query time, not a date from the
                    // report's range.
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    // Loads the rows of dtResult into the DataWindow once the headers are set.
                    p_dw.Retrieve(dtResult);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                // Exceptions are kept as text and not rethrown, so nothing from here reaches
                // m_mthQuery's own catch.
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                // In finally, so redraw comes back on even after an exception; Refresh then
                // repaints whatever was loaded.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }

        /// <summary>
        /// Same steps as m_mthQueryWorkLoadByAppDoctor, calling the device query instead.
        /// </summary>
        internal void m_mthQueryWorkLoadByDevice(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                if (m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtResult);

                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        /// <summary>
        /// Same steps as m_mthQueryWorkLoadByAppDoctor, using the check result query.
        /// </summary>
        internal void m_mthQueryWorkLoadByCheckResult(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                if (m_objDomain.m_lngQueryWorkLoadByCheckResult(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtResult);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        /// <summary>
        /// Same steps as m_mthQueryWorkLoadByAppDoctor, using the check item query.
        /// </summary>
        internal void m_mthQueryWorkLoadByCheckItem(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                if (m_objDomain.m_lngQueryWorkLoadByCheckItem(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtResult);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        /// <summary>
        /// Same steps as m_mthQueryWorkLoadByAppDoctor, using the commitor query.
        /// </summary>
        internal void m_mthQueryWorkLoadByCommitorID(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                if (m_objDomain.m_lngQueryWorkLoadByCommitorID(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtResult);

                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        /// <summary>
        /// Same steps as m_mthQueryWorkLoadByAppDoctor, using the application department query.
        /// </summary>
        internal void m_mthQueryWorkLoadByAppDept(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                if (m_objDomain.m_lngQueryWorkLoadByAppDept(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle = strSubTitle + "(" + strCatoryName + ")";
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");
                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    p_dw.Retrieve(dtResult);
                }
                else
                {
                    m_strQueryMessage = "没有符合条件的数据！";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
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
