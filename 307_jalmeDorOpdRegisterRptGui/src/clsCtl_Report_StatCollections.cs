/*
 * Backs a set of outpatient registration report forms. It fills lookup tables for departments,
 * employees and registration types, asks the Inf_clsSvc_RegisterReport_Query service for
 * statistics, and writes the results into the DataWindow controls of the form held in m_objViewer.
 * Each service call creates a fresh proxy from clsServiceProxyFactory, logs any exception through
 * clsLogText instead of rethrowing it, and drops the proxy reference in finally, so a failed call
 * shows up only as an unfilled or null result. The form-driving methods cast m_objViewer to their
 * own form type, so the viewer must be assigned, with that type, before they run.
 * m_lngGetRegisterReportData does the heaviest work: it turns the service's detail rows into one
 * row per registration clerk, with counts, amounts, per-payment-type sums and a grand total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    public class clsCtl_Report_StatCollections : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It is typed as object, and each form method casts it to
        /// the form class it expects, such as frmDayCheckCollect or frmRegisterWork. A viewer of
        /// the wrong type fails with an InvalidCastException, and a missing one fails with a null
        /// reference at its first member access.
        /// </summary>
        public object m_objViewer;

        public clsCtl_Report_StatCollections()
        {
        }


        /// <summary>
        ///   获得科室列表
        /// </summary>
        public long m_lngGetOPDeptList(string strHjalririaId, out DataTable dtbDeptList)
        {            
            // Three text columns: code, display name and the department ID taken from deptid_chr.
            dtbDeptList = new DataTable();
            dtbDeptList.Columns.Add("编  号");
            dtbDeptList.Columns.Add("科  室  名  称");
            dtbDeptList.Columns.Add("ID");
            // The 全部 row is added first and is always present, even when the lookup fails or
            // returns nothing. Its ID is an empty string, which sets it apart from the real
            // departments.
            dtbDeptList.Rows.Add(new object[] { "00000", "全部", "" });
            
            clsOpdBase objOpBase = new clsOpdBase();
            DataTable dtbResult = null;
            // The return code of m_lngGetOpDeptName is passed back unchanged. The table content
            // depends only on dtbResult, so a call that returns no rows still leaves just the 全部
            // row.
            long lngBack = objOpBase.m_lngGetOpDeptName(strHjalririaId, ref dtbResult);
            objOpBase = null;
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                foreach (DataRow drow in dtbResult.Rows)
                {
                    dtbDeptList.Rows.Add(new object[] { drow["code_vchr"].ToString().Trim(), drow["deptname_vchr"].ToString().Trim(), drow["deptid_chr"].ToString().Trim() });
                }
                // AcceptChanges marks the added rows as unchanged. It runs only when rows came
                // back, so on an empty result the 全部 row keeps its Added state.
                dtbDeptList.AcceptChanges();
            }
            return lngBack;
        }

        /// <summary>
        /// 获得所有员工信息
        /// </summary>
        public long m_lngGetAllEmpInfo(string strHjalririaId, out DataTable p_dtbEmp)
        {
            p_dtbEmp = new DataTable();
            p_dtbEmp.Columns.Add("工  号");
            p_dtbEmp.Columns.Add("员 工 姓 名");
            p_dtbEmp.Columns.Add("拼 音 码");
            p_dtbEmp.Columns.Add("ID");

            // As in the department list, a 全部 row with an empty ID leads the table, and QB fills
            // its pinyin-code column.
            p_dtbEmp.Rows.Add(new object[] { "0000", "全部", "QB", "" });
            DataTable dtbResult = null;

            clsOpdBase objOpBase = new clsOpdBase();
            // The four fields read below (empno_chr, lastname_vchr, pycode_chr and empid_chr) must
            // all exist in the returned table, or the DataRow indexer throws for the missing name.
            long lngBack = objOpBase.m_lngGetAllEmp(strHjalririaId,"", out dtbResult);
            objOpBase = null;
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                foreach (DataRow drow in dtbResult.Rows)
                {
                    p_dtbEmp.Rows.Add(new object[] { drow["empno_chr"].ToString().Trim(), drow["lastname_vchr"].ToString().Trim(), drow["pycode_chr"].ToString().Trim(), drow["empid_chr"].ToString().Trim() });
                }
                p_dtbEmp.AcceptChanges();

            }
            return lngBack;
        }

        /// <summary>
        /// 得到挂号类型
        /// </summary>
        /// <param name="p_dtbRegType">挂号类型表</param>
        public long m_lngGetRegType(out DataTable p_dtbRegType, string p_strHjalririaID)
        {
            // Unlike the two lists above, this table gets its 全部 row only after the service
            // returns at least one type. On failure or an empty answer, the caller receives an
            // empty table with three columns.
            p_dtbRegType = new DataTable();
            p_dtbRegType.Columns.Add("编号");
            p_dtbRegType.Columns.Add("挂号类型");
            p_dtbRegType.Columns.Add("registertypeid_chr");
            clsRegisterType_VO[] objRegType_VOArr = null;
            long lngRes = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                // The proxy is created inside try, so a failure to reach the service is logged
                // like any other exception and lngRes stays 0.
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objService.m_lngGetRegType(p_strHjalririaID, out objRegType_VOArr);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message goes into the log text; the stack trace is not
                // recorded.
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            // objRegType_VOArr is still null when the call threw, so this early return also covers
            // the exception path, with lngRes at its initial 0.
            if (objRegType_VOArr == null || objRegType_VOArr.Length == 0)
            {
                return lngRes;
            }
            Object[] objRow = null;
            // The 全部 row uses number 0 and an empty registertypeid_chr. Each value object then
            // adds its number, name and ID, in array order.
            objRow = new Object[] { "0", "全部", "" };
            p_dtbRegType.Rows.Add(objRow);
            for (int i = 0; i < objRegType_VOArr.Length; i++)
            {
                objRow = new Object[] { objRegType_VOArr[i].m_strRegisterTypeNo, objRegType_VOArr[i].m_strRegisterTypeName, objRegType_VOArr[i].m_strRegisterTypeID };
                p_dtbRegType.Rows.Add(objRow);
            }
            p_dtbRegType.AcceptChanges();
            return lngRes;
        }

        /// <summary>
        /// 挂号统计
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_intFlag">状态(1挂号 2复诊 3退票(包含补退票) 4恢复 0全部)</param>
        /// <param name="p_strDateBegin">起始时间</param>
        /// <param name="p_strDateEnd">截止时间</param>
        /// <param name="p_strRegEmpid">挂号人员ID</param>
        /// <param name="p_strDeptid">科室ID</param>
        /// <param name="p_strRegtypeid">挂号类型ID</param>
        /// <param name="dtbResult">统计结果</param>        
        public long m_lngRegisterStat(string p_strHjalririaId, int p_intFlag, string p_strDateBegin
            , string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid
            , out DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType,
            string p_strGHFID, string p_strZLFID, string p_strGBFID, string p_strQTID)
        {
            // dtbResult is set to null first, so every exit path leaves the out parameter defined,
            // including one that ends in a logged exception.
            dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                // Flag 0, the 全部 status in the parameter notes, is built on the client by
                // m_lngGetRegisterReportData from the detail query. Every other flag is answered
                // directly by the service's m_lngRegisterStat.
                if (p_intFlag == 0)
                {
                    lngRes = m_lngGetRegisterReportData(
                        p_strHjalririaId,
                        p_strDateBegin,
                        p_strDateEnd,
                        out dtbResult,
                        p_intPayType,
                        p_strGHFID,
                        p_strZLFID,
                        p_strGBFID,
                        p_strQTID,
                         p_strRegEmpid,
                         p_strDeptid,
                         p_strRegtypeid,
                        p_blnIsStatBALANCE
                        );
                }
                else
                {
                    bool isJZK = false;
                    // isJZK is always false here. The global hjalriria ID from clsGlobalValueTool
                    // is passed alongside the caller's p_strHjalririaId.
                    lngRes = objService.m_lngRegisterStat(
                        p_strHjalririaId,
                        p_intFlag,
                        p_strDateBegin,
                        p_strDateEnd,
                        p_strRegEmpid,
                        p_strDeptid,
                        p_strRegtypeid,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out dtbResult,
                         p_blnIsStatBALANCE,
                         p_intPayType,
                         p_strGHFID,
                         p_strZLFID,
                         p_strGBFID,
                         p_strQTID,
                         isJZK);
                }
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Passes every filter straight to the service's m_lngRegisterStat_Sollavio. Unlike
        /// m_lngRegisterStat, it has no local path for flag 0 and takes no fee IDs. On an exception
        /// the error is logged, dtbResult stays null and 0 is returned.
        /// </summary>
        public long m_lngRegisterStat_Sollavio(string p_strHjalririaId, int p_intFlag, string p_strDateBegin
           , string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid
           , out DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType)
        {
            dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRes = objService.m_lngRegisterStat_Sollavio(p_strHjalririaId, p_intFlag, p_strDateBegin, p_strDateEnd, p_strRegEmpid, p_strDeptid, p_strRegtypeid, out dtbResult, p_blnIsStatBALANCE, p_intPayType);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        public long m_lngRegisterStat_Obdatix(string p_strHjalririaId, int p_intFlag, string p_strDateBegin
           , string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid
           , out DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType,
            string p_strGHFID, string p_strZLFID, string p_strGBFID, string p_strQTID)
        {
            // dtbResult starts as null and stays null if proxy creation or either call throws.
            dtbResult = null;
            long lngRes = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                // Same split as m_lngRegisterStat, but non-zero flags go to the Obdatix call, which
                // takes no fee IDs.
                if (p_intFlag == 0)
                {
                    lngRes = m_lngGetRegisterReportData(
                        p_strHjalririaId,
                        p_strDateBegin,
                        p_strDateEnd,
                        out dtbResult,
                        p_intPayType,
                        p_strGHFID,
                        p_strZLFID,
                        p_strGBFID,
                        p_strQTID,
                         p_strRegEmpid,
                         p_strDeptid,
                         p_strRegtypeid,
                        p_blnIsStatBALANCE);
                }
                else
                {
                    // The fee IDs given to this method reach the service only through the flag-0
                    // branch above.
                    lngRes = objService.m_lngRegisterStat_Obdatix(p_strHjalririaId, p_intFlag, p_strDateBegin, p_strDateEnd, p_strRegEmpid, p_strDeptid, p_strRegtypeid, out dtbResult, p_blnIsStatBALANCE, p_intPayType);
                }
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Builds the flag-0 summary. Rows are matched by empid into one row per clerk, holding
        /// ticket counts and amounts split by flag_int, the service's extra columns carried across,
        /// one decimal column per distinct paytype, account and discount totals, and a final 总计
        /// row. Column positions matter throughout, because several steps address columns by index
        /// rather than by name.
        /// </summary>
        private long m_lngGetRegisterReportData(
        string p_strHjalririaId,
        string p_strDateBegin,
        string p_strDateEnd,
        out DataTable m_dtbDatasourt,
        int p_intPayType,
        string p_strGHFID,
        string p_strZLFID,
        string p_strGBFID,
        string p_strQTID,
        string p_strEmpId,
        string p_strDeptId,
        string p_strRegisterType,
        bool p_blnIsStatBALANCE)
        {
            long lngRes = 0;
            // Fixed leading columns, in order: 0 empid, 1 empname, then at indexes 2 to 7 the
            // count/amount pairs for flags 1–2 (kpsl, kpje), flag 3 (tpsl, tpje) and flag 4 (hfsl,
            // hfje). Later index arithmetic such as arr[7] and j + 1 depends on this order.
            m_dtbDatasourt = new DataTable();
            m_dtbDatasourt.Columns.Add("empid");
            m_dtbDatasourt.Columns.Add("empname");
            m_dtbDatasourt.Columns.Add("kpsl", typeof(decimal));
            m_dtbDatasourt.Columns.Add("kpje", typeof(decimal));
            m_dtbDatasourt.Columns.Add("tpsl", typeof(decimal));
            m_dtbDatasourt.Columns.Add("tpje", typeof(decimal));
            m_dtbDatasourt.Columns.Add("hfsl", typeof(decimal));
            m_dtbDatasourt.Columns.Add("hfje", typeof(decimal));
            // Starts as an empty table, so the column arithmetic below still runs if proxy
            // creation throws before the service fills it.
            DataTable p_dtbRpt = new DataTable();
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                // When the Czsz derived version is active, the Obdatix variant gets only the
                // hjalriria ID, the date range and the pay type. The clerk, department,
                // registration type, balance and fee-ID filters reach the service only in the
                // other branch.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Czsz))
                {
                    lngRes = objService.m_lngFindByDateReport2_Obdatix(p_strHjalririaId,
                            p_strDateBegin,
                            p_strDateEnd,
                            out p_dtbRpt,
                             p_intPayType,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    bool isJZK = false;
                    lngRes = objService.m_lngFindByDateReport2(p_strHjalririaId,
                            p_strDateBegin,
                            p_strDateEnd,
                            out p_dtbRpt,
                             p_intPayType,
                            clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                            p_strGHFID,
                            p_strZLFID,
                            p_strGBFID,
                            p_strQTID,
                            p_strEmpId,
                            p_strDeptId,
                            p_strRegisterType,
                            p_blnIsStatBALANCE,
                            isJZK);
                }
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            // dataColumnCount is the source column count N before paytype is dropped. It is
            // reduced by one at the removal below, so the index loops match the narrower table.
            int dataColumnCount = p_dtbRpt.Columns.Count;
            // Fixed at N - 9 before the removal. It is used below as a Range length of
            // intDynamicColCount - 1, that is N - 10 columns, so it must not be recomputed after
            // paytype is removed.
            var intDynamicColCount = p_dtbRpt.Columns.Count - 9;
            // Source columns from index 10 onward become extra destination columns with the same
            // names, starting right after hfje at index 8. They are added without a type, so they
            // hold text. For example, a 14-column source adds four columns, at destination indexes
            // 8 to 11.
            for (var columnIndex = 10; columnIndex < dataColumnCount; columnIndex++)
            {
                m_dtbDatasourt.Columns.Add(p_dtbRpt.Columns[columnIndex].ToString().Trim());
            }
            // ssje follows the copied columns. Its position anchors the zero-fill further down,
            // which treats every column after it as a pay-type or total column.
            m_dtbDatasourt.Columns.Add("ssje", typeof(decimal));

            // Everything to the end of this block needs at least one source row. With none, the
            // table keeps only the fixed columns, the copied columns and ssje, and the accsum and
            // yhsum renames at the end are skipped by their Contains checks.
            if (p_dtbRpt != null && p_dtbRpt.Rows.Count > 0)
            {
                // One decimal column is added per distinct paytype value, in the order first seen,
                // so the set and order of these columns depend on the data.
                var payTypes = p_dtbRpt.AsEnumerable().Select(p => p.Field<string>("paytype")).Distinct().ToList();
                foreach (var paytype in payTypes)
                {
                    m_dtbDatasourt.Columns.Add(paytype, typeof(decimal));
                }

                // Groups the source rows by clerk name and, within each name, by paytype. The
                // groups are captured now, while paytype still exists, and are used after the main
                // loop to fill the pay-type columns.
                var payTypeDatas = p_dtbRpt.AsEnumerable().GroupBy(p => p.Field<string>("lastname_vchr"))
                    .Select(p => new { Name = p.Key, PayTypeDatas = p.GroupBy(t => t.Field<string>("paytype")).ToList() })
                    .ToList();

                // accsum and yhsum are the last two columns. The loop reaches them as
                // Columns.Count - 2 and - 1, and the new-row arrays as arrLength - 2 and - 1, so
                // any column added after this point would shift those positions.
                m_dtbDatasourt.Columns.Add("accsum", typeof(decimal));
                m_dtbDatasourt.Columns.Add("yhsum", typeof(decimal));
                // Removing paytype shifts every later source column one place left, and
                // dataColumnCount drops with it. The groups captured above still hold the same
                // DataRow objects, so their later reads by index see the narrower layout.
                p_dtbRpt.Columns.Remove("paytype");
                dataColumnCount -= 1;
                for (int dataIndex = 0; dataIndex < p_dtbRpt.Rows.Count; dataIndex++)
                {
                    bool IsNew = true;
                    decimal PayTypeTotal = 0;
                    decimal fybz = 0;
                    // PayTypeTotal is this row's amount: the sum of every source column from index
                    // 9 to the end of the narrowed table. If those columns held 3, 5 and 2, the
                    // ticket adds 10 to kpje, tpje or hfje, depending on its flag.
                    for (int PayTypeIndex = 9; PayTypeIndex < dataColumnCount; PayTypeIndex++)
                    {
                        PayTypeTotal += clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][PayTypeIndex]);
                        fybz += clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][PayTypeIndex]);
                    }

                    // Linear search for an existing destination row with the same trimmed empid.
                    // At most one can match, because a new row is added only when none does.
                    for (int i = 0; i < m_dtbDatasourt.Rows.Count; i++)
                    {
                        if (m_dtbDatasourt.Rows[i]["empid"].ToString().Trim() == p_dtbRpt.Rows[dataIndex]["empid"].ToString().Trim())
                        {
                            // flag_int is compared as text. Flags 1 and 2 both count as issued
                            // tickets, 3 as refunds and 4 as restorations; each match adds one to
                            // the count and PayTypeTotal to the amount.
                            if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "1" || p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "2")
                            {
                                m_dtbDatasourt.Rows[i]["kpsl"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["kpsl"]) + 1;
                                m_dtbDatasourt.Rows[i]["kpje"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["kpje"]) + PayTypeTotal;
                            }
                            else if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "3")
                            {
                                m_dtbDatasourt.Rows[i]["tpsl"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["tpsl"]) + 1;
                                m_dtbDatasourt.Rows[i]["tpje"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["tpje"]) + PayTypeTotal;
                            }
                            else if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "4")
                            {
                                m_dtbDatasourt.Rows[i]["hfsl"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["hfsl"]) + 1;
                                m_dtbDatasourt.Rows[i]["hfje"] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i]["hfje"]) + PayTypeTotal;
                            }

                            // Source column j is added into destination column j + 1, from column
                            // 7 on. This runs for every flag value, so a ticket with a flag
                            // outside 1–4 still adds its columns and its account and discount
                            // amounts to an existing clerk row without changing any count.
                            for (int j = 7; j < dataColumnCount; j++)
                            {
                                m_dtbDatasourt.Rows[i][j + 1] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i][j + 1]) + clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][j]);
                            }
                            // Adds acctsum_mny and yhsum_mny into accsum and yhsum, which are
                            // reached by position as the last two columns.
                            m_dtbDatasourt.Rows[i][m_dtbDatasourt.Columns.Count - 2] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i][m_dtbDatasourt.Columns.Count - 2].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["acctsum_mny"]);
                            m_dtbDatasourt.Rows[i][m_dtbDatasourt.Columns.Count - 1] = clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i][m_dtbDatasourt.Columns.Count - 1].ToString()) + clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["yhsum_mny"]);
                            IsNew = false;
                            break;
                        }
                    }

                    // A row is created only for flags 1 to 4. If a clerk's first ticket has any
                    // other flag, that ticket is dropped entirely, and the clerk gets a row only
                    // from a later ticket with one of those flags.
                    if (IsNew)
                    {
                        // Cells not set in arr stay null, and the DataTable stores them as DBNull.
                        // This covers the pay-type columns until they are filled after the loop.
                        object[] arr = new object[m_dtbDatasourt.Columns.Count];
                        int arrLength = m_dtbDatasourt.Columns.Count;
                        if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "1" || p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "2")
                        {
                            arr[0] = p_dtbRpt.Rows[dataIndex]["empid"].ToString().Trim();
                            arr[1] = p_dtbRpt.Rows[dataIndex]["lastname_vchr"].ToString().Trim();
                            arr[2] = 1;
                            arr[3] = PayTypeTotal;
                            arr[4] = 0;
                            arr[5] = 0;
                            arr[6] = 0;
                            arr[7] = 0;
                            // Copies source columns from 7 onward into destination j + 1, as the
                            // update path does. The writes start at arr[8], so arr[7] keeps the
                            // hfje value set just above.
                            for (int i = 7; i < dataColumnCount; i++)
                            {
                                arr[i + 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][i]);
                            }
                            arr[arrLength - 2] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["acctsum_mny"]);
                            arr[arrLength - 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["yhsum_mny"]);
                            m_dtbDatasourt.Rows.Add(arr);
                        }
                        else if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "3")
                        {
                            // Same layout as the flag 1–2 branch, except that the single count and
                            // PayTypeTotal go to tpsl and tpje.
                            arr[0] = p_dtbRpt.Rows[dataIndex]["empid"].ToString().Trim();
                            arr[1] = p_dtbRpt.Rows[dataIndex]["lastname_vchr"].ToString().Trim();
                            arr[2] = 0;
                            arr[3] = 0;
                            arr[4] = 1;
                            arr[5] = PayTypeTotal;
                            arr[6] = 0;
                            arr[7] = 0;
                            for (int i = 7; i < dataColumnCount; i++)
                            {
                                arr[i + 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][i]);
                            }
                            arr[arrLength - 2] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["acctsum_mny"]);
                            arr[arrLength - 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["yhsum_mny"]);
                            m_dtbDatasourt.Rows.Add(arr);
                        }
                        else if (p_dtbRpt.Rows[dataIndex]["flag_int"].ToString() == "4")
                        {
                            // Same layout again, here with the count and PayTypeTotal in hfsl and
                            // hfje.
                            arr[0] = p_dtbRpt.Rows[dataIndex]["empid"].ToString().Trim();
                            arr[1] = p_dtbRpt.Rows[dataIndex]["lastname_vchr"].ToString().Trim();
                            arr[2] = 0;
                            arr[3] = 0;
                            arr[4] = 0;
                            arr[5] = 0;
                            arr[6] = 1;
                            arr[7] = PayTypeTotal;
                            for (int i = 7; i < dataColumnCount; i++)
                            {
                                arr[i + 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex][i]);
                            }
                            arr[arrLength - 2] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["acctsum_mny"]);
                            arr[arrLength - 1] = clsOpdPublic.m_decConvertObjToDecimal(p_dtbRpt.Rows[dataIndex]["yhsum_mny"]);
                            m_dtbDatasourt.Rows.Add(arr);
                        }
                    }
                }
                // Fills the pay-type columns. Destination rows are grouped by empname and matched
                // to the name groups captured earlier, and for each paytype of that name the value
                // is set on the first destination row with the name. First throws unless each
                // empname, which was trimmed, equals a lastname_vchr key exactly, so names must
                // arrive without surrounding spaces.
                m_dtbDatasourt.AsEnumerable().GroupBy(p => p.Field<string>("empname")).ToList()
                    .ForEach(p =>
                             payTypeDatas.First(t => t.Name == p.Key).PayTypeDatas.ForEach(
                                 pt =>
                                     {
                                         // startColIndx is the index of acctsum_mny in the
                                         // narrowed source plus two. The Range then sums
                                         // intDynamicColCount - 1 columns from there, for every
                                         // row of the paytype group. With acctsum_mny at index 7
                                         // and 14 original columns, columns 9 to 12 are summed,
                                         // the same span that fed PayTypeTotal.
                                         var startColIndx = p_dtbRpt.Columns.IndexOf("acctsum_mny") + 2;
                                         p.First().SetField(pt.Key,
                                                              pt.Sum(pp => Enumerable.Range(startColIndx, intDynamicColCount - 1)
                                                                                     .Sum(ppp => clsOpdPublic.m_decConvertObjToDecimal(pp[ppp]))));
                                     }));

                // Every cell after ssje that is still null or prints as empty, as DBNull does, is
                // set to zero. A pay type a clerk never used therefore shows 0 rather than a
                // blank; accsum and yhsum fall in this range too.
                var dynamicColumnStartIndex = m_dtbDatasourt.Columns.IndexOf("ssje") + 1;
                var count = m_dtbDatasourt.Columns.Count;
                m_dtbDatasourt.AsEnumerable()
                    .Where(p => p.ItemArray.Skip(dynamicColumnStartIndex).FirstOrDefault(i => i == null) == null)
                    .ForEach(p => Enumerable.Range(dynamicColumnStartIndex, count - dynamicColumnStartIndex)
                        .Where(i => p[i] == null || string.IsNullOrEmpty(p[i].ToString()))
                        .ForEach(i => p[i] = decimal.Zero)
                );
            }

            var dynamicColumntStart = m_dtbDatasourt.Columns.IndexOf("ssje") + 1;
            
            foreach (DataRow p in m_dtbDatasourt.Rows)
            {

                // ssje is recomputed here for every row as kpje + tpje + hfje, replacing any
                // earlier value in that cell. The amounts are added as stored, so any sign on
                // refund amounts comes from the service data.
                p["ssje"] = clsOpdPublic.m_decConvertObjToDecimal(p["kpje"]) + clsOpdPublic.m_decConvertObjToDecimal(p["tpje"]) + clsOpdPublic.m_decConvertObjToDecimal(p["hfje"]);
                var acctsum = clsOpdPublic.m_decConvertObjToDecimal(p["accsum"]);
                var yhsum = clsOpdPublic.m_decConvertObjToDecimal(p["yhsum"]);
                // When a 现金 column exists and this row's value in it is positive, the account and
                // discount sums are taken off it: cash 100 with accsum 20 and yhsum 5 becomes 75.
                // Otherwise only accsum is taken off, from the second-to-last column, and the
                // discount is left alone.
                if (m_dtbDatasourt.Columns.Contains("现金") && clsOpdPublic.m_decConvertObjToDecimal(p["现金"]) > decimal.Zero)
                    p["现金"] = clsOpdPublic.m_decConvertObjToDecimal(p["现金"]) - acctsum - yhsum;
                else
                    p[m_dtbDatasourt.Columns.Count - 2] = clsOpdPublic.m_decConvertObjToDecimal(p[m_dtbDatasourt.Columns.Count - 2]) - acctsum;
            }

            // The 总计 row is built after the cash adjustment, so it totals the adjusted values. It
            // sums every column from index 2, skipping empid and empname; the untyped copied
            // columns store the decimal sum as text.
            DataRow dr = m_dtbDatasourt.NewRow();
            dr["empname"] = "总计";
            for (int i = 0; i < m_dtbDatasourt.Rows.Count; i++)
            {
                for (int j = 2; j < m_dtbDatasourt.Columns.Count; j++)
                {
                    dr[j] = clsOpdPublic.m_decConvertObjToDecimal(dr[j]) + clsOpdPublic.m_decConvertObjToDecimal(m_dtbDatasourt.Rows[i][j]);
                }
            }
            m_dtbDatasourt.Rows.Add(dr);
            // empid is dropped only after the totals row exists. The remaining fixed columns are
            // then renamed to display captions, so callers see 挂号员名称 and the other headers instead
            // of the internal names.
            m_dtbDatasourt.Columns.Remove("empid");
            m_dtbDatasourt.Columns["empname"].ColumnName = "挂号员名称";
            m_dtbDatasourt.Columns["kpsl"].ColumnName = "开票数";
            m_dtbDatasourt.Columns["kpje"].ColumnName = "开票金额";
            m_dtbDatasourt.Columns["tpsl"].ColumnName = "退票数";
            m_dtbDatasourt.Columns["tpje"].ColumnName = "退票金额";
            m_dtbDatasourt.Columns["hfsl"].ColumnName = "恢复票数";
            m_dtbDatasourt.Columns["hfje"].ColumnName = "恢复金额";
            m_dtbDatasourt.Columns["ssje"].ColumnName = "实收金额";
            // accsum and yhsum exist only when the service returned rows, which is why these
            // renames check Contains first.
            if (m_dtbDatasourt.Columns.Contains("accsum"))
                m_dtbDatasourt.Columns["accsum"].ColumnName = "记账金额";
            if (m_dtbDatasourt.Columns.Contains("yhsum"))
                m_dtbDatasourt.Columns["yhsum"].ColumnName = "优惠金额";

            return lngRes;
        }


        public void m_mthGetDayCheckCollect()
        {
            // Fills the d_op_daycheckcol report for frmDayCheckCollect. The form's date range goes
            // to m_lngGetDayCheckCollect, eight charge columns are summed over all returned rows,
            // and the totals and derived subtotals are written into text objects with two
            // decimals.
            frmDayCheckCollect frmSelectObj = (frmDayCheckCollect)this.m_objViewer;
            frmSelectObj.DataWindowControl.DataWindowObject = "d_op_daycheckcol";
            string strDateBeg = frmSelectObj.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateEnd = frmSelectObj.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable objResultTable = null;

            // The period label is written before the query, so it appears even when the call fails
            // and every total stays at 0.00.
            frmSelectObj.DataWindowControl.Modify("t_date.text = '" + strDateBeg + "至" + strDateEnd + "'");

            Decimal XjzyReg = new Decimal();
            Decimal XjzyDiag = new Decimal();
            Decimal XjtpzyReg = new Decimal();
            Decimal XjtpzyDiag = new Decimal();
            Decimal KzzyReg = new Decimal();
            Decimal KzzyDiag = new Decimal();
            Decimal KztpzyReg = new Decimal();
            Decimal KztpzyDiag = new Decimal();


            long lngRtn = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRtn = objService.m_lngGetDayCheckCollect(
                strDateBeg,
                strDateEnd,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out objResultTable);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            // A null table from a failed call skips the summing. DBNull cells count as zero; any
            // other value goes through ToString and Convert.ToDecimal, which throws on text that
            // is not a number.
            if (objResultTable != null)
            foreach (DataRow objRow in objResultTable.Rows)
            {
                XjzyReg = XjzyReg + (Convert.IsDBNull(objRow["rcharge"]) ? 0 : Convert.ToDecimal(objRow["rcharge"].ToString()));
                XjzyDiag = XjzyDiag + (Convert.IsDBNull(objRow["dcharge"]) ? 0 : Convert.ToDecimal(objRow["dcharge"].ToString()));
                XjtpzyReg = XjtpzyReg + (Convert.IsDBNull(objRow["rcharge_back"]) ? 0 : Convert.ToDecimal(objRow["rcharge_back"].ToString()));
                XjtpzyDiag = XjtpzyDiag + (Convert.IsDBNull(objRow["dcharge_back"]) ? 0 : Convert.ToDecimal(objRow["dcharge_back"].ToString()));
                KzzyReg = KzzyReg + (Convert.IsDBNull(objRow["rchage_kz"]) ? 0 : Convert.ToDecimal(objRow["rchage_kz"].ToString()));
                KzzyDiag = KzzyDiag + (Convert.IsDBNull(objRow["dcharge_kz"]) ? 0 : Convert.ToDecimal(objRow["dcharge_kz"].ToString())); ;
                KztpzyReg = KztpzyReg + (Convert.IsDBNull(objRow["rcharge_kz_back"]) ? 0 : Convert.ToDecimal(objRow["rcharge_kz_back"].ToString()));
                KztpzyDiag = KztpzyDiag + (Convert.IsDBNull(objRow["dcharge_kz_back"]) ? 0 : Convert.ToDecimal(objRow["dcharge_kz_back"].ToString()));
            }

            frmSelectObj.DataWindowControl.Modify("t_xjsf_reg.text = '" + XjzyReg.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_xjsf_diag.text = '" + XjzyDiag.ToString("0.00") + "'");
            Decimal xjsfhj = XjzyReg + XjzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_xjsf.text = '" + xjsfhj.ToString("0.00") + "'");

            frmSelectObj.DataWindowControl.Modify("t_xjghtf_reg.text = '" + XjtpzyReg.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_xjghtf_diag.text = '" + XjtpzyDiag.ToString("0.00") + "'");
            Decimal xjghtfhj = XjtpzyReg + XjtpzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_xjghtf.text = '" + xjghtfhj.ToString("0.00") + "'");

            frmSelectObj.DataWindowControl.Modify("t_xjyytf_reg.text = '" + KztpzyReg.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_xjyytf_diag.text = '" + KztpzyDiag.ToString("0.00") + "'");
            Decimal xjyytfhj = KztpzyReg + KztpzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_xjyytf.text = '" + xjyytfhj.ToString("0.00") + "'");

            // x1 and x2 add the Xj collected, Xj refunded and Kz refunded amounts for the reg and
            // diag columns. With XjzyReg 100, XjtpzyReg 20 and KztpzyReg 5, x1 is 125, because
            // signs are used as stored and nothing is subtracted.
            Decimal x1 = XjzyReg + XjtpzyReg + KztpzyReg;
            Decimal x2 = XjzyDiag + XjtpzyDiag + KztpzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_xjxj_reg.text = '" + x1.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_xjxj_diag.text = '" + x2.ToString("0.00") + "'");
            Decimal xjxjhj = x1 + x2;
            frmSelectObj.DataWindowControl.Modify("t_xjxj.text = '" + xjxjhj.ToString("0.00") + "'");

            frmSelectObj.DataWindowControl.Modify("t_kz_reg.text = '" + KzzyReg.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_kz_diag.text = '" + KzzyDiag.ToString("0.00") + "'");
            Decimal kzhj = KzzyReg + KzzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_kz.text = '" + kzhj.ToString("0.00") + "'");

            // The grand totals add the Kz collected amounts to those subtotals. Continuing the
            // example with KzzyReg 50, hj1 is 175, and t_hj shows hj1 + hj2.
            Decimal hj1 = x1 + KzzyReg;
            Decimal hj2 = x2 + KzzyDiag;
            frmSelectObj.DataWindowControl.Modify("t_hj_reg.text = '" + hj1.ToString("0.00") + "'");
            frmSelectObj.DataWindowControl.Modify("t_hj_diag.text = '" + hj2.ToString("0.00") + "'");
            Decimal hj = hj1 + hj2;
            frmSelectObj.DataWindowControl.Modify("t_hj.text = '" + hj.ToString("0.00") + "'");
        }

        public long m_lngWorkloadCount()
        {
            // Queries m_lngGetWorkloadCount for whole days, from 00:00:00 on the start date to
            // 23:59:59 on the end date. One name/count row per returned record goes into the
            // DataWindowControl created here, sorted by recempname.
            frmWorkloadCount frmSelectObj = (frmWorkloadCount)this.m_objViewer;

            Sybase.DataWindow.DataWindowControl objDataWin = new Sybase.DataWindow.DataWindowControl();
            if (objDataWin == null)
                return -1;

            clsDcl_RptCardModifyReck objMQService = new clsDcl_RptCardModifyReck();
            string strTimeBegin = frmSelectObj.dtpStart.Value.ToString("yyyy-MM-dd 00:00:00");
            string strTimeEnd = frmSelectObj.dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59");

            objDataWin.Modify("t_statdate.text = '" + strTimeBegin + " ～ " + strTimeEnd + "'");
            objDataWin.Modify("t_modnum_total.text = '0'");

            objDataWin.SetRedrawOff();
            objDataWin.Reset();

            DataTable objResultTable = null;
            long result = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                result = objService.m_lngGetWorkloadCount(strTimeBegin, strTimeEnd,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResultTable);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // Rows are written only when the service result is positive and at least one row came
            // back; the result is returned in every case.
            if (result > 0 && objResultTable != null && objResultTable.Rows.Count > 0)
            {

                DataView dv = new DataView(objResultTable, "", "recempname asc", DataViewRowState.CurrentRows);

                int nRow = -1;
                int iSum = 0;
                int iNum = 0;

                foreach (DataRowView drv in dv)
                {
                    nRow = objDataWin.InsertRow();

                    objDataWin.SetItemString(nRow, "name", drv["lastname_vchr"].ToString().Trim());

                    // TryParse sets iNum to 0 when num is not an integer, so such a row shows
                    // count 0 and adds nothing to iSum.
                    int.TryParse(drv["num"].ToString().Trim(), out iNum);
                    objDataWin.SetItemString(nRow, "count(*)", iNum.ToString());
                    iSum = iSum + iNum;
                }
            }

            return result;
        }

        /// <summary>
        /// 挂号工作量统计
        /// </summary>
        public void m_thGetRegisterWork()
        {
            // Runs the registration workload report for frmRegisterWork. m_blnIsUseNewReport picks
            // both the DataWindow object and the matching service method, and the results are
            // filtered by the employee number typed in txtEmpNo.
            frmRegisterWork frmSelectObj = (frmRegisterWork)this.m_objViewer;
            frmSelectObj.DataWindowControl.DataWindowObject = "";
            // 2013年8月1日 新增切换医院报表
            if (frmSelectObj.m_blnIsUseNewReport)
            {
                frmSelectObj.DataWindowControl.DataWindowObject = "d_op_registerrpt_work_new";
            }
            else
            {
                frmSelectObj.DataWindowControl.DataWindowObject = "d_op_registerrpt_work";
            }
            string strDateBegin = frmSelectObj.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateEnd = frmSelectObj.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable objResultTable = null;


            string strHjalririaName = string.Empty;
            string HjalririaName = string.Empty;
            //医院信息
            strHjalririaName = clsOpdPublic.m_strGetHjalririaName(frmSelectObj.LoginInfo.m_strHjalririaId);
            // The hjalriria name is put in front of the title text the object was just loaded with,
            // so this must follow the DataWindowObject assignment. A single quote in the name
            // would end the quoted text in the Modify expression early.
            HjalririaName = strHjalririaName + frmSelectObj.DataWindowControl.Describe("t_title.text");
            frmSelectObj.DataWindowControl.Modify("t_title.text='" + HjalririaName + "'");


            frmSelectObj.DataWindowControl.Modify("t_date.text = '" + strDateBegin + "至" + strDateEnd + "'");
            // The progress window opened here is closed in finally, so it goes away even when the
            // service call throws.
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

            long lngRtn = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                // The new report goes to m_lngGetRegisterWork_Gxgy and the old one to
                // m_lngGetRegisterWork. Both take the same arguments, including the trimmed
                // employee number.
                if (frmSelectObj.m_blnIsUseNewReport)
                {
                     lngRtn = objService.m_lngGetRegisterWork_Gxgy(frmSelectObj.LoginInfo.m_strHjalririaId, strDateBegin, strDateEnd,
                        frmSelectObj.txtEmpNo.Text.Trim(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResultTable);
                }
                else
                {
                    lngRtn = objService.m_lngGetRegisterWork(frmSelectObj.LoginInfo.m_strHjalririaId, strDateBegin, strDateEnd,
                        frmSelectObj.txtEmpNo.Text.Trim(),
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResultTable);
                }
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
                ProgressBar.Hide();
            }

            // A non-null but empty table still takes this path and shows an empty report. The
            // no-data message appears only when objResultTable is still null, for example after a
            // logged exception.
            if (objResultTable != null)
            {
                frmSelectObj.DataWindowControl.Reset();
                // Redraw stays off while the rows are retrieved and the groups recalculated, then
                // is switched back on. Last, the report is made read-only.
                frmSelectObj.DataWindowControl.SetRedrawOff();
                frmSelectObj.DataWindowControl.Retrieve(objResultTable);
                frmSelectObj.DataWindowControl.CalculateGroups();
                frmSelectObj.DataWindowControl.Refresh();
                frmSelectObj.DataWindowControl.SetRedrawOn();
                frmSelectObj.DataWindowControl.Refresh();
                frmSelectObj.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
            }
            else
            {
                MessageBox.Show("没有找到任何数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }


        }


        /// <summary>
        /// 获取工作量统计信息
        /// </summary>
        /// <param name="p_dtResult">统计结果</param>
        public long m_lngGetRegisterWorkload(int m_intFlag, string strStart, string strEnd,
                      out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            // Fetches the workload table for the caller's flag and date strings, with the progress
            // window shown during the call. p_dtResult is left null if the call throws.
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                objService.m_lngGetResgisterWorkLoad(m_intFlag, strStart, strEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
                ProgressBar.Hide();
            }

            return lngRes;

        }

        /// <summary>
        /// 科室工作统计
        /// </summary>
        public void m_thGetRegisterDepWork()
        {
            frmRegisterdepWork frmSelectObj = (frmRegisterdepWork)this.m_objViewer;
            frmSelectObj.DataWindowControl.DataWindowObject = "";
            // Same flow as m_thGetRegisterWork, for departments: load d_op_dep_registerworkcount,
            // put the hjalriria name before the title, stamp the period, query
            // m_lngGetRegisterDepWork and retrieve the table. This report is not set to read-only.
            frmSelectObj.DataWindowControl.DataWindowObject = "d_op_dep_registerworkcount";
            string strDateBegin = frmSelectObj.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateEnd = frmSelectObj.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable objResultTable = null;

            //医院信息
            string strHjalririaName = string.Empty;
            string HjalririaName = string.Empty;
            //医院信息
            strHjalririaName = clsOpdPublic.m_strGetHjalririaName(frmSelectObj.LoginInfo.m_strHjalririaId);
            // This must follow the DataWindowObject assignment, because Describe reads the title
            // of the object just loaded.
            HjalririaName = strHjalririaName + frmSelectObj.DataWindowControl.Describe("t_title.text");
            frmSelectObj.DataWindowControl.Modify("t_title.text='" + HjalririaName + "'");

            frmSelectObj.DataWindowControl.Modify("t_date.text = '" + strDateBegin + "至" + strDateEnd + "'");
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

            long lngRtn = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRtn = objService.m_lngGetRegisterDepWork(frmSelectObj.LoginInfo.m_strHjalririaId, strDateBegin, strDateEnd,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResultTable);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
                ProgressBar.Hide();
            }

            if (objResultTable != null)
            {
                frmSelectObj.DataWindowControl.Reset();
                frmSelectObj.DataWindowControl.SetRedrawOff();
                frmSelectObj.DataWindowControl.Retrieve(objResultTable);
                frmSelectObj.DataWindowControl.CalculateGroups();
                frmSelectObj.DataWindowControl.Refresh();
                frmSelectObj.DataWindowControl.SetRedrawOn();
                frmSelectObj.DataWindowControl.Refresh();

            }
            else
            {
                MessageBox.Show("没有找到任何数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }


        }


        /// <summary>
        /// 门诊医生收费额度统计
        /// </summary>
        public void m_thGetRegisterDocWork()
        {
            // Doctor charge report: loads d_op_doc_registerworkcount, stamps the title and period,
            // and retrieves the m_lngGetRegisterDocWork result filtered by state, department and
            // doctor.
            frmRegisterdocWork frmSelectObj = (frmRegisterdocWork)this.m_objViewer;
            frmSelectObj.DataWindowControl.DataWindowObject = "";
            frmSelectObj.DataWindowControl.DataWindowObject = "d_op_doc_registerworkcount";

            string strDateBegin = frmSelectObj.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateEnd = frmSelectObj.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // ToString is called on each combo's SelectItemValue, so the state, department and
            // doctor combos must all hold a selection before this runs.
            string _strState = frmSelectObj.m_cboState.SelectItemValue.ToString();
            string _strDepId = frmSelectObj.m_cboDep.SelectItemValue.ToString();
            string _strDocId = frmSelectObj.m_cboDoc.SelectItemValue.ToString();
            DataTable objResultTable = null;

            //医院信息
            string strHjalririaName = string.Empty;
            string HjalririaName = string.Empty;
            //医院信息
            strHjalririaName = clsOpdPublic.m_strGetHjalririaName(frmSelectObj.LoginInfo.m_strHjalririaId);
            HjalririaName = strHjalririaName + frmSelectObj.DataWindowControl.Describe("t_title.text");
            frmSelectObj.DataWindowControl.Modify("t_title.text='" + HjalririaName + "'");

            frmSelectObj.DataWindowControl.Modify("t_date.text = '" + strDateBegin + "至" + strDateEnd + "'");
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

            long lngRtn = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRtn = objService.m_lngGetRegisterDocWork(frmSelectObj.LoginInfo.m_strHjalririaId, strDateBegin, strDateEnd,
                    _strState, _strDepId, _strDocId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                   out objResultTable);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
                ProgressBar.Hide();
            }

            if (objResultTable != null)
            {
                frmSelectObj.DataWindowControl.Reset();
                frmSelectObj.DataWindowControl.SetRedrawOff();
                frmSelectObj.DataWindowControl.Retrieve(objResultTable);
                frmSelectObj.DataWindowControl.CalculateGroups();
                frmSelectObj.DataWindowControl.Refresh();
                frmSelectObj.DataWindowControl.SetRedrawOn();
                frmSelectObj.DataWindowControl.Refresh();

            }
            else
            {
                MessageBox.Show("没有找到任何数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }


        }




        //获取科室信息
        public DataTable m_lngGetDeptInfo()
        {
            // Returns the table the service hands back through its out parameter. If proxy
            // creation fails, the error is logged and the empty table built here is returned; the
            // service's return code is not passed on.
            DataTable p_dtbResult = new DataTable();
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                objService.m_lngGetDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return p_dtbResult;
        }

        //获取医生信息
        public DataTable m_lngGetDocInfo(string DepId, string DocType)
        {
            // DepId and DocType are passed through together with the global hjalriria ID. Failures
            // are handled as in m_lngGetDeptInfo.
            DataTable p_dtbResult = new DataTable();
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                objService.m_lngGetDocInfo( out p_dtbResult, DepId, DocType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return p_dtbResult;
        }

        //发药工作量统计
        public void m_thGetDrugInCount()
        {
            // Builds the dispensing workload report for frmDrugInCount: one output row per date,
            // with the XY, ZCY and ZY amounts from the service rows and their sum in
            // txt_totalmoney.
            frmDrugInCount frmSelectObj = (frmDrugInCount)this.m_objViewer;
            frmSelectObj.DataWindowControl.DataWindowObject = "";
            frmSelectObj.DataWindowControl.DataWindowObject = "d_op_drugincount";

            string strDateBegin = frmSelectObj.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strDateEnd = frmSelectObj.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            DataTable objResultTable = null;

            //医院信息
            string strHjalririaName = string.Empty;
            //医院信息
            strHjalririaName = clsOpdPublic.m_strGetHjalririaName(frmSelectObj.LoginInfo.m_strHjalririaId);
            // The print-date label uses DateTime.Now in the current culture's default format.
            frmSelectObj.DataWindowControl.Modify("txt_printdate.text='打印日期" + DateTime.Now.ToString() + "'");
            frmSelectObj.DataWindowControl.Modify("txt_countdate.text = '" + strDateBegin + "至" + strDateEnd + "'");

            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");

            long lngRtn = 0;
            Inf_clsSvc_RegisterReport_Query objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                lngRtn = objService.m_lngGetDrugInCount(frmSelectObj.LoginInfo.m_strHjalririaId, strDateBegin, strDateEnd,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                  out objResultTable);
            }
            catch (Exception E)
            {
                //遗留使用错误
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + E.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
                ProgressBar.Hide();
            }

            if (objResultTable != null)
            {
                DataTable objTable = new DataTable();
                DataTable objTable1 = new DataTable();
                objTable1 = objResultTable;
                string riqi = "";
                string riqi1 = "";
                Decimal CF;
                CF = 0;/*总和*/
                Decimal ZY;
                ZY = 0;/*中药*/
                Decimal XY;
                XY = 0;/*西药*/
                Decimal ZCY;
                ZCY = 0;/*中成药*/
                int t = 0;
                // objTable gets its columns in the order totalmoney, zy, zcy, xy and date. The
                // positional Rows.Add below relies on that order.
                objTable.Columns.Add("txt_totalmoney", typeof(Decimal));
                objTable.Columns.Add("txt_zy", typeof(Decimal));
                objTable.Columns.Add("txt_zcy", typeof(Decimal));
                objTable.Columns.Add("txt_xy", typeof(Decimal));
                objTable.Columns.Add("txt_date", typeof(String));
                foreach (DataRow drt in objTable1.Rows)
                {
                    riqi = drt["recdate_dat"].ToString().Trim();
                    // riqi1 holds the last date handled, and a row is processed only when its date
                    // differs from the previous one. Rows of one date must therefore be adjacent
                    // to be reported once.
                    if (riqi1 != riqi)
                    {
                        riqi1 = riqi;
                        // For the current date, every row with that date is scanned. A later row
                        // of the same type replaces the earlier amount, because the values are
                        // assigned rather than added.
                        foreach (DataRow dr in objResultTable.Rows)
                        {
                            if (riqi1 == dr["recdate_dat"].ToString().Trim())
                            {
                                // typeid_chr 1005 goes to XY, 1011 to ZCY and any other value to
                                // ZY. decimal.Round uses banker's rounding, so 12.345 becomes
                                // 12.34 and 12.355 becomes 12.36, and a DBNull tolfee_mny throws
                                // in Convert.ToDecimal.
                                switch (dr["typeid_chr"].ToString().Trim())
                                {
                                    case "1005":
                                        XY = decimal.Round(Convert.ToDecimal(dr["tolfee_mny"]), 2);
                                        t += 1;
                                        break;
                                    case "1011":
                                        ZCY = decimal.Round(Convert.ToDecimal(dr["tolfee_mny"]), 2);
                                        t += 1;
                                        break;
                                    default:
                                        ZY = decimal.Round(Convert.ToDecimal(dr["tolfee_mny"]), 2);
                                        t += 1;
                                        break;
                                }
                            }
                        }
                        // t counts the matched rows. When at least one matched, the date's row is
                        // added with CF = XY + ZCY + ZY and all accumulators are cleared for the
                        // next date; with XY 10, ZCY 4.5 and ZY 2, CF is 16.5.
                        if (t > 0)
                        {
                            CF = XY + ZCY + ZY;
                            objTable.Rows.Add(CF, ZY, ZCY, XY, riqi1);
                            ZY = 0;
                            ZCY = 0;
                            XY = 0;
                            CF = 0;
                            t = 0;
                        }
                    }
                }

                // The same redraw-off, retrieve, group and redraw-on sequence as the other
                // reports, here with the date table built above.
                frmSelectObj.DataWindowControl.Reset();
                frmSelectObj.DataWindowControl.SetRedrawOff();
                frmSelectObj.DataWindowControl.Retrieve(objTable);
                frmSelectObj.DataWindowControl.CalculateGroups();
                frmSelectObj.DataWindowControl.Refresh();
                frmSelectObj.DataWindowControl.SetRedrawOn();
                frmSelectObj.DataWindowControl.Refresh();
            }
            else
            {
                MessageBox.Show("没有找到任何数据!", "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }
    }
}
