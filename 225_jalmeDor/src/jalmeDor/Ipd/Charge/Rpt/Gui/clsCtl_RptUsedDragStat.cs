/*
 * Fills a statistics DataWindow for a code, a date range and a list of department IDs. It writes
 * the date caption, loads rows through clsDcl_RptUsedDragStat, and redraws the report.
 * m_lngFindChargeItem passes a search straight to the same domain object and returns its result.
 */
using System;
using System.Data;
using Sybase.DataWindow;
using jalmeDor;

namespace  jalmeDor.Ipd.Charge.Rpt.Gui 
{
    internal class clsCtl_RptUsedDragStat : jalmeDor.Base.Gui.clsController_Base
    {
        clsDcl_RptUsedDragStat m_objDomain;
        private string hospname = "";
        public string HjalririaName { get { return hospname; } set { hospname = value; } }      
        public clsCtl_RptUsedDragStat()
		{
			m_objDomain = new clsDcl_RptUsedDragStat();			
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
		}

        public void m_lngRptDragUsedStat(string CodeNo, string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr,DataWindowControl dwRep)
        {
            dwRep.Modify("t_date.text = '统计时间: " + BeginDate + " - " + EndDate + "'");
            DataTable dtbTmp;
            // Day bounds are appended so both end days are covered in full; equal BeginDate and
            // EndDate give one day from 00:00:00 to 23:59:59. Nothing is retrieved unless the
            // result is positive.
            long lngRes = m_objDomain.m_lngRptDragUsedStat(CodeNo, BeginDate + " 00:00:00", EndDate + " 23:59:59", DeptIDArr, out dtbTmp);
            if (lngRes > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Retrieve(dtbTmp);
                // With no rows, one empty row is inserted so the report shows a single blank
                // detail line.
                if (dwRep.RowCount == 0)
                {
                    dwRep.InsertRow(0);
                }
                dwRep.Sort();
                dwRep.CalculateGroups();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
        }
        public long m_lngFindChargeItem(string FindStr, string PatType, out DataTable dt)
        {
            long lngRes=m_objDomain.m_lngFindChargeItem(FindStr ,PatType,out dt);
            return lngRes;
        }

    }
}
