/*
 * Fills Sybase DataWindow reports with treatment workload figures fetched from the
 * Inf_clsWorkReport_Svc service, and supplies the item and order lists for the query screen. Each
 * method creates its own service proxy and passes the global hospital id from clsGlobalValueTool
 * to the service, while the hjalriria id handed in by the caller only sets the report title. The
 * full workload report joins two result sets in memory: nurse signatures are grouped by
 * prescription and item, then looked up for each treatment row. Service failures are logged and,
 * in the report methods, also shown in a message box rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the global hospital
    /// settings.
    /// </summary>
    public class clsCtl_WorkReport : clsController_Base
    {
        #region 公用
        /// <summary>
        /// 获取治疗操作
        /// </summary>
        /// <param name="strBeginDate">开始时间</param>
        /// <param name="strEndDate">结束时间</param>
        /// <param name="strItemID">治疗项目</param>
        /// <param name="dwRep">DataWindow</param>
        public void m_mthQueryWorkReport(string strBeginDate, string strEndDate, string strItemID, string m_strHjalririaId, DataWindowControl dwRep)
        {
            // Builds the full treatment workload report: treatment rows come from
            // m_lngGetTreatItems, nurse names from m_lngGetNurseAutograph, and the two are merged
            // row by row.
            Inf_clsWorkReport_Svc objService = null;
            long lnbRESULT = -1;
            long lnbRESULT1 = -1;
            System.Data.DataTable dtbResult = null;
            System.Data.DataTable dtbResult1 = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsWorkReport_Svc>();
                // The service filter uses the global hjalriria id. The m_strHjalririaId parameter
                // only feeds the report title.
                lnbRESULT = objService.m_lngGetTreatItems(strBeginDate, strEndDate, strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                // Both queries take the same date range and item filter, so the nurse rows cover
                // the same treatments the report lists.
                lnbRESULT1 = objService.m_lngGetNurseAutograph(strBeginDate, strEndDate, strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult1);
                //组合药品数量->护士
                Dictionary<string, Dictionary<string, List<string>>> dctTemp = new Dictionary<string, Dictionary<string, List<string>>>();
                //<处方号，<药品ID，护士名称>>
                if (lnbRESULT1 > 0)
                {
                    // Groups nurse signatures as prescription id, then item id, then a list of
                    // names. A repeated prescription-and-item pair appends to the existing list,
                    // so two signatures by the same nurse give that name twice. Example: rows (R1,
                    // I1, A), (R1, I1, B), (R1, I2, A) give {R1: {I1: [A, B], I2: [A]}}. When the
                    // nurse query returns zero or less the dictionary stays empty, and every nurse
                    // cell below is blank.
                    for (int i = 0; i < dtbResult1.Rows.Count; i++)
                    {

                        DataRow dr = dtbResult1.Rows[i];
                        if (dctTemp.ContainsKey(dr["outpatrecipeid_chr"].ToString()))
                        {
                            Dictionary<string, List<string>> dctEmp = dctTemp[dr["outpatrecipeid_chr"].ToString()];
                            if (dctEmp.ContainsKey(dr["itemid_chr"].ToString()))
                            {
                                List<string> tempNurseName = dctEmp[dr["itemid_chr"].ToString()];
                                tempNurseName.Add(dr["lastname_vchr"].ToString());
                            }
                            else
                            {
                                List<string> tempNurseName = new List<string>();
                                tempNurseName.Add(dr["lastname_vchr"].ToString());
                                dctEmp.Add(dr["itemid_chr"].ToString(), tempNurseName);
                            }
                        }
                        else
                        {
                            Dictionary<string, List<string>> dctEmp = new Dictionary<string, List<string>>();
                            List<string> tempNurseName = new List<string>();
                            tempNurseName.Add(dr["lastname_vchr"].ToString());
                            dctEmp.Add(dr["itemid_chr"].ToString(), tempNurseName);
                            dctTemp.Add(dr["outpatrecipeid_chr"].ToString(), dctEmp);
                        }
                    }
                }
                // Nothing is drawn when the treatment query returns zero or less; the DataWindow
                // then keeps whatever it showed before.
                if (lnbRESULT > 0)
                {
                    // The object name is cleared before being assigned, so the assignment is
                    // always a change of object and the report layout is loaded again.
                    dwRep.DataWindowObject = "";
                    dwRep.DataWindowObject = "d_nurse_workreport";
                    // Redraw stays off while rows are inserted; it is turned back on after the
                    // loop, or in the catch block.
                    dwRep.SetRedrawOff();
                    dwRep.Reset();
                    dwRep.Modify("DataWindow.ReadOnly ='yes'");
                    dwRep.Modify("t_title.text='" + clsOpdPublic.m_strGetHjalririaName(m_strHjalririaId) + "治疗工作量统计报表'");
                    // The title shows a whole-day range by appending fixed times to the caller's
                    // date strings; the strings go to the service unchanged.
                    dwRep.Modify("t_date.text='统计时间:" + strBeginDate + " 00:00:00 - " + strEndDate + " 23:59:59'");
                    DataRow drClinicDiagnose = null;
                    int row = 0;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        drClinicDiagnose = dtbResult.Rows[i];
                        // InsertRow(0) adds the new row after the last one, so report rows follow
                        // the service's row order.
                        row = dwRep.InsertRow(0);
                        dwRep.SetItemString(row, "itemname", drClinicDiagnose["itemname_vchr"].ToString());
                        dwRep.SetItemString(row, "patientname", drClinicDiagnose["lastname_vchr"].ToString());
                        dwRep.SetItemDateTime(row, "createdate", Convert.ToDateTime(drClinicDiagnose["invdate_dat"]));
                        dwRep.SetItemString(row, "invoiceno", drClinicDiagnose["invoiceno_vchr"].ToString());
                        dwRep.SetItemString(row, "doctor", drClinicDiagnose["doctorname_chr"].ToString());
                        //操作人员如果是药品用药医嘱取药品ID
                        //如果是非药品用药操作项目ID
                        Dictionary<string, List<string>> dctItem = null;
                        // The nurse lookup is keyed on the prescription first; a treatment whose
                        // prescription has no signatures gets an empty nurse cell.
                        if (dctTemp.ContainsKey(drClinicDiagnose["outpatrecipeid_chr"].ToString()))
                        {
                            dctItem = dctTemp[drClinicDiagnose["outpatrecipeid_chr"].ToString()];
                            List<string> nurse = null;
                            // The orderdicid_chr key is tried first and itemid_chr only when that
                            // key is absent, so a row matching both uses the orderdicid_chr entry.
                            if (dctItem.ContainsKey(drClinicDiagnose["orderdicid_chr"].ToString()))
                            {
                                nurse = dctItem[drClinicDiagnose["orderdicid_chr"].ToString()];
                            }
                            else if (dctItem.ContainsKey(drClinicDiagnose["itemid_chr"].ToString()))
                            {
                                nurse = dctItem[drClinicDiagnose["itemid_chr"].ToString()];
                            }
                            // When the prescription is found but neither key matches, the nurse
                            // cell is not written at all.
                            if (null != nurse)
                            {
                                StringBuilder sb = new StringBuilder();
                                // Names are joined with commas and no trailing separator: [A, B,
                                // C] becomes "A,B,C".
                                for (int j = 0; j < nurse.Count; j++)
                                {
                                    sb.Append(nurse[j]);
                                    if (j < nurse.Count - 1)
                                    {
                                        sb.Append(",");
                                    }
                                }
                                dwRep.SetItemString(row, "nurse", sb.ToString());
                            }
                        }
                        else
                        {
                            dwRep.SetItemString(row, "nurse", "");
                        }
                        // qty_dec goes into a decimal column and tolprice_mny into a double one;
                        // Convert throws on DBNull, which sends control to the catch block.
                        dwRep.SetItemDecimal(row, "total", Convert.ToDecimal(drClinicDiagnose["qty_dec"]));
                        dwRep.SetItemDouble(row, "summny", Convert.ToDouble(drClinicDiagnose["tolprice_mny"]));
                    }
                    dwRep.SetRedrawOn();
                    dwRep.Refresh();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                //记录日志
                clsLogText Log = new clsLogText();
                Log.LogError("连接中间件Inf_clsWorkReport_Svc操作异常，" + ex.Message);
                // Redraw is restored here because the exception may have come after SetRedrawOff,
                // which would leave the report frozen.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show("查询出错：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != objService)
                {
                    objService = null;
                }
            }
        }
        /// <summary>
        /// 治疗室 预防卡片统计查询
        /// </summary>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="strItemID"></param>
        /// <param name="strEmpID"></param>
        /// <param name="m_strHjalririaId"></param>
        /// <param name="dwRep"></param>
        public void m_mthQueryWorkReport_sollavio(string strBeginDate, string strEndDate, string strItemID, string strEmpID, string m_strHjalririaId, DataWindowControl dwRep)
        { 
            // A simpler workload variant on d_nurse_workreport_sollavio: it is also filtered by
            // strEmpID and has no nurse join.
            Inf_clsWorkReport_Svc objService = null;
            long lnbRESULT = -1;
            System.Data.DataTable dtbResult = null;

            try
            {
                // Layout, titles and reset are applied before the service call, so an empty or
                // failed query still leaves a cleared report with the new headings.
                dwRep.DataWindowObject = "";
                dwRep.DataWindowObject = "d_nurse_workreport_sollavio";
                dwRep.SetRedrawOff();
                dwRep.Reset();
                dwRep.Modify("DataWindow.ReadOnly ='yes'");
                dwRep.Modify("t_title.text='" + clsOpdPublic.m_strGetHjalririaName(m_strHjalririaId) + "治疗工作量统计报表'");
                dwRep.Modify("t_date.text='统计时间:" + strBeginDate + " 00:00:00 - " + strEndDate + " 23:59:59'");

                objService = clsServiceProxyFactory.Create<Inf_clsWorkReport_Svc>();
                lnbRESULT = objService.m_lngGetTreatItems_sollavio(strBeginDate, strEndDate, strItemID, strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult );

                // Rows are inserted only when the call returns a positive code and at least one
                // row; otherwise the user is told there is no data.
                if (lnbRESULT > 0 && dtbResult.Rows.Count>0)
                {
                    System.Data.DataRow drClinicDiagnose = null;
                    int row = 0;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        drClinicDiagnose = dtbResult.Rows[i];
                        row = dwRep.InsertRow(0);
                        dwRep.SetItemString(row, "itemname_vchr", drClinicDiagnose["itemname_vchr"].ToString());
                        dwRep.SetItemString(row, "lastname_vchr", drClinicDiagnose["lastname_vchr"].ToString());
                        // Both amount columns are set as decimals here, unlike the double summny
                        // column in the full report.
                        dwRep.SetItemDecimal(row, "qty_dec", Convert.ToDecimal(drClinicDiagnose["qty_dec"]));
                        dwRep.SetItemDecimal(row, "tolprice_mny", Convert.ToDecimal(drClinicDiagnose["tolprice_mny"]));

                    }
                   
                }
                else {
                    MessageBox.Show("没有数据请重新查询！", "系统提示",  MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }

                dwRep.SetRedrawOn();
                dwRep.Refresh();
                return;
            }
            catch (System.Exception ex)
            {
                //记录日志
                clsLogText Log = new clsLogText();
                Log.LogError("连接中间件Inf_clsWorkReport_Svc操作异常，" + ex.Message);
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show("查询出错：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != objService)
                {
                    objService = null;
                }
            }

        }

        /// <summary>
        /// 获取治疗操作选项
        /// </summary>
        /// <param name="dtResult">返回数据</param>
        public long m_lngGetItems(out DataTable dtResult)
        {
            // Returns the service's result code, or 0 when the proxy call throws; the error is
            // only logged, with no message box, so callers have to check the code.
            long lngRes = 0;
            // dtResult starts as an empty table before the service call.
            dtResult = new System.Data.DataTable();
            Inf_clsWorkReport_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsWorkReport_Svc>();
                lngRes = objService.m_lngGetItems(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (System.Exception ex)
            {
                //记录日志
                clsLogText Log = new clsLogText();
                Log.LogError("连接中间件Inf_clsWorkReport_Svc操作异常，" + ex.Message);
            }
            finally
            {
                if (null != objService)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Follows the same pattern as m_lngGetItems, for the order dictionary list: the result
        /// code is returned, and exceptions are logged and turn into 0.
        /// </summary>
        public long m_lngGetOrderdics(out DataTable dtResult)
        {
            long lngRes = 0;
            dtResult = new System.Data.DataTable();
            Inf_clsWorkReport_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsWorkReport_Svc>();
                lngRes = objService.m_lngGetOrderdic(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (System.Exception ex)
            {
                //记录日志
                clsLogText Log = new clsLogText();
                Log.LogError("连接中间件Inf_clsWorkReport_Svc操作异常，" + ex.Message);
            }
            finally
            {
                if (null != objService)
                {
                    objService = null;
                }
            }
            return lngRes;
        }


        #endregion
    }
}
