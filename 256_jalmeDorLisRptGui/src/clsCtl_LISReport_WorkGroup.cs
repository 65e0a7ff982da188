/*
 * Drives the work group report form. m_mthInit binds the check category combo with a leading 全部
 * row. m_mthQueryReport reads the date range and category and, for the device workload report type
 * only, fills the DataWindow from the domain query. m_objViewer comes only from Set_GUI_Apperance,
 * so that must run first. m_strQueryMessage tells the form whether the query found nothing or
 * threw.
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
    public class clsCtl_LISReport_WorkGroup : jalmeDor.Base.Gui.clsController_Base
    {
        frmLISReport_WorkGroup m_objViewer;
        clsDcl_LISReport_WorkGroup m_objDomain;
        internal string m_strHjalririaName;
        /// <summary>
        /// Internal, so other code in the same assembly can read the category table that m_mthInit
        /// binds.
        /// </summary>
        internal DataTable m_dtCategory;
        internal string m_strQueryMessage;
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmLISReport_WorkGroup)frmMDI_Child_Base_in;            
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        public clsCtl_LISReport_WorkGroup() : base()
        {
            m_objDomain = new clsDcl_LISReport_WorkGroup();
            m_strHjalririaName =jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;   
        }

        public void m_mthInit()
        {
            // The combo is bound only on a positive return; any other return does nothing and
            // shows no message.
            if (m_objDomain.m_lngGetLISCheck_Category(out m_dtCategory) > 0)
            {
                // The 全部 row goes first with an empty id, and that empty id keeps the category
                // name out of the subtitle.
                DataRow objrow_Temp = m_dtCategory.NewRow();
                objrow_Temp["check_category_id_chr"] = "";
                objrow_Temp["check_category_desc_vchr"] = "全部";
                m_dtCategory.Rows.InsertAt(objrow_Temp, 0);
                m_objViewer.m_cboStaticCatory.DisplayMember = "check_category_desc_vchr";
                m_objViewer.m_cboStaticCatory.ValueMember = "check_category_id_chr";
                m_objViewer.m_cboStaticCatory.DataSource = m_dtCategory;
            }
      
        }
        #region 查询

        public void m_mthQueryReport()
        {
            m_strQueryMessage = "";
            string strStartDate = m_objViewer.m_dtpOverDataFrom.Value.ToString("yyyy-MM-dd 00:00:00");
            // Start and end become 00:00:00 and 23:59:59 of the picked days, so a one-day range
            // spans the whole day.
            string strEndDat = m_objViewer.m_dtpOverDateTo.Value.ToString("yyyy-MM-dd 23:59:59");
            // Convert.ToString turns a null SelectedValue into an empty string, the same as
            // choosing 全部.
            string strCatoryID = Convert.ToString(m_objViewer.m_cboStaticCatory.SelectedValue).Trim();
            string strCatoryName = m_objViewer.m_cboStaticCatory.Text.Trim();
            try
            {
                // Only the device workload type is handled; any other type leaves the DataWindow
                // and the message untouched.
                switch (m_objViewer.m_objCurrentReportType.m_enuReportType)
                {
                    //按设备查询工作量
                    case enuLISReportType.WorkLoadByDevice:
                        m_mthQueryWorkLoadByDevice(m_objViewer.m_dwControl, strCatoryID, strCatoryName, strStartDate, strEndDat);
                        break;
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

        public void m_mthQueryWorkLoadByDevice(DataWindowControl p_dw, string p_strCatoryID, string strCatoryName, string p_strStartDat, string p_strEndDat)
        {
            try
            {
                p_dw.SetRedrawOff();
                p_dw.Refresh();
                DataTable dtResult = null;
                // Headers and rows are written only when the domain result is positive and the
                // table is non-null with rows; otherwise the no-data message is set.
                if (m_objDomain.m_lngQueryWorkLoadByDevice(p_strCatoryID, p_strStartDat, p_strEndDat, out dtResult) > 0
                     && dtResult != null && dtResult.Rows.Count > 0)
                {
                    string strSubTitle = m_objViewer.m_objCurrentReportType.m_strReportName;
                    if (!string.IsNullOrEmpty(p_strCatoryID))
                    {
                        // Example: report name R with category C gives the subtitle R(C).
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
                    m_strQueryMessage = "没有找到符合条件的数据";
                }
            }
            catch (Exception objex)
            {
                m_strQueryMessage = objex.Message;
            }
            finally
            {
                // In finally, so redraw is restored even when the query throws.
                p_dw.SetRedrawOn();
                p_dw.Refresh();
            }
        }
        #endregion
    }
}
