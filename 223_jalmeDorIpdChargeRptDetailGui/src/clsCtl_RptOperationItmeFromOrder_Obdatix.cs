/*
 * Fills a DataWindow report of operations for a chosen date range, and also offers preview
 * toggling, Excel export, printing and closing of the form. Set_GUI_Apperance stores the form, and
 * m_mthFormLoad binds the DataWindow library and object. m_mthQueryRpt then fetches rows through
 * clsDcl_Report and copies them field by field into new DataWindow rows. Export and print act only
 * when the DataWindow has rows. Query errors are logged rather than shown, and cleanup restores
 * drawing and closes the progress animation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsCtl_RptOperationItmeFromOrder_Obdatix : jalmeDor.Base.Gui.clsController_Base
    {
        private frmRptOperationItmeFromOrder_Obdatix m_objViewer;
        private clsDcl_Report m_objDomain;

        public clsCtl_RptOperationItmeFromOrder_Obdatix()
        {
            m_objDomain = new clsDcl_Report();
        }

        #region 外观
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptOperationItmeFromOrder_Obdatix)frmMDI_Child_Base_in;
        }

        #endregion
        #region  查询报表
        public void m_mthQueryRpt()
        {
            // Begin is pinned to 00:00:00 and end to 23:59:59, so whole days are covered; choosing
            // the same day for both spans that full day.
            string dateBegin = string.Format("{0}{1}", m_objViewer.dtpBegin.Value.ToString("yyyy-MM-dd"), " 00:00:00");
            string dateEnd = string.Format("{0}{1}", m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd"), " 23:59:59");
            // Only a begin date later than the end date is rejected, and equal dates pass.
            if (Convert.ToDateTime(dateBegin) > Convert.ToDateTime(dateEnd))
            {
                MessageBox.Show("开始日期不能大于结束日期。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Sybase.DataWindow.DataWindowControl rpt_View = m_objViewer.dwRep;
            rpt_View.SetRedrawOff();
            // Reset clears rows from an earlier query so results do not pile up; drawing is
            // switched back on in finally.
            rpt_View.Reset();
            // The period header is written before the query, so it shows even when no rows come
            // back.
            rpt_View.Modify("t_date.text = '" + dateBegin + " 至 " + dateEnd + "'");
            clsBIHPublic.PlayAvi("正在统计费用数据，请稍候...");
            DataTable dataSource = null;
            try
            {

                //执行数据查询方法
                if (m_objDomain.m_lngGetOPSItemData_Obdatix(dateBegin, dateEnd, out dataSource) > 0)
                {
                    if (dataSource != null && dataSource.Rows.Count > 0)
                    {
                        DataRow row = null;
                        int rowNum = 0;
                        for (int i = 0; i < dataSource.Rows.Count; i++)
                        {
                            // InsertRow(0) adds the row after the last row, which keeps the source
                            // order.
                            rowNum = rpt_View.InsertRow(0);
                            row = dataSource.Rows[i];
                            // Each value is read by the source column name exactly as written
                            // here. A name missing from dataSource throws, the catch logs it, and
                            // rows inserted before that stay in the report.
                            rpt_View.SetItemString(rowNum, "lastname", row["lastname_vchr"].ToString());
                            rpt_View.SetItemString(rowNum, "patientid", row["patientid_chr"].ToString());
                            rpt_View.SetItemString(rowNum, "bedno", row["bedno_vchr"].ToString());
                            rpt_View.SetItemString(rowNum, "deptname", row["deptname_vchr"].ToString());
                            rpt_View.SetItemString(rowNum, "operationname", row["operationname_chr"].ToString());
                            // The operation date goes through ToString(), so it appears in the
                            // current culture's date format.
                            rpt_View.SetItemString(rowNum, "operationdate", row["operationdate_dat"].ToString());
                            rpt_View.SetItemString(rowNum, "anamode", row["anamode_chr"].ToString());
                            rpt_View.SetItemString(rowNum, "anadoctor", row["anadcotor"].ToString());
                            rpt_View.SetItemString(rowNum, "opsdoctor", row["opsdcotor"].ToString());
                            rpt_View.SetItemString(rowNum, "firstaid", row["firstaid"].ToString());
                            rpt_View.SetItemString(rowNum, "secondaid", row["secondaid"].ToString());
                            rpt_View.SetItemString(rowNum, "thirdlyaid", row["thridlyaid"].ToString());
                        }
                    }
                }    
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Both the message and the stack trace are logged, and the user sees no error
                // dialog.
                string loginfo = string.Format("异常消息：{0} 。错误问题：{1}", ex.Message, ex.StackTrace);
                objLog.LogError(loginfo);
            }
            finally
            {
                // This runs on success and on failure alike, so the animation never stays open and
                // drawing is always restored.
                clsBIHPublic.CloseAvi();
                rpt_View.SetRedrawOn();
                rpt_View.Refresh();
            }

        }
        #endregion

        public void m_mthPreview()
        {
            m_objViewer.dwRep.PrintProperties.Preview = !m_objViewer.dwRep.PrintProperties.Preview;
            // The rulers follow the preview state, so each call switches both on or both off
            // together.
            m_objViewer.dwRep.PrintProperties.ShowPreviewRulers = m_objViewer.dwRep.PrintProperties.Preview;

        }

        #region  导出
        public void m_mthExport()
        {
            // With no rows, this skips the export and the animation entirely.
            if (m_objViewer.dwRep.RowCount > 0)
            {
                clsBIHPublic.PlayAvi("findFILE.avi", "正在导出Excel文件，请稍候...");
                try
                {
                    if (m_objViewer.dwRep.RowCount > 0)
                    {
                        Sybase.DataWindow.DataWindowControl objDW = m_objViewer.dwRep;
                        // The title comes from t_txttitle, and the condition line is the t_date
                        // text that m_mthQueryRpt wrote.
                        string strTitle = objDW.Describe("t_txttitle.text");
                        // Both ranges run from A1 to L1, which is twelve columns, the same count
                        // as the fields filled per row in m_mthQueryRpt.
                        string strTitleRange = "A1, L1";
                        int intTitleRowHeight = 20;
                        string strTitleFontSize = "0";
                        string[] strQueryCondition = { objDW.Describe("t_date.text") };
                        string[] strQueryConditionRange = { "A1, L1" };
                        int intQueryConditionHeight = 20;
                        string[] strColumnNamesArray = { "L" };
                        clsExcelExporter.m_mthExportRptDwToExcel(objDW, strTitle, strTitleRange, intTitleRowHeight,
                            strTitleFontSize, strQueryCondition, strQueryConditionRange, intQueryConditionHeight,
                            strColumnNamesArray, null, null, 0, "");
                    }

                }
                finally
                {
                    // The animation closes even when the export throws, and the exception still
                    // reaches the caller because there is no catch.
                    clsBIHPublic.CloseAvi();
                }
            }
        }
        #endregion

        #region  打印
        public void m_mthPrint()
        {
            if (m_objViewer.dwRep.RowCount > 0)
            {
                try
                {
                    // Any exception from printing is caught and dropped, so the user gets no
                    // message.
                    m_objViewer.dwRep.Print(false);
                }
                catch { }
            }
        }
        #endregion

        #region  关闭
        public void m_mthClose()
        {
            m_objViewer.Close();
        }
        #endregion

        #region 自定义方法

        public void m_mthFormLoad()
        {
            // This must run before m_mthQueryRpt, because SetItemString relies on the column names
            // of this DataWindow object.
            m_objViewer.dwRep.LibraryList = clsPublic.PBLPath;
            m_objViewer.dwRep.DataWindowObject = "d_bih_operationitmefromorder";
        }

        #endregion
    }
}
