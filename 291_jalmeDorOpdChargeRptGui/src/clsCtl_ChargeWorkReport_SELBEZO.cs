/*
 * Builds an outpatient charge daily settlement report in a Sybase DataWindow and lists staff who
 * still have unsettled amounts. Set_GUI_Apperance must run first, because it stores the viewer
 * form that the other methods read. m_mthInit comes next: it loads two pay type lists from system
 * parameters "0038" and "9109", keeps the hjalriria name, and prepares the viewer's DataWindow
 * with blank header texts. m_mthChargeReckoning takes its date range from the viewer's two pickers
 * and sends it, with the pay type lists, to the report service. It copies each returned row into
 * the given DataWindow and fills the header counts. m_mthShowChargeNoBalance queries the same
 * service and shows employees whose total is above zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_ChargeWorkReport_SELBEZO : clsController_Base
    {
        /// <summary>
        /// Split on ';' from parameter "0038" in m_mthInit, then passed unchanged to the report
        /// service; it stays null until m_mthInit runs.
        /// </summary>
        private List<string> arrPaytype1;
        private List<string> arrPaytype2;
        /// <summary>
        /// Null until Set_GUI_Apperance runs; m_mthInit and m_mthChargeReckoning dereference it
        /// without a check.
        /// </summary>
        private frmChargeWorkReport_SELBEZO m_objViewer;
        /// <summary>
        /// Put in front of the report title; it stays empty if m_mthInit has not run.
        /// </summary>
        private string m_strHjalririaName = string.Empty;

        public clsCtl_ChargeWorkReport_SELBEZO()
        {
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmChargeWorkReport_SELBEZO.
            this.m_objViewer = (frmChargeWorkReport_SELBEZO)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// This must run before m_mthChargeReckoning, which relies on the pay type lists and
        /// hjalriria name set here.
        /// </summary>
        internal void m_mthInit()
        {
            arrPaytype1 = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0038", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            arrPaytype2 = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("9109", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Any exception from the DataWindow setup is caught and ignored, so the form still
            // opens but may show a blank view with no message.
            try
            {
                m_objViewer.m_dwcView.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge"); //打印字典存储位置
                m_objViewer.m_dwcView.DataWindowObject = "d_op_reckoningcharge_selbezo";  //打印字典中的打印窗口名称
                // Redraw stays off while the object is reset and its texts are changed;
                // SetRedrawOn and Refresh below repaint it once.
                m_objViewer.m_dwcView.SetRedrawOff();
                m_objViewer.m_dwcView.Reset();
                m_objViewer.m_dwcView.Modify("t_title.text = '" + m_strHjalririaName + "门诊收费日结报表'");
                // The four header texts start blank and get their values only after a successful
                // m_mthChargeReckoning.
                m_objViewer.m_dwcView.Modify("t_cfs.text = ''");
                m_objViewer.m_dwcView.Modify("t_fps.text = ''");
                m_objViewer.m_dwcView.Modify("t_zffps.text = ''");
                m_objViewer.m_dwcView.Modify("t_dyrq.text = ''");
                m_objViewer.m_dwcView.SetRedrawOn();
                m_objViewer.m_dwcView.Refresh();

            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// 默认收费日结报表
        /// </summary>
        /// <param name="RptID"></param>
        /// <param name="dwRep"></param>
        public void m_mthChargeReckoning(string RptID, DataWindowControl dwRep)
        {
            try
            {
                // Repeats the setup from m_mthInit on the control passed in, so each call rebuilds
                // the report from empty rather than appending to earlier rows.
                dwRep.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge"); //打印字典存储位置
                dwRep.DataWindowObject = "d_op_reckoningcharge_selbezo";  //打印字典中的打印窗口名称
                dwRep.SetRedrawOff();
                dwRep.Reset();
                dwRep.Modify("t_title.text = '" + m_strHjalririaName + "门诊收费日结报表'");
                dwRep.Modify("t_cfs.text = ''");
                dwRep.Modify("t_fps.text = ''");
                dwRep.Modify("t_zffps.text = ''");
                dwRep.Modify("t_dyrq.text = ''");

                #region 日结数据集 并赋值
                DataTable dt = null;
                decimal f_total = 0;
                // These three counts come from the service's out parameters and are shown in
                // t_cfs, t_fps and t_zffps.
                decimal f_total_voice = 0;
                decimal f_total_invoice = 0;
                decimal f_total_spoilage = 0;
                // The picker values keep their time part when sent to the service; the header
                // below prints only the date part.
                DateTime dtBegindate = m_objViewer.dateTimePicker1.Value;
                DateTime dtEnddate = m_objViewer.dateTimePicker2.Value;

                long returnValue = 0;
                Inf_clsReport_Svc sev = null;
                // If creating the proxy or the call fails, the error is logged and returnValue
                // stays 0, so the report is left empty with no message box.
                try
                {
                    sev = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                    returnValue = sev.m_lngChargeReckoning_SELBEZO(dtBegindate, dtEnddate, RptID, arrPaytype1, arrPaytype2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt, out f_total_voice, out f_total_invoice, out f_total_spoilage);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText messshow = new jalmeDor.Pub.Utility.clsLogText();
                    messshow.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (sev != null)
                    {
                        sev = null;
                    }
                }

                #endregion

                // Rows and header values are written only when the service returns a positive
                // value; otherwise the blank headers from the reset remain.
                if (returnValue > 0)
                {
                    int row = -1;
                    decimal value;
                    DataView dv = new DataView(dt);
                    foreach (DataRowView drv in dv)
                    {
                        // The row number returned here is used for every SetItem call in this
                        // pass.
                        row = dwRep.InsertRow();
                        dwRep.SetItemString(row, "xm", drv["xm"].ToString().Trim());
                        // TryParse sets value to 0 when a cell is blank or not numeric, so "" is
                        // written as 0 instead of raising an error; each column parses into value
                        // again, so no earlier column carries over.
                        decimal.TryParse(drv["hj"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "hj", value);
                        f_total = f_total + value;

                        decimal.TryParse(drv["ickzf"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "ickzf", value);
                        decimal.TryParse(drv["icktc"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "icktc", value);
                        decimal.TryParse(drv["zffy"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "zffy", value);
                        decimal.TryParse(drv["xj"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "xj", value);
                        decimal.TryParse(drv["zp"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "zp", value);

                        decimal.TryParse(drv["xykzf"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "xykzf", value);
                        decimal.TryParse(drv["jz"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "jz", value);
                        decimal.TryParse(drv["yh"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "yh", value);
                        // kzk, nb and tb are always set to 0 and are not read from the service
                        // data.
                        dwRep.SetItemDecimal(row, "kzk", 0);
                        dwRep.SetItemDecimal(row, "nb", 0);
                        dwRep.SetItemDecimal(row, "tb", 0);
                        decimal.TryParse(drv["gy"].ToString().Trim(), out value);
                        dwRep.SetItemDecimal(row, "gy", value);
                    }

                    // The header counts are written once after the loop, using the totals the
                    // service returned rather than sums of the rows.
                    dwRep.Modify("t_cfs.text = '" + f_total_voice.ToString() + "'");
                    dwRep.Modify("t_fps.text = '" + f_total_invoice.ToString() + "'");
                    dwRep.Modify("t_zffps.text = '" + f_total_spoilage.ToString() + "'");
                    // Both dates are printed as year, month and day with Chinese unit characters,
                    // joined by "至".
                    dwRep.Modify("t_dyrq.text = '" + dtBegindate.ToString("yyyy年MM月dd日") + " 至 " + dtEnddate.ToString("yyyy年MM月dd日") + "'");

                }
                // Redraw is turned back on in both branches, because it was switched off before
                // the service call.
                dwRep.SetRedrawOn();
                dwRep.Refresh();

            }
            catch (Exception ex)
            {
                // Without turning redraw back on here, a failure would leave the control not
                // repainting after SetRedrawOff.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show(ex.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 显示未完成日结人员
        /// </summary>
        public void m_mthShowChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate)
        {
            DataTable dt = new DataTable();
            Inf_clsReport_Svc sev = null;
            try
            {
                sev = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // A list is built only when the call returns a positive value and a non-null
                // table.
                if (sev.m_lngGetChargeNoBalance(p_strHjalririaId, p_strBeginDate, p_strEndDate, out dt) > 0 && dt != null)
                {
                    DataView dv = new DataView(dt);
                    // Only rows whose total is greater than zero are kept; if none remain, no
                    // message appears at all.
                    dv.RowFilter = "total>0";
                    if (dv.Count > 0)
                    {
                        string f_strMessage = "指定时间段内，下列人员存在未作日结：\r\n\r\n";
                        foreach (DataRowView drv in dv)
                        {
                            // Each total is shown with thousands separators and two decimals, for
                            // example 1234.5 becomes "1,234.50" and 0.5 becomes "0.50"; a
                            // non-numeric total makes decimal.Parse throw, which ends up in the
                            // log instead of the message box.
                            f_strMessage += drv["empname"].ToString() + "  ￥" + decimal.Parse(drv["total"].ToString()).ToString("###,##0.00") + "\r\n\r\n";
                        }
                        MessageBox.Show(f_strMessage, "请注意...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so the user sees nothing when the check fails.
                jalmeDor.Pub.Utility.clsLogText messshow = new jalmeDor.Pub.Utility.clsLogText();
                messshow.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sev != null)
                {
                    sev = null;
                }
            }
        }

    }
}
