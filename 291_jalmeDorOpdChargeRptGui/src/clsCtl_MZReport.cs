/*
 * Builds an outpatient monthly charge report in a DataWindow from rows fetched through the report
 * service proxy, and wraps a group-information lookup on the same service. clsCtl_MZReport reads
 * the display name when constructed. m_mthOpGFMonth then fetches the report rows, loads the
 * payment type table once and keeps it, sums the rows by payment type into grid rows, and stamps
 * the header text. clsdomiandoctorworkflow fetches group information for either the logged-in
 * hjalriria or a given one. Service exceptions are logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller that fills the outpatient monthly charges grid, one row per payment category, for
    /// the logged-in user's hjalriria.
    /// </summary>
    public class clsCtl_MZReport : jalmeDor.Base.Gui.clsController_Base
    {
        #region 属性定义
        /// <summary>
        /// Payment type lookup table, fetched by the first m_mthOpGFMonth call that finds it null
        /// and reused by later calls; it maps paytypeid_chr to the paytypename_vchr shown in the
        /// category column.
        /// </summary>
        internal DataTable dtbPayType;
        /// <summary>
        /// Filled once in the constructor, so it keeps the value from construction time even if the
        /// global hjalriria changes later.
        /// </summary>
        internal string m_strHjalririaName = string.Empty;
        #endregion

        public clsCtl_MZReport()
        {
            m_strHjalririaName = m_mthHjalririaName(); // 当前登录用户的医院名称
        }

        /// <summary>
        /// 用于显示的医院名称
        /// </summary>
        /// <returns></returns>
        public string m_mthHjalririaName()
        {
            return jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 门诊挂费月报表
        /// </summary>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">截止日期</param>
        /// <param name="p_strRptID">报注ID</param>
        /// <param name="p_objPayTypeIDArr">支付类别编码数组</param>
        /// <param name="p_strPayTypeIDArr">支付类别编码字符，逗号隔开</param>
        public void m_mthOpGFMonth(string p_strBeginDate, string p_strEndDate, string p_strRptID, List<string> p_objPayTypeIDArr, string p_strPayTypeIDArr, DataWindowControl DW)
        {
            // Clearing first means a failed fetch leaves an empty grid rather than the rows of the
            // previous report.
            DW.Reset();
            DataTable dtbResult = null;
            long lngRes = 0;

            Inf_clsReport_Svc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                // The comma-separated ID string goes to the service, while the list parameter
                // drives the loop below that adds one grid row per entry.
                lngRes = proxy.m_lngRptGFMonth(p_strBeginDate, p_strEndDate, p_strRptID,
                    p_strPayTypeIDArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
                if (dtbPayType == null) //存储支付类别
                {
                    proxy.m_lngGetAllPatientPaytype(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbPayType);
                }
            }
            catch (Exception ex)
            {
                // If the report call itself throws, lngRes stays 0, so the code below only
                // recalculates and redraws the empty grid.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }

            finally
            {
                proxy = null;
            }

            DW.SetRedrawOff();
            // Rows and header text are written only for a positive service result; zero or a
            // negative result leaves the grid empty.
            if (lngRes > 0)
            {
                //先筛选出所有支付类别相关科室记录，再筛选出某支付类别的所有记录
                DataView dvwForFilter = new DataView(dtbResult);
                string strPayTypeID = string.Empty;
                DataRow[] drFind = null;
                for (int i = 0; i < p_objPayTypeIDArr.Count; i++)
                {
                    strPayTypeID = p_objPayTypeIDArr[i].ToString();
                    // A payment type in the list with no matching rows still gets a grid row, with
                    // every amount at zero.
                    dvwForFilter.RowFilter = "paytypeid_chr = '" + strPayTypeID + "'";
                    //诊疗人数、西药、中药、检查费、治疗费、总费用、实际加总
                    decimal decPersons = 0; decimal decWestern = 0; decimal decChinese = 0; decimal decCheck = 0; decimal decTreat = 0; decimal decTotalSum = 0; decimal decAcctSum = 0; decimal decTempValue = 0;
                    string strGroupID = string.Empty;
                    for (int dvIndex = 0; dvIndex < dvwForFilter.Count; dvIndex++) //支付方式相关的所有记录的合计
                    {
                        strGroupID = dvwForFilter[dvIndex]["groupid_chr"].ToString();
                        // This parsing runs outside the try block, so a totalsum, acctsum or
                        // persons value that decimal.Parse rejects is passed on to the caller.
                        decTempValue = decimal.Parse(dvwForFilter[dvIndex]["totalsum"].ToString());
                        // Groups "001" to "004" feed the four named columns, and any other group
                        // counts only toward the totals. Example: rows (001, totalsum 50, acctsum
                        // 40, persons 2) and (009, 30, 30, 1) give western 50, total 80, acct 70,
                        // persons 3.
                        if (strGroupID == "001")
                        {
                            decWestern = decWestern + decTempValue;
                        }
                        else if (strGroupID == "002")
                        {
                            decChinese = decChinese + decTempValue;
                        }
                        else if (strGroupID == "003")
                        {
                            decCheck = decCheck + decTempValue;
                        }
                        else if (strGroupID == "004")
                        {
                            decTreat = decTreat + decTempValue;
                        }

                        decTotalSum = decTotalSum + decTempValue;
                        decAcctSum = decAcctSum + decimal.Parse(dvwForFilter[dvIndex]["acctsum"].ToString());
                        // Persons are summed over every group row of the payment type, not counted
                        // once per type.
                        decPersons = decPersons + decimal.Parse(dvwForFilter[dvIndex]["persons"].ToString());
                    }
                    int intInsertRow = DW.InsertRow(0);
                    // When the table is null or has no matching ID, collb stays blank but the
                    // amounts are still written.
                    if (dtbPayType != null && (drFind = dtbPayType.Select("paytypeid_chr = '" + strPayTypeID + "'")).Length > 0)
                    {
                        DW.SetItemString(intInsertRow, "collb", drFind[0]["paytypename_vchr"].ToString());
                    }
                    DW.SetItemSqlDecimal(intInsertRow, "colmzrs", decPersons);
                    DW.SetItemSqlDecimal(intInsertRow, "colzyf", decChinese);
                    DW.SetItemSqlDecimal(intInsertRow, "colxyf", decWestern);
                    DW.SetItemSqlDecimal(intInsertRow, "coljcf", decCheck);
                    DW.SetItemSqlDecimal(intInsertRow, "colzlf", decTreat);
                    DW.SetItemSqlDecimal(intInsertRow, "colxj", decTotalSum);
                    // The difference between total and accounted sums; in the example above 80 -
                    // 70 = 10.
                    DW.SetItemSqlDecimal(intInsertRow, "colzfje", decTotalSum - decAcctSum);
                    DW.SetItemSqlDecimal(intInsertRow, "colsjjz", decAcctSum);
                }
                DW.Modify("t_hjalririaname.text = '" + m_strHjalririaName + "'");

                // Equal dates show a single date; otherwise both are shown, for example "2001-01 ~
                // 2001-03".
                if (p_strBeginDate == p_strEndDate)
                {
                    DW.Modify("t_date.text = '" + p_strBeginDate + "'");
                }
                else
                {
                    DW.Modify("t_date.text = '" + p_strBeginDate + " ~ " + p_strEndDate + "'");
                }
            }
            
            // Runs even when no rows were added, so group totals and sort order match whatever the
            // grid now holds.
            DW.CalculateGroups();
            DW.Sort();
            DW.SetRedrawOn();
            DW.Refresh();
            DW.Refresh();
        }
    }

    /// <summary>
    /// Each method creates its own service proxy for a single call and drops it afterwards.
    /// </summary>
    public class clsdomiandoctorworkflow : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 方法区

        /// <summary>
        /// 获取分组信息
        /// </summary>
        /// <param name="dtResult">分组信息</param>
        /// <returns></returns>
        public long m_lngGetGroupInfo(ref DataTable dtResult)
        {
            // Stays 0 when proxy creation or the call throws, so callers cannot tell a logged
            // exception apart from a service result of 0.
            long lngRes = 0;

            Inf_clsReport_Svc objOpdRep = null;
            try
            {
                objOpdRep = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                lngRes = objOpdRep.m_lngGetGroupInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref  dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                objOpdRep = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same as above, but for the given hjalriria instead of the logged-in one.
        /// </summary>
        public long m_lngGetGroupInfo(ref DataTable dtResult, string p_strHjalririaID)
        {
            // Same failure rule as the other overload: an exception is logged and 0 is returned.
            long lngRes = 0;

            Inf_clsReport_Svc objOpdRep = null;
            try
            {
                objOpdRep = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                lngRes = objOpdRep.m_lngGetGroupInfo(p_strHjalririaID, ref  dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                objOpdRep = null;
            }
            return lngRes;
        }
        #endregion 
    }
}
