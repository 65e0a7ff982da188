/*
 * Fills the DataWindow of a stage summary form with a settlement summary for the date range typed
 * into the form. Set_GUI_Apperance must run first, because it stores the form in m_objViewer,
 * which both summary methods read for login data, dates and the DataWindow. Each summary method
 * calls m_lngGetSummaryData: m_mthGetComeBackSum passes "1" and m_mthGetChargeSummaryData passes
 * "2". On success, each writes the hospital name, header texts from the first bill row, one detail
 * row per type row (or two types per row in the second method), and today's date split into year,
 * month and day.
 */
using System;
using jalmeDor;

namespace jalmeDor
{
    namespace Opd
    {
        namespace Charge
        {
            namespace Rpt
            {
                namespace Gui
                {
                    public class clsCtl_StageSumReport : jalmeDor.Base.Gui.clsController_Base
                    {
                        #region 成员变量

                        /// <summary>
                        /// Set only by Set_GUI_Apperance. Until then it is null, and both summary
                        /// methods would fail on first use.
                        /// </summary>
                        private frmStageSummaryReport m_objViewer;
                        /// <summary>
                        /// Refreshed from the login hospital id on each successful query and
                        /// written into t_title.
                        /// </summary>
                        private string m_strHjalririaName = String.Empty;//医院名称

                        #endregion

                        public clsCtl_StageSumReport()
                            : base()
                        {
                        }

                        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
                        {
                            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
                            // The cast throws if the form passed in is not a
                            // frmStageSummaryReport.
                            m_objViewer = (frmStageSummaryReport)frmMDI_Child_Base_in;
                        }

                        /// <summary>
                        /// 挂号收费结帐
                        /// </summary>
                        public void m_mthGetComeBackSum()
                        {
                            System.Data.DataTable dtblBillData = null;
                            System.Data.DataTable dtblTypeData = null;

                            long lngRes = 0;
                            Inf_clsReport_Svc m_objReport_Svc = null;
                            try
                            {
                                m_objReport_Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                                // The start and end texts are passed exactly as typed in the form,
                                // with no date parsing here.
                                lngRes = m_objReport_Svc.m_lngGetSummaryData(m_objViewer.LoginInfo.m_strHjalririaId, "1", m_objViewer.txtStart.Text, m_objViewer.txtEnd.Text, out dtblBillData, out dtblTypeData);
                            }
                            catch (System.Exception erre)
                            {
                                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + erre.Message);
                            }
                            finally
                            {
                                if (m_objReport_Svc != null)
                                {
                                    m_objReport_Svc = null;
                                }
                            }

                            // A failed or throwing call leaves lngRes at 0, so the DataWindow
                            // keeps its previous content, including the old title.
                            if (lngRes > 0)
                            {
                                this.m_strHjalririaName = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(m_objViewer.LoginInfo.m_strHjalririaId);

                                m_objViewer.DataWindowControl.Reset();
                                m_objViewer.DataWindowControl.SetRedrawOff();
                                m_objViewer.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + "'");
                                
