/*
 * Builds a yearly hemodialysis patient summary. m_mthInt sets both combo boxes to their first
 * entry and binds and labels the report DataWindow. m_mthSelect turns the year picker, date range,
 * query mode and type into boundary strings and indexes, and asks the domain object for a
 * DataTable. It then copies each row into the DataWindow with a sequence number, a computed age
 * and a computed stay length. m_mthInt must run before m_mthSelect, because m_mthSelect writes
 * into columns of the DataWindow object bound there.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
   public class clsCtl_HemodialysisReport:clsController_Base
    {
       private frmHemodialysisReport m_objViewer;
       private clsDcl_ReportZY objDcl;

       public clsCtl_HemodialysisReport()
        {
           objDcl = new clsDcl_ReportZY();
       }


       public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer =(frmHemodialysisReport) frmMDI_Child_Base_in;
        }
       /// <summary>
       /// 初始化
       /// </summary>
       public void m_mthInt()
       {
           this.m_objViewer.m_cboDateType.SelectedIndex = 0;
           this.m_objViewer.m_cboType.SelectedIndex = 0;
           this.m_objViewer.m_dtwReport.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
           this.m_objViewer.m_dtwReport.DataWindowObject = "d_bih_hemodialysisreport";
           //显示医院名称
           m_objViewer.m_dtwReport.Modify("t_hjalririaname.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
          
       }
       /// <summary>
       /// 查询
       /// </summary>
       public void m_mthSelect()
       {
           string strYear;
           string strYearEnd;
           string strTimeBegin;
           string strTimeEnd;
           int intDateType; //查询方式
           int intType;  //透析类型

           // The year picker yields a whole calendar year as text, from yyyy-01-01 00:00:00 to
           // yyyy-12-31 23:59:59.
           strYear = this.m_objViewer.m_dtpYear.Value.ToString("yyyy") + "-01-01 00:00:00";
           strYearEnd = this.m_objViewer.m_dtpYear.Value.ToString("yyyy") + "-12-31 23:59:59";
           intDateType = this.m_objViewer.m_cboDateType.SelectedIndex;
           // The query mode is passed as the zero-based combo index, while the type is shifted by
           // one, so the first type entry is sent as 1.
           intType = this.m_objViewer.m_cboType.SelectedIndex + 1;

           //开始时间和结束时间
           strTimeBegin = this.m_objViewer.m_dtpBeginDate.Value.ToString("yyyy-MM-dd") + " 00:00:00";
           // Both dates are widened to full days, so a single-day range still spans 00:00:00 to
           // 23:59:59.
           strTimeEnd = this.m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd") + " 23:59:59";

           DataTable dtbReport = new DataTable();
           long lngRes;
           lngRes = this.objDcl.m_lngHemodialysisReport(strYear, strYearEnd, strTimeBegin, strTimeEnd, intDateType, intType, out dtbReport);
           //DataWindow赋值

           m_objViewer.m_dtwReport.Reset();

           // The title is set after Reset and before the row check, so an empty result still shows
           // the year heading.
           m_objViewer.m_dtwReport.Modify("t_tile.text='" + this.m_objViewer.m_dtpYear.Value.ToString("yyyy年")+"血液透析患者情况汇总表'");
          
           if (dtbReport.Rows.Count > 0)
           {
               // These columns are added to the DataTable, but the loop writes sid and days
               // straight into the DataWindow.
               dtbReport.Columns.Add("days", typeof(int));
               dtbReport.Columns.Add("sid", typeof(string));
               int rows = dtbReport.Rows.Count;
               DataRow row=null;
               int day = 0;
               DateTime dtEndTime = DateTime.Now;
               int intMonths = 0;
               // Redraw stays off for the insert loop and is restored with a refresh after it, so
               // the report repaints once.
               this.m_objViewer.m_dtwReport.SetRedrawOff();
               for (int i = 0; i < rows; i++)
               {
                   row = dtbReport.Rows[i];
                   int intRow = this.m_objViewer.m_dtwReport.InsertRow(0);
               
                   // sid is the row's position in the DataTable plus one, so the first returned
                   // row gets 1.
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "sid",(i+1).ToString());
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "inpatientid_chr", row["inpatientid_chr"].ToString());
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "inpatientcount_int", row["inpatientcount_int"].ToString());
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "lastname_vchr", row["lastname_vchr"].ToString());
                   // intMonths is passed as out and overwritten on every row. Only the returned
                   // string is displayed.
                   string strAge = clsCalculateAge.s_strCalAge(row["birth_dat"].ToString(),Convert.ToDateTime(row["inpatient_dat"]),clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,out intMonths);
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "age", strAge);
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "sex_chr", row["sex_chr"].ToString());
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "idcard_chr", row["idcard_chr"].ToString());
                 
                   decimal m_dclInHour;
                   // A total that does not parse leaves the value at 0, and 0 is what the report
                   // shows.
                   decimal.TryParse(row["total"].ToString(), out m_dclInHour);
                   this.m_objViewer.m_dtwReport.SetItemDecimal(intRow, "total",m_dclInHour );

                   // The stay ends at the discharge date when one is present; otherwise it ends at
                   // the sysdate value returned with the row, so patients not yet discharged are
                   // still counted.
                   if (row["outhjalriria_dat"] != DBNull.Value)
                   {
                       dtEndTime = Convert.ToDateTime(row["outhjalriria_dat"]);
                   }
                   else
                   {
                       dtEndTime = Convert.ToDateTime(row["sysdate"]);
                   }
                    day=clsGlobalValueTool.s_intCalInHjalririaDays(Convert.ToDateTime(row["inpatient_dat"]),dtEndTime);
                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "days", day.ToString());

                   this.m_objViewer.m_dtwReport.SetItemString(intRow, "mzdiagnose_vchr", row["mzdiagnose_vchr"].ToString());

               }
               this.m_objViewer.m_dtwReport.SetRedrawOn();
               this.m_objViewer.m_dtwReport.Refresh();
               
               
           }
       }
    }
}
