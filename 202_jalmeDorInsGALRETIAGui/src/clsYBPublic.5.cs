/*
 * Wraps a handle-based insurance interface and turns its replies into DataTables, strings or
 * status codes for the GUI. Each interface method follows one sequence: CreateInstace gets a
 * handle, SetParam with "FN" picks the function number and loads inputs, RunInstance executes, and
 * GetParam "FHZ" equal to "1" marks success. On success, single values come from GetParam, while
 * record sets come from LocateDataSet, GetRowSize, GetFieldValue and NextRow. On failure, "MSG" is
 * shown in a message box. The two cancellation methods read a stored settlement record, call
 * m_lngFun2035 or m_lngFun2055, may start a POS refund, then update the record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        #region //最新三大目录下载2020接口,全量下载三大目录
        /// <summary>
        /// 最新三大目录下载2020接口,全量下载三大目录
        /// </summary>
        /// <param name="strDate">变更时间</param>
        /// <param name="dtInfo">项目数据集</param>
        /// <returns></returns>
        public static long m_lngFun2020(string strDate, out DataTable dtInfo)
        {
            // Starts at -1 and becomes 1 only once the interface returns "1", so every early exit
            // reports failure.
            long lngRes = -1;
            dtInfo = new DataTable();
            // The handle must be obtained before any SetParam call and carries all inputs, outputs
            // and the returned data set until DestroyInstance releases it.
            IntPtr pDataHandle = CreateInstace();
            Dictionary<string, string> dicLogInfo = new Dictionary<string, string>();
            string strInstr = string.Empty;
            // A handle that is zero, or whose value reads as zero or negative as a 32-bit integer,
            // skips the whole call and leaves lngRes at -1 with an empty dtInfo.
            if (pDataHandle.ToInt32() > 0)
            {
                // "FN" selects which interface function RunInstance executes, so it is set before
                // the function-specific inputs.
                SetParam(pDataHandle, "FN", "2020");
                SetParam(pDataHandle, "BGSJ", strDate);
                // The same value sent as "BGSJ" is also built into a readable string so the log
                // records exactly what was requested.
                strInstr = "BGSJ:" + strDate;
                dicLogInfo.Add("2020入参：", strInstr);
                // All SetParam calls must come before this; values set afterwards are not part of
                // this request.
                RunInstance(pDataHandle);
                StringBuilder sb = new StringBuilder(1024);
                // The 1024 passed here matches the StringBuilder capacity, so the interface is
                // told how many characters it may write into sb.
                GetParam(pDataHandle, "FHZ", sb, 1024);
                dicLogInfo.Add("2020出参：", sb.ToString());
                // The log dictionary keeps growing, so the second Loger call below writes the
                // input, the return value and the record count together.
                HelperTools.Loger(dicLogInfo);
                // Success is an exact string match on "1"; an empty reply or any other code takes
                // the MSG branch.
                if (sb.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // The data set must be located by name before GetRowSize and GetFieldValue,
                    // which act on whichever set is current.
                    LocateDataSet(pDataHandle, "SDMLXZ");
                    // The count sets how many times the loop reads and advances, so the loop never
                    // asks for more rows than the interface reports.
                    int intRecords = GetRowSize(pDataHandle);
                    dicLogInfo.Add("2020出参数据集数量：", intRecords.ToString());
                    HelperTools.Loger(dicLogInfo);
                    // A successful call that returns no rows is reported as -1 after the handle is
                    // released, and dtInfo keeps no columns.
                    if (intRecords <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    //构建保存表结构
                    #region 构造数据表结构
                    dtInfo.Columns.Add("项目编号");
                    // Columns are added as untyped string columns; each row cell below takes the
                    // raw text the interface returned for its field.
                    dtInfo.Columns.Add("项目类别");
                    dtInfo.Columns.Add("中文名称");
                    dtInfo.Columns.Add("英文名称");
                    dtInfo.Columns.Add("分类代码");
                    dtInfo.Columns.Add("规格");
                    dtInfo.Columns.Add("剂型");
                    dtInfo.Columns.Add("助记码");
                    dtInfo.Columns.Add("药物目录等级");
                    dtInfo.Columns.Add("基本医疗自费比例");
                    dtInfo.Columns.Add("社区自费比例");
                    dtInfo.Columns.Add("离休自费比例");
                    dtInfo.Columns.Add("工伤自费比例");
                    dtInfo.Columns.Add("生育自费比例");
                    dtInfo.Columns.Add("特定门诊自费比例");
                    dtInfo.Columns.Add("补充医疗自费比例");
                    dtInfo.Columns.Add("基准价格");
                    dtInfo.Columns.Add("药监局药品编码");
                    dtInfo.Columns.Add("医用材料的注册证产品名称");
                    dtInfo.Columns.Add("医用材料的食药监注册号");
                    dtInfo.Columns.Add("特项标志");
                    dtInfo.Columns.Add("开始时间");
                    dtInfo.Columns.Add("终止时间");
                    dtInfo.Columns.Add("备注");

                    #endregion
                    // Each pass reads one record and then advances, so the loop runs exactly
                    // intRecords times. For example, 3 records produce 3 rows.
                    for (int i = 0; i < intRecords; i++)
                    {
                        try
                        {
                            // NewRow gives a row with this table's schema, but the row joins the
                            // table only at Rows.Add, after every field is filled.
                            DataRow dr = dtInfo.NewRow();
                            string strErr = string.Empty;
                            StringBuilder sbTemp = new StringBuilder(1024);
                            // sb is reused as the buffer for every field, so each GetFieldValue
                            // overwrites the previous value before it is copied into the row.
                            GetFieldValue(pDataHandle, "XMBH ", sb, 1024);
                            dr["项目编号"] = sb.ToString();
                            GetFieldValue(pDataHandle, "XMLB ", sb, 1024);
                            dr["项目类别"] = sb.ToString();
                            GetFieldValue(pDataHandle, "ZWMC ", sb, 1024);
                            dr["中文名称"] = sb.ToString();
                            GetFieldValue(pDataHandle, "YWMC ", sb, 1024);
                            dr["英文名称"] = sb.ToString();
                            GetFieldValue(pDataHandle, "FLDM ", sb, 1024);
                            dr["分类代码"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YPGG ", sb, 1024);
                            dr["规格"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YPJX ", sb, 1024);
                            dr["剂型"] = sb.ToString();

                            GetFieldValue(pDataHandle, "ZJM ", sb, 1024);
                            dr["助记码"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YWMLDJ ", sb, 1024);
                            dr["药物目录等级"] = sb.ToString();

                            GetFieldValue(pDataHandle, "JBZFBL ", sb, 1024);
                            dr["基本医疗自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "SQZFBL ", sb, 1024);
                            dr["社区自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "LXZFBL ", sb, 1024);
                            dr["离休自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "GSZFBL ", sb, 1024);
                            dr["工伤自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "SYZFBL ", sb, 1024);
                            dr["生育自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "TMZFBL ", sb, 1024);
                            dr["特定门诊自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "BCZFBL ", sb, 1024);
                            dr["补充医疗自费比例"] = sb.ToString();

                            GetFieldValue(pDataHandle, "JZJG ", sb, 1024);
                            dr["基准价格"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YJJYPBM ", sb, 1024);
                            dr["药监局药品编码"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YYCLZCZMC ", sb, 1024);
                            dr["医用材料的注册证产品名称"] = sb.ToString();

                            GetFieldValue(pDataHandle, "YYCLSYJZCH ", sb, 1024);
                            dr["医用材料的食药监注册号"] = sb.ToString();

                            GetFieldValue(pDataHandle, "TXBZ ", sb, 1024);
                            dr["特项标志"] = sb.ToString();

                            GetFieldValue(pDataHandle, "KSSJ ", sb, 1024);
                            dr["开始时间"] = sb.ToString();

                            GetFieldValue(pDataHandle, "ZSSJ ", sb, 1024);
                            dr["终止时间"] = sb.ToString();

                            GetFieldValue(pDataHandle, "BZ ", sb, 1024);
                            dr["备注"] = sb.ToString();

                            // Advancing comes after all fields of the current record are read,
                            // because GetFieldValue reads from the current row position.
                            NextRow(pDataHandle);

                            // A row is added only when every field read and assignment before it
                            // succeeded; a failing record lands in the catch instead.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception e)
                        {
                            // Any exception while reading a record shows the error and returns -1
                            // at once, so rows already added stay in dtInfo.
                            MessageBoxEx.Show("下载三大目录数据集出错:" + e.Message, "系统提示", e, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    // Reached only after every record was read; the success path releases the
                    // handle here, once.
                    DestroyInstance(pDataHandle);
                }
                else
                {
                    // On failure the interface's message is read into the same buffer; an empty
                    // message shows nothing and lngRes stays -1.
                    GetParam(pDataHandle, "MSG", sb, 1024);
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        MessageBox.Show("[ 下载三大目录 ]:" + sb, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            // 1 means the download succeeded with at least one record; -1 covers a bad handle, a
            // non-"1" reply, zero rows and read errors.
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 2078   查询个人当前缴费年度内不同统筹级别的累计缴费金额接口（新标准） 调用时间：每年3月，住院病人结算完成之前
        /// </summary>
        /// <param name="strCBH">参保号</param>
        /// <param name="strRQ">就诊日期</param>
        /// <param name="strJYLB">就诊类别</param>
        /// <param name="dtInfo">账户信息</param>
        /// <returns></returns>
        public static long m_lngFun2078(string strCBH, string strRQ, string strJYLB, out DataTable dtInfo)
        {
            // The caller reads the person's data from dtInfo; the table has columns only when the
            // interface replied "1".
            long lngRes = -1;
            dtInfo = new DataTable();
            IntPtr pDataHandle = CreateInstace();
            // With an unusable handle no parameters are sent, but DestroyInstance below still
            // runs, because it sits outside this block.
            if (pDataHandle.ToInt32() > 0)
            {
                SetParam(pDataHandle, "FN", "2078");
                SetParam(pDataHandle, "GRSXH", strCBH);
                SetParam(pDataHandle, "JZRQ", strRQ);
                SetParam(pDataHandle, "JYLB", strJYLB);
                // Only the inputs are logged here; none of the returned balances are written to
                // the log.
                HelperTools.Loger(new Dictionary<string, string>
                {
                    {"FN","2078"},
                    {"GRSXH",strCBH},
                    {"JZRQ",strRQ},
                    {"JYLB",strJYLB}
                });
                RunInstance(pDataHandle);
                StringBuilder sbOut = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sbOut, 1024);
                // An exact "1" is needed to build the table; on any other reply dtInfo stays an
                // empty table with no columns.
                if (sbOut.ToString() == "1")
                {
                    #region 构造数据表结构
                    // The column names here are the keys used by the Rows[0] assignments below, so
                    // a renamed column must be renamed in both places.
                    dtInfo.Columns.Add("身份证号");
                    dtInfo.Columns.Add("姓名");
                    dtInfo.Columns.Add("性别");
                    dtInfo.Columns.Add("出生年月");
                    dtInfo.Columns.Add("人员类别");
                    dtInfo.Columns.Add("基本医疗享受标志");
                    dtInfo.Columns.Add("基本医疗统筹余额");
                    dtInfo.Columns.Add("补充医疗享受标志");
                    dtInfo.Columns.Add("补充统筹总余额");
                    dtInfo.Columns.Add("补充特病门诊统筹余额");
                    dtInfo.Columns.Add("公务员补充医疗享受标志");
                    dtInfo.Columns.Add("公务员补充统筹总余额");
                    dtInfo.Columns.Add("公务员补充门诊统筹余额");
                    dtInfo.Columns.Add("居民门诊享受标志");
                    dtInfo.Columns.Add("居民门诊余额");
                    dtInfo.Columns.Add("社区编号");
                    dtInfo.Columns.Add("备注");
                    dtInfo.Columns.Add("限期病种余额");
                    dtInfo.Columns.Add("大病统筹余额");
                    dtInfo.Columns.Add("民政低保统筹余额");
                    dtInfo.Columns.Add("生育待遇享受标志");
                    dtInfo.Columns.Add("生育保险累计缴费月数");
                    dtInfo.Columns.Add("精神病种余额");
                    #endregion
                    // Rows.Add with the single value 0 creates the one row this method fills. The
                    // 0 lands in the first column and is overwritten by the ID number straight
                    // after.
                    dtInfo.Rows.Add(0);
                    // Every output is a scalar read with GetParam rather than a data set, so there
                    // is only ever one row, and sbOut is reused for each value.
                    GetParam(pDataHandle, "GMSFHM", sbOut, 1024);
                    dtInfo.Rows[0]["身份证号"] = sbOut.ToString();
                    GetParam(pDataHandle, "XM", sbOut, 1024);
                    dtInfo.Rows[0]["姓名"] = sbOut.ToString();
                    GetParam(pDataHandle, "XB", sbOut, 1024);
                    dtInfo.Rows[0]["性别"] = sbOut.ToString();
                    GetParam(pDataHandle, "CSNY", sbOut, 1024);
                    dtInfo.Rows[0]["出生年月"] = sbOut.ToString();
                    GetParam(pDataHandle, "RYLB", sbOut, 1024);
                    dtInfo.Rows[0]["人员类别"] = sbOut.ToString();
                    GetParam(pDataHandle, "JBYLXSBZ", sbOut, 1024);
                    dtInfo.Rows[0]["基本医疗享受标志"] = sbOut.ToString();
                    GetParam(pDataHandle, "JBTCKFJE", sbOut, 1024);
                    dtInfo.Rows[0]["基本医疗统筹余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "BCYLBZ", sbOut, 1024);
                    dtInfo.Rows[0]["补充医疗享受标志"] = sbOut.ToString();
                    GetParam(pDataHandle, "BCTCXE", sbOut, 1024);
                    dtInfo.Rows[0]["补充统筹总余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "TMTCXE", sbOut, 1024);
                    dtInfo.Rows[0]["补充特病门诊统筹余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "GWYLB", sbOut, 1024);
                    dtInfo.Rows[0]["公务员补充医疗享受标志"] = sbOut.ToString();
                    GetParam(pDataHandle, "GWYTCXE", sbOut, 1024);
                    dtInfo.Rows[0]["公务员补充统筹总余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "GWYMZTCXE", sbOut, 1024);
                    dtInfo.Rows[0]["公务员补充门诊统筹余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "GMMZBZ", sbOut, 1024);
                    dtInfo.Rows[0]["居民门诊享受标志"] = sbOut.ToString();
                    GetParam(pDataHandle, "GMTCJE", sbOut, 1024);
                    dtInfo.Rows[0]["居民门诊余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "SQBH", sbOut, 1024);
                    dtInfo.Rows[0]["社区编号"] = sbOut.ToString();
                    GetParam(pDataHandle, "BZ", sbOut, 1024);
                    dtInfo.Rows[0]["备注"] = sbOut.ToString();
                    GetParam(pDataHandle, "XQBZYE", sbOut, 1024);
                    dtInfo.Rows[0]["限期病种余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "DBTCYE", sbOut, 1024);
                    dtInfo.Rows[0]["大病统筹余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "MZDBTCYE", sbOut, 1024);
                    dtInfo.Rows[0]["民政低保统筹余额"] = sbOut.ToString();
                    GetParam(pDataHandle, "SYDYXSBZ", sbOut, 1024);
                    dtInfo.Rows[0]["生育待遇享受标志"] = sbOut.ToString();
                    GetParam(pDataHandle, "SYLJJFYS", sbOut, 1024);
                    dtInfo.Rows[0]["生育保险累计缴费月数"] = sbOut.ToString();
                    GetParam(pDataHandle, "JSBZYE", sbOut, 1024);
                    dtInfo.Rows[0]["精神病种余额"] = sbOut.ToString();
                }
                else
                {
                    // Unlike the other methods here, the message box appears even when MSG is
                    // empty.
                    GetParam(pDataHandle, "MSG", sbOut, 1024);
                    MessageBox.Show("错误信息:" + sbOut, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // Release happens on every path, including a failed reply and an unusable handle.
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// 2070 查询个人当前缴费年度内累计划入门诊统筹已支付总额
        /// </summary>
        /// <param name="strCBH">参保号</param>
        /// <param name="strTC">账户余额 为空，查询错误</param>
        public static long m_lngFun2070(string strCBH, out string strTC)
        {
            long lngRes = -1;
            strTC = string.Empty;
            // Sends only the function number and the insured person's number; the single output
            // comes back as a scalar.
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {
                SetParam(pDataHandle, "FN", "2070");
                SetParam(pDataHandle, "GRSXH", strCBH);
                RunInstance(pDataHandle);
                StringBuilder sbOut = new StringBuilder(1024);
                // "1" means the "TCKFJE" output can be read; any other reply leaves strTC empty,
                // which the caller can test.
                GetParam(pDataHandle, "FHZ", sbOut, 1024);
                if (sbOut.ToString() == "1")
                {
                    // The amount is handed back as raw text with no numeric parsing, so its format
                    // is whatever the interface returns.
                    GetParam(pDataHandle, "TCKFJE", sbOut, 1024);
                    strTC = sbOut.ToString();
                }
                else
                {
                    // The error text comes from MSG and is always shown, even when empty.
                    GetParam(pDataHandle, "MSG", sbOut, 1024);
                    MessageBox.Show("错误信息:" + sbOut, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// 2021 三大目录对应关系维护
        /// </summary>
        /// <param name="view">目录信息</param>
        /// <param name="strType">修改类型 修改 1 新增 0</param>
        /// <param name="Info">提示信息</param>
        /// <returns></returns>
        public static long m_lngFun2021(DataGridViewRow view, string strType, out string Info)
        {
            // Returns 1 when the interface accepts the mapping and -1 otherwise, after showing any
            // message the interface sent back.
            long lngRes = -1;
            Info = string.Empty;
            IntPtr pDataHandle = CreateInstace();
            Dictionary<string, string> dicLogInfo = new Dictionary<string, string>();
            string strInstr = string.Empty;
            if (pDataHandle.ToInt32() > 0)
            {
                SetParam(pDataHandle, "FN", "2021");
                // Every listed cell, including ColBH, Colyka002, colItemName, ColYJ, Colykd127 and
                // Colykd128, must exist in the grid and hold a non-null Value, because .ToString()
                // is called directly and a null value throws before anything is sent.
                SetParam(pDataHandle, "YYXMBH", view.Cells["ColBH"].Value.ToString());
                SetParam(pDataHandle, "XGLX", strType);
                SetParam(pDataHandle, "XMBH", view.Cells["Colyka002"].Value.ToString());
                SetParam(pDataHandle, "YYXMMC", view.Cells["colItemName"].Value.ToString());
                SetParam(pDataHandle, "YJJYPBM", view.Cells["ColYJ"].Value.ToString());
                // PZWH and BZ are always sent as empty strings; the grid row supplies no value for
                // them.
                SetParam(pDataHandle, "PZWH", "");
                SetParam(pDataHandle, "YPGG", view.Cells["Colykd127"].Value.ToString());
                SetParam(pDataHandle, "YPJX", view.Cells["Colykd128"].Value.ToString());
                SetParam(pDataHandle, "BZ", "");
                RunInstance(pDataHandle);
                StringBuilder sbOut = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sbOut, 1024);
                // Only the return code is logged for this function; the inputs taken from the grid
                // row are not.
                dicLogInfo.Add("2021出参：", sbOut.ToString());
                HelperTools.Loger(dicLogInfo);
                // lngRes is set explicitly on both branches, so the result depends only on this
                // comparison once the handle is valid.
                if (sbOut.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    // The message box appears only when MSG has text, so a silent failure still
                    // returns -1.
                    GetParam(pDataHandle, "MSG", sbOut, 1024);
                    if (!string.IsNullOrEmpty(sbOut.ToString()))
                    {
                        MessageBox.Show("[ 三大目录对应关系维护 ]:" + sbOut, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                    lngRes = -1;
                }
            }
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// 2022 三大目录查询（药品诊疗服务）
        /// </summary>
        /// <param name="strType">药品/诊疗类型</param>
        /// <param name="strXZ">下载医院目录标志</param>
        /// <param name="dtInfo">返回的病监局报价</param>
        /// <returns></returns>
        public static long m_lngFun2022(DataGridViewRow view, string strType, string strXZ, out DataTable dtInfo)
        {
            // The row supplies the social-insurance item number and item name for the query;
            // strType and strXZ go out as "MLLX" and "XZYYBZ".
            long lngRes = -1;
            dtInfo = new DataTable();
            IntPtr pDataHandle = CreateInstace();
            Dictionary<string, string> dicLogInfo = new Dictionary<string, string>();
            string strInstr = string.Empty;
            if (pDataHandle.ToInt32() > 0)
            {
                // Colyka002 and colItemName must both hold non-null values, since their
                // .ToString() results are sent without checks.
                SetParam(pDataHandle, "FN", "2022");
                SetParam(pDataHandle, "XMBH", view.Cells["Colyka002"].Value.ToString());
                SetParam(pDataHandle, "XMMC", view.Cells["colItemName"].Value.ToString());
                SetParam(pDataHandle, "MLLX", strType);
                SetParam(pDataHandle, "XZYYBZ", strXZ);
                RunInstance(pDataHandle);
                StringBuilder sbOut = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sbOut, 1024);
                dicLogInfo.Add("2022出参：", sbOut.ToString());
                HelperTools.Loger(dicLogInfo);
                if (sbOut.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // The returned records are read from this named data set; a different name
                    // would leave GetRowSize counting a different set.
                    LocateDataSet(pDataHandle, "SDMLXXCX");
                    int intRecords = GetRowSize(pDataHandle);
                    // The log label reads 2020 although this is function 2022, so the log line
                    // must be matched by its text as it stands.
                    dicLogInfo.Add("2020出参数据集数量：", intRecords.ToString());
                    HelperTools.Loger(dicLogInfo);
                    // Zero rows after a "1" reply is treated as failure: the handle is released
                    // and -1 is returned with an empty, column-less table.
                    if (intRecords <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    //构建保存表结构
                    #region 构造数据表结构
                    dtInfo.Columns.Add("项目编号");
                    // This schema differs from the 2020 download: it has one combined self-pay
                    // ratio and a directory type instead of the per-scheme ratios.
                    dtInfo.Columns.Add("项目类别");
                    dtInfo.Columns.Add("中文名称");
                    dtInfo.Columns.Add("英文名称");
                    dtInfo.Columns.Add("分类代码");
                    dtInfo.Columns.Add("规格");
                    dtInfo.Columns.Add("剂型");
                    dtInfo.Columns.Add("助记码");
                    dtInfo.Columns.Add("药物目录等级");
                    dtInfo.Columns.Add("目录类型");
                    dtInfo.Columns.Add("自费比例");
                    dtInfo.Columns.Add("基准价格");
                    dtInfo.Columns.Add("开始时间");
                    dtInfo.Columns.Add("终止时间");
                    dtInfo.Columns.Add("药监局药品编码");
                    dtInfo.Columns.Add("医用材料的注册证产品名称");
                    dtInfo.Columns.Add("医用材料的食药监注册号");
                    dtInfo.Columns.Add("特项标志");
                    dtInfo.Columns.Add("备注");

                    #endregion
                    // Rows are read in the order the interface returns them, one NextRow per pass,
                    // for intRecords passes.
                    for (int i = 0; i < intRecords; i++)
                    {
                        try
                        {
                            DataRow dr = dtInfo.NewRow();
                            string strErr = string.Empty;
                            StringBuilder sbTemp = new StringBuilder(1024);
                            // Unlike the 2020 method, field names here have no trailing space, and
                            // each read writes into sbOut.
                            GetFieldValue(pDataHandle, "XMBH", sbOut, 1024);
                            dr["项目编号"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "XMLB", sbOut, 1024);
                            dr["项目类别"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "ZWMC", sbOut, 1024);
                            dr["中文名称"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "YWMC", sbOut, 1024);
                            dr["英文名称"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "FLDM", sbOut, 1024);
                            dr["分类代码"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YPGG", sbOut, 1024);
                            dr["规格"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YPJX", sbOut, 1024);
                            dr["剂型"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "ZJM", sbOut, 1024);
                            //助记码不可用于参保人目录匹配
                            dr["助记码"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YWMLDJ", sbOut, 1024);
                            // The grade code becomes a label. "1" gives 甲类, "2" gives 乙类, and any
                            // other value, including an empty string, gives 自费. For example, a
                            // returned "3" is stored as 自费.
                            if (sbOut.ToString() == "1")
                            {
                                dr["药物目录等级"] = "甲类";
                            }
                            else if (sbOut.ToString() == "2")
                            {
                                dr["药物目录等级"] = "乙类";
                            }
                            else
                            {
                                dr["药物目录等级"] = "自费";
                            }

                            // The directory type is stored as the raw code the interface returns,
                            // not translated like the grade above.
                            GetFieldValue(pDataHandle, "MLLX", sbOut, 1024);
                            dr["目录类型"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "ZFBL", sbOut, 1024);
                            dr["自费比例"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "JZJG", sbOut, 1024);
                            dr["基准价格"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "KSSJ", sbOut, 1024);
                            dr["开始时间"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "ZSSJ", sbOut, 1024);
                            dr["终止时间"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YJJYPBM", sbOut, 1024);
                            dr["药监局药品编码"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YYCLZCZMC", sbOut, 1024);
                            dr["医用材料的注册证产品名称"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "YYCLSYJZCH", sbOut, 1024);
                            dr["医用材料的食药监注册号"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "TXBZ", sbOut, 1024);
                            dr["特项标志"] = sbOut.ToString();

                            GetFieldValue(pDataHandle, "BZ", sbOut, 1024);
                            dr["备注"] = sbOut.ToString();

                            // The move to the next record comes after the last field read and
                            // before the row is added, matching the 2020 loop.
                            NextRow(pDataHandle);

                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception e)
                        {
                            // A failure on any record ends the query with -1 at once; rows added
                            // before the failure remain in dtInfo.
                            MessageBoxEx.Show("三大目录查询2022:" + e.Message, "系统提示", e, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    DestroyInstance(pDataHandle);
                }
                else
                {
                    // The failure message is shown only when it has text; lngRes is set to -1
                    // either way.
                    GetParam(pDataHandle, "MSG", sbOut, 1024);
                    if (!string.IsNullOrEmpty(sbOut.ToString()))
                    {
                        MessageBox.Show("[ 三大目录查询2022 ]:" + sbOut, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                    lngRes = -1;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 2025 同步三大目录变更信息
        /// </summary>
        /// <param name="view">目录信息</param>
        /// <param name="dtInfo">对应关系变更信息</param>
        /// <returns></returns>
        public static long m_lngFun2025(DataGridViewRow view, out DataTable dtInfo)
        {
            long lngRes = -1;
            dtInfo = new DataTable();
            IntPtr pDataHandle = CreateInstace();
            Dictionary<string, string> dicLogInfo = new Dictionary<string, string>();
            string strInstr = string.Empty;
            if (pDataHandle.ToInt32() > 0)
            {
                // The query is keyed by both the hospital item number (ColBH) and the
                // social-insurance item number (Colyka002) from the grid row, and both cells must
                // be non-null.
                SetParam(pDataHandle, "FN", "2025");
                SetParam(pDataHandle, "YYXMBH", view.Cells["ColBH"].Value.ToString());
                SetParam(pDataHandle, "XMBH", view.Cells["Colyka002"].Value.ToString());
                RunInstance(pDataHandle);
                StringBuilder sbOut = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sbOut, 1024);
                dicLogInfo.Add("2025出参：", sbOut.ToString());
                HelperTools.Loger(dicLogInfo);
                if (sbOut.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // The change records come back as a named data set that must be located before
                    // its size can be read.
                    LocateDataSet(pDataHandle, "SDMLDYGXXGCX");
                    int intRecords = GetRowSize(pDataHandle);
                    dicLogInfo.Add("2025出参数据集数量：", intRecords.ToString());
                    HelperTools.Loger(dicLogInfo);
                    // A reply of "1" with no change records still returns -1, so callers cannot
                    // tell "no changes" from a failed call by the return value alone.
                    if (intRecords <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    //构建保存表结构
                    #region 构造数据表结构
                    dtInfo.Columns.Add("社保项目编号");
                    // Only ten columns are built; every name here must match the dr[...] keys in
                    // the loop below.
                    dtInfo.Columns.Add("医院项目编号");
                    dtInfo.Columns.Add("中文名称");
                    dtInfo.Columns.Add("规格");
                    dtInfo.Columns.Add("剂型");
                    dtInfo.Columns.Add("备注");
                    dtInfo.Columns.Add("修改类型");
                    dtInfo.Columns.Add("审批日期");
                    dtInfo.Columns.Add("审批标志");
                    dtInfo.Columns.Add("有效标志");

                    #endregion
                    for (int i = 0; i < intRecords; i++)
                    {
                        try
                        {
                            DataRow dr = dtInfo.NewRow();
                            string strErr = string.Empty;
                            StringBuilder sbTemp = new StringBuilder(1024);
                            // XMBH goes to the social-insurance number column and YYXMBH to the
                            // hospital number column, the same pairing used when sending the
                            // request.
                            GetFieldValue(pDataHandle, "XMBH", sbOut, 1024);
                            dr["社保项目编号"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "YYXMBH", sbOut, 1024);
                            dr["医院项目编号"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "ZWMC", sbOut, 1024);
                            dr["中文名称"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "YPGG", sbOut, 1024);
                            dr["规格"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "YPJX", sbOut, 1024);
                            dr["剂型"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "BZ", sbOut, 1024);
                            dr["备注"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "XGLX", sbOut, 1024);
                            dr["修改类型"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "SPRQ", sbOut, 1024);
                            dr["审批日期"] = sbOut.ToString();
                            GetFieldValue(pDataHandle, "SPBZ", sbOut, 1024);
                            // The approval code becomes a label. "1" gives 未审核, "2" gives 审核中, and
                            // anything else, including an empty value, gives 已审核.
                            if (sbOut.ToString() == "1")
                            {
                                dr["审批标志"] = "未审核";
                            }
                            else if (sbOut.ToString() == "2")
                            {
                                dr["审批标志"] = "审核中";
                            }
                            else
                            {
                                dr["审批标志"] = "已审核";
                            }
                            GetFieldValue(pDataHandle, "YXBZ", sbOut, 1024);
                            // Only the exact value "2" is stored as 有效; "1", an empty string or
                            // any other code is stored as 无效.
                            dr["有效标志"] = sbOut.ToString() == "2" ? "有效" : "无效"; 
                            // The advance to the next record comes before Rows.Add, so a failure
                            // in Rows.Add still leaves the cursor already moved.
                            NextRow(pDataHandle);
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception e)
                        {
                            // Any exception inside the loop shows the error and returns -1
                            // straight away, keeping rows already read in dtInfo.
                            MessageBoxEx.Show("三大目录查询2025:" + e.Message, "系统提示", e, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    DestroyInstance(pDataHandle);
                }
                else
                {
                    GetParam(pDataHandle, "MSG", sbOut, 1024);
                    if (!string.IsNullOrEmpty(sbOut.ToString()))
                    {
                        MessageBox.Show("[ 三大目录查询2025 ]:" + sbOut, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                    lngRes = -1;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 医保出院结算撤销
        /// </summary>
        /// <param name="m_strInvoiceNO"></param>
        /// <param name="m_strEmpNo"></param>
        /// <returns></returns>
        public long m_lngCancelCharge_ZY(string m_strInvoiceNO, string m_strEmpNo)
        {
            // Becomes the result of m_lngFun2035 when exactly one settlement record exists;
            // otherwise it stays -1.
            long lngRes = -1;
            DataTable dtbtemp = new DataTable();
            clsDcl_YB objdomain = new clsDcl_YB();

            // The inpatient settlement record is looked up by invoice number, and its columns feed
            // the cancellation call and the POS refund.
            objdomain.m_lngInpPayInfo_Turn(m_strInvoiceNO, out dtbtemp);

            // A null or empty result skips to the "not found" warning and returns -1 without
            // touching the interface.
            if (dtbtemp != null && dtbtemp.Rows.Count > 0)
            {
                // Initialisation runs as soon as any record is found, even when the count check
                // below then stops the cancellation.
                m_lngInitialize();
                
                // More than one record for the invoice is refused with a warning, so only an
                // unambiguous single settlement is cancelled.
                if (dtbtemp.Rows.Count > 1)
                {
                    UtilTools.ShowWarn("存在多张结算号，请联系管理员！");
                }
                else
                {
                    // The work runs inside WaittingForWork with a wait message, and the lambda
                    // assigns the captured lngRes that this method returns.
                    Waitting.WaittingForWork(o =>
                    {
                        // Every value is read from the first row and trimmed; a missing column
                        // name here would throw inside the waiting callback.
                        string JZJLH = dtbtemp.Rows[0]["jzjlh_vchr"].ToString().Trim();
                        string jsywh = dtbtemp.Rows[0]["JSYWH"].ToString().Trim();
                        string jsrq = dtbtemp.Rows[0]["JSRQ"].ToString().Trim();
                        string Amt = dtbtemp.Rows[0]["Amt"].ToString().Trim();

                        string pzh_pos = dtbtemp.Rows[0]["pzh_pos"].ToString().Trim();
                        string ckh_pos = dtbtemp.Rows[0]["ckh_pos"].ToString().Trim();
                        string pppType = dtbtemp.Rows[0]["posType"].ToString().Trim();

                        // The cancellation call receives the visit record number, the settlement
                        // business number and the operator number; a result above zero means
                        // success.
                        lngRes = m_lngFun2035(JZJLH, jsywh, m_strEmpNo);

                        if (lngRes > 0)
                        {
                            string strPosRes = string.Empty;

                            // The POS refund step runs only when posType is "1"; any other value,
                            // including empty, skips straight to the record update.
                            if (pppType == "1")
                            {
                                // "12" is the default flag for a refund on the same calendar day,
                                // and it is replaced by "14" when the settlement date is earlier
                                // than today.
                                string refundFlag = "12";
                                if (!string.IsNullOrEmpty(jsrq))
                                {
                                    // Converting through ToShortDateString drops the time, so only
                                    // calendar days are compared. A settlement late on the
                                    // previous day gives "14", while one earlier today gives "12".
                                    if (Convert.ToDateTime(Convert.ToDateTime(jsrq).ToShortDateString()) < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                                    {
                                        refundFlag = "14";
                                    }
                                }
                                // The POS call is made only with a settlement date, since that
                                // date is passed in yyyyMMdd form alongside the current time in
                                // yyyyMMddHHmmss form, the two POS numbers and the amount.
                                if (!string.IsNullOrEmpty(jsrq))
                                    GetPosInfo_3(refundFlag, System.DateTime.Now.ToString("yyyyMMddHHmmss"), pzh_pos, ckh_pos, Convert.ToDateTime(jsrq).ToString("yyyyMMdd"), "", "", "0", Amt, "");
                            }
                            // The stored record is updated after a successful cancellation whether
                            // or not the POS step ran, using the same two keys sent to the
                            // interface.
                            objdomain.m_lngUpdateInpPay(JZJLH, jsywh);
                            UtilTools.ShowWarn("医保退费成功！");
                        }
                        else
                        {
                            // Only a failed cancellation call reaches this branch, and the stored
                            // record is left unchanged.
                            UtilTools.ShowWarn("医保退费失败！");
                        }
                    }, null, "正在调用接口做医保结算撤销，请稍后...");
               }
            }
            else
                UtilTools.ShowWarn("未找到对应发票数据！请联系管理员！");

            // -1 for a missing or duplicate record; otherwise the value m_lngFun2035 returned
            // inside the callback.
            return lngRes;
        }

        /// <summary>
        /// Runs outpatient settlement through the frmOpdCharge dialog. Invoice, patient, card,
        /// amount and fee details go onto the form, and its outputs are copied into the return
        /// object when the user confirms with OK.
        /// </summary>
        public long m_lngInsCharge_MZ(string p_strPaytype, clsInsPatient_VO p_objInsPatientVO, clsInsOutCharge_VO p_objInsOutChargeVO, ArrayList p_objInsChargeFee, out clsInsChargeReturn_VO p_objInsReturnVO)
        {
            // Starts at 0, not -1 as in the other methods, so a cancelled dialog returns 0.
            long lngRes = 0;
            p_objInsReturnVO = new clsInsChargeReturn_VO ();
            // A new form is created for every call, so no settlement state carries over between
            // calls.
            frmOpdCharge frmOpdCharge = new frmOpdCharge();
            //传入参数
            //医保交易号
            frmOpdCharge.OutpatTransNo  = p_objInsOutChargeVO.m_strTransNO;
            //交易号： 唯一流水号 （唯一：不重复）
            frmOpdCharge.strInvoiceNO  = p_objInsOutChargeVO.m_strInvoiceNO;
            //病人ID： 唯一ID （唯一：不重复。HIS所分配的唯一ID号，可用病人住院号）
            frmOpdCharge.strPatientID = p_objInsOutChargeVO.m_strPatientID;
            //病人类型切换标识
            frmOpdCharge.strPayTypeID  = p_strPaytype;
            //社保卡号： 社保卡卡号 （卡内信息置入）
            frmOpdCharge.strYBNO =    p_objInsOutChargeVO.m_strMedicCode;
            //流水号
            frmOpdCharge.OutpatNum  = p_objInsOutChargeVO.m_strInvoiceNO;
            //总金额：此次医保结算总金额
            frmOpdCharge.Amount=p_objInsOutChargeVO.m_decTotalMny;
            // The fee detail list and both value objects go to the form as references, so the form
            // works on the caller's objects rather than copies.
            frmOpdCharge.objFeeDetailVOLst = p_objInsChargeFee;
            frmOpdCharge.p_objOutChargeVO = p_objInsOutChargeVO;
            frmOpdCharge.p_objPatientVO = p_objInsPatientVO;

            //界面调用
            if (frmOpdCharge.ShowDialog() == DialogResult.OK)//调用结算界面
            {
                //接收返回消息
                //输出：医保个人账户启动金额：仅切换账户显示，非医保类别只显示不计费
                p_objInsReturnVO.m_decAcctMny = frmOpdCharge.AccMny;
                //医保个人支付金额（医保个人账户本次结算从账户支付金额）：医疗机构最应收医保个人账户支取的金额。
                p_objInsReturnVO.m_strZFJE = frmOpdCharge.strZFJE;
                //结算成功标识：不为空 ，表示医保划取账户成功
                p_objInsReturnVO.m_blnFlag = true;
                // 1 is returned only when the dialog closed with OK; any other dialog result
                // leaves 0 and m_blnFlag unset.
                lngRes = 1;
            }
            //输出：医保交易号： 此次医保结算交易号，用于唯一标识一次医保结算。用于医保结算撤消等。
            p_objInsReturnVO.m_strTransNO = frmOpdCharge.m_strYBBillNO;
            // m_strTransNO is filled from the form's m_strYBBillNO on both paths, so after a
            // cancelled dialog it holds whatever the form's field contains.
            return lngRes;
        }

        /// <summary>
        /// 门诊医保结算撤销
        /// </summary>
        /// <param name="strInvoiceNO"></param>
        /// <param name="m_strEmpNo"></param>
        /// <returns></returns>
        public long m_lngCancelCharge_MZ(string strInvoiceNO, string m_strEmpNo)
        {
            // Stays -1 unless exactly one outpatient settlement record is found and m_lngFun2055
            // is called for it.
            long lngRes = -1;
            DataTable dtbtemp = new DataTable();
            clsDcl_YB objdomain = new clsDcl_YB();

            // The outpatient record is looked up by invoice number with the outpatient lookup,
            // which differs from the inpatient lookup used above.
            objdomain.m_lngInpPayInfo_MZTurn(strInvoiceNO, out dtbtemp);

            if (dtbtemp != null && dtbtemp.Rows.Count > 0)
            {
                m_lngInitialize();

                // Several records for one invoice are refused with a warning instead of cancelling
                // one of them at random.
                if (dtbtemp.Rows.Count > 1)
                {
                    UtilTools.ShowWarn("存在多张结算号或者处方号，请联系管理员！");
                }
                else
                {
                    // As in the inpatient version, the cancellation runs inside WaittingForWork
                    // and stores its result in the captured lngRes.
                    Waitting.WaittingForWork(o =>
                    {
                        // The visit key comes from the "JZJLH" column here, whereas the inpatient
                        // version reads "jzjlh_vchr".
                        string INSUOrderNO = dtbtemp.Rows[0]["JZJLH"].ToString().Trim();
                        string jsywh = dtbtemp.Rows[0]["JSYWH"].ToString().Trim();
                        string jsrq = dtbtemp.Rows[0]["JSRQ"].ToString().Trim();
                        string Amt = dtbtemp.Rows[0]["Amt"].ToString().Trim();
                        string pzh_pos = dtbtemp.Rows[0]["pzh_pos"].ToString().Trim();
                        string ckh_pos = dtbtemp.Rows[0]["ckh_pos"].ToString().Trim();
                        string pppType = dtbtemp.Rows[0]["posType"].ToString().Trim();

                        // Only the visit key and settlement business number are passed; no
                        // operator number goes to this cancellation call.
                        lngRes = m_lngFun2055(INSUOrderNO, jsywh);

                        string strPosRes = string.Empty;

                        if (lngRes > 0)
                        {
                            // The POS refund applies only to posType "1"; other payment types go
                            // straight to the record update after a successful cancellation.
                            if (pppType == "1")
                            {
                                string refundFlag = "12";

                                if (!string.IsNullOrEmpty(jsrq))
                                {
                                    // The date must match yyyyMMddHHmmss exactly; ParseExact
                                    // throws FormatException on any other layout, which ends the
                                    // callback before the update.
                                    DateTime MlZY_JSrq = System.DateTime.ParseExact(jsrq, "yyyyMMddHHmmss",
                               System.Globalization.CultureInfo.CurrentCulture);
                                    // Comparing short-date strings ignores the time of day. A
                                    // settlement yesterday gives "14", and one earlier today keeps
                                    // "12".
                                    if (Convert.ToDateTime(MlZY_JSrq.ToShortDateString()) < Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                                    {
                                        refundFlag = "14";
                                    }
                                    // Unlike the inpatient version, this call sits inside the
                                    // non-empty date check, so it runs only when a settlement date
                                    // could be parsed.
                                    GetPosInfo_3(refundFlag, System.DateTime.Now.ToString("yyyyMMddHHmmss"), pzh_pos, ckh_pos, MlZY_JSrq.ToString("yyyyMMdd"), "", "", "0", Amt, "");
                                }
                            }
                            // The outpatient record is updated with the same two keys after any
                            // successful cancellation, whether or not a POS refund ran.
                            objdomain.m_lngUpdateInpPay_MZ(INSUOrderNO, jsywh);
                            UtilTools.ShowWarn("医保退费成功！");
                        }
                        else
                        {
                            UtilTools.ShowWarn("医保退费失败！");
                        }
                    }, null, "正在调用接口做医保结算撤销，请稍后...");
                }
            }
            else
                UtilTools.ShowWarn("未找到对应发票数据！请联系管理员！");

            // -1 when no single record was found; otherwise the value m_lngFun2055 returned inside
            // the waiting callback.
            return lngRes;
        }
    }
}
