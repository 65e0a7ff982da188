/*
 * Report form for patients whose stay passes a chosen number of days. On load it binds a
 * DataWindow layout and sets its title. On a query click, the two radio groups choose a range code
 * and a discharged or in-hospital code. GetDataWindows then moves the date pickers to fit that
 * range, fetches rows through clsDcl_RYSJTS.GetDT, works out a day count per patient in an
 * intermediate table, and copies that table into the DataWindow, replacing the earlier rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Doctor.Rpt.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Control;

namespace Ipd.Doctor.Rpt.Gui
{
    public partial class frmRYSJTS : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        public frmRYSJTS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form modelessly through Show.
        /// </summary>
        public void m_mthShow(string _MonitorFlag)
        {
            this.Show();
        }

        private void frmRYSJTS_Load(object sender, EventArgs e)
        {
            // Points the report base at its DataWindow library and layout object before the title
            // is set on the control.
            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("CommunitySystem");
            this.DataWindowObject = "d_Infectsbrtjbb";
            if (this.DataWindowControl != null)
            {
                // The title is built from the hjalriria name and fixed report text; the blank row
                // is cleared by Reset on the first query.
                this.DataWindowControl.InsertRow(0);
                this.DataWindowControl.Modify("t_title.text = '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "超过指定天数特殊病人统计报表\r\n'");

            }
            // The start date defaults to midnight today, built by formatting now with a zero time
            // and parsing it back.
            dteBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));          
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The first argument is the range code (0 for 30 to 60 days, 1 for over 60) and the
            // second is the stay code (0 discharged, 1 in hospital); radios sharing a panel
            // exclude each other, so at most one branch runs, and none runs if either group has no
            // selection.
            if (m_rabCY.Checked && m_rabOne.Checked)
            {
                this.GetDataWindows(0, 0);
            }
            if (m_rabCY.Checked && m_rabTow.Checked)
            {
                this.GetDataWindows(1, 0);
            }
            if (m_rabZY.Checked && m_rabOne.Checked)
            {
                this.GetDataWindows(0, 1);
            }
            if (m_rabZY.Checked && m_rabTow.Checked)
            {
                this.GetDataWindows(1, 1);
            }
        }

        public void GetDataWindows(int state1, int state2)
        {
            clsDcl_RYSJTS obj = new clsDcl_RYSJTS();
            DataTable dtbinfo = null;
            DataTable dtCopy = new DataTable();
            dtCopy.Columns.Add("SSKS", typeof(string));
            dtCopy.Columns.Add("ZYH", typeof(string));
            dtCopy.Columns.Add("NAME", typeof(string));
            dtCopy.Columns.Add("ZYTS", typeof(string));
            dtCopy.Columns.Add("RYRQ", typeof(string));
            // For 30 to 60 days, a picker outside the window from now minus 60 days to now minus
            // 30 days is reset, the start to now minus 60 and the end to now minus 30; for
            // example, a start of yesterday becomes 60 days ago.
            if (m_rabOne.Checked)
            {
                if (dteBegin.Value < DateTime.Now.AddDays(-60) || dteBegin.Value > DateTime.Now.AddDays(-30))
                {
                    dteBegin.Text = Convert.ToString(DateTime.Now.AddDays(-60));
                }
                
                if (dteEnd.Value < DateTime.Now.AddDays(-60) || dteEnd.Value > DateTime.Now.AddDays(-30))  
                {
                    dteEnd.Text = Convert.ToString(DateTime.Now.AddDays(-30));      
                }
            }
            else if (m_rabTow.Checked)
            {
                // For over 60 days only an upper bound applies: an end later than now minus 60
                // becomes now minus 60, and a start later than that becomes now minus 61, one day
                // before the end.
                if (dteEnd.Value > DateTime.Now.AddDays(-60))
                {
                    dteEnd.Text = Convert.ToString(DateTime.Now.AddDays(-60));
                }
                if (dteBegin.Value > DateTime.Now.AddDays(-60))
                {
                    dteBegin.Text = Convert.ToString(DateTime.Now.AddDays(-61));
                }
            }
            // Dates travel as strings in the current culture's default format, and only state2
            // reaches the service; the return code is not read, so a failed call lands in the
            // empty-result branch below.
            obj.GetDT(dteBegin.Value.ToString(), dteEnd.Value.ToString(), state2, out dtbinfo);
            // On no data the grid is reset, so no earlier results stay on screen.
            if (dtbinfo == null || dtbinfo.Rows.Count == 0)
            {
                if (this.DataWindowControl != null)
                {
                    this.DataWindowControl.Reset();
                }
                return;
            }
            for (int i = 0; i < dtbinfo.Rows.Count; i++)
            {
                DataRow dr = dtCopy.NewRow();
                // dt defaults to now, so for in-hospital rows (state2 of 1) the span runs from
                // admission to the current time, while discharged rows use the discharge date.
                DateTime dt=DateTime.Now;
                DateTime dt1=DateTime.Now;
                if (state2 == 0)
                {
                   dt=Convert.ToDateTime(dtbinfo.Rows[i]["outhjalriria_dat"]);
                   dt1=Convert.ToDateTime(dtbinfo.Rows[i]["inpatient_dat"]);
                }
                else
                {
                    dt1 = Convert.ToDateTime(dtbinfo.Rows[i]["inpatient_dat"]);
                }
                // ZYTS keeps whole days only: an admission 45 days and 10 hours earlier gives 45.
                TimeSpan span = dt - dt1;
                dr["SSKS"] = dtbinfo.Rows[i]["DPname"].ToString();
                dr["ZYH"] = dtbinfo.Rows[i]["inpatientid_chr"].ToString();
                dr["NAME"] = dtbinfo.Rows[i]["lastname_vchr"].ToString();
                dr["ZYTS"] = span.Days.ToString();
                dr["RYRQ"] = Convert.ToDateTime(dtbinfo.Rows[i]["inpatient_dat"]).ToString("yyyy年MM月dd日");
                dtCopy.Rows.Add(dr);
            }
            DataWindowControl dwc = this.DataWindowControl;
            if (dwc == null)
            {
                return;
            }
            // Redraw stays off while rows are added, so the grid repaints once, at SetRedrawOn and
            // Refresh.
            dwc.SetRedrawOff();
            dwc.Reset();
            DataRow[] drEach = dtCopy.Select();
            foreach (DataRow dr in drEach)
            {
                // InsertRow(0) appends after the last row and returns its number, so the grid rows
                // keep dtCopy's order.
                int liRowInsert = dwc.InsertRow(0);
                dwc.SetItemString(liRowInsert, "yphclmc", dr["SSKS"].ToString());
                dwc.SetItemString(liRowInsert, "Cardid", dr["ZYH"].ToString());
                dwc.SetItemString(liRowInsert, "xm", dr["NAME"].ToString());
                dwc.SetItemString(liRowInsert, "crbmc", dr["ZYTS"].ToString());
                dwc.SetItemString(liRowInsert, "crbmc1", dr["RYRQ"].ToString());
            } 
            dwc.SetRedrawOn();
            dwc.Refresh();            
        }
    }
}
