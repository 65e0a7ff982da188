/*
 * Produces a report of outpatient invoice reprint records. m_mthBindEmpData loads finance
 * employees from a service into the txtEmpName picker, whose selected value can later narrow the
 * report. m_mthBindReportData builds a parameterised SQL query from the form's date range, radio
 * buttons, employee and invoice number. It runs the query through a service and copies each
 * returned row into the d_op_invoiceReprintReport DataWindow. Set_GUI_Apperance must run first,
 * because both methods read the stored form.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Facade;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using System.Data;
using DataWindow;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsInvoiceReprintReport : clsController_Base
    {

        private frmInvoiceReprintReport m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmInvoiceReprintReport)frmMDI_Child_Base_in;
        }

        public void m_mthBindEmpData()
        {
            long iReturn = 0;
            DataTable dtEmp = new DataTable();
            Inf_clsSvc_ChargeReport_Query proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // The employee list is requested for the current hjalriria, with objPrincipal
                // passed through. A thrown exception leaves iReturn at 0, so the picker stays
                // unbound.
                iReturn = proxy.m_lngFinanceEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, out dtEmp);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            if (iReturn > 0)
            {
                if (dtEmp != null && dtEmp.Rows.Count > 0)
                {

                    // The picker returns empid_chr and shows lastname_vchr. m_mthBindReportData
                    // compares that returned value against the joined employee ids.
                    m_objViewer.txtEmpName.ValueMember = "empid_chr";
                    m_objViewer.txtEmpName.DisplayMember = "lastname_vchr";

                    ctlTextBoxItemSelected.TextBoxFilterColumn objTbfcEngProfessional = null;
                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                    m_objViewer.txtEmpName.Columns.Add(objTbfcEngProfessional);

                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
                    m_objViewer.txtEmpName.Columns.Add(objTbfcEngProfessional);

                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
                    m_objViewer.txtEmpName.Columns.Add(objTbfcEngProfessional);

                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                    m_objViewer.txtEmpName.Columns.Add(objTbfcEngProfessional);

                    m_objViewer.txtEmpName.DataSource = dtEmp;
                }
            }

        }

        /// <summary>
        /// Rebuilds the report from scratch on each call. The progress bar is shown before the
        /// query and hidden in the finally block, so it closes even when building the query or
        /// filling the grid throws.
        /// </summary>
        public void m_mthBindReportData()
        {
            m_objViewer.DataWindowObject = "";
            m_objViewer.DataWindowObject = "d_op_invoiceReprintReport";

            ProgressBar.Show("系统提示", "正在统计数据，请稍候...");

            try
            {
                // Only the date part is kept here. The time of day is added when the parameters
                // are built, so the range covers whole days.
                string strStartTime = m_objViewer.dtpStrat.Value.ToString("yyyy-MM-dd");
                string strEndTime = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

                DataTable dtbReportData = null;
                List<string> paraList = new List<string>();

                // t_bse_employee is joined twice: c is the employee who reprinted the invoice
                // (a.printemp_chr) and d is the invoice operator (b.opremp_chr). The filters on
                // printstatus_int and type_chr are fixed. Every user choice is appended below as a
                // ? placeholder.
                string strSQL = @"select a.sourceinvono_vchr,
                                       a.repprninvono_vchr,
                                       a.printdate_dat,
                                       b.invdate_dat,
                                       b.acctsum_mny,
                                       b.sbsum_mny,
                                       b.totalsum_mny,
                                       c.lastname_vchr     as reprintemp,
                                       d.lastname_vchr     as operemp
                                  from t_opr_invoicerepeatprint  a,
                                       t_opr_outpatientrecipeinv b,
                                       t_bse_employee            c,
                                       t_bse_employee            d
                                 where a.printemp_chr = c.empid_chr
                                   and a.seqid_chr = b.seqid_chr
                                   and b.opremp_chr = d.empid_chr
                                   and a.printstatus_int = 0
                                   and a.type_chr = 1 ";
                // The date range applies to the invoice date when radInvoiceDate is checked and to
                // the reprint date otherwise. Both clauses take the same two parameters.
                if (m_objViewer.radInvoiceDate.Checked)
                {
                    strSQL += " and b.invdate_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                }
                else
                {
                    strSQL += " and a.printdate_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                }

                // paraList must follow the order of the ? placeholders in strSQL, so the two date
                // values are added before any employee or invoice value. The start date gets
                // 00:00:00 and the end date 23:59:59.
                paraList.Add(strStartTime + " 00:00:00");
                paraList.Add(strEndTime + " 23:59:59");

                // A SelectedValue of "0000000" adds no employee filter. Otherwise radReEmp filters
                // on the reprinting employee and radEmp on the operator; with neither checked, no
                // filter is added.
                if (m_objViewer.txtEmpName.SelectedValue != "0000000" && m_objViewer.radReEmp.Checked)
                {
                    strSQL += " and c.empid_chr = ? ";
                    paraList.Add(m_objViewer.txtEmpName.SelectedValue);
                }
                else if (m_objViewer.txtEmpName.SelectedValue != "0000000" && m_objViewer.radEmp.Checked)
                {
                    strSQL += " and d.empid_chr = ? ";
                    paraList.Add(m_objViewer.txtEmpName.SelectedValue);
                }

                // A blank invoice box adds no filter. Otherwise the trimmed text is matched
                // exactly against either the reprint invoice number or the source invoice number,
                // depending on the checked radio button.
                if (m_objViewer.txtInvoice.Text.Trim() != "" && m_objViewer.radReInvoice.Checked)
                {
                    strSQL += " and a.repprninvono_vchr = ? ";
                    paraList.Add(m_objViewer.txtInvoice.Text.Trim());
                }
                else if (m_objViewer.txtInvoice.Text.Trim() != "" && m_objViewer.radSourceInvoice.Checked)
                {
                    strSQL += " and a.sourceinvono_vchr = ? ";
                    paraList.Add(m_objViewer.txtInvoice.Text.Trim());
                }

                Inf_clsInvoiceReprintReportSvc proxy = null;
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsInvoiceReprintReportSvc>();
                    // The return code is not checked. A thrown exception is logged and leaves
                    // dtbReportData null, and the grid below then shows the headers with no rows.
                    proxy.m_lngGetData(out dtbReportData, strSQL, paraList);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件clsInvoiceReprintReportSvc操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;
                    }
                }

                int iRow = 0;

                m_objViewer.DataWindowControl.Reset();
                m_objViewer.DataWindowControl.SetRedrawOff();
                // The title joins the global hjalriria name with a fixed report caption. The date
                // caption shows the dates without times.
                m_objViewer.DataWindowControl.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "门诊发票重打记录报表'");
                m_objViewer.DataWindowControl.Modify("t_date.text = '统计时间:" + strStartTime + " - " + strEndTime + "'");

                if (dtbReportData != null && dtbReportData.Rows.Count > 0)
                {
                    foreach (DataRow row in dtbReportData.Rows)
                    {
                        // InsertRow without an argument returns the new row number used by the
                        // SetItem calls. Each DataTable column is copied into the DataWindow
                        // column of the same name.
                        iRow = m_objViewer.DataWindowControl.InsertRow();
                        m_objViewer.DataWindowControl.SetItemString(iRow, "sourceinvono_vchr", row["sourceinvono_vchr"].ToString());
                        m_objViewer.DataWindowControl.SetItemString(iRow, "repprninvono_vchr", row["repprninvono_vchr"].ToString());
                        m_objViewer.DataWindowControl.SetItemDateTime(iRow, "printdate_dat", Convert.ToDateTime(row["printdate_dat"]));
                        m_objViewer.DataWindowControl.SetItemDateTime(iRow, "invdate_dat", Convert.ToDateTime(row["invdate_dat"]));
                        m_objViewer.DataWindowControl.SetItemDecimal(iRow, "acctsum_mny", Convert.ToDecimal(row["acctsum_mny"]));
                        m_objViewer.DataWindowControl.SetItemDecimal(iRow, "sbsum_mny", Convert.ToDecimal(row["sbsum_mny"]));
                        m_objViewer.DataWindowControl.SetItemDecimal(iRow, "totalsum_mny", Convert.ToDecimal(row["totalsum_mny"]));
                        m_objViewer.DataWindowControl.SetItemString(iRow, "reprintemp", row["reprintemp"].ToString());
                        m_objViewer.DataWindowControl.SetItemString(iRow, "operemp", row["operemp"].ToString());
                    }
                }

                // The grid is made read-only, and CalculateGroups recomputes group-level values
                // once all rows are inserted, before redraw is restored.
                m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly = 'yes'");
                m_objViewer.DataWindowControl.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
            finally
            {
                ProgressBar.Hide();
            }
        }

    }
}