                                System.Data.DataRow datRow = null;
                                // Only the first bill row feeds the header texts. Without bill
                                // rows, those texts keep whatever the freshly reset DataWindow
                                // holds.
                                if (dtblBillData != null && dtblBillData.Rows.Count > 0)
                                {                                    
                                    datRow = dtblBillData.Rows[0];
                                    m_objViewer.DataWindowControl.Modify("t_4.text = '" + datRow["billstart"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_6.text = '" + datRow["billend"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_8.text = '" + string.Format("{0} 份", datRow["totalnum"].ToString()) + "'");
                                    m_objViewer.DataWindowControl.Modify("t_10.text = '" + datRow["returnbill"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_17.text = '" + string.Format("{0} 份", datRow["returnnum"].ToString()) + "'");
                                    m_objViewer.DataWindowControl.Modify("t_12.text = '" + datRow["bandbill"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_18.text = '" + string.Format("{0} 份", datRow["bandnum"].ToString()) + "'");
                                    // Here the employee shown comes from the service row
                                    // (operbillemp), whereas the other summary method shows the
                                    // logged-in employee's name.
                                    m_objViewer.DataWindowControl.Modify("t_22.text = '" + datRow["operbillemp"].ToString() + "'");
                                }

                                if (dtblTypeData != null)
                                {
                                    for (int i = 0; i < dtblTypeData.Rows.Count; i++)
                                    {
                                        datRow = dtblTypeData.Rows[i];                               
                                        int intInsertRow = m_objViewer.DataWindowControl.InsertRow();
                                        m_objViewer.DataWindowControl.SetItemString(intInsertRow, "coltypename", datRow["itemname"].ToString());
                                        // A blank amount, including DBNull, becomes 0. Any other
                                        // text goes through decimal.Parse, which has no catch
                                        // here, so a non-numeric amount ends the method with
                                        // redraw still off.
                                        m_objViewer.DataWindowControl.SetItemDecimal(intInsertRow, "coltotalmny", datRow["itemtotalmny"].ToString() == "" ? 0M : decimal.Parse(datRow["itemtotalmny"].ToString()));
                                    }
                                }
                                // The date is built in yyyy-MM-dd form so that fixed positions can
                                // be cut out: characters 0 to 3 give the year, 5 to 6 the month,
                                // and 8 to 9 the day.
                                string strDate = DateTime.Today.ToString("yyyy-MM-dd");
                                m_objViewer.DataWindowControl.Modify("t_28.text = '" + strDate.Substring(0, 4) + "'");
                                m_objViewer.DataWindowControl.Modify("t_30.text = '" + strDate.Substring(5, 2) + "'");
                                m_objViewer.DataWindowControl.Modify("t_32.text = '" + strDate.Substring(8, 2) + "'");
                                // Redraw, switched off after the Reset, is turned back on only
                                // after every text and row is written.
                                m_objViewer.DataWindowControl.SetRedrawOn();
                                m_objViewer.DataWindowControl.Refresh();


                            }
                        }

                        /// <summary>
                        /// 挂号收费结帐
                        /// </summary>
                        public void m_mthGetChargeSummaryData()
                        {
                            System.Data.DataTable dtblBillData = null;
                            System.Data.DataTable dtblTypeData = null;
                            long lngRes = 0;
                            Inf_clsReport_Svc m_objReport_Svc = null;
                            try
                            {
                                m_objReport_Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                                lngRes = m_objReport_Svc.m_lngGetSummaryData(m_objViewer.LoginInfo.m_strHjalririaId, "2", m_objViewer.txtStart.Text, m_objViewer.txtEnd.Text, out dtblBillData, out dtblTypeData);
                            }
                            catch (System.Exception erre)
                            {
                                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + erre.Message);
                            }
                            finally
                            {
                                if (m_objReport_Svc != null)
                                {
                                    m_objReport_Svc = null;
                                }
                            }

                            if (lngRes > 0)
                            {
                                this.m_strHjalririaName = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(m_objViewer.LoginInfo.m_strHjalririaId);

                                m_objViewer.DataWindowControl.Reset();
                                m_objViewer.DataWindowControl.SetRedrawOff();
                                m_objViewer.DataWindowControl.Modify("t_title.text = '" + this.m_strHjalririaName + "'");

                                System.Data.DataRow datRow = null;
                                if (dtblBillData != null && dtblBillData.Rows.Count > 0)
                                {
                                    datRow = dtblBillData.Rows[0];
                                    m_objViewer.DataWindowControl.Modify("t_4.text = '" + datRow["billstart"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_6.text = '" + datRow["billend"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_8.text = '" + string.Format("{0} 份",datRow["totalnum"].ToString()) + "'");
                                    m_objViewer.DataWindowControl.Modify("t_10.text = '" + datRow["returnbill"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_17.text = '" + string.Format("{0} 份",datRow["returnnum"].ToString()) + "'");
                                    m_objViewer.DataWindowControl.Modify("t_12.text = '" + datRow["bandbill"].ToString() + "'");
                                    m_objViewer.DataWindowControl.Modify("t_18.text = '" + string.Format("{0} 份",datRow["bandnum"].ToString()) + "'");                                   
                                    // t_22 receives the logged-in employee's name rather than a
                                    // value from the service row.
                                    m_objViewer.DataWindowControl.Modify("t_22.text = '" + m_objViewer.LoginInfo.m_strEmpName + "'");

                                }
                               
                                 // Running sum of every type amount, shown in t_20. It stays 0,
                                 // shown as 0.00, when no type rows arrive.
                                 decimal decTotalMny = 0;
                                 if (dtblTypeData != null)
                                 {
                                     decimal decMny = 0;
                                     // Two type rows share one DataWindow row: the loop's own
                                     // increment and the one inside the body together advance i by
                                     // two. Example: 5 type rows give 3 DataWindow rows, and the
                                     // last holds only the left-hand pair, while the total still
                                     // sums all 5.
                                     for (int i = 0; i < dtblTypeData.Rows.Count; i++)
                                     {
                                         datRow = dtblTypeData.Rows[i];

                                         int intInsertRow = m_objViewer.DataWindowControl.InsertRow();
                                         // A full-width colon is appended to each type name, so
                                         // the label reads like "name：".
                                         m_objViewer.DataWindowControl.SetItemString(intInsertRow, "coltypename", String.Format("{0}：",datRow["itemname"].ToString()));
                                         decMny = datRow["itemtotalmny"].ToString() == "" ? 0M : decimal.Parse(datRow["itemtotalmny"].ToString());
                                         m_objViewer.DataWindowControl.SetItemDecimal(intInsertRow, "coltotalmny", decMny);
                                         decTotalMny = decTotalMny + decMny;
                                         // Moves to the partner row for the right-hand columns.
                                         // The bounds check that follows stops an odd final row
                                         // from reading past the table.
                                         i++;
                                         if (i < dtblTypeData.Rows.Count)
                                         {
                                             datRow = dtblTypeData.Rows[i];
                                             m_objViewer.DataWindowControl.SetItemString(intInsertRow, "coltypename2", String.Format("{0}：", datRow["itemname"].ToString()));
                                             decMny = datRow["itemtotalmny"].ToString() == "" ? 0M : decimal.Parse(datRow["itemtotalmny"].ToString());
                                             m_objViewer.DataWindowControl.SetItemDecimal(intInsertRow, "coltotalmny2", decMny);
                                             decTotalMny = decTotalMny + decMny;
                                           }                                         
                                     }
                                 }
                                 // The grand total is written with two decimals after all type
                                 // rows, both left and right, have been added.
                                 m_objViewer.DataWindowControl.Modify("t_20.text = '" + decTotalMny.ToString("0.00") + "'");
                                 m_objViewer.DataWindowControl.SetRedrawOn();
                                 m_objViewer.DataWindowControl.Refresh();
                            }
                        }
                        

                    }
                }

            }
        }
    }


}
