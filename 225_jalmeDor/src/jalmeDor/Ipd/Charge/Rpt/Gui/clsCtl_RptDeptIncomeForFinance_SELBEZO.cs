/*
 * Produces a finance income report for departments. m_mthInitView binds the DataWindow object,
 * writes the hjalriria name and loads the doctor picker. m_mthStatReport then queries
 * clsDcl_RptDeptIncomeForFinance_SELBEZO for the chosen day range and doctor and loads two result
 * tables into the child windows dw_2 and dw_1. The same two children are exported to Excel one
 * after the other, and the whole report can be printed. Every method reads the viewer form stored
 * by Set_GUI_Apperance, so that call has to come first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Rpt.Gui;
using Sybase.DataWindow;
using DW = Sybase.DataWindow;



namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_RptDeptIncomeForFinance_SELBEZO : jalmeDor.Base.Gui.clsController_Base
    {
        private frmRptDeptIncomeForFinance_SELBEZO m_objViewer = null;
        private clsDcl_RptDeptIncomeForFinance_SELBEZO m_objDomain = null;
        /// <summary>
        /// 医院名称
        /// </summary>
        private string m_strHjalririaName = string.Empty;

        /// <summary>
        /// The three result tables are replaced with new instances on each statistics run and then
        /// filled by the domain call.
        /// </summary>
        private DataTable dtRecipesumde = null;
        private DataTable dtCheckOut = null;
        private DataTable dtRecipeinv = null;

        public clsCtl_RptDeptIncomeForFinance_SELBEZO() 
            : base()
        {
            this.m_objDomain = new clsDcl_RptDeptIncomeForFinance_SELBEZO();
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptDeptIncomeForFinance_SELBEZO)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计报表
        /// </summary>
        public void m_mthStatReport()
        {
            // Application.DoEvents lets the progress window paint before the query blocks the UI
            // thread; the finally block closes the window whether the query succeeds or throws.
            frmSearchProgressBar objfrmSearchProgressBar = new frmSearchProgressBar();
            objfrmSearchProgressBar.lblTile.Text = "公费记账报表";
            objfrmSearchProgressBar.m_mthShowWindow("正在进行的操作：", "正在查询数据...");
            Application.DoEvents();

            try
            {
                string docID = "";
                // Dates are widened to whole days, from 00:00:00 of the start day to 23:59:59 of
                // the end day, in yyyy-MM-dd form.
                string startDate = m_objViewer.datStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                string endDate = m_objViewer.datEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
                long lngres = 0;
                dtRecipesumde = new DataTable();
                dtCheckOut = new DataTable();
                dtRecipeinv = new DataTable();
                // A doctor filter applies only when the picker shows text and has a tag; "0000000"
                // is the id of the all-doctors row built in m_mthGetDoc, and it is turned into an
                // empty id.
                if (m_objViewer.ctbDocList.txtValuse != "" && m_objViewer.ctbDocList.Tag != null)
                {
                    docID = m_objViewer.ctbDocList.Tag.ToString();
                    if (docID == "0000000")
                    {
                        docID = "";
                    }
                }
                lngres = m_objDomain.m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(m_objViewer.m_strReportID, startDate, endDate, docID, out dtRecipesumde, out dtCheckOut, out dtRecipeinv);

               m_objViewer.m_dwReport.Reset();
               m_objViewer.m_dwReport.SetRedrawOff();
               string strStatDate = m_objViewer.datStart.Value.ToString("yyyy-MM-dd");
               // A single day prints as one date; a range joins the start and end dates with ∽.
               if (m_objViewer.datStart.Value.Date != m_objViewer.datEnd.Value.Date)
               {
                   strStatDate = strStatDate + "∽" + m_objViewer.datEnd.Value.ToString("yyyy-MM-dd");
               }
               m_objViewer.m_dwReport.Modify("t_dyrq.text = '" + strStatDate + "'");

               // m_strHjalririaName is set in m_mthInitView and stays empty until that runs.
               m_objViewer.m_dwReport.Modify("t_yymc.text = '" + m_strHjalririaName + "'");
               // dw_2 receives dtRecipesumde and dw_1 receives dtCheckOut; the Excel export reads
               // the children in the same order.
               DW.DataWindowChild dwd1 = m_objViewer.m_dwReport.GetChild("dw_2");
               DW.DataWindowChild dwd2 = m_objViewer.m_dwReport.GetChild("dw_1");
               clsDataTableExtensions.RetrieveExt(dwd1, dtRecipesumde);
               clsDataTableExtensions.RetrieveExt(dwd2, dtCheckOut);
               m_objViewer.m_dwReport.SetRedrawOn();
               m_objViewer.m_dwReport.Refresh();
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box owned by the viewer and are not rethrown,
                // and the cursor is reset to the default.
                MessageBox.Show(m_objViewer, ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_objViewer.Cursor = Cursors.Default;
            }
            finally
            {
                objfrmSearchProgressBar.Visible = false;
                objfrmSearchProgressBar.Close();
            }
        }
        
        /// <summary>
        /// 导出Excel
        /// </summary>
        public void m_mthExploreData()
        {
            if (m_objViewer.m_dwReport != null)
            {
                DataWindowControl dwReport = m_objViewer.m_dwReport;
                // Both children are exported with the same titles: the main title from t_1, a left
                // subtitle from t_2, and a right subtitle that joins t_3 with the statistics date
                // held in t_dyrq.
                string strTitle = dwReport.Describe("t_1.text");//标题，主标题和副标题以小数点分隔
                string strTitleRang = "A1, G1"; //标题的列范围
                int iTitleHeight = 20;//标题的行高度
                string strTitleAlignment = "R";//标题对齐方式，"L"，左对齐，"R"，右对齐，"C"，居中对齐

                // 如果副标题有定义，则增加
                string[] strSubTitle = new string[] { dwReport.Describe("t_2.text"), dwReport.Describe("t_3.text") +" "+dwReport.Describe("t_dyrq.text") };
                // The title spans columns A to G, and the two subtitles split that width into A–D
                // and E–G.
                string[] strSubTitleRang = new string[] { "A1, D1", "E1, G1" };//副标题的列范围
                int iSubTitleHeight = 30;//副标题的行高度
                string[] strSubTitleAlignment = new string[] { "0", "R" };//副标题对齐方式

                //准备报表
                DataWindowChild dwDrug = m_objViewer.m_dwReport.GetChild("dw_2");
                clsExcelExporter.m_mthExportRptDwChildToExcel(dwDrug, strTitle,
                    strTitleRang, iTitleHeight, strTitleAlignment,
                    strSubTitle, strSubTitleRang, iSubTitleHeight, strSubTitleAlignment,
                    null, null, 0, "");
                dwDrug = m_objViewer.m_dwReport.GetChild("dw_1");
                clsExcelExporter.m_mthExportRptDwChildToExcel(dwDrug, strTitle,
                    strTitleRang, iTitleHeight, strTitleAlignment,
                    strSubTitle, strSubTitleRang, iSubTitleHeight, strSubTitleAlignment,
                    null, null, 0, "");
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            if (m_objViewer.m_dwReport != null)
            {
                clsPublic.ChoosePrintDialog(m_objViewer.m_dwReport, true);
            }
        }

        /// <summary>
        /// 医生列表
        /// </summary>
        private void m_mthGetDoc()
        {
            #region 获取医生名单
            // Builds the doctor picker's table, using display captions as column names. It starts
            // with an all-doctors row whose id is "0000000", followed by one row per employee from
            // m_lngGetRecEmp. The picker is left unchanged when the query fails or returns no
            // rows.
            long lngRes = 0;
            DataTable dtDocEmp = new DataTable();
            lngRes = m_objDomain.m_lngGetRecEmp(out dtDocEmp);

            if (lngRes > 0)
            {
                if (dtDocEmp.Rows.Count > 0)
                {
                    DataTable dtRes = new DataTable();
                    dtRes.Columns.Add("工 号");
                    dtRes.Columns.Add("姓     名");
                    dtRes.Columns.Add("拼音码");
                    dtRes.Columns.Add("医生编号");
                    DataRow newDr = null;
                    DataRow dr = null;

                    newDr = dtRes.NewRow();
                    newDr["工 号"] = "0000";
                    newDr["姓     名"] = "全部";
                    newDr["拼音码"] = "QB";
                    newDr["医生编号"] = "0000000";
                    dtRes.Rows.Add(newDr);
                    for (int i = 0; i < dtDocEmp.Rows.Count; i++)
                    {
                        dr = dtDocEmp.Rows[i];
                        newDr = dtRes.NewRow();
                        newDr["工 号"] = dr["empno_chr"].ToString();
                        newDr["姓     名"] = dr["lastname_vchr"].ToString();
                        newDr["拼音码"] = dr["pycode_chr"].ToString();
                        newDr["医生编号"] = dr["empid_chr"].ToString();
                        dtRes.Rows.Add(newDr);
                    }
                    // Marks the built rows as unchanged before the table is handed to the picker.
                    dtRes.AcceptChanges();
                        
                    m_objViewer.ctbDocList.m_GetDataTable = dtRes;
                }
            }
            #endregion
        }

        /// <summary>
        /// Must run before m_mthStatReport, because it sets the hjalriria name used in the header.
        /// LibraryList is assigned before DataWindowObject so that the object can be found in the
        /// libraries.
        /// </summary>
        internal void m_mthInitView()
        {
            m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            ((DataWindowControl)m_objViewer.m_dwReport).LibraryList = clsPublic.PBLPath;
            ((DataWindowControl)m_objViewer.m_dwReport).DataWindowObject = "t_opr_rptdeptincomeforfinancezy_selbezo";
            ((DataWindowControl)m_objViewer.m_dwReport).Modify("t_yymc.text = '" + m_strHjalririaName + "'");

            // The doctor list is loaded last, after the DataWindow object is bound and the header
            // is set.
            m_mthGetDoc();
        }
    }
}
