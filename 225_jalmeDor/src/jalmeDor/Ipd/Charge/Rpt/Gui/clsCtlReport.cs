/*
 * Builds a finance workload report with one row per employee, by loading a table through
 * clsDclReport and writing its values into a DataWindow. For each employee it fills the name,
 * prepay, register and charge amounts and their total.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using jalmeDor;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtlReport : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The data-access object is created once in the constructor and reused by every report
        /// call.
        /// </summary>
        clsDclReport objReport;

        public clsCtlReport()
        {
            objReport = new clsDclReport();
        }

        /// <summary>
        /// Both date strings must parse with Convert.ToDateTime, since they are converted to short
        /// dates for the header texts.
        /// </summary>
        public void m_lngGetFinanceWorkLoadRpt(string p_strStartDate, string p_strEndDate, string p_strDeptID, DataWindowControl dwRep)
        {
            DataTable dt = null;
            objReport.m_lngGetFinanceWorkLoadRpt(p_strStartDate, p_strEndDate, p_strDeptID, out dt);

            // When the query returns no rows, nothing in the control changes, so any earlier
            // report stays on screen without the reset or new header dates.
            int intRowCount = dt.Rows.Count;
            if (intRowCount > 0)
            {
                // The source has several rows per employee, one per type, so this list makes only
                // the first row seen for each empid produce a report line.
                List<string> lstEmpID = new List<string>();
                DataRow dr = null;
                DataView dv = new DataView(dt);

                string strEmpID = "";
                string strName = "";
                string strAmount = "";

                // Redraw stays off while the rows are inserted, and the control is redrawn once at
                // the end.
                dwRep.SetRedrawOff();
                dwRep.Reset();

                dwRep.Modify("t_startdate.text='" + Convert.ToDateTime(p_strStartDate).ToShortDateString() + "'");
                dwRep.Modify("t_enddate.text='" + Convert.ToDateTime(p_strEndDate).ToShortDateString() + "'");


                decimal decAmount;

                for (int k = 0; k < intRowCount; k++)
                {
                    dr = dt.Rows[k];
                    strEmpID = dr["empid"].ToString();
                    strName = dr["lastname_vchr"].ToString();

                    if (lstEmpID.Contains(strEmpID))
                    {
                        continue;
                    }

                    lstEmpID.Add(strEmpID);

                    int intRow = dwRep.InsertRow(0);

                    dwRep.SetItemString(intRow, "name", strName);

                    decAmount = 0;

                    // Each type filter reads only the first matching row, and a missing type is
                    // shown as "0". For example, an employee with $=100 and #=50 shows prepay 100,
                    // register 0, charge 50.
                    dv.RowFilter = "empid='" + strEmpID + "' and type='$'";
                    if (dv.Count > 0)
                    {
                        strAmount = dv[0]["amount"].ToString();
                        dwRep.SetItemString(intRow, "prepay", strAmount);
                        decAmount += Convert.ToDecimal(strAmount);
                    }
                    else
                    {
                        dwRep.SetItemString(intRow, "prepay", "0");
                    }

                    // Unlike the other two columns, the register amount is parsed to decimal
                    // before it is written back as a string.
                    dv.RowFilter = "empid='" + strEmpID + "' and type='@'";
                    if (dv.Count > 0)
                    {
                        decimal dec = Convert.ToDecimal(dv[0]["amount"].ToString());
                        dwRep.SetItemString(intRow, "register", dec.ToString());
                        decAmount += dec;
                    }
                    else
                    {
                        dwRep.SetItemString(intRow, "register", "0");
                    }

                    dv.RowFilter = "empid='" + strEmpID + "' and type='#'";
                    if (dv.Count > 0)
                    {
                        strAmount = dv[0]["amount"].ToString();
                        dwRep.SetItemString(intRow, "charge", strAmount);
                        decAmount += Convert.ToDecimal(strAmount);
                    }
                    else
                    {
                        dwRep.SetItemString(intRow, "charge", "0");
                    }

                    // The total is the sum of the amounts that were found, which is 150 in the
                    // example above.
                    dwRep.SetItemString(intRow, "total", decAmount.ToString());
                }

                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
        }

    }
}
