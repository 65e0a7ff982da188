/*
 * Fetches patients due for discharge for a date range and pay type from clsDcl_PreOutPatient and
 * writes them row by row into a DataWindow report. It translates the discharge-type code into text
 * and fills the header fields for patient count and date range. Nothing is redrawn when the fetch
 * result is not positive.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class clsCtlPreOutPatient:clsController_Base
    {
        clsDcl_PreOutPatient objReport;
        public clsCtlPreOutPatient()
        {
            objReport = new clsDcl_PreOutPatient();
        }
        public void m_mthGetPreOutPatients(string BeginDate, string EndDate, string PayType,
                                            Sybase.DataWindow.DataWindowControl dwRep)
        {
            DataTable dtbDate=null;
            long lngRes = objReport.m_lngGetPreOutPatients(BeginDate ,EndDate,PayType,out dtbDate);
            if (lngRes > 0)
            {
                // Redraw stays off during the bulk insert and is turned back on only after the
                // header fields are set.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                int intRowCount = dtbDate.Rows.Count;

                string deptid = "", outsign ="";
                DataRow dr;
                for (int i = 0; i < intRowCount; i++)
                {
                    dr = dtbDate.Rows [i];
                    // InsertRow(0) appends after the last row, so report order follows the
                    // DataTable order.
                    int intRow = dwRep.InsertRow(0);
                    dwRep.SetItemString(intRow, "deptid", dr["deptid"].ToString().Trim());
                    // The department name is written only on the first row of each run of equal
                    // deptid values, so rows must arrive grouped by department for each group to
                    // show one heading. The comparison uses the untrimmed id.
                    if (deptid != dr["deptid"].ToString())
                    {
                        deptid = dr["deptid"].ToString();
                       
                        dwRep.SetItemString(intRow, "deptname", dr["deptname"].ToString().Trim());
                    }
                    dwRep.SetItemString(intRow, "bedno", dr["bedno"].ToString().Trim());
                 
                    // Only leading zeros are stripped: "000123" becomes "123" and an all-zero id
                    // becomes empty.
                    dwRep.SetItemString(intRow, "patientid", dr["patientid"].ToString().TrimStart(new char[]{'0'}));
                    dwRep.SetItemString(intRow, "patientname", dr["patientname"].ToString().Trim());
                dwRep.SetItemString(intRow, "sex", dr["sex"].ToString().Trim());
                dwRep.SetItemString(intRow, "paytype", dr["paytype"].ToString().Trim());
                // These direct casts throw InvalidCastException if either date column holds
                // DBNull.
                dwRep.SetItemString(intRow, "outdate", ((DateTime)dr["outdate"]).ToString());
                dwRep.SetItemString(intRow, "noticedate", ((DateTime)dr["notedate"]).ToString());
                // Codes outside 1 to 8 leave the outsign column empty.
                switch (dr["type"].ToString().Trim())
                {
                    case "1":
                        outsign = "医嘱离院(治愈出院)";
                        break;
                    case "2":
                        outsign = "医嘱转院";
                        break;
                    case "3":
                        outsign = "其它";
                        break;
                    case "4":
                        outsign = "死亡";
                        break;
                    case "5":
                        outsign = "医嘱离院(病情好转)";
                        break;
                    case "6":
                        outsign = "医嘱离院";
                        break;
                    case "7":
                        outsign = "医嘱转社区卫生服务机构/乡镇卫生院";
                        break;
                    case "8":
                        outsign = "非医嘱出院";
                        break;

                    default:
                        outsign = "";
                        break;
                }
                dwRep.SetItemString(intRow, "outsign", outsign);
                    dwRep.SetItemString(intRow, "diagnose",dr["diagnose"].ToString().Trim());

                  
                }
                // The count is the DataWindow row count, which after Reset equals the number of
                // rows inserted here.
                dwRep.Modify("t_patients.text = '" + dwRep.RowCount.ToString() + "'");
                dwRep.Modify("t_date.text = '" + BeginDate + " ～ " + EndDate + "'");
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }


           
        
        
        }
    }
}
