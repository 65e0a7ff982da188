/*
 * Produces the operating-room cost statistics: money summed by ward department and charge type for
 * charges created in the selected area over a date-time range. m_lngGetOperationRoomCostsNEW
 * builds the SQL and picks the date column from the viewer's flag. It offers the SQL to the
 * web-print path first and uses the DataWindow grid only when that path declines.
 * m_lngGetOperationRoomCostsWeb runs only when the viewer's parameter 1152 is "1". It reshapes the
 * query result with the shared helpers and sends it to the web page control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_OperatingRoomCostsNew : clsController_Base
    {
        private frmOperatingRoomCostsNEW m_objViewerNew;

        public clsCtl_OperatingRoomCostsNew()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The 'as' cast gives null for any other form type, and both methods below use the
            // field without checking.
            m_objViewerNew = frmMDI_Child_Base_in as frmOperatingRoomCostsNEW;
        }
        /// <summary>
        /// 网页打印模式
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <returns></returns>
        public bool m_lngGetOperationRoomCostsWeb(string p_strSql, string p_strStartDate
           , string p_strEndDate)
        {
            //非网页打印模式
            if (m_objViewerNew.m_strParam1152 != "1")
            {
                m_objViewerNew.webRep.Visible = false;
                return false;
            }

            m_objViewerNew.webRep.Visible = true;
            DataTable dt = null;
            List<string> lstViewInstructionName = new List<string>();
            //形成需要聚合的表
            lstViewInstructionName.Add("t_opr_bih_patientcharge");
            clsDcl_CommonFind clsDcl_CommonFind = new clsDcl_CommonFind();
            // The table list names t_opr_bih_patientcharge for the data-optimizing query, which
            // runs over the given dates and fills dt.
            long lngDataLength = clsDcl_CommonFind.m_lngDataOptimizing(p_strSql, lstViewInstructionName, p_strStartDate, p_strEndDate, out dt);

            if (lngDataLength > 0 && dt!=null && dt.Rows.Count > 0)
            {
                List<string> lstOpendateColumnName = null;
                clsDataSetHelper objHelper = new clsDataSetHelper();
                // The helper is keyed on typename_vchr and totalmoney and also returns the names
                // of the columns it creates. Those names are the input for the merge by
                // deptname_vchr on the next line.
                dt = objHelper.m_dtRowConversionColumn(dt, "typename_vchr", "totalmoney", out lstOpendateColumnName);
                dt = objHelper.m_dtbMergerGroup(dt, "deptname_vchr", lstOpendateColumnName, true);
                // The department column is renamed to its display heading for the web page.
                dt.Columns["deptname_vchr"].ColumnName = "科室名称";
            }

            // The page is built even when no rows came back, and the method still returns true in
            // that case.
            clsWebPrint objWebPrint = new clsWebPrint();
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            objWebPrint.PageJson.Title = strHjalririaName + "手术室费用统计";
            objWebPrint.PageJson.QueryDate = "统计时间：" + p_strStartDate + "~" + p_strEndDate;
            objWebPrint.PageJson.PrintDate = "打印时间：" + DateTime.Now.ToString();
            // The web address is read from system parameter 9124 for the current hospital.
            objWebPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objWebPrint.WebPrintEntrance(m_objViewerNew.webRep, "WebPrint.aspx", dt);
            // The table is kept in the control's Tag alongside the page.
            m_objViewerNew.webRep.Tag = dt;

            return true;
        }

        public void m_lngGetOperationRoomCostsNEW(Transaction m_objTransation)
        {
            // Clearing the object before setting it again reloads the report layout fresh on each
            // run.
            m_objViewerNew.dwRep.DataWindowObject = null;
            m_objViewerNew.dwRep.DataWindowObject = "d_bih_operatingroomcosts_new";

            // Seconds are kept, so the range in the SQL is exactly what the two pickers show.
            string startDate = m_objViewerNew.m_dtmBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string endDate = m_objViewerNew.m_dtmEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
            //病区科室           
            string strDeptID = m_objViewerNew.p_strDeptID;


            string strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            m_objViewerNew.dwRep.Modify("t_2.text='" + strHjalririaName + "'");

            string strDateTime = (startDate + " 至" + endDate);
            m_objViewerNew.dwRep.Modify("t_datetime.text='" + strDateTime + "'");

            // Sums totalmoney_dec only for active charges created in the chosen area whose
            // register has a charge row with recflag_int and status_int both 1. The grouping also
            // uses deptid_chr, so two departments with the same name stay on separate rows.
            string reportsql = " select sum(a.totalmoney_dec) as totalmoney,\r\n" +
                               "        b.deptname_vchr,\r\n" +
                               "        c.typename_vchr\r\n" +
                               "   from t_opr_bih_patientcharge a,\r\n" +
                               "        t_bse_deptdesc          b,\r\n" +
                               "        t_bse_chargeitemextype  c,\r\n" +
                               "        t_opr_bih_charge        d\r\n" +
                               "  where a.chargeactive_dat between\r\n" +
                               "        to_date('" + startDate + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "        to_date('" + endDate + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                               "    and a.status_int = 1\r\n" +
                               "    and a.createarea_chr = '" + (strDeptID == null ? null : strDeptID.Replace("'", "''")) + "'\r\n" +
                               "    and a.registerid_chr = d.registerid_chr\r\n" +
                               "    and d.recflag_int = 1\r\n" +
                               "    and d.status_int = 1\r\n" +
                               "    and a.curareaid_chr = b.deptid_chr\r\n" +
                               "    and a.calccateid_chr = c.typeid_chr\r\n" +
                               "  group by b.deptname_vchr, b.deptid_chr, c.typename_vchr\r\n" +
                               "  order by b.deptname_vchr\r\n";


            // The filter column a.chargeactive_dat appears once in the SQL. Flag 1 swaps it for
            // d.operdate_dat, flag 2 for d.recdate_dat, and any other flag keeps the charge date.
            if (m_objViewerNew.flag == 1)
            {
                reportsql = reportsql.Replace("a.chargeactive_dat", " d.operdate_dat ");
            }
            else if (m_objViewerNew.flag == 2)//按入科日期统计
            {

                reportsql = reportsql.Replace("a.chargeactive_dat", " d.recdate_dat ");

            }
            // When web printing handles the report, the grid is not loaded and no SQL log is
            // written.
            if (m_lngGetOperationRoomCostsWeb(reportsql, startDate, endDate))
            {
                return;
            }

            m_objViewerNew.dwRep.SetRedrawOff();
            // The caller's transaction must be connected before this call, because it is used by
            // Retrieve.
            m_objViewerNew.dwRep.SetTransaction(m_objTransation);
            m_objViewerNew.dwRep.SetSqlSelect(reportsql);
            m_objViewerNew.dwRep.Retrieve();
            ((System.Windows.Forms.Control)m_objViewerNew.dwRep).Refresh();
            m_objViewerNew.dwRep.SetRedrawOn();
            //日志
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog("住院手术室费用统计", reportsql);
        }
    }
}
