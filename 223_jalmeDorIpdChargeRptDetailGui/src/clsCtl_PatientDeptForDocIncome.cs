/*
 * Builds an inpatient charge report that sums charges per current department, ordering doctor and
 * charge type over a date range, and shows it either as a web page or in a DataWindow.
 * Set_GUI_Apperance must run first, because both display paths use the form it stores.
 * m_lngGetPatientDeptForDocIncome reads the dates and selected department IDs from that form,
 * writes the header text and composes one SQL statement. When the form's m_strParam1152 is "1",
 * that SQL goes to m_mthGetPatientDeptForDocIncomeWeb, which runs it through the domain object,
 * reshapes and subtotals the table, and hands it to the web viewer. Otherwise the SQL is retrieved
 * through the given Transaction and then logged.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Charge.Rpt.Detail.Gui.Domain;
using System.Data;
using jalmeDor.Ipd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsCtl_PatientDeptForDocIncome : clsController_Base
    {
        /// <summary>
        /// Holds the form passed to Set_GUI_Apperance, and stays null until that call.
        /// </summary>
        private frmRptPatientDeptForDoc m_objViewerNew;
        /// <summary>
        /// Created in the constructor and used only by the web path to run the report SQL.
        /// </summary>
        jalmeDor.Ipd.Charge.Rpt.Detail.Gui.Domain.clsDcl_DataOptimizing objDomian;

        public clsCtl_PatientDeptForDocIncome()
        {
            objDomian = new clsDcl_DataOptimizing();
        }


        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewerNew = (frmRptPatientDeptForDoc)frmMDI_Child_Base_in;
        }
        //Web报表展示
        public void m_mthGetPatientDeptForDocIncomeWeb(string strSql, string p_strStartDate, string p_strEndDate)
        {
            // The table list is passed to m_lngDataOptimizing along with the SQL and the two date
            // strings.
            List<string> strTableNames = new List<string>();
            strTableNames.Add("t_opr_bih_patientcharge");
            //查询结果集
            DataTable dtResult = null;
            //执行查询方法
            if (objDomian.m_lngDataOptimizing(strSql, strTableNames,p_strStartDate,p_strEndDate, out dtResult) > 0)
            {
                // A null or empty result leaves the web viewer and its Tag untouched.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    List<string> clumnList = null;
                    clsDataSetHelper objDatahelp = new clsDataSetHelper();
                    // clumnList starts null and is filled by ref, and the grouping call on the
                    // next line then receives it as its column list.
                    dtResult = objDatahelp.m_dtRowConversionColumn(dtResult, "typename_vchr", "totalmoney", ref clumnList);
                    // The renames below expect the grouped table to carry a GroupName column next
                    // to empno_chr and chargedoctor_vchr; if any of them is missing, the indexer
                    // returns null and the rename throws.
                    dtResult = objDatahelp.m_dtbTableGroupStatistics(dtResult, "deptname_vchr", clumnList, "小计", "empno_chr");

                    dtResult.Columns.Remove("deptname_vchr");
                    dtResult.Columns["GroupName"].ColumnName = "科室名称";
                    dtResult.Columns["empno_chr"].ColumnName = "医生工号";
                    dtResult.Columns["chargedoctor_vchr"].ColumnName = "医生名称";

                    clsWebPrint objWebPrint = new clsWebPrint();
                    string hjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                    objWebPrint.PageJson.Title = hjalririaName + "住院病人所在科室+开单医生费用统计";
                    objWebPrint.PageJson.QueryDate = "统计时间：" + p_strStartDate + "~" + p_strEndDate;
                    // DateTime.Now.ToString() uses the current culture's format, unlike the query
                    // dates, which use a fixed format.
                    objWebPrint.PageJson.PrintDate = "打印时间：" + DateTime.Now.ToString();
                    // The web page address is read from system parameter 9124 for the current
                    // hjalriria.
                    objWebPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    objWebPrint.WebPrintEntrance(m_objViewerNew.webRep, "WebPrint.aspx", dtResult);
                    // Tag keeps the same final table that was just sent for display.
                    m_objViewerNew.webRep.Tag = dtResult;
                }
            }


        }


        //老系统报表展示
        public void m_lngGetPatientDeptForDocIncome(Transaction m_objTransation)
        {
            #region  初始化报表样式
            m_objViewerNew.dwRep.DataWindowObject = null;
            m_objViewerNew.dwRep.DataWindowObject = "d_bih_patientdeptfordocincome";
            #endregion
            #region  拼写查询条件
            string dateBegin, dateEnd;
            // This format matches the 'yyyy-mm-dd hh24:mi:ss' mask of the to_date calls in the
            // SQL, and the same strings appear in the header and the web query date.
            dateBegin = m_objViewerNew.m_dtmBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            dateEnd = m_objViewerNew.m_dtmEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strDeptWhere = "";
            if (m_objViewerNew.DeptIDArr != null && m_objViewerNew.DeptIDArr.Count > 0)
            {
                string strAreaIds = "";
                for (int i = 0; i < m_objViewerNew.DeptIDArr.Count; i++)
                {
                    // Single quotes in each ID are doubled before it goes into the literal, and
                    // every clause ends in " or ".
                    strAreaIds += "a.curareaid_chr = '" + m_objViewerNew.DeptIDArr[i].ToString().Replace("'", "''") + "' or ";
                }
                strAreaIds = strAreaIds.Trim();

                // Trim removes the trailing space, so the final "or" is the last two characters,
                // and Substring drops them. For example, IDs 01 and 02 give " and (a.curareaid_chr
                // = '01' or a.curareaid_chr = '02') ". An empty or null list adds no department
                // filter.
                strDeptWhere += " and (" + strAreaIds.Substring(0, (strAreaIds.Length - 2)) + ") ";
            }
            #endregion
            #region  在报表页面显示医院名称、日期
            string strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            m_objViewerNew.dwRep.Modify("t_2.text='" + strHjalririaName + "'");
            string strDate = dateBegin + " 至" + dateEnd;
            m_objViewerNew.dwRep.Modify("t_datetime.text='" + strDate + "'");
            #endregion

            // Only rows with status_int 1 and a nonzero pstatus_int are summed, and between
            // includes both end times. Grouping also on deptid_chr keeps two departments that
            // share a name as separate rows, and rows are sorted by department name, then by
            // doctor number.
            string SQL = @" select sum(a.totalmoney_dec) as totalmoney,
       b.deptname_vchr,
       e.empno_chr,
       a.chargedoctor_vchr,
       c.typename_vchr
  from t_opr_bih_patientcharge a,
       t_bse_deptdesc          b,
       t_bse_chargeitemextype  c,
       --t_opr_bih_charge        d,
       t_bse_employee          e
 where a.chargeactive_dat between
        to_date('" + dateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
        to_date('" + dateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
   and a.status_int = 1
   and a.pstatus_int<>0 
    " + strDeptWhere + @" 
   --and a.registerid_chr = d.registerid_chr
 --and d.recflag_int = 1
 --and d.status_int = 1
   and a.curareaid_chr = b.deptid_chr
   and a.calccateid_chr = c.typeid_chr
   and a.chargedoctorid_chr = e.empid_chr
 group by b.deptname_vchr,
          b.deptid_chr,
          a.chargedoctor_vchr,
          e.empno_chr,
          c.typename_vchr
 order by b.deptname_vchr, e.empno_chr";
            // The web path returns early, so the Transaction is not used, the DataWindow is not
            // retrieved and the SQL is not logged.
            if (m_objViewerNew.m_strParam1152 == "1")
            {
                #region 网页打印
                m_objViewerNew.webRep.Visible = true;
                m_mthGetPatientDeptForDocIncomeWeb(SQL, dateBegin, dateEnd);
                #endregion
                return;
            }
            // The web viewer is hidden so the DataWindow is visible, and redraw stays off from
            // here until retrieval and refresh finish.
            m_objViewerNew.webRep.Visible = false;
            m_objViewerNew.dwRep.SetRedrawOff();
            m_objViewerNew.dwRep.SetTransaction(m_objTransation);
            m_objViewerNew.dwRep.SetSqlSelect(SQL);
            m_objViewerNew.dwRep.Retrieve();
            m_objViewerNew.dwRep.Refresh();
            m_objViewerNew.dwRep.SetRedrawOn();
            clsBIHPublic.WriteSQLLog("住院病人所在科室+开单医生费用统计", SQL);
        }
    }
}
