/*
 * Serves the outpatient charge statistics screens by calling middle-tier statistics, report and
 * department-mapping services and showing their results. Each method creates its own service proxy
 * from clsServiceProxyFactory and passes a hjalriria id, usually the global one. A service
 * exception is written to the text log and turned into a null, empty or zero result instead of
 * being thrown. The plain wrappers hand the service's table, list or status back to the caller.
 * The screen methods cast the shared m_objViewer to the form they drive (frmRptOutpbillIncome,
 * frmEmptreatfeeStat, frmGovstatReport or frmThisHjalririaStat), so m_objViewer must hold that
 * form before they run; they read dates and choices from it and load the results into a DataWindow
 * or DataGridView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 统计模块Controler
    /// </summary>
    internal class clsCtl_Report_StatCollections : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 本身所继承的窗体
        /// </summary>
        public object m_objViewer;

        /// <summary>
        /// 功能说明:构造函数
        /// </summary>
        public clsCtl_Report_StatCollections()
            : base()
        { }

        #region [门诊统计]
        /// <summary>
        /// 功能说明：门诊收入统计
        /// </summary>
        /// <param name="stritemid"></param>
        /// <param name="lstdept"></param>
        /// <param name="strDateFrom"></param>
        /// <param name="strDateTo"></param>
        public void m_mthStatInOutReportAll(string stritemid, string lstdept,
           string strDateFrom, string strDateTo, out DataTable dtbResult, string p_strContainsDrug, int p_intHjalririaMode)
        {
            // The hjalriria id always comes from the global hjalriria object. A service exception is
            // only logged, so the caller sees a failure as a null dtbResult.
            dtbResult = null;
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                // A new proxy is built on every call and no proxy is kept in a field, so the
                // wrappers do not depend on one another or on call order.
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The drug-inclusion flag and the hjalriria mode pass through unchanged, and the
                // table arrives through the service's own out parameter.
                proxyStatCollections.m_lngStatInOutReportAll(stritemid, lstdept, strDateFrom,
                    strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult, p_strContainsDrug, p_intHjalririaMode);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Clearing the local reference is the only cleanup done here; no close or dispose
                // call is made on the proxy.
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

        }

        /// <summary>
        /// Same flow as m_mthStatInOutReportAll, but it calls m_lngStatInOutReport, which takes no
        /// drug-inclusion argument. dtbResult stays null if the call throws.
        /// </summary>
        public void m_mthStatInOutReport(string stritemid, string lstdept,
            string strDateFrom, string strDateTo, out DataTable dtbResult, int p_intHjalririaMode)
        {
            dtbResult = null;
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                proxyStatCollections.m_lngStatInOutReport(stritemid, lstdept, strDateFrom,
                strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult, p_intHjalririaMode);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

        }


        /// <summary>
        /// A third form of the same call, sent to m_lngStatInOutReport2 with the same arguments as
        /// m_mthStatInOutReport. Any difference between the two reports comes from the service, and
        /// a failure again leaves dtbResult null.
        /// </summary>
        public void m_mthStatInOutReport2(string stritemid, string lstdept,
         string strDateFrom, string strDateTo, out DataTable dtbResult, int p_intHjalririaMode)
        {
            dtbResult = null;
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                proxyStatCollections.m_lngStatInOutReport2(stritemid, lstdept, strDateFrom,
                strDateTo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult, p_intHjalririaMode);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

        }

        /// <summary>
        /// 获取历史收入统计信息
        /// </summary>
        /// <param name="strRange"></param>
        /// <returns></returns>
        public long m_lngGetHistortyRange(string p_strHjalririaId, int flag,
            out string strRange)
        {
            // Unlike most wrappers here, the hjalriria id is a parameter. A service exception
            // returns 0 with strRange null.
            strRange = null;
            long lngRes = 0;
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // lngRes keeps its starting 0 when the call throws; otherwise it holds whatever
                // status the service returns.
                lngRes = proxyStatCollections.m_lngGetHistortyRange(p_strHjalririaId, flag, out strRange);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            return lngRes;

        }

        /// <summary>
        /// 功能说明：获取历史收入统计总页码数
        /// </summary>
        /// <param name="p_lstpageCount"></param>
        /// <returns></returns>
        public long m_lngGetPageCount(ref List<int> p_lstpageCount)
        {
            // Fills the caller's page-count list through the ref argument for the global hjalriria
            // id. It returns the service status, or 0 when the call throws.
            long lngRes = 0;
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                lngRes = proxyStatCollections.m_lngGetPageCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_lstpageCount);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 门诊收入统计信息显示历史数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strGroupid"></param>
        public void m_mthShowGroupIncomeReportHis(string p_strHjalririaId, string strGroupid)
        {
            // Nothing in this method is inside a try block. A viewer of another type, or any
            // DataWindow error, reaches the caller as an exception.
            frmRptOutpbillIncome objFrm = (frmRptOutpbillIncome)m_objViewer;

            // The dates become yyyy-MM-dd text to match the to_date(..., 'yyyy-mm-dd') calls in
            // the query below, so the time of day picked in the controls is dropped.
            string strBegin = objFrm.m_datBegin.Value.ToString("yyyy-MM-dd");
            string strEnd = objFrm.m_datEndTime.Value.ToString("yyyy-MM-dd");
            // Doubling single quotes lets the id sit inside a quoted SQL literal; for example, O'K
            // becomes O''K. A null id stays null and joins the string as empty text, which gives
            // the filter hjalriria id = ''.
            string strHjalririaId = p_strHjalririaId == null ? null : p_strHjalririaId.Replace("'", "''");

            //设置datawindow直接取值
            objFrm.DataWindowObject = null;
            // Clearing and then reassigning the object reloads the report definition. Describe on
            // the next line then reads the designed title, so the hjalriria name is prefixed once
            // per query instead of piling up on repeated runs.
            objFrm.DataWindowObject = "op_doctorincomestat";
            String strTitle = objFrm.DataWindowControl.Describe("t_title.text");
            // Puts the form's m_strHjalririaName in front of the designed title read by Describe.
            // The Modify expression wraps the new title in single quotes.
            objFrm.DataWindowControl.Modify("t_title.text = '" + objFrm.m_strHjalririaName + strTitle + "'");
            // The begin and end labels show the same day strings that the query uses.
            objFrm.DataWindowControl.Modify("t_datebegin.text = '" + strBegin + "'");
            objFrm.DataWindowControl.Modify("t_dateEnd.text = '" + strEnd + "'");
            // Preview is turned off so the DataWindow shows its normal layout instead of print
            // preview.
            objFrm.DataWindowControl.PrintProperties.Preview = false;
            // Binding the form's transaction lets Retrieve run the SQL on the database itself. The
            // other screens in this class pass a ready DataTable to Retrieve or set the items by
            // hand.
            objFrm.DataWindowControl.SetTransaction(objFrm.m_objTransation);
            // Redraw stays off until the rows are loaded and the groups are recalculated, so the
            // control repaints once instead of after each row.
            objFrm.DataWindowControl.SetRedrawOff();
            // aa adds up tolfee_mny for each diagnosis group and fee type in the date range,
            // taking sort_int from t_bse_groupdesc through an outer join. cc adds up visits, the
            // group total and medicine over distinct (date, group, figures) rows, so figures
            // repeated on every type row of a day count once. percent_yp is the medicine share in
            // percent, and decode returns 0 when the total is 0; for example, medicine 30 of a
            // total of 120 gives 25. The outer join keeps aa rows that have no cc match.
            string strSQL = @"select aa.kd_groupid_chr,
                                       aa.group_name,
                                       aa.sort_int,
                                       cc.zfs,
                                       cc.alltotalsum_mny,
                                       cc.yptolfee_mny,
                                       decode(cc.alltotalsum_mny,
                                              0,
                                              0,
                                              cc.yptolfee_mny * 100 / cc.alltotalsum_mny) as percent_yp,
                                       aa.groupname_chr,
                                       aa.groupid_chr,
                                       aa.tolfee_mny
                                  from (select a.diaggroupid_chr as kd_groupid_chr,
                                               a.diaggroupname_vchr as group_name,
                                               b.sort_int as sort_int,
                                               a.typename_vchr as groupname_chr,
                                               a.typeid_chr as groupid_chr,
                                               sum(a. tolfee_mny) as tolfee_mny
                                          from his_rpt_groupincome a,t_bse_groupdesc b
                                         where a.recdate_dat between to_date('" + strBegin + @"', 'yyyy-mm-dd') 
                                               and to_date('" + strEnd + @"', 'yyyy-mm-dd') 
                                               and a.hjalririaid_chr = '" + strHjalririaId + @"' 
                                               and a.diaggroupid_chr = b.groupid_chr(+)
                                         group by a.diaggroupid_chr,
                                                  a.diaggroupname_vchr,
                                                  a.sort_int,
                                                  a.typename_vchr,
                                                  a.typeid_chr,
                                                  b.sort_int) aa,
                                       (select bb.diaggroupid_chr,
                                               sum(bb.diagtimes) as zfs,
                                               sum(bb.grouptol_mny) as alltotalsum_mny,
                                               sum(bb.medicine_mny) as yptolfee_mny
                                          from (select distinct a.recdate_dat,
                                                                a.diaggroupid_chr,
                                                                a.diagtimes,
                                                                a.grouptol_mny,
                                                                a.medicine_mny
                                                  from his_rpt_groupincome a
                                                 where a.recdate_dat between
                                                       to_date('" + strBegin + @"', 'yyyy-mm-dd') and
                                                       to_date('" + strEnd + @"', 'yyyy-mm-dd')
                                                   and a.hjalririaid_chr = '" + strHjalririaId + @"' ) bb
                                         group by bb.diaggroupid_chr) cc
                                 where aa.kd_groupid_chr = cc.diaggroupid_chr(+)";

            // An empty strGroupid means no group filter. Any other value is treated as
            // comma-separated group ids and turned into a quoted IN list.
            if (strGroupid != "")
            {
                // The clause is added after the outer WHERE, so it limits the aa rows by group id,
                // and cc rows for groups left out are simply not joined.
                strSQL += " and aa.kd_groupid_chr in (" + m_strBuildInList(strGroupid) + ")";
            }

            // SetSqlSelect puts the generated statement into the DataWindow object loaded above,
            // and Retrieve runs it through the bound transaction.
            objFrm.DataWindowControl.SetSqlSelect(strSQL);
            objFrm.DataWindowControl.Retrieve();
            // Groups and their totals are recalculated before redraw comes back on. The two
            // Refresh calls repaint before and after redraw is restored.
            objFrm.DataWindowControl.CalculateGroups();
            objFrm.DataWindowControl.Refresh();
            objFrm.DataWindowControl.SetRedrawOn();
            objFrm.DataWindowControl.Refresh();

            #region --写SQLlog
            // The final statement, with any IN filter, is written to the SQL log under this
            // report's caption.
            clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊按开单科室)", strSQL);
            #endregion
        }

        /// <summary>
        /// 门急诊医师开单统计，历史数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="strGroupid"></param>
        public void m_mthShowDocIncomeReportHis(string p_strHjalririaId, string strGroupid)
        {
            // The doctor version of m_mthShowGroupIncomeReportHis. It uses the same date handling,
            // quoting, title prefix and DataWindow steps, but works on the op_docdeptincomestat
            // object and the his_rpt_docincome table.
            frmRptOutpbillIncome objFrm = (frmRptOutpbillIncome)m_objViewer;

            string strBegin = objFrm.m_datBegin.Value.ToString("yyyy-MM-dd");
            string strEnd = objFrm.m_datEndTime.Value.ToString("yyyy-MM-dd");
            string strHjalririaId = p_strHjalririaId == null ? null : p_strHjalririaId.Replace("'", "''");

            //设置datawindow直接取值
            objFrm.DataWindowObject = null;
            objFrm.DataWindowObject = "op_docdeptincomestat";
            String strTitle = objFrm.DataWindowControl.Describe("t_title.text");
            objFrm.DataWindowControl.Modify("t_title.text = '" + objFrm.m_strHjalririaName + strTitle + "'");
            objFrm.DataWindowControl.Modify("t_datebegin.text = '" + strBegin + "'");
            objFrm.DataWindowControl.Modify("t_dateEnd.text = '" + strEnd + "'");
            objFrm.DataWindowControl.PrintProperties.Preview = false;
            objFrm.DataWindowControl.SetTransaction(objFrm.m_objTransation);
            objFrm.DataWindowControl.SetRedrawOff();
            // aa adds up tolfee_mny for each group, doctor, fee type and isexternalexpert_chr
            // flag; '1' is shown as 退休 and any other value as 在职, and a missing sort_int becomes
            // 0. cc adds up visits and doctol_mny for each group name and doctor over distinct
            // daily rows, so repeated per-doctor figures count once per day. The outer join
            // matches on group name and doctor name, not on ids, and keeps aa rows that have no cc
            // match.
            string strSQL = @"select aa.groupname,
       aa.lastname_vchr,
       aa.sort_int,
       aa.doctor_type,
       cc.zfs,
       cc.alltotalsum_mny,       
       aa.groupname_chr,
       aa.groupid_chr,
       aa.tolfee_mny
  from (select a.diaggroupid_chr,
               a.diaggroupname_vchr as groupname,
               a.doctorname_chr as lastname_vchr,
               nvl(b.sort_int, 0) as sort_int,
               (case a.isexternalexpert_chr
                 when '1' then
                  '退休'
                 else
                  '在职'
               end) doctor_type,
               a.typeid_chr as groupid_chr,
               a.typename_vchr as groupname_chr,
               sum(a.tolfee_mny) as tolfee_mny
          from his_rpt_docincome a,t_bse_groupdesc b 
         where a.recdate_dat between to_date('" + strBegin + @"', 'yyyy-mm-dd') and
               to_date('" + strEnd + @"', 'yyyy-mm-dd') 
               and a.diaggroupid_chr = b.groupid_chr(+) 
               and a.hjalririaid_chr = '" + strHjalririaId + @"' 
         group by a.diaggroupid_chr,
                  a.diaggroupname_vchr,
                  a.doctorname_chr,
                  a.sort_int,
                  a.isexternalexpert_chr,
                  a.typeid_chr,
                  a.typename_vchr,
                  nvl(b.sort_int,0)) aa,
       (select bb.diaggroupname_vchr,
               bb.doctorname_chr,
               sum(bb.diagtimes) as zfs,
               sum(bb.doctol_mny) as alltotalsum_mny
          from (select distinct a.recdate_dat,
                                a.diaggroupname_vchr,
                                a.doctorname_chr,
                                a.diagtimes,
                                a.doctol_mny
                  from his_rpt_docincome a
                 where a.recdate_dat between
                       to_date('" + strBegin + @"', 'yyyy-mm-dd') and
                       to_date('" + strEnd + @"', 'yyyy-mm-dd')
                   and a.hjalririaid_chr = '" + strHjalririaId + @"' ) bb
         group by bb.diaggroupname_vchr, bb.doctorname_chr) cc
 where aa.groupname = cc.diaggroupname_vchr(+)
   and aa.lastname_vchr = cc.doctorname_chr(+) ";

            // The ids are matched against aa.diaggroupid_chr. That column is selected in the inner
            // query, although the outer select list does not return it.
            if (strGroupid != "")
            {
                strSQL += " and aa.diaggroupid_chr in (" + m_strBuildInList(strGroupid) + ")";
            }

            objFrm.DataWindowControl.SetSqlSelect(strSQL);
            objFrm.DataWindowControl.Retrieve();
            objFrm.DataWindowControl.CalculateGroups();
            objFrm.DataWindowControl.Refresh();
            objFrm.DataWindowControl.SetRedrawOn();
            objFrm.DataWindowControl.Refresh();

            #region --写SQLlog
            // Logged under the caption of the merged-department report.
            clsOpdPublic.m_mthWriteSQLLog("经济收入统计报表(门诊科室合并)", strSQL);
            #endregion
        }

        /// <summary>
        /// 将逗号分隔的分组ID转换为SQL字符串列表
        /// </summary>
        /// <param name="p_strIdList"></param>
        /// <returns></returns>
        private static string m_strBuildInList(string p_strIdList)
        {
            // Splits on commas, trims each part, removes one pair of surrounding quotes, doubles
            // any quotes left inside and wraps the part in quotes again. For example, "'01', 02
            // ,O'K" gives '01','02','O''K'. An empty input gives a single '' item, and a trailing
            // comma adds one more.
            List<string> lstItem = new List<string>();
            foreach (string strPart in p_strIdList.Split(','))
            {
                string strItem = strPart.Trim();
                // The length check stops a lone quote from being stripped. A part that is just '
                // is kept and, after quote doubling, becomes four quotes.
                if (strItem.Length >= 2 && strItem.StartsWith("'") && strItem.EndsWith("'"))
                {
                    strItem = strItem.Substring(1, strItem.Length - 2);
                }
                // Doubling the quotes keeps every item a single SQL string literal, whether or not
                // the caller quoted it already.
                lstItem.Add("'" + strItem.Replace("'", "''") + "'");
            }
            // The items are joined with plain commas, ready to go between the parentheses of an IN
            // clause.
            return string.Join(",", lstItem.ToArray());
        }

        #endregion

        #region [门诊医师诊疗统计]
        /// <summary>
        /// 门诊医师诊疗统计
        /// </summary>
        public void m_lngFindEmployeeTreatFeeData()
        {
            // Builds a one-row summary of doctor treatment fees on a frmEmptreatfeeStat viewer. It
            // reads the date range, calls the service and writes zfs, totalsum, acct2 and sbsum
            // from the first result row into a freshly reset DataWindow.
            frmEmptreatfeeStat fma = (frmEmptreatfeeStat)m_objViewer;
            // The progress bar opens before the try, and the finally block hides it again on every
            // path after it opens, including errors.
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                fma.Cursor = Cursors.WaitCursor;
                string startTime = fma.dtpStart.Value.ToString("yyyy-MM-dd");
                string endTime = fma.dtpEnd.Value.ToString("yyyy-MM-dd");
                DataTable dtbResult = null;
                // lngRes stays 0 when the service call throws, and the check below then skips all
                // display without a message.
                long lngRes = 0;

                #region WebReference
                Inf_clsStatCollectionsSvc proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                    lngRes = proxyStatCollections.m_lngFindEmployeeTreatFeeData(startTime, endTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }
                #endregion
                // Only a positive status fills the DataWindow. A status of 0 or below leaves the
                // old content on screen and shows nothing.
                if (lngRes > 0)
                {
                    if (dtbResult != null)
                    {
                        fma.DataWindowControl.SetRedrawOff();
                        // Reset clears the previous run, so the single inserted row is the only
                        // one shown.
                        fma.DataWindowControl.Reset();
                        // The date label shows the range as start~~end, using the same day strings
                        // sent to the service.
                        fma.DataWindowControl.Modify("t_date.text = '" + startTime + "~~" + endTime + "'");
                        // Only Rows[0] of the result is read. A table with no rows makes the
                        // Rows[0] access throw, and the outer catch shows that as an error box.
                        int newRow = fma.DataWindowControl.InsertRow();
                        fma.DataWindowControl.SetItemDecimal(newRow, "zfs", Convert.ToDecimal(dtbResult.Rows[0]["zfs"]));
                        // A database null turns into empty text through ToString, and
                        // Convert.ToDecimal cannot convert DBNull. Null sums are therefore
                        // replaced with 0 before they are converted below.
                        if (dtbResult.Rows[0]["totalsum"].ToString() == null || dtbResult.Rows[0]["totalsum"].ToString() == "")
                        {
                            dtbResult.Rows[0]["totalsum"] = 0;
                        }
                        if (dtbResult.Rows[0]["acct2"].ToString() == null || dtbResult.Rows[0]["acct2"].ToString() == "")
                        {
                            dtbResult.Rows[0]["acct2"] = 0;
                        }
                        if (dtbResult.Rows[0]["sbsum"].ToString() == null || dtbResult.Rows[0]["sbsum"].ToString() == "")
                        {
                            dtbResult.Rows[0]["sbsum"] = 0;
                        }
                        fma.DataWindowControl.SetItemDecimal(newRow, "totalsum", Convert.ToDecimal(dtbResult.Rows[0]["totalsum"]));
                        fma.DataWindowControl.SetItemDecimal(newRow, "acct2", Convert.ToDecimal(dtbResult.Rows[0]["acct2"]));
                        fma.DataWindowControl.SetItemDecimal(newRow, "sbsum", Convert.ToDecimal(dtbResult.Rows[0]["sbsum"]));
                        // Recalculating groups and then repainting with redraw restored shows the
                        // new row once it is complete.
                        fma.DataWindowControl.CalculateGroups();
                        fma.DataWindowControl.Refresh();
                        fma.DataWindowControl.SetRedrawOn();
                        fma.DataWindowControl.Refresh();
                    }
                    else
                    {
                        // Reached when the service reports success but returns no table.
                        MessageBox.Show(fma, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches conversion and column errors from the row handling above, such as a
                // missing column or a value that is not numeric, and shows them to the user.
                MessageBox.Show(fma, ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                fma.Cursor = Cursors.Default;
                ProgressBar.Hide();
            }
        }
        #endregion

        #region [折扣支付统计]
        /// <summary>
        ///  获取政府支付方式并初始化界面
        /// </summary>
        public void m_mthIntianGovStatUI()
        {
            // Prepares a frmGovstatReport viewer. It loads the pay types for the form's starr into
            // the combo box, then loads the charge employee list for the employee finder from a
            // local XML copy, refreshing that copy from the service as needed.
            DataTable dtGovPayType = null;
            long lngRes = 0;
            #region WebReference

            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The form's starr array goes to the service as given, together with the global
                // hjalriria id.
                lngRes = proxyStatCollections.m_lngGetGovPayTypelist(((frmGovstatReport)m_objViewer).starr,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtGovPayType);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            #endregion

            // Item i of the combo matches row i of dtGovPayType. The table is kept in Tag so that
            // m_mthSelectGovStatData can map SelectedIndex back to paytypeid_chr.
            if (lngRes > 0 && dtGovPayType.Rows.Count > 0)
            {
                for (int i = 0; i < dtGovPayType.Rows.Count; i++)
                {
                    ((frmGovstatReport)m_objViewer).m_cboGovList.Items.Add(dtGovPayType.Rows[i]["paytypename_vchr"].ToString().Trim());
                }
                ((frmGovstatReport)m_objViewer).m_cboGovList.Tag = dtGovPayType;
            }

            // The employee list is kept in m_dictChargeEmp.xml in the application's startup
            // folder.
            string xmlpath = Application.StartupPath + "\\m_dictChargeEmp.xml";
            DataTable dtbVestCostListEmpXML = new DataTable();
            //判断XML文件是否存在,存在则以XML数据为基础,不存在或查询XMLSchema错误则连接数据库更新本地XML文件
            if (System.IO.File.Exists(xmlpath))
            {
                // ReadXml restores the columns from the schema that m_mthWirteXML stores with the
                // data.
                dtbVestCostListEmpXML.ReadXml(xmlpath);
            }

            // A missing or empty copy is fetched at once on this thread, so the finder has data
            // this time.
            if (dtbVestCostListEmpXML == null || dtbVestCostListEmpXML.Rows.Count == 0)
            {
                // Called directly with the path; the same method is used as the background
                // thread's entry point below.
                m_mthGetChargeEmpArr(xmlpath);
                // Reads back the file that m_mthGetChargeEmpArr has just written. If no file
                // exists, the empty table gets the expected columns instead.
                if (System.IO.File.Exists(xmlpath))
                {
                    dtbVestCostListEmpXML.ReadXml(xmlpath);
                }
                else
                {
                    dtbVestCostListEmpXML.Columns.Add("EMPNO_CHR");
                    dtbVestCostListEmpXML.Columns.Add("LASTNAME_VCHR");
                    dtbVestCostListEmpXML.Columns.Add("PYCODE_CHR");
                    dtbVestCostListEmpXML.Columns.Add("OPEREMP_CHR");
                }
            }
            else
            {
                //开启新线程来更新XML文件,在实施过程中可以放到应用程序启动时，直接取XML文件已达到优化的目的
                Thread thdGetData = new Thread(m_mthGetChargeEmpArr);
                // As a background thread it does not keep the process alive at exit. The screen
                // uses the copy already read, and the refreshed file is picked up on a later load.
                thdGetData.IsBackground = true;
                thdGetData.Start(xmlpath);
            }

            // The columns are renamed to the headers shown in the finder control. The table must
            // contain all four columns, because Columns[name] returns null for a missing one and
            // the rename would then throw.
            dtbVestCostListEmpXML.Columns["EMPNO_CHR"].ColumnName = "工 号";
            dtbVestCostListEmpXML.Columns["LASTNAME_VCHR"].ColumnName = "收费员姓名";
            dtbVestCostListEmpXML.Columns["PYCODE_CHR"].ColumnName = "拼音码";
            dtbVestCostListEmpXML.Columns["OPEREMP_CHR"].ColumnName = "员工ID";

            ((frmGovstatReport)m_objViewer).m_ctfChargeEmp.m_GetDataTable = dtbVestCostListEmpXML;
            // Selecting the first pay type happens only after the finder has its table, and only
            // when the combo has items.
            if (((frmGovstatReport)m_objViewer).m_cboGovList.Items.Count > 0)
            {
                ((frmGovstatReport)m_objViewer).m_cboGovList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 组装XML文件
        /// </summary>
        /// <param name="objSource"></param>
        private void m_mthGetChargeEmpArr(object objSource)
        {
            // The path comes in as object so that this method fits the Thread constructor used for
            // the background refresh.
            string xmlpath = (string)objSource;
            DataTable dtbResult = null;
            long lngRes = 0;

            #region WebReference

            Inf_clsReport_Svc proxyReport = null;
            try
            {
                proxyReport = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // The list comes from the report service, not the statistics service, for the
                // global hjalriria id.
                lngRes = proxyReport.m_lngGetChargeEmpList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyReport != null)
                {
                    proxyReport = null;
                }
            }

            #endregion

            // The file is rewritten only when a table came back. On a failure the existing copy,
            // if any, is left as it was.
            if (dtbResult != null)
            {
                // DataTable.WriteXml needs a table name. ReadXml gets the same name back from the
                // stored schema.
                dtbResult.TableName = "m_dictChargeEmp";
                m_mthWirteXML(xmlpath, dtbResult);
            }
        }

        /// <summary>
        /// 用XML路径直接写XML文件
        /// </summary>
        /// <param name="dt"></param>
        private void m_mthWirteXML(string path, DataTable dt)
        {
            lock (new object())
            {
                // WriteSchema stores the column definitions with the rows, so ReadXml can rebuild
                // the table from an empty DataTable.
                dt.WriteXml(path, XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// 查询政府支付折扣费用统计
        /// </summary>
        public void m_mthSelectGovStatData(DataWindowControl dw)
        {
            // Queries pay discount statistics for the dates, pay types and charge employee chosen
            // on the frmGovstatReport viewer, and loads the returned table into dw.
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                DateTime dt1 = ((frmGovstatReport)m_objViewer).dteRq1.Value;
                DateTime dt2 = ((frmGovstatReport)m_objViewer).dteRq2.Value;
                // The start is set to 00:00:00 and the end to 23:59:59, so every time on both
                // chosen days falls in range.
                string strTime1 = dt1.ToString("yyyy-MM-dd 00:00:00");
                string strTime2 = dt2.ToString("yyyy-MM-dd 23:59:59");
                string[] strGovPayTypeArr = null;
                string strChargeEmp = null;
                #region 政府支付类型

                // SelectedIndex 0 sends the whole starr array, and any higher index sends just the
                // paytypeid_chr of the matching Tag row. With nothing selected (-1) the array
                // stays null.
                if (((frmGovstatReport)m_objViewer).m_cboGovList.SelectedIndex == 0)
                {
                    strGovPayTypeArr = ((frmGovstatReport)m_objViewer).starr;
                }
                else if (((frmGovstatReport)m_objViewer).m_cboGovList.SelectedIndex > 0)
                {
                    DataTable dtGovList = ((frmGovstatReport)m_objViewer).m_cboGovList.Tag as DataTable;
                    if (dtGovList != null)
                    {
                        // Uses the row at the same index as the combo item, relying on the
                        // one-to-one fill done in m_mthIntianGovStatUI.
                        strGovPayTypeArr = new string[] { dtGovList.Rows[((frmGovstatReport)m_objViewer).m_cboGovList.SelectedIndex]["paytypeid_chr"].ToString() };
                    }
                }

                #endregion

                #region 收费员

                // The employee comes from the finder's Tag. An empty or missing Tag leaves
                // strChargeEmp null.
                if (((frmGovstatReport)m_objViewer).m_ctfChargeEmp.Tag != null && ((frmGovstatReport)m_objViewer).m_ctfChargeEmp.Tag.ToString() != "")
                {
                    strChargeEmp = ((frmGovstatReport)m_objViewer).m_ctfChargeEmp.Tag.ToString();
                }

                #endregion

                DataTable dtbResult = null;
                #region WebReference
                Inf_clsStatCollectionsSvc proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                    // The service status is not checked. A thrown call leaves dtbResult null, and
                    // that value still goes to Retrieve below.
                    proxyStatCollections.m_lngSelectGovStatData(strTime1, strTime2, strGovPayTypeArr,
                        strChargeEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }
                #endregion


                // Reset removes the previous rows before the new table is loaded.
                dw.Reset();
                dw.SetRedrawOff();
                // This Retrieve overload takes the DataTable directly, so no database transaction
                // is involved.
                dw.Retrieve(dtbResult);
                dw.CalculateGroups();
                dw.SetRedrawOn();
                dw.Refresh();

            }
            catch (Exception objEx)
            {
                // Any error while reading the form or loading the DataWindow is shown here, and
                // the finally block still hides the progress bar.
                MessageBox.Show("查找失败!失败信息：" + objEx.Message + "'", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ProgressBar.Hide();
            }
        }
        #endregion

        #region [批量支付统计]
        /// <summary>
        ///  批量支付
        /// </summary>
        public void m_mthCharge()
        {
            // Collects the seqid of every grid row whose colCheck cell holds "T", sends them all
            // to the service in one call, and marks those rows on success.
            DataGridView dgvPatientList = ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList;
            DataGridViewRow dgvRow = null;

            List<string> lstNo = new List<string>();
            for (int i = 0; i < dgvPatientList.Rows.Count; i++)
            {
                dgvRow = dgvPatientList.Rows[i];
                // colCheck holds the text "T" or "F", not a boolean. Subtotal rows added by
                // m_mthAddFormatRow hold "F" and are never picked.
                if (dgvRow.Cells["colCheck"].Value.ToString() == "T")
                {
                    lstNo.Add(dgvRow.Cells["seqid"].Value.ToString());
                }
            }

            long lngRes = 0;

            #region WebReference

            Inf_clsStatCollectionsSvc proxyStatCollections = null;

            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The whole list and the global hjalriria id go to the service in one call. An
                // empty list is sent as well.
                lngRes = proxyStatCollections.m_lngUpdateIsPayFlag(lstNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            #endregion


            // With a status of 0 or below, including a thrown call, nothing is shown and the rows
            // keep their checks.
            if (lngRes > 0)
            {
                MessageBox.Show("支付成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                for (int i = 0; i < dgvPatientList.Rows.Count; i++)
                {
                    dgvRow = dgvPatientList.Rows[i];
                    if (dgvRow.Cells["colCheck"].Value.ToString() == "T")
                    {
                        // Each paid row is unchecked, locked and colored red. This is the same
                        // look m_mthGetThisHjalririaMedFee gives rows whose colck is "1", so they
                        // cannot be selected again.
                        dgvRow.Cells["colCheck"].Value = "F";
                        dgvRow.Cells["colCheck"].ReadOnly = true;
                        dgvRow.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;

                    }
                }
            }
        }
        #endregion

        #region [公立医院药品统计]

        /// <summary>
        /// 功能说明：查询数据
        /// </summary>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="strReportID"></param>
        /// <param name="arrPaytypeID"></param>
        /// <param name="strPaytypeID"></param>
        /// <param name="dw"></param>
        /// <returns></returns>
        public long m_lngGetThisHjalririaMedFee(string strDateBegin, string strDateEnd, string strReportID,
            System.Collections.ArrayList arrPaytypeID, string strPaytypeID, DataWindowControl dw)
        {
            // Loads the drug fee statistics for the date range, report id and pay type. It binds
            // the rows to both dw and the patient grid, and returns the service status.
            long lngRes = 0;
            try
            {
                ((frmThisHjalririaStat)m_objViewer).Cursor = Cursors.WaitCursor;
                // The logged-in employee's name is sent along with the query.
                string strEmpname = ((frmThisHjalririaStat)m_objViewer).LoginInfo.m_strEmpName;
                string strChargEencode = ((frmThisHjalririaStat)m_objViewer).cboOperCode.Text.Trim();
                // The all-operators choice, or an empty box, is replaced by "%". Any other code is
                // sent trimmed but not padded.
                if (strChargEencode.Contains("全部") || strChargEencode == string.Empty)
                {
                    strChargEencode = "%";
                }

                DataTable dtbResult = null;
                // The service fills lstChargeNO through ref, and the list is then stored on the
                // form as m_lstChargeNO.
                List<string> lstChargeNO = new List<string>();
                #region WebReference

                Inf_clsStatCollectionsSvc proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                    // lngRes stays 0 if the call throws, and that case takes the else branch below
                    // like any status other than -2.
                    lngRes = proxyStatCollections.m_lngGetThisHjalririaMedFee(strDateBegin, strDateEnd, strReportID,
                        strPaytypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult, strEmpname, strChargEencode, ref lstChargeNO);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }

                #endregion

                // Status -2 from the service is handled separately: the grid is bound to an empty
                // table with the expected columns, and the user is told no record exists for that
                // operator code.
                if (lngRes == -2)
                {
                    DataTable dtb = new DataTable();
                    dtb.Columns.Add("colck");
                    dtb.Columns.Add("colxm");
                    dtb.Columns.Add("colnl");
                    dtb.Columns.Add("colks");
                    dtb.Columns.Add("colgh");
                    // The amount columns are typed decimal, so grid sorting and formatting work on
                    // numbers.
                    dtb.Columns.Add("colyf",typeof(decimal));
                    dtb.Columns.Add("coljc", typeof(decimal));
                    dtb.Columns.Add("colzs", typeof(decimal));
                    dtb.Columns.Add("colsh");
                    dtb.Columns.Add("colfp");
                    dtb.Columns.Add("colfprq");
                    // AcceptChanges leaves the empty table with no pending changes before it is
                    // bound.
                    dtb.AcceptChanges();
                    ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.DataSource = dtb;
                    MessageBox.Show("找不到该工号的记录", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // dw and the grid are both loaded from the same dtbResult.
                    dw.Reset();
                    dw.SetRedrawOff();
                    dw.Modify("t_2.text = '" + strDateBegin + "~~" + strDateEnd + "'");
                    dw.Retrieve(dtbResult);
                    dw.CalculateGroups();
                    dw.SetRedrawOn();
                    dw.Refresh();

                    ((frmThisHjalririaStat)m_objViewer).m_lstChargeNO = lstChargeNO;
                    ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.DataSource = dtbResult;
                    // When the select mode is at index 0, every bound row starts checked with "T".
                    if (((frmThisHjalririaStat)m_objViewer).cboSelectMode.SelectedIndex == 0)
                    {
                        foreach (DataGridViewRow dgvRow in ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows)
                        {
                            dgvRow.Cells["colCheck"].Value = "T";
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                MessageBox.Show("检索数据失败!\r\n\r\n" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ((frmThisHjalririaStat)m_objViewer).Cursor = Cursors.Default;
            }

            return lngRes;
        }

        /// <summary>
        /// 功能说明：查询数据
        /// </summary>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        public void m_mthGetThisHjalririaMedFee(string p_strBeginDate, string p_strEndDate, DataWindowControl dw)
        {
            // Fills the patient grid row by row instead of binding it. Detail rows are grouped by
            // operator code, each group is followed by a bold subtotal row, and dw is loaded with
            // the same table.
            try
            {
                ((frmThisHjalririaStat)m_objViewer).Cursor = Cursors.WaitCursor;
                ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows.Clear();
                // The operator code is left-padded with zeros to ten characters, so "123" becomes
                // "0000000123". m_lngGetThisHjalririaMedFee sends the code unpadded. The "全部"
                // choice and an empty box are checked before padding.
                string strEncode = ((frmThisHjalririaStat)m_objViewer).cboOperCode.Text.Trim();
                if (strEncode.Contains("全部") || strEncode == string.Empty)
                {
                    strEncode = "%";
                }
                else
                {
                    strEncode = strEncode.PadLeft(10, '0');
                }

                DataTable dtbResult = null;
                #region WebReference

                Inf_clsStatCollectionsSvc proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                    // This service overload takes the padded operator code and no report id. Its
                    // status is not checked.
                    proxyStatCollections.m_lngGetThisHjalririaMedFee(p_strBeginDate, p_strEndDate, strEncode,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }

                #endregion

                // dw is reset and given the date label t_2 before the rows are loaded, as in the
                // other overload.
                dw.Reset();
                dw.SetRedrawOff();
                dw.Modify("t_2.text = '" + p_strBeginDate + "~~" + p_strEndDate + "'");
                dw.Retrieve(dtbResult);
                dw.SetRedrawOn();
                dw.Refresh();

                if (dtbResult.Rows.Count > 0)
                {
                    // ht records each colgh code already seen. A new code first closes the open
                    // group by adding its subtotal row, then starts a new one. Rows with the same
                    // colgh are expected to be next to each other; a code that comes back later
                    // joins whichever group is open.
                    System.Collections.Hashtable ht = new System.Collections.Hashtable();
                    string strkey = string.Empty;
                    string[] objValue = null;
                    // keyStr counts detail rows processed. A non-zero value means a group is open
                    // and needs its subtotal row before a new code starts.
                    int keyStr = 0;
                    int AddNewRow = 0;

                    // Select mode 0 checks every new detail row with "T", and any other mode
                    // leaves them at "F".
                    string isPay = ((frmThisHjalririaStat)m_objViewer).cboSelectMode.SelectedIndex == 0 ? "T" : "F";
                    foreach (DataRow dr in dtbResult.Rows)
                    {
                        strkey = dr["colgh"].ToString();
                        if (!ht.ContainsKey(strkey))
                        {
                            if (keyStr != 0)
                            {
                                object[] objFormat = objValue;
                                m_mthAddFormatRow(objFormat);
                            }
                            ht.Add(strkey, dr["colxm"].ToString());
                            // The subtotal holds "F", the name, two blanks, the code, the colyf,
                            // coljc and colzs sums that Compute takes over all rows with that
                            // colgh, and two blanks. For example, two rows with colyf 10.5 and 4.5
                            // give 15.
                            objValue = new string[10] { "F", ht[strkey].ToString(), "", "", strkey,
												    dtbResult.Compute("sum(colyf)","colgh = '" + strkey  + "'").ToString() ,
												    dtbResult.Compute("sum(coljc)","colgh = '" + strkey  + "'").ToString() ,
												    dtbResult.Compute("sum(colzs)","colgh = '" + strkey  + "'").ToString() ,
                                                    "",""};
                        }
                        // Twelve values in grid column order: check, name, age, department, code,
                        // three amounts, colsh, seqid, invoice number and invoice date.
                        // m_mthCharge later reads seqid from the grid.
                        string[] rowadd = { isPay, dr["colxm"].ToString(), dr["colnl"].ToString(), dr["colks"].ToString(),
												dr["colgh"].ToString(),dr["colyf"].ToString(),
												dr["coljc"].ToString(),dr["colzs"].ToString(),dr["colsh"].ToString(),dr["seqid_chr"].ToString(),
                                                dr["colfp"].ToString(),dr["colfprq"].ToString()
                                                };
                        AddNewRow = ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows.Add(rowadd);

                        // Rows whose colck is "1" are shown red, unchecked and locked, like rows
                        // after a successful m_mthCharge.
                        if (dr["colck"].ToString().Trim() == "1")
                        {
                            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].Cells["colCheck"].Value = "F";
                            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].Cells["colCheck"].ReadOnly = true;
                        }
                        // Counted after the row is added, so the first row (keyStr 0) never tries
                        // to close a group that does not exist.
                        keyStr += 1;
                    }
                    // The loop adds a subtotal only when a new code appears, so the last group's
                    // subtotal is added here.
                    object[] objValueArr = objValue;
                    m_mthAddFormatRow(objValueArr);
                }

            }
            catch (Exception objEx)
            {
                MessageBox.Show("检索数据失败!\r\n\r\n" + objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ((frmThisHjalririaStat)m_objViewer).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the row to the patient grid and styles it as a subtotal: bold Arial 11, gray text
        /// on WhiteSmoke. The check and two amount cells are locked so the row cannot be selected
        /// or edited.
        /// </summary>
        public void m_mthAddFormatRow(object[] RowObject)
        {
            int AddNewRow = ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows.Add(RowObject);
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].DefaultCellStyle.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].DefaultCellStyle.BackColor =
                System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WhiteSmoke);
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].Cells["colCheck"].ReadOnly = true;
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].Cells["colyf"].ReadOnly = true;
            ((frmThisHjalririaStat)m_objViewer).m_dgvPatientList.Rows[AddNewRow].Cells["coljc"].ReadOnly = true;
        }
        #endregion

        #region [重点病科室收入统计]
        /// <summary>
        /// 取得在用的科室信息
        /// </summary>
        /// <param name="p_dtbResult"></param>
        public void m_mthGetDeptList(out DataTable p_dtbResult)
        {
            // Returns the departments for the global hjalriria id from the department-mapping
            // query service. A thrown call leaves p_dtbResult null.
            p_dtbResult = null;
            Inf_clsSvc_DeptMapping_Query objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Query>();
                objSvc.m_lngGetDeptList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }

        /// <summary>
        /// 获取科室分组信息
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_lstDeptGroup"></param>
        public void m_mthGetDeptGroup(string p_strType, out List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // Returns the department groups of the given type. A thrown call leaves the list null.
            p_lstDeptGroup = null;
            Inf_clsSvc_DeptMapping_Query proxy_Svc_DeptMapping_Query = null;
            try
            {
                proxy_Svc_DeptMapping_Query = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Query>();
                proxy_Svc_DeptMapping_Query.m_lngGetDeptGroup(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstDeptGroup);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy_Svc_DeptMapping_Query != null)
                {
                    proxy_Svc_DeptMapping_Query = null;
                }
            }
        }

        /// <summary>
        /// 获取科室成员信息
        /// </summary>
        /// <param name="p_strGroupID"></param>
        /// <param name="p_lstDept"></param>
        public void m_mthGetDeptGroupEntry(string p_strGroupID, out List<clsDepartmentVO> p_lstDept)
        {
            // Returns the member departments of one group. A thrown call leaves the list null.
            p_lstDept = null;
            Inf_clsSvc_DeptMapping_Query proxy_Svc_DeptMapping_Query = null;
            try
            {
                proxy_Svc_DeptMapping_Query = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Query>();
                proxy_Svc_DeptMapping_Query.m_lngGetDeptGroupEntry(p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy_Svc_DeptMapping_Query != null)
                {
                    proxy_Svc_DeptMapping_Query = null;
                }
            }
        }

        /// <summary>
        /// 功能说明：删除科室分组信息
        /// </summary>
        /// <param name="p_strGroupID"></param>
        /// <returns></returns>
        public long m_lngDelDeptGroupRecord(string p_strGroupID)
        {
            // Deletes a department group through the mapping update service. It returns the
            // service status, or 0 when the call throws.
            long lngRes = 0;
            Inf_clsSvc_DeptMapping_Update proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Update>();
                lngRes = proxy.m_lngDelDeptGroupRecord(p_strGroupID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能说明：新增科室分组信息
        /// </summary>
        /// <param name="objDeptgroupVo"></param>
        /// <returns></returns>
        public long m_lngAddDeptGroup(clsDeptGroupVO objDeptgroupVo)
        {
            // Adds a department group for the global hjalriria id. It returns the service status,
            // or 0 when the call throws.
            long lngRes = 0;
            Inf_clsSvc_DeptMapping_Update proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Update>();
                lngRes = proxy.m_lngAddDeptGroup(objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能说明：修改科室分组信息
        /// </summary>
        /// <param name="p_strGroupID"></param>
        /// <param name="objDeptgroupVo"></param>
        /// <returns></returns>
        public long m_lngModifyDeptGroup(string p_strGroupID, clsDeptGroupVO objDeptgroupVo)
        {
            // Updates the group with the given id from the value object. It returns the service
            // status, or 0 when the call throws.
            long lngRes = 0;
            Inf_clsSvc_DeptMapping_Update proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Update>();
                lngRes = proxy.m_lngModifyDeptGroup(p_strGroupID, objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能说明：为科室分组增加科室成员
        /// </summary>
        /// <param name="p_objDeptgroupVo"></param>
        /// <returns></returns>
        public long m_lngInsertSingelEntry(clsDeptGroupVO p_objDeptgroupVo)
        {
            // Adds one member department to a group. It returns the service status, or 0 when the
            // call throws.
            long lngRes = 0;
            Inf_clsSvc_DeptMapping_Update proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Update>();
                lngRes = proxy.m_lngInsertSingelEntry(p_objDeptgroupVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能说明：删除科室分组中成员列表
        /// </summary>
        /// <param name="p_lstDeptGroup"></param>
        /// <returns></returns>
        public long m_lngDeleteEntryBatch(List<clsDeptGroupVO> p_lstDeptGroup)
        {
            // Removes the listed group members in one service call. It returns the service status,
            // or 0 when the call throws.
            long lngRes = 0;
            Inf_clsSvc_DeptMapping_Update proxy = null;
            try
            {
                proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_DeptMapping_Update>();
                lngRes = proxy.m_lngDeleteEntryBatch(p_lstDeptGroup, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 保存经济收入统计信息
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="p_strHjalririaId"></param>
        public long m_lngSaveEcoIncomeReport(string strBeginDate, string strEndDate, string p_strHjalririaId)
        {
            // The hjalriria id is passed explicitly rather than taken from the global object.
            long lngRes = 0;
            Inf_clsStatCollectionsSvc_Update proxyStatCollections = null;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc_Update>();
                // The status goes straight back to the caller, and a thrown call returns 0.
                lngRes = proxyStatCollections.m_lngSaveEcoIncomeReport(strBeginDate, strEndDate, p_strHjalririaId);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 保存门诊科室分组信息
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="p_strHjalririaId"></param>
        public long m_lngSaveGroupIncomeReport(string strBeginDate, string strEndDate, string strReportID, string strSumGroupID,
            string p_strHjalririaId)
        {
            // Saves group income data for the given range while showing a wait cursor and a
            // progress message on the frmRptOutpbillIncome viewer. The viewer cast comes before
            // the try, so a wrong viewer type reaches the caller.
            long lngRes = 0;
            frmRptOutpbillIncome objFrm = (frmRptOutpbillIncome)m_objViewer;
            try
            {
                objFrm.Cursor = Cursors.WaitCursor;

                // The progress text names strBeginDate, so a caller that saves day by day shows
                // which day is being written.
                ProgressBar.Show("系统提示", "正在保存" + strBeginDate + "日数据，请稍候..");
                #region WebReference

                Inf_clsStatCollectionsSvc_Update proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc_Update>();
                    // Service errors are caught and logged by the inner block and return 0. The
                    // outer message box only sees errors from the progress bar or cursor handling.
                    lngRes = proxyStatCollections.m_lngSaveGroupIncomeReport(strBeginDate, strEndDate, strReportID, strSumGroupID,
                        p_strHjalririaId);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The finally block below hides the progress bar and restores the cursor whether
                // or not this box appears.
                MessageBox.Show(objFrm, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ProgressBar.Hide();
                objFrm.Cursor = Cursors.Default;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存门诊科室分组信息
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="p_strHjalririaId"></param>
        public long m_lngSaveDocIncomeReport(string strBeginDate, string strEndDate, string strReportID, string p_strHjalririaId)
        {
            // Saves doctor income data with the same cursor, progress and error handling as
            // m_mthSaveGroupIncomeReport, but without a group-sum argument.
            long lngRes = 0;
            frmRptOutpbillIncome objFrm = (frmRptOutpbillIncome)m_objViewer;
            try
            {
                objFrm.Cursor = Cursors.WaitCursor;
                ProgressBar.Show("系统提示", "正在保存" + strBeginDate + "日数据，请稍候..");
                #region WebReference

                Inf_clsStatCollectionsSvc_Update proxyStatCollections = null;
                try
                {
                    proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc_Update>();
                    lngRes = proxyStatCollections.m_lngSaveDocIncomeReport(strBeginDate, strEndDate, strReportID, p_strHjalririaId);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (proxyStatCollections != null)
                    {
                        proxyStatCollections = null;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(objFrm, ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ProgressBar.Hide();
                objFrm.Cursor = Cursors.Default;
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 功能说明：卫生行政统计
        /// </summary>
        /// <param name="p_type"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_strRptid"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_mthStatInOutExDep(int p_type, string p_strDeptid, string p_strRptid, string p_strBeginDate,
            string p_strEndDate, out DataTable p_dtResult)
        {
            // p_dtResult starts as an empty table instead of null. It returns the service status,
            // or 0 when the call throws.
            p_dtResult = new DataTable();
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            long lngRes = 0;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                lngRes = proxyStatCollections.m_lngStatInOutExDep(p_type, p_strDeptid, p_strRptid, p_strBeginDate,
                                            p_strEndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 获取发票相关统计
        /// </summary>
        /// <param name="p_strStartInvo"></param>
        /// <param name="p_strEndInvo"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, int intFlag, out DataTable p_dtbResult)
        {
            // p_dtbResult starts as an empty table, and intFlag is passed to the service
            // unchanged. It returns the service status, or 0 when the call throws.
            p_dtbResult = new DataTable();
            Inf_clsStatCollectionsSvc proxyStatCollections = null;
            long lngRes = 0;
            try
            {
                proxyStatCollections = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // In this service call the out table comes before the hjalriria id, unlike most
                // calls in this class.
                lngRes = proxyStatCollections.m_lngGetInvoData(p_strStartInvo, p_strEndInvo, intFlag, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxyStatCollections != null)
                {
                    proxyStatCollections = null;
                }
            }

            return lngRes;
        }
    }

}
//--结束--
