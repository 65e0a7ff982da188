/*
 * Set_GUI_Apperance has to run first, since every other method reaches the form through the viewer
 * reference it stores. m_mthInit then binds the category, hjalriria and check item combos in that
 * order, each with a "全部" row added at the top of the table the domain returned. m_mthQuery reads
 * the dates, category and item once and passes them down, while each report method reads the
 * hjalriria combo itself at query time. Every report method follows one pattern: redraw off,
 * reset, query the domain, set the header texts, retrieve the rows, and redraw on again in a
 * finally block. Results, the no-data notice and errors all end up in m_strQueryMessage instead of
 * a dialog.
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
    /// Controller behind frmLISReport_OBDATIX. It fills the category, hjalriria and check item filters
    /// and sends the chosen report type to one of seven query methods, each of which fills the
    /// form's DataWindow.
    /// </summary>
    internal class clsCtl_LISReport_OBDATIX : clsController_Base
    {
        /// <summary>
        /// Created in the constructor; it supplies the three lookup tables and runs every report
        /// query.
        /// </summary>
        private clsDcl_LISReport_OBDATIX m_objDomain;
        /// <summary>
        /// Set only by Set_GUI_Apperance; before that call both m_mthInit and m_mthQuery throw when
        /// they touch the form.
        /// </summary>
        private frmLISReport_OBDATIX m_objViewer;

        #region 公共变量声明段区;


        /// <summary>
        /// Copied from the global hjalriria record when the controller is built.
        /// </summary>
        internal string m_strHjalriRiaName;

        /// <summary>
        /// Category lookup; m_mthInit inserts "全部" at index 0 and binds the table to
        /// m_cboStaticCatory.
        /// </summary>
        private DataTable m_dtCategory;
        /// <summary>
        /// Hjalriria lookup; it stays null when the domain returns no table, and then the hjalriria
        /// combo is never bound.
        /// </summary>
        internal DataTable m_dtHjalririaInfo;
        /// <summary>
        /// Check item lookup; its "全部" row uses the id "0", not an empty string.
        /// </summary>
        internal DataTable m_dtCheckItem;

        internal string m_strMessageTitle = "系统提示";

        /// <summary>
        /// "" after a successful fill, otherwise the no-data notice or an exception message;
        /// m_mthQuery clears it first, so an old message does not outlive a new query.
        /// </summary>
        internal string m_strQueryMessage;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException for any other form type, before the base class
            // sees the form.
            m_objViewer = (frmLISReport_OBDATIX)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion

        #region 构造函数
        public clsCtl_LISReport_OBDATIX()
        {
            m_objDomain = new clsDcl_LISReport_OBDATIX();

            // The global hjalriria record is dereferenced here, so it must exist before the
            // controller is constructed.
            m_strHjalriRiaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region 初始化

        internal void m_mthInit()
        {
            // A zero code counts as failure too. The early return also skips the hjalriria and item
            // setup, leaving all three combos unbound.
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) <= 0 || m_dtCategory == null)
            {
                MessageBox.Show("获取检验类别失败！", m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The "全部" row goes first, so it is the initial choice; its empty id means no category
            // filter and no subtitle suffix in the reports.
            DataRow drCategory = m_dtCategory.NewRow();
            drCategory["check_category_id_chr"] = "";
            drCategory["check_category_desc_vchr"] = "全部";
            m_dtCategory.Rows.InsertAt(drCategory, 0);

            m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
            m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;

            #region //初始化医院信息
            // The return code is ignored and only a null table skips binding. In that case
            // m_cboHjalriria.SelectedValue stays null, so every query passes a null hjalriria ID.
            m_objDomain.m_lngGetHjalririaName(out m_dtHjalririaInfo);
            if (m_dtHjalririaInfo != null)
            {
                // The "全部" hjalriria has an empty ID, so choosing it passes "" rather than null to
                // the domain queries.
                DataRow drHjalriria = m_dtHjalririaInfo.NewRow();
                drHjalriria["hjalririaid_chr"] = "";
                drHjalriria["hjalriria_name_chr"] = "全部";
                m_dtHjalririaInfo.Rows.InsertAt(drHjalriria, 0);

                m_objViewer.m_cboHjalriria.DisplayMember = "hjalriria_name_chr";
                m_objViewer.m_cboHjalriria.ValueMember = "hjalririaid_chr";
                m_objViewer.m_cboHjalriria.DataSource = m_dtHjalririaInfo;
            }
            #endregion

            #region //初始化检验项目
            // The item list still loads when the hjalriria table was null, because that step has
            // no early return.
            if (m_objDomain.m_lngGetAllCheckItemArr(out m_dtCheckItem) <= 0 || m_dtCheckItem == null)
            {
                // This failure is silent: no message box is shown and the item combo stays
                // unbound.
                return;
            }

            DataRow dr = m_dtCheckItem.NewRow();
            // With "全部" chosen, the domain receives "0" as the item filter, unlike the "" used for
            // category and hjalriria.
            dr["CHECK_ITEM_ID_CHR"] = "0";
            dr["CHECK_ITEM_NAME_VCHR"] = "全部";
            m_dtCheckItem.Rows.InsertAt(dr, 0);

            // The report methods test the displayed name, not this id, against "全部" when they
            // build the subtitle.
            m_objViewer.m_cbxCheckItem.DisplayMember = "CHECK_ITEM_NAME_VCHR";
            m_objViewer.m_cbxCheckItem.ValueMember = "CHECK_ITEM_ID_CHR";
            m_objViewer.m_cbxCheckItem.DataSource = m_dtCheckItem;
            #endregion

        }
        #endregion

        #region 查询

        /// <summary>
        /// The current report type picks one report method through the else-if chain, so each call
        /// runs at most one query.
        /// </summary>
        internal void m_mthQuery()
        {
            m_strQueryMessage = "";


            // Any time on the start picker is replaced by 00:00:00.
            string strStartDate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            // The end date is the picker's display text, in whatever format the picker shows,
            // passed unchanged to the domain and to the report header.
            string strEndDate = m_objViewer.m_dtpOverDateTo.Text;
            // Both SelectedValue reads are outside the try. A null value left by a failed
            // initialization gives an empty id.
            string strCheckCategoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            string strCatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();

            string strItemID = Convert.ToString(m_objViewer.m_cbxCheckItem.SelectedValue).Trim();
            // The item's display text decides the subtitle suffix in the report methods.
            string strItemName = m_objViewer.m_cbxCheckItem.Text.Trim();


            // A report type that matches none of the branches does nothing and leaves the message
            // empty.
            try
            {
                //按送检科室统计
                if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByCommitorID)
                {
                    // Argument order is category id, category name, start, item id, item name,
                    // end; all five item-aware report methods keep this order.
                    m_mthQueryWorkLoadByCommitorID(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                //按开单医生统计
                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByAppDoctor)
                {
                    m_mthQueryWorkLoadByAppDoctor(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                //按开单科室统计
                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByAppDept)
                {
                    m_mthQueryWorkLoadByAppDept(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                //仪器统计
                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByDevice)
                {
                    m_mthQueryWorkLoadByDevice(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                //检验结果统计
                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByCheckResult)
                {
                    m_mthQueryWorkLoadByCheckResult(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                //按检验项目统计
                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWorkLoadByCheckItem)
                {
                    m_mthQueryWorkLoadByCheckItem(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strItemID, strItemName, strEndDate);
                }

                else if (m_objViewer.m_objCurrentReportType.m_enuReportType == enuLISReportType.enuWOrkLoadBySampleInfo)
                {
                    // The sample report takes no item arguments, so the chosen check item has no
                    // effect on it.
                    m_mthQueryWorkLoadBySampleInfo(m_objViewer.m_dwControl, strCheckCategoryID, strCatoryName, strStartDate, strEndDate);
                }
            }
            catch (Exception ex)
            {
                // The report methods catch their own errors into the same field; this catch
                // handles what escapes them, such as a failure reading the current report type.
                m_strQueryMessage = ex.Message;
            }
        }

        /// <summary>
        /// 按验经表开单医生统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByAppDoctor(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by ordering doctor, filtered by category, date range, hjalriria and
            // check item.
            try
            {
                // Redraw stays off while the DataWindow is cleared and filled; the finally block
                // turns it back on and refreshes even after an exception.
                p_dw.SetRedrawOff();
                // Reset drops the previous report's rows, so a query without data leaves the
                // window empty.
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                // The ID is null when the hjalriria list was never bound, and "" when "全部" is
                // chosen.
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // Rows are shown only for a positive code and at least one row; a failed query and
                // an empty one both give the no-data message.
                if (m_objDomain.m_lngQueryWorkLoadByAppDoctor(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        // With a category chosen, the suffix is the category name while the item
                        // shows "全部", and the item name otherwise; with category "全部" no suffix is
                        // added, even when an item is chosen.
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }
                    }
                    // Each header value is put between single quotes inside a Modify expression.
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    // The print date is the current day, independent of the queried range.
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                    // Retrieve loads the rows of the domain table into the DataWindow.
                    p_dw.Retrieve(dtbDetailInfo);
                }
                else
                {
                    // Reset has already emptied the window, so the user sees no rows along with
                    // this message.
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

        /// <summary>
        /// 按仪器统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByDevice(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by instrument. It uses the same hjalriria, item and subtitle rules as
            // the doctor report.
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // Filters reach the domain in the order category, start, end, hjalriria, item,
                // which differs from this method's own parameter order.
                if (m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    // The header shows the start as the full "yyyy-MM-dd 00:00:00" string and the
                    // end as the picker's text.
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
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

        /// <summary>
        /// 按检验结果统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByCheckResult(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by check result. It uses the same hjalriria, item and subtitle rules
            // as the doctor report.
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // A code of zero or below is handled the same as an empty table, so the user
                // cannot tell a failed query from one without matches.
                if (m_objDomain.m_lngQueryWorkLoadByCheckResult(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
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

        /// <summary>
        /// 按检验项目统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByCheckItem(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by check item. It uses the same hjalriria, item and subtitle rules as
            // the doctor report.
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                if (m_objDomain.m_lngQueryWorkLoadByCheckItem(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    // The title comes from the form's current report type, so it follows whichever
                    // report is selected.
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }
                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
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
                // Runs on every path, including when the domain call throws.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        /// <summary>
        /// 按验经表送检科室统计
        /// </summary>
        /// <param name="p_dw"></param>
        /// <param name="p_strCatoryID"></param>
        /// <param name="strCatoryName"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strCheckItemID"></param>
        /// <param name="p_strItemName"></param>
        /// <param name="p_strEndDat"></param>
        internal void m_mthQueryWorkLoadByCommitorID(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by submitting department. It uses the same hjalriria, item and
            // subtitle rules as the doctor report.
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    // The value is read at query time, so changing the hjalriria choice between
                    // queries takes effect without another m_mthInit.
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // The hjalriria ID passed here is null or "" under the same conditions as in the
                // other reports.
                if (m_objDomain.m_lngQueryWorkLoadByCommitorID(p_strCatoryID,
                    p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }

                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");

                    p_dw.Retrieve(dtbDetailInfo);
                }
                else
                {
                    // Only the message is set here; the window was already emptied by Reset.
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

        /// <summary>
        /// Called by m_mthQuery for enuWorkLoadByAppDept, with the same argument order as the other
        /// item-aware reports.
        /// </summary>
        internal void m_mthQueryWorkLoadByAppDept(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName,
            string p_strStartDat, string p_strCheckItemID, string p_strItemName, string p_strEndDat)
        {
            // Report grouped by ordering department. It uses the same hjalriria, item and subtitle
            // rules as the doctor report.
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }
                // As in the other reports, the domain's code is not kept; the caller learns the
                // outcome only from m_strQueryMessage.
                if (m_objDomain.m_lngQueryWorkLoadByAppDept(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, p_strCheckItemID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        if (p_strItemName == "全部")
                        {
                            strSubTitle += "(" + strCatoryName + ")";
                        }
                        else
                        {
                            strSubTitle += "(" + p_strItemName + ")";
                        }

                    }
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddata.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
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
                // Restores drawing whether the report was filled, empty or interrupted by an
                // exception.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        #endregion

        #region 标本情况统计
        /// <summary>
        /// Sample situation report. It filters by category, date range and hjalriria only, and the
        /// subtitle suffix is the category name alone.
        /// </summary>
        internal void m_mthQueryWorkLoadBySampleInfo(Sybase.DataWindow.DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtbDetailInfo = null;

                string strHjalririaID = null;
                if (m_objViewer.m_cboHjalriria.SelectedValue != null)
                {
                    strHjalririaID = m_objViewer.m_cboHjalriria.SelectedValue.ToString();
                }

                // The query gets the start with its 00:00:00 time part, although the header later
                // shows only the date.
                if (m_objDomain.m_lngQueryWorkLoadBySampleInfo(p_strCatoryID, p_strStartDat, p_strEndDat, strHjalririaID, out dtbDetailInfo) > 0 && dtbDetailInfo != null && dtbDetailInfo.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        strSubTitle += "(" + strCatoryName + ")";
                    }

                    // Example: a start passed as "yyyy-MM-dd 00:00:00" is rebuilt from the picker
                    // as just "yyyy-MM-dd" for the header, while the end keeps the picker's text.
                    p_strStartDat = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd");
                    p_dw.Modify("t_subTitle.text = '" + strSubTitle + "'");
                    p_dw.Modify("t_startdate.text = '" + p_strStartDat + "'");
                    p_dw.Modify("t_enddate.text = '" + p_strEndDat + "'");

                    p_dw.Modify("operatorname.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");
                    p_dw.Modify("printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");

                    // Retrieve comes after all header changes, loading the domain rows into the
                    // reset window.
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
                // As in every report, redraw is restored even when the query throws.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        #endregion
    }
}
