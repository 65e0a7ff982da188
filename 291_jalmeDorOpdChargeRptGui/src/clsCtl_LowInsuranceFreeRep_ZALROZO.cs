/*
 * Builds a low-income insurance statistics report in a DataWindow. It maps the form's stat-type
 * choice to "0" or "1" and passes it, with the whole-day date range, report id, patient types,
 * charge ids and the global institution id, to a report service. It then groups the returned rows
 * in memory by street info id and position and inserts one summed row per group. Rows are added
 * only when the service returns a positive code and a non-empty table. Any exception is logged and
 * shown to the user in a warning box.
 */
using System;
using System.Data;
using System.Linq;
using Inf_Reports;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_LowInsuranceFreeRep_ZALROZO : jalmeDor.Base.Gui.clsController_Base
    {
        private frmLowInsuranceFreeRep_ZALROZO m_objViewer;

        public clsCtl_LowInsuranceFreeRep_ZALROZO()
            : base()
        { }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmLowInsuranceFreeRep_ZALROZO)frmMDI_Child_Base_in;
        }

        public void m_mthGetQueryData()
        {
            string m_sbTimeSpan = string.Empty;
            int intIndexRows;
            string strStatType = string.Empty;
            // Index 0 sends "0"; every other selection, including -1 for none, sends "1".
            if (m_objViewer.m_cboStatType.SelectedIndex == 0)
            {
                strStatType = "0";
            }
            else
            {
                strStatType = "1";
            }
            DataWindowControl dwcView = m_objViewer.DataWindowControl;
            // The query range is padded to whole days, while the header built below shows only
            // year, month and day.
            string BeginDate = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00");
            string EndDate = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd 23:59:59");

            Inf_clsReport_Svc objReportInstance = null;
            System.Data.DataTable dtResult = null;
            m_sbTimeSpan = string.Format("{0}-{1}", m_objViewer.m_datBegin.Value.ToString("yyyy年MM月dd"), m_objViewer.m_datEndTime.Value.ToString("yyyy年MM月dd"));
            dwcView.Modify("t_date.text ='" + m_sbTimeSpan + "'");
            dwcView.Modify("t_hjalriria.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            dwcView.SetRedrawOff();
            // Reset empties previous rows before the new ones are inserted.
            dwcView.Reset();
            try
            {
                objReportInstance = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                if (objReportInstance.m_lngGetLowInsuranceStatistics(strStatType, m_objViewer.m_strRepId, BeginDate, EndDate,
                                                                      m_objViewer.m_lstPatientType, m_objViewer.m_lstRegChargeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult) > 0)
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        // Rows sharing both streetinfoid and position collapse into one; for
                        // example, two such rows with registerfee 3 and 5 yield one row with 8.
                        // Field<decimal> needs non-null decimal columns: a null or another type
                        // throws, and the catch reports it.
                        var TempGroup = dtResult.AsEnumerable().GroupBy(t => new { strStreetInfoIdKey = t.Field<string>("streetinfoid"), strPositionKey = t.Field<string>("position") }).Select
                            (
                            m => new
                            {
                                strStreetInfoId = m.Key.strStreetInfoIdKey,
                                strPosition = m.Key.strPositionKey,
                                intPersonTime = m.Sum(n => n.Field<decimal>("persontime")),
                                decRegisterFee = m.Sum(n => n.Field<decimal>("registerfee")),
                                decCommonFee = m.Sum(n => n.Field<decimal>("commonfee")),
                                decCheckFee = m.Sum(n => n.Field<decimal>("checkfee")),
                                decDurgFee = m.Sum(n => n.Field<decimal>("durgfee")),
                                decCureFee = m.Sum(n => n.Field<decimal>("curefee"))


                            });
                        // Each ToList call runs the grouping over dtResult again.
                        if (TempGroup.ToList().Count > 0)
                        {
                            intIndexRows = 0;
                            TempGroup.ToList().ForEach(q =>
                            {
                                intIndexRows = dwcView.InsertRow();

                                // Only position is written to the street column, so groups that
                                // differ only by streetinfoid appear as separate rows with the
                                // same label.
                                dwcView.SetItemString(intIndexRows, "street", q.strPosition.ToString());
                                dwcView.SetItemDouble(intIndexRows, "persontime", ConvertObjToDouble(q.intPersonTime));
                                dwcView.SetItemDecimal(intIndexRows, "registerfee", ConvertObjToDecimal(q.decRegisterFee));
                                dwcView.SetItemDecimal(intIndexRows, "commonfee", ConvertObjToDecimal(q.decCommonFee));
                                dwcView.SetItemDecimal(intIndexRows, "checkfee", ConvertObjToDecimal(q.decCheckFee));
                                dwcView.SetItemDecimal(intIndexRows, "drugfee", ConvertObjToDecimal(q.decDurgFee));
                                dwcView.SetItemDecimal(intIndexRows, "curefee", ConvertObjToDecimal(q.decCureFee));
                            });
                        }
                    }
            }
            catch (System.Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc)操作异常，" + objEx.Message);
                // Rows inserted before the failure stay in the DataWindow, which is why the
                // message warns that the report may be incomplete.
                System.Windows.Forms.MessageBox.Show("统计数据查询失败，报表可能不完整：" + objEx.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                if (objReportInstance != null)
                {
                    objReportInstance = null;
                }
            }
            dwcView.SetRedrawOn();

            dwcView.Refresh();
        }

        /// <summary>
        /// Converts through text, ToString then TryParse, so 12.50M becomes 12.5; text that does
        /// not parse yields 0.
        /// </summary>
        private double ConvertObjToDouble(object obj)
        {
            double dbTemp = 0D;
            double.TryParse(obj.ToString(), out dbTemp);
            return dbTemp;

        }

        /// <summary>
        /// Same text round trip for decimals; a failed parse returns 0M.
        /// </summary>
        private decimal ConvertObjToDecimal(object obj)
        {
            decimal decTemp = 0M;
            decimal.TryParse(obj.ToString(), out decTemp);
            return decTemp;
        }
    }
}
