/*
 * Drives a report form that counts lab workload by custom group. m_mthInit fills the form's group
 * combo with a leading 全部 row. On query, the date range and selected group are read from the form,
 * and the current report type picks which domain query runs; its result table is loaded into the
 * form's DataWindow. Set_GUI_Apperance must run before m_mthInit or m_mthQuery, because it is what
 * sets m_objViewer. Outcomes reach the form through m_strQueryMessage: it is cleared on each
 * query, then holds the no-data text or an exception message.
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
    public class clsCtl_LISReport_CustomGroup : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Created in the constructor; every group and report query goes through it.
        /// </summary>
        clsDcl_LISReport_CustomGroup m_objDomain = null;
        frmLISReport_CustomGroup m_objViewer = null;

        internal string m_strHjalriRiaName;
        internal string m_strMessageTitle = "系统提示";
        /// <summary>
        /// Filled by m_mthInit and bound as the combo's data source, so the row inserted there
        /// becomes the combo's first entry.
        /// </summary>
        private DataTable m_dtCustomGroup;
        /// <summary>
        /// Empty after a query that found rows; otherwise holds the no-data text or the caught
        /// exception's message for the form to show.
        /// </summary>
        internal string m_strQueryMessage;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // m_objViewer stays null until this cast runs; a form of any other type throws here.
            m_objViewer = (frmLISReport_CustomGroup)frmMDI_Child_Base_in;            
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        public clsCtl_LISReport_CustomGroup()
            : base()
        {
            m_objDomain = new clsDcl_LISReport_CustomGroup();
            m_strHjalriRiaName =
                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

        }
        #region 初始化

        public void m_mthInit()
        {
            // A negative return or a null table stops with a message box and leaves the combo
            // unbound; a zero return still counts as success here.
            if (m_objDomain.m_lngGetAllCustomGroup(out m_dtCustomGroup) < 0 || m_dtCustomGroup == null)
            {
                MessageBox.Show("获取类别失败", m_strMessageTitle,
                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
             // The 全部 row has an empty id, and that empty id is what makes the report methods
             // leave the group name off the subtitle.
             DataRow objrow_Temp = m_dtCustomGroup.NewRow();
            objrow_Temp["custom_group_id_chr"] = "";
            objrow_Temp["cutom_group_name_chr"] = "全部";
            m_dtCustomGroup.Rows.InsertAt(objrow_Temp, 0);

            // Both members are set before DataSource, so binding uses these columns from the
            // start.
            m_objViewer.m_cboStaticCatory.ValueMember = "custom_group_id_chr";
            m_objViewer.m_cboStaticCatory.DisplayMember = "cutom_group_name_chr";
            m_objViewer.m_cboStaticCatory.DataSource = m_dtCustomGroup;
        }
        #endregion //初始化

        #region 查询
        public void m_mthQuery()
        {
            m_strQueryMessage = "";
            // The picked time of day is dropped: start becomes that day at 00:00:00 and end that
            // day at 23:59:59, so the same day in both pickers covers the whole day.
            string startdate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            string enddate = m_objViewer.m_dtpOverDateTo.Value.ToString("yyyy-MM-dd 23:59:59");
            // Convert.ToString turns a null SelectedValue into an empty string, which is then
            // handled the same as choosing 全部.
            string CatoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            string CatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();
            try
            {
                // Report types other than these two fall to default, do nothing and leave the
                // message empty.
                switch (m_objViewer.m_objCurrentReportType.m_enuReportType)
                {
                    //按检验工作量统计

                    case enuLISReportType.enuWorkLoadAppUnitByCustomGroup://按检验工作量统计 
                        m_mthAppUnitWorkLoad_CustomGroup(m_objViewer.m_dwControl, CatoryID, CatoryName, startdate, enddate);
                        break;
                    case enuLISReportType.enuWorkLoadByCutomGroup://按检验类别统计 
                        m_mthWorkGoupTotal(m_objViewer.m_dwControl, CatoryID, CatoryName, startdate, enddate);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception objEx)
            {
                m_strQueryMessage = objEx.Message;
            }

        }
        #endregion //查询
        #region "按检验工作量统计的，「自定义组」的单位工作量统计"
        /// <summary>
        /// Returns the domain call's code, or 0 if an exception is thrown before that call returns.
        /// The DataWindow is reset first, so on no data or failure it is left empty.
        /// </summary>
        public long m_mthAppUnitWorkLoad_CustomGroup(DataWindowControl p_dw, string p_strCustomGroupID, string p_strCustomGroupName, string p_strStartDat, string p_strEndDat)
        {
            long lngResult = 0;
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                lngResult = m_objDomain.m_lngAppUnitWorkLoad_CustomGroup(p_strCustomGroupID, p_strStartDat, p_strEndDat, out dtResult);
                // Headers and rows are written only when the code is positive and at least one row
                // came back; every other outcome sets the no-data message.
                if (lngResult > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    // Example: report name R with group G selected gives the subtitle R(G); with
                    // 全部 selected the subtitle stays R.
                    if (!string.IsNullOrEmpty(p_strCustomGroupID))
                    {
                        strSubTitle = strSubTitle + "(" + p_strCustomGroupName + ")";
                    }
                    // Each Modify sets the text of a named header object in the DataWindow, with
                    // the value placed inside single quotes in the expression.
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
                // In finally, so redraw is turned back on even after an exception.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
            return lngResult;
        }
        #endregion "按检验工作量统计的，「自定义组」的单位工作量统计"
        #region "按检验类别统计的，「自定义组」的单位工作量统计"
        /// <summary>
        /// Same flow and return rules as m_mthAppUnitWorkLoad_CustomGroup; only the domain query
        /// differs.
        /// </summary>
        public long m_mthWorkGoupTotal(DataWindowControl p_dw, string p_strCustomGroupID, string p_strCustomGroupName, string p_strStartDat, string p_strEndDat)
        {
            long lngResult = 0;
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Reset();
                DataTable dtResult = null;
                lngResult = m_objDomain.m_lngWorkGoupTotal(p_strCustomGroupID, p_strStartDat, p_strEndDat, out dtResult);
                if (lngResult > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCustomGroupID))
                    {
                        strSubTitle = strSubTitle + "(" + p_strCustomGroupName + ")";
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
            return lngResult;
        }
        #endregion "按检验类别统计的，「自定义组」的单位工作量统计"
    }
}
