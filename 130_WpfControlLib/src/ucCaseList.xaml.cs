/*
 * Shows a visit's medical records in a WPF DataGrid and works out, for records with a configured
 * time limit, when each is due and how much time is left. m_mthShowData loads every row for a
 * register ID through clsGetEMRShareDataDomain. It then uses an editor object, created by
 * reflection from Emr.EditorTool.dll, to fetch each record's time-limit configuration, run the
 * accepted statements in batches of 20, and turn each returned date plus its limit into a due date
 * and remaining days. m_mthShowData1 reloads the same rows filtered by the status codes that the
 * four check boxes collect in lstAllCbxTag, computing due dates from the admission date column,
 * and falls back to m_mthShowData when no status is selected. m_strRegisterID holds the visit last
 * loaded and is reused by refresh, filtering and the write-case event. Double-click or the context
 * menu's open item checks read permission and raises dgDobleClike with the selected row, and a
 * right-click first selects the row under the pointer.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Collections.ObjectModel;
using jalmeDor.Pub.Utility;
using System.Data;
using System.Windows.Controls;
using System.Windows;
using jalmeDor.Base.Control;
using System.Reflection;
using System.Windows.Input;
using System.Linq;
using System.Windows.Media;

namespace WpfControlLib
{
    /// <summary>
    /// 病历列表
    /// </summary>
    public partial class ucCaseList : UserControl
    {
        /// <summary>
        /// 病历列表类
        /// </summary>
        public class clsCaseList
        {
            /// <summary>
            /// 序号
            /// </summary>
            public string m_strNo { get; set; }
            /// <summary>
            /// 病历状态
            /// </summary>
            public string m_strStatus { get; set; }
            /// <summary>
            /// 病历名称
            /// </summary>
            public string m_strCaseName { get; set; }
            /// <summary>
            /// 病历类型
            /// </summary>
            public string m_strCaseType { get; set; }
            /// <summary>
            /// 要求完成时间
            /// </summary>
            public string m_strUFinishTime { get; set; }
            /// <summary>
            /// 剩余时间
            /// </summary>
            public string m_strRemainingTime { get; set; }
            /// <summary>
            /// 患者姓名
            /// </summary>
            public string m_strPatientName { get; set; }
            /// <summary>
            /// 就诊编号
            /// </summary>
            public string m_strRegisterid { get; set; }
            /// <summary>
            /// 科室ID
            /// </summary>
            public string m_strDeptID { get; set; }
            /// <summary>
            /// 病历序列ID
            /// </summary>
            public string m_strCaseSeqId { get; set; }
            /// <summary>
            /// 病历ID
            /// </summary>
            public string m_strCaseid { get; set; }
            /// <summary>
            /// 病历归档状态
            /// </summary>
            public string m_strArchivedStatus { get; set; }
            /// <summary>
            /// 是否跨越患者
            /// </summary>
            public bool m_bnlIsCrossPatient = false;
        }

        /// <summary>
        /// 写病历事件委托
        /// </summary>
        public delegate void DgCaseClikHandle(object sender, string strPara);
        /// <summary>
        /// 双击事件委托
        /// </summary>
        public delegate void DgDoubleClikHandle(object sender, clsCaseList dgItem);

        /// <summary>
        /// 双击事件
        /// </summary>
        public event DgDoubleClikHandle dgDobleClike;
        /// <summary>
        /// Case事件
        /// </summary>
        public event DgCaseClikHandle dgCaseClike;
        /// <summary>
        /// 病历列表业务对象
        /// </summary>
        private clsGetEMRShareDataDomain objMyCaseListDomain;
        /// <summary>
        /// 就诊编号
        /// </summary>
        string m_strRegisterID = "";
        /// <summary>
        /// 是否跨越患者
        /// </summary>
        public bool m_bnlIsCrossPatient = false;
        /// <summary>
        /// Loaded once, when the type is first initialised, from the application's base directory;
        /// a load failure surfaces as a TypeInitializationException on first use of ucCaseList.
        /// Each control then creates its editor object from this assembly by type name with case
        /// ignored. Because that field is dynamic, every call on it, such as
        /// m_lngGetConfigFieldByAllSql, is bound only at run time, so a wrong method name or
        /// signature fails when the call runs, not when the code is compiled.
        /// </summary>
        private static System.Reflection.Assembly objAsm = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.EditorTool.dll");
        /// <summary>
        /// 编辑器业务对象
        /// </summary>
        dynamic objEditorDomain = objAsm.CreateInstance("Emr.Editor.clsEditorDomain", true);
        /// <summary>
        /// Status codes chosen in the filter check boxes. m_mthShowData1 keeps only rows whose
        /// status_int equals one of them, and an empty list means no filter at all.
        /// </summary>
        private List<string> lstAllCbxTag = new List<string>();
        /// <summary>
        /// 我的病历列表
        /// </summary>
        public ucCaseList()
        {
            // Data-access object for the case list; both m_mthShowData and m_mthShowData1 read
            // their rows through it.
            objMyCaseListDomain = new clsGetEMRShareDataDomain();
            InitializeComponent();
        }

        /// <summary>
        /// 显示病历列表数据
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthShowData(string p_strRegisterID)
        {
            // All four status filters are cleared because this method shows the unfiltered list;
            // m_mthShowData1 also calls back here when no status is selected.
            cbxCreatNew.IsChecked = false;
            cbxFinish.IsChecked = false;
            cbxSubmit.IsChecked = false;
            ckbUnFinish.IsChecked = false;
            // Stored so that refresh, filtering and the write-case button reuse the same visit
            // without the caller passing it again.
            m_strRegisterID = p_strRegisterID;
            // If the call below throws, the exception is only logged and this empty table stays,
            // so the list shows as having no records.
            DataTable objCaseDataTable = new DataTable();
            long lngRes = 0;
            try
            {
                lngRes = objMyCaseListDomain.m_lngGetCaseListByRegisterID(m_strRegisterID, out objCaseDataTable);
            }
            catch (Exception ex)
            {
                clsLogText objlog = new clsLogText();
                objlog.LogError("连接中间件HISPatientOrder_Svc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }

            // Null and zero rows are treated alike: the count label shows zero and the grid is
            // given an empty source.
            if (objCaseDataTable == null || objCaseDataTable.Rows.Count < 1)
            {
                labelCaseList.Content = "病历列表：共0条";

                dgvCaseList.ItemsSource = "";
            }
            else
            {
                labelCaseList.Content = "病历列表：共" + objCaseDataTable.Rows.Count.ToString() + "条";
                // Rows are copied into clsCaseList objects so the grid binds to typed properties;
                // remaining and due times are left unset here and are filled in by the time-limit
                // pass below.
                ObservableCollection<clsCaseList> List = new ObservableCollection<clsCaseList>();
                clsGetCurrentTime objNowTime = new clsGetCurrentTime();
                DateTime objNowDateFromDB = objNowTime.m_dtmDateTimeNowFromDB();
                List<string> lstCaseId = new List<string>();
                List<string> lstCaseSeqId = new List<string>();
                for (int i = 0; i < objCaseDataTable.Rows.Count; i++)
                {
                    DataRow theRow = objCaseDataTable.Rows[i];
                    clsCaseList Info = new clsCaseList();
                    Info.m_strStatus = theRow["status_int"].ToString();
                    // m_strNo is the 1-based position in the returned table, so the first row
                    // shows 1.
                    Info.m_strNo = (i + 1).ToString();
                    Info.m_strCaseName = theRow["casename_vchr"].ToString();
                    Info.m_strCaseType = theRow["casetype_int"].ToString();
                    Info.m_strDeptID = theRow["affiliateddeptid_vchr"].ToString();
                    Info.m_strPatientName = theRow["lastname_vchr"].ToString();
                    Info.m_strRegisterid = theRow["registerid_chr"].ToString();
                    Info.m_strCaseSeqId = theRow["CASESEQID_CHR"].ToString();
                    Info.m_strCaseid = theRow["caseid_vchr"].ToString();
                    Info.m_strArchivedStatus = theRow["archivedstatus_int"].ToString();
                    // Only rows with a time-limit id take part in the time-limit pass. lstCaseId
                    // and lstCaseSeqId are parallel lists: entry n of each belongs to the same
                    // row, so every later removal must touch both at the same index. The id added
                    // here comes from the caseid_chr column.
                    if (theRow["timelimitid_vchr"] != null && theRow["timelimitid_vchr"].ToString() != "")
                    {
                        lstCaseId.Add(theRow["caseid_chr"].ToString().Trim());
                        lstCaseSeqId.Add(theRow["CASESEQID_CHR"].ToString().Trim());
                    }
                    List.Add(Info);
                }
                DataTable objTimeLimit;
                // Fetches configuration rows for all collected case ids in one call; the loops
                // below read caseid_vchr, sql_content_chr, timelimit_int and timeunit_chr from
                // each returned row.
                objEditorDomain.m_lngGetConfigFieldByAllCaseId(lstCaseId, out objTimeLimit);
                DataTable dtmResult;
                List<string> lstSqlStr = new List<string>();
                // When no configuration rows come back, no statements are collected and the list
                // items keep empty times.
                if (objTimeLimit != null)
                    if (objTimeLimit.Rows.Count > 0)
                    {
                        // Drops case ids that have no configuration row. After RemoveAt the index
                        // steps back, so the entry that slid into position i is checked too.
                        // Example: ids [A, B, C] with configuration only for A and C leave [A, C],
                        // and the matching sequence ids go with them.
                        for (int i = 0; i < lstCaseId.Count; i++)
                        {
                            bool blnFinded = false;
                            for (int j = 0; j < objTimeLimit.Rows.Count; j++)
                            {
                                if (objTimeLimit.Rows[j]["caseid_vchr"].ToString().Trim() == lstCaseId[i].Trim())
                                {
                                    blnFinded = true;
                                    break;
                                }
                            }
                            if (!blnFinded)
                            {
                                lstCaseId.RemoveAt(i);
                                lstCaseSeqId.RemoveAt(i);
                                i--;
                            }
                        }


                        // Each statement is kept only if isNeedSql accepts it. A rejected row is
                        // removed from objTimeLimit, and the entries with its case id are removed
                        // from both lists at the same index once no remaining row has that case
                        // id. After this loop, lstSqlStr[n], objTimeLimit.Rows[n] and
                        // result column n all refer to one configuration.
                        for (int i = 0; i < objTimeLimit.Rows.Count; i++)
                        {
                            // Example: a row whose statement selects two plain columns is
                            // rejected. If it was the only row for its case id, that id and its
                            // sequence id leave both lists.
                            if (!isNeedSql(objTimeLimit.Rows[i]["sql_content_chr"].ToString()))
                            {
                                string strRemovedCaseId = objTimeLimit.Rows[i]["caseid_vchr"].ToString().Trim();
                                objTimeLimit.Rows.RemoveAt(i);
                                if (!objTimeLimit.Rows.Cast<DataRow>().Any(r => r["caseid_vchr"].ToString().Trim() == strRemovedCaseId))
                                {
                                    for (int m = lstCaseId.Count - 1; m >= 0; m--)
                                    {
                                        if (lstCaseId[m].Trim() == strRemovedCaseId)
                                        {
                                            lstCaseId.RemoveAt(m);
                                            lstCaseSeqId.RemoveAt(m);
                                        }
                                    }
                                }
                                // Stepping back is needed because RemoveAt shifted the next row
                                // into position i.
                                i--;
                            }
                            else
                            {
                                lstSqlStr.Add(objTimeLimit.Rows[i]["sql_content_chr"].ToString());
                            }
                        }
                    }
                #region sql查询医院his数据库

                //每20个SQL查询一次，实现分组查询
                int intGroupCount = lstSqlStr.Count / 20;
                // Statements go to the database in batches of 20: intGroupCount full batches, then
                // one batch for the remainder. Example: 45 statements give 2 batches of 20 and one
                // of 5; exactly 20 give one batch and no remainder; 12 give intGroupCount 0 and
                // the single-query branch below.
                int intGroupRemainder = lstSqlStr.Count % 20;

                clsGetCurrentTime curveTime = new clsGetCurrentTime();
                // One reading of the current time is used for every row, so all remaining times in
                // a load are measured from the same instant.
                DateTime daNow = curveTime.m_dtmDateTimeNow();

                // Below 20 statements everything runs in one query. Results are used only when
                // there is exactly one column per remaining configuration row, so column j can be
                // read against objTimeLimit.Rows[j].
                if (intGroupCount == 0)
                {
                    //查询一次
                    objEditorDomain.m_lngGetConfigFieldByAllSql(m_strRegisterID, lstSqlStr, out dtmResult);
                    if (dtmResult != null && dtmResult.Columns.Count > 0 && dtmResult.Columns.Count == objTimeLimit.Rows.Count)
                    {
                        // For each timed case id, every configuration row with the same id and
                        // every list item with the matching sequence id is updated. If a case has
                        // several configuration rows, the last one giving a non-null result sets
                        // the shown times.
                        for (int i = 0; i < lstCaseId.Count; i++)
                        {
                            for (int j = 0; j < objTimeLimit.Rows.Count; j++)
                            {
                                //有对应的重复的病历
                                if (objTimeLimit.Rows[j]["caseid_vchr"].ToString().Trim() == lstCaseId[i].Trim())
                                {
                                    foreach (clsCaseList item in List)
                                    {
                                        if (item.m_strCaseSeqId == lstCaseSeqId[i])
                                        {
                                            // Only row 0 of the result is read; column j holds the
                                            // date value returned by statement j for this visit.
                                            object result = GetTimeLimitResultByNoSql(dtmResult.Rows[0][j].ToString(), objTimeLimit.Rows[j]["timelimit_int"].ToString(), objTimeLimit.Rows[j]["timeunit_chr"].ToString(), daNow);
                                            if (result != null)
                                            {
                                                // The helper returns a boxed TimeSpan, which is
                                                // turned back into one by parsing its string form.
                                                // Days truncates toward zero, so the overdue text
                                                // needs at least one whole day past due; for
                                                // example, a span of −1.5 days shows as 已超时1.5天.
                                                TimeSpan span = TimeSpan.Parse(result.ToString());
                                                if (span.Days < 0)
                                                {
                                                    item.m_strRemainingTime = "已超时" + (-span.TotalDays).ToString("0.0") + "天";
                                                }
                                                else
                                                {
                                                    item.m_strRemainingTime = "剩余" + span.TotalDays.ToString("0.0") + "天";
                                                }
                                                // daNow + span equals the due time computed from the
                                                // returned date and the limit, and it is shown as a
                                                // short date.
                                                item.m_strUFinishTime = (daNow + span).ToShortDateString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {

                    //查询intGroupCount次
                    for (int i = 0; i < intGroupCount; i++)
                    {
                        // Batch i covers statements 20*i to 20*i+19, so result column k lines up
                        // with configuration row 20*i+k. Example: in batch 1, column 3 is read
                        // against objTimeLimit.Rows[23].
                        objEditorDomain.m_lngGetConfigFieldByAllSql(m_strRegisterID, lstSqlStr.GetRange(20 * i, 20), out dtmResult);
                        if (dtmResult != null && dtmResult.Columns.Count > 0)
                        {
                            for (int j = 0; j < lstCaseId.Count; j++)
                            {
                                for (int k = 0; k < dtmResult.Columns.Count; k++)
                                {
                                    //有对应的重复的病历
                                    if (objTimeLimit.Rows[20 * i + k]["caseid_vchr"].ToString().Trim() == lstCaseId[j].Trim())
                                    {
                                        foreach (clsCaseList item in List)
                                        {
                                            if (item.m_strCaseSeqId == lstCaseSeqId[j])
                                            {
                                                // Same conversion as in the single-query branch: a
                                                // boxed span, overdue or remaining text in tenths of
                                                // a day, and a short due date.
                                                object result = GetTimeLimitResultByNoSql(dtmResult.Rows[0][k].ToString(), objTimeLimit.Rows[20 * i + k]["timelimit_int"].ToString(), objTimeLimit.Rows[20 * i + k]["timeunit_chr"].ToString(), daNow);
                                                if (result != null)
                                                {
                                                    TimeSpan span = TimeSpan.Parse(result.ToString());
                                                    if (span.Days < 0)
                                                    {
                                                        item.m_strRemainingTime = "已超时" + (-span.TotalDays).ToString("0.0") + "天";
                                                    }
                                                    else
                                                    {
                                                        item.m_strRemainingTime = "剩余" + span.TotalDays.ToString("0.0") + "天";
                                                    }
                                                    item.m_strUFinishTime = (daNow + span).ToShortDateString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //余数查询一次
                    if (intGroupRemainder > 0)
                    {
                        // The last partial batch starts right after the full ones. Example: with
                        // 45 statements it holds statements 40 to 44, read back as columns 0 to 4.
                        objEditorDomain.m_lngGetConfigFieldByAllSql(m_strRegisterID, lstSqlStr.GetRange(20 * intGroupCount, intGroupRemainder), out dtmResult);
                        if (dtmResult != null && dtmResult.Columns.Count > 0)
                        {
                            for (int j = 0; j < lstCaseId.Count; j++)
                            {
                                for (int k = 0; k < dtmResult.Columns.Count; k++)
                                {
                                    //有对应的重复的病历
                                    if (objTimeLimit.Rows[20 * intGroupCount + k]["caseid_vchr"].ToString().Trim() == lstCaseId[j].Trim())
                                    {
                                        foreach (clsCaseList item in List)
                                        {
                                            if (item.m_strCaseSeqId == lstCaseSeqId[j])
                                            {
                                                if (dtmResult.Columns.Count > k && objTimeLimit.Rows.Count > 20 * intGroupCount + k)
                                                {
                                                    object result = GetTimeLimitResultByNoSql(dtmResult.Rows[0][k].ToString(), objTimeLimit.Rows[20 * intGroupCount + k]["timelimit_int"].ToString(), objTimeLimit.Rows[20 * intGroupCount + k]["timeunit_chr"].ToString(), daNow);
                                                    if (result != null)
                                                    {
                                                        TimeSpan span = TimeSpan.Parse(result.ToString());
                                                        if (span.Days < 0)
                                                        {
                                                            item.m_strRemainingTime = "已超时" + (-span.TotalDays).ToString("0.0") + "天";
                                                        }
                                                        else
                                                        {
                                                            item.m_strRemainingTime = "剩余" + span.TotalDays.ToString("0.0") + "天";
                                                        }
                                                        item.m_strUFinishTime = (daNow + span).ToShortDateString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                // The grid gets the new collection only after all times are filled in, and a fresh
                // context menu replaces any earlier one.
                dgvCaseList.ItemsSource = List;
                dgvCaseList.ContextMenu = CreateMenu();
            }
        }

        /// <summary>
        /// 按病历ID查询配置的SQL并计算剩余时间
        /// </summary>
        /// <param name="p_strRegisterID">就诊编号</param>
        /// <param name="p_strCaseId">病历ID</param>
        /// <returns></returns>
        private object GetTimeLimitResult(string p_strRegisterID, string p_strCaseId)
        {
            // Single-case form of the batch calculation. It fetches the configuration for one case
            // id, runs only the first configuration row's statement for the visit, and converts
            // the returned text into the time left until that date plus the limit. It returns null
            // when there is no configuration, when the statement returns nothing, when the text is
            // not a date, or when the unit code matches no case.
            TimeSpan span = new TimeSpan();
            DataTable timeLimitDT = new DataTable();
            objEditorDomain.m_lngGetConfigFieldByCaseId(p_strCaseId, out timeLimitDT);
            if (timeLimitDT != null && timeLimitDT.Rows.Count > 0)
            {
                string oldResult = string.Empty;
                bool dateSuccess = true;
                // The statement's result comes back as text; empty or whitespace text means there
                // is no date, and the method returns null.
                objEditorDomain.m_lngGetConfigFieldBySql(p_strRegisterID, timeLimitDT.Rows[0]["sql_content_chr"].ToString(), out oldResult);
                if (oldResult != null && oldResult.Trim() != "")
                {
                    DateTime FormDate = DateTime.MinValue;
                    try
                    {
                        // A value Convert.ToDateTime cannot read sets dateSuccess to false instead
                        // of letting the exception escape.
                        FormDate = Convert.ToDateTime(oldResult);
                    }
                    catch (Exception ex)
                    {
                        dateSuccess = false;
                    }
                    finally
                    {

                    }
                    //转换是否成功
                    if (dateSuccess)
                    {
                        long timeLimit;
                        // A limit that is not a whole number parses to 0, so the due time equals
                        // the returned date.
                        long.TryParse(timeLimitDT.Rows[0]["timelimit_int"].ToString(), out timeLimit);
                        DateTime uFinishTime = new DateTime();
                        clsGetCurrentTime objNowTime = new clsGetCurrentTime();
                        // The current time is read once here and is the point the remaining span
                        // is measured from.
                        DateTime objNowDateFromDB = objNowTime.m_dtmDateTimeNow();
                        // The unit is read by column position 2, not by name. Codes 1 to 6 select
                        // seconds, minutes, hours, days, months and years, and months and years go
                        // through Convert.ToInt16, which throws OverflowException for limits
                        // outside the Int16 range.
                        switch (timeLimitDT.Rows[0][2].ToString())
                        {
                            case "1":
                                uFinishTime = FormDate.AddSeconds(timeLimit);
                                break;
                            case "2":
                                uFinishTime = FormDate.AddMinutes(timeLimit);
                                break;
                            case "3":
                                uFinishTime = FormDate.AddHours(timeLimit);
                                break;
                            case "4":
                                uFinishTime = FormDate.AddDays(timeLimit);
                                break;
                            case "5":
                                uFinishTime = FormDate.AddMonths(Convert.ToInt16(timeLimit));
                                break;
                            case "6":
                                uFinishTime = FormDate.AddYears(Convert.ToInt16(timeLimit));
                                break;
                        }
                        //转化成功
                        if (uFinishTime != DateTime.MinValue)
                        {
                            // uFinishTime starts as default(DateTime), which equals
                            // DateTime.MinValue, so a matched unit normally reaches this line. A
                            // positive span means time remains, and a negative one means the due
                            // time has passed.
                            span = uFinishTime - objNowDateFromDB;

                            return span;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 通过SQL结果值计算剩余时间
        /// </summary>
        /// <param name="m_strResult">结果值</param>
        /// <param name="m_strTimeLimit">时限</param>
        /// <param name="m_strTimeUnit">时间单位</param>
        /// <param name="p_dateNow">当前时间</param>
        /// <returns></returns>
        private object GetTimeLimitResultByNoSql(string m_strResult, string m_strTimeLimit, string m_strTimeUnit, DateTime p_dateNow)
        {
            // Same calculation as GetTimeLimitResult, but on values already fetched. m_strResult
            // is a statement's output, and p_dateNow is passed in so a whole load shares one clock
            // reading. Example: with limit "3" and unit "4", the due time is three days after the
            // parsed date; if p_dateNow is one day after that date, the result is a two-day
            // TimeSpan.
            TimeSpan span = new TimeSpan();
            bool dateSuccess = true;
            // Null, empty or whitespace results give null, and the row keeps no due or remaining
            // time.
            if (m_strResult != null && m_strResult.Trim() != "")
            {
                DateTime FormDate = DateTime.MinValue;
                try
                {
                    FormDate = Convert.ToDateTime(m_strResult);
                }
                catch (Exception ex)
                {
                    dateSuccess = false;
                }
                finally
                {

                }
                //转换是否成功
                if (dateSuccess)
                {
                    long timeLimit;
                    // A limit that is not numeric parses to 0, which makes the due time equal to
                    // the parsed date.
                    long.TryParse(m_strTimeLimit, out timeLimit);
                    DateTime uFinishTime = new DateTime();

                    // Any code other than 1 to 6 leaves uFinishTime at its default value, and the
                    // method returns null.
                    switch (m_strTimeUnit)
                    {
                        case "1":
                            uFinishTime = FormDate.AddSeconds(timeLimit);
                            break;
                        case "2":
                            uFinishTime = FormDate.AddMinutes(timeLimit);
                            break;
                        case "3":
                            uFinishTime = FormDate.AddHours(timeLimit);
                            break;
                        case "4":
                            uFinishTime = FormDate.AddDays(timeLimit);
                            break;
                        case "5":
                            // Convert.ToInt16 throws OverflowException for limits outside the
                            // Int16 range, and that exception is not caught in this method.
                            uFinishTime = FormDate.AddMonths(Convert.ToInt16(timeLimit));
                            break;
                        case "6":
                            uFinishTime = FormDate.AddYears(Convert.ToInt16(timeLimit));
                            break;
                    }
                    //转化成功
                    if (uFinishTime != DateTime.MinValue)
                    {
                        // The span is returned boxed; callers recover it with TimeSpan.Parse of
                        // its string form.
                        span = uFinishTime - p_dateNow;

                        return span;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 判断sql是否需要查询数据库
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isNeedSql(string str)
        {
            // Rejects a statement when the text between the first select and the first from
            // contains a * or a comma outside parentheses, that is, a star or a list of several
            // columns. Example: "select a, b from t" is rejected, while "select max(a) from t" and
            // "select nvl(a, b) from t" pass, because in the last one the comma sits inside
            // parentheses.
            try
            {
                str = str.Trim();
                str = str.ToLower();
                // Both positions are first occurrences in the lowercased text. When from is
                // missing, fromLocation is -1, the loop does not run and the statement is
                // accepted. When select is missing but from is present, indexing at -1 throws and
                // the catch returns false.
                int selectLocation = str.IndexOf("select");
                int fromLocation = str.IndexOf("from");
                bool lefit = false;
                int num = 0;
                // num counts open parentheses, and a character is tested only when num is 0, so
                // commas in function arguments or subqueries do not count.
                for (int i = selectLocation; i < fromLocation; i++)
                {
                    if (str[i].ToString() == "(")
                    {
                        lefit = true;
                        num++;
                    }
                    else if (str[i].ToString() == ")")
                    {
                        lefit = false;
                        num--;
                    }
                    else if (!lefit && num == 0)
                    {
                        if (str[i].ToString() == "*" || str[i].ToString() == ",")
                            return false;
                    }

                }
                return true;
            }
            catch
            {
                // Any exception, including a null statement failing at Trim, rejects the
                // statement.
                return false;
            }

        }

        /// <summary>
        /// 生成右键菜单
        /// </summary>
        private ContextMenu CreateMenu()
        {
            // A new menu is built on every load: 打开 raises the open event for the selected row,
            // and 刷新 reloads the current visit.
            ContextMenu m = new ContextMenu();

            MenuItem i = new MenuItem();

            i.Header = "打开";

            i.Click += new System.Windows.RoutedEventHandler(btMenu_Click);

            MenuItem i1 = new MenuItem();

            i1.Header = "刷新";

            i1.Click += new System.Windows.RoutedEventHandler(btMenuReflash_Click);

            m.Items.Add(i);

            m.Items.Add(i1);
            return m;

        }

        /// <summary>
        /// 菜单按钮刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMenuReflash_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the stored visit through m_mthShowData, which also clears the status
            // filters.
            m_mthShowData(m_strRegisterID);
        }

        /// <summary>
        /// 菜单按钮打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMenu_Click(object sender, RoutedEventArgs e)
        {
            // Acts on the grid's current selection, which a right-click has already moved to the
            // clicked row through TargetTest.
            clsCaseList selectedItem = dgvCaseList.SelectedItem as clsCaseList;
            if (selectedItem == null) return;

            // Read permission is checked on every menu open regardless of m_bnlIsCrossPatient, and
            // the row's own cross-patient flag is not set here. The event's sender is the menu
            // item, not the grid.
            if (!objEditorDomain.m_blnIsHaveReadPermission(selectedItem.m_strCaseid))
            {
                MessageBox.Show("没有读权限！");
                return;

            }
            // Listeners receive the selected row; with no subscriber, nothing happens.
            if (this.dgDobleClike != null)
                dgDobleClike(sender, selectedItem);
        }


        /// <summary>
        /// 双击打开病历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCaseList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender is taken as the DataGrid so that its selected row can be read.
            DataGrid dg = sender as DataGrid;
            clsCaseList selectedItem = dg.SelectedItem as clsCaseList;
            if (selectedItem == null) return;
            // The control's cross-patient flag is copied onto the row so the listener sees it;
            // when the flag is true, the read-permission check is skipped.
            selectedItem.m_bnlIsCrossPatient = m_bnlIsCrossPatient;
            if (!selectedItem.m_bnlIsCrossPatient && !objEditorDomain.m_blnIsHaveReadPermission(selectedItem.m_strCaseid))
            {
                MessageBox.Show("没有读权限！");
                return;

            }
            if (this.dgDobleClike != null)
                dgDobleClike(sender, selectedItem);

            // Marked handled only after a row was opened, so double-clicks with no selected row,
            // or without permission, keep routing.
            e.Handled = true;
        }

        #region 写病历及右键选中

        /// <summary>
        /// 写病历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteCase_Click(object sender, RoutedEventArgs e)
        {
            // Passes the stored visit ID, which stays empty until a list has been loaded.
            if (dgCaseClike != null)
                dgCaseClike(sender, m_strRegisterID);
        }

        /// <summary>
        /// 右键选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCaseList_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The row is selected first, so that 打开 in the context menu acts on the row that was
            // right-clicked.
            TargetTest(sender, e);
        }

        /// <summary>
        /// 控制选中右键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TargetTest(object sender, MouseButtonEventArgs e)
        {
            // Hit-tests the grid at the pointer. Only a hit on a TextBlock, such as cell text,
            // leads to a row, so clicks on other parts of a row leave the selection unchanged.
            Point point = e.GetPosition(sender as ItemsControl);
            HitTestResult result = VisualTreeHelper.HitTest(sender as ItemsControl, point);
            TextBlock tb = result.VisualHit as TextBlock;
            if (tb != null)
            {
                // Walks up from the text to its row, then focuses and selects that row.
                DataGridRow fe = this.GetParentObject<DataGridRow>(tb);
                if (fe == null) return;
                fe.Focus();
                fe.IsSelected = true;
                                
            }
        }

        /// <summary>
        /// 查找指定类型的父元素
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public T GetParentObject<T>(DependencyObject obj) where T : FrameworkElement
        {
            // The search starts at the parent, so obj itself is never returned even if it is a T.
            // The nearest matching ancestor wins, and null means the root was reached without a
            // match.
            DependencyObject parent = VisualTreeHelper.GetParent(obj);
            while (parent != null)
            {
                if (parent is T)
                {
                    return (T)parent;
                }

                parent = VisualTreeHelper.GetParent(parent);
            }
            return null;
        }
        #endregion

        #region 筛选病历状态

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthShowData1(string p_strRegisterID)
        {
            // Filtered form of m_mthShowData: it reloads the visit's rows and keeps those whose
            // status_int equals a code in lstAllCbxTag. Due times here come from columns of the
            // case table itself, not from configured statements.
            m_strRegisterID = p_strRegisterID;
            DataTable objCaseDataTable = new DataTable();
            long lngRes = 0;
            try
            {
                lngRes = objMyCaseListDomain.m_lngGetCaseListByRegisterID(m_strRegisterID, out objCaseDataTable);

            }
            catch (Exception ex)
            {
                clsLogText objlog = new clsLogText();

                objlog.LogError("连接中间件HISPatientOrder_Svc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }

            if (objCaseDataTable == null || objCaseDataTable.Rows.Count < 1)
            {
                labelCaseList.Content = "病历列表：共0条";

                dgvCaseList.ItemsSource = "";
            }
            else if (lstAllCbxTag.Count == 0)
            {
                // With no status selected, the full list is shown instead, which also clears the
                // check boxes.
                m_mthShowData(m_strRegisterID);
                return;
            }
            else
            {
                ObservableCollection<clsCaseList> List = new ObservableCollection<clsCaseList>();
                clsGetCurrentTime objNowTime = new clsGetCurrentTime();
                DateTime objNowDateFromDB = objNowTime.m_dtmDateTimeNowFromDB();
                for (int i = 0; i < objCaseDataTable.Rows.Count; i++)
                {
                    DataRow theRow = objCaseDataTable.Rows[i];
                    clsCaseList Info = new clsCaseList();
                    // Because CheckBox_Checked rebuilds lstAllCbxTag from scratch, each code
                    // appears once and each row is added at most once. m_strNo keeps the row's
                    // position in the unfiltered table, so numbers can skip; for example, keeping
                    // rows 1 and 3 shows 1 and 3.
                    foreach (string item in lstAllCbxTag)
                    {
                        if (item == theRow["status_int"].ToString())
                        {
                            Info.m_strStatus = theRow["status_int"].ToString();
                            Info.m_strNo = (i + 1).ToString();
                            Info.m_strCaseName = theRow["casename_vchr"].ToString();
                            Info.m_strCaseType = theRow["casetype_int"].ToString() ;
                            Info.m_strDeptID = theRow["affiliateddeptid_vchr"].ToString();
                            Info.m_strPatientName = theRow["lastname_vchr"].ToString();
                            Info.m_strRegisterid = theRow["registerid_chr"].ToString();
                            Info.m_strCaseSeqId = theRow["CASESEQID_CHR"].ToString();
                            Info.m_strCaseid = theRow["caseid_vchr"].ToString();
                            Info.m_strArchivedStatus = theRow["archivedstatus_int"].ToString();

                            // An empty or non-date admission value leaves the due and remaining
                            // times empty.
                            DateTime InPatientDate;
                            bool blnHasInPatientDate = DateTime.TryParse(theRow["inpatient_dat"].ToString(), out InPatientDate);
                            DateTime UFinishTime = new DateTime();
                            // A row with an empty timelimit_int also keeps both times empty.
                            if (blnHasInPatientDate && theRow["timelimit_int"].ToString() != "")
                            {
                                int timeLimit = 0;
                                try
                                {
                                    // A limit that is not a whole number leaves timeLimit at 0, so
                                    // the due date equals the admission date.
                                    timeLimit = Convert.ToInt32(theRow["timelimit_int"].ToString());
                                }
                                catch { }
                                // The unit comes from the dw column, and only the part before the
                                // first '|' is matched; code suffixes 1 to 6 select seconds,
                                // minutes, hours, days, months and years.
                                string[] time = theRow["dw"].ToString().Split('|');
                                string strItem1 = "";
                                string strItem2 = "";
                                if (time.Length >= 1) strItem1 = time[0];
                                if (time.Length >= 2) strItem2 = time[1];
                                switch (strItem1)
                                {
                                    case "SJDW.0001.0001.1":
                                        UFinishTime = InPatientDate.AddSeconds(timeLimit);
                                        break;
                                    case "SJDW.0001.0001.2":
                                        UFinishTime = InPatientDate.AddMinutes(timeLimit);
                                        break;
                                    case "SJDW.0001.0001.3":
                                        UFinishTime = InPatientDate.AddHours(timeLimit);
                                        break;
                                    case "SJDW.0001.0001.4":
                                        UFinishTime = InPatientDate.AddDays(timeLimit);
                                        break;
                                    case "SJDW.0001.0001.5":
                                        UFinishTime = InPatientDate.AddMonths(timeLimit);
                                        break;
                                    case "SJDW.0001.0001.6":
                                        UFinishTime = InPatientDate.AddYears(timeLimit);
                                        break;
                                }
                                Info.m_strUFinishTime = UFinishTime.ToShortDateString();
                                // Measured against the database time fetched once before the loop,
                                // so all rows share one reference point.
                                TimeSpan span = UFinishTime - objNowDateFromDB;
                                // Whole days are shown here, not tenths. Days truncates toward
                                // zero, so 2 days 20 hours shows 剩余2天, and 1 day 5 hours overdue
                                // shows 已超时1天.
                                if (span.Days < 0)
                                {
                                    Info.m_strRemainingTime = "已超时" + (-span.Days).ToString() + "天";
                                }
                                else
                                {
                                    Info.m_strRemainingTime = "剩余" + span.Days.ToString() + "天";
                                }
                            }

                            List.Add(Info);
                        }
                    }
                }
                // Setting null first detaches the old collection before the new one is bound.
                dgvCaseList.ItemsSource = null;
                dgvCaseList.ItemsSource = List;
                // The count is that of the filtered rows, unlike m_mthShowData, which counts the
                // whole table.
                labelCaseList.Content = "病历列表：共" + List.Count.ToString() + "条";
                dgvCaseList.ContextMenu = CreateMenu();
            }
        }


        /// <summary>
        /// 筛选病历状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The list is rebuilt from all four boxes, so it matches their current states and
            // holds each code once: 9 for cbxCreatNew, 3 for cbxSubmit, 1 for cbxFinish and 0 for
            // ckbUnFinish.
            lstAllCbxTag.Clear();
            if (cbxCreatNew.IsChecked == true)
            {
                lstAllCbxTag.Add("9");
            }
            if (cbxSubmit.IsChecked == true)
            {
                lstAllCbxTag.Add("3");
            }
            if (cbxFinish.IsChecked == true)
            {
                lstAllCbxTag.Add("1");
            }
            if (ckbUnFinish.IsChecked == true)
            {
                lstAllCbxTag.Add("0");
            }
            // Every change reloads from the data source rather than filtering the rows already
            // shown.
            m_mthShowData1(m_strRegisterID);
        }

        /// <summary>
        /// 反选病历状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Only the codes of boxes now unchecked are removed. When all four are clear, the list
            // is empty and m_mthShowData1 falls back to the full list.
            if (cbxCreatNew.IsChecked == false)
            {
                lstAllCbxTag.Remove("9");
            }
            if (cbxSubmit.IsChecked == false)
            {
                lstAllCbxTag.Remove("3");
            }
            if (cbxFinish.IsChecked == false)
            {
                lstAllCbxTag.Remove("1");
            }
            if (ckbUnFinish.IsChecked == false)
            {
                lstAllCbxTag.Remove("0");
            }
            m_mthShowData1(m_strRegisterID);
        }
        #endregion
    }
}
