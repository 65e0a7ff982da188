/*
 * Runs single calls to a native medical-insurance interface and returns their results: unfreezing
 * a settlement (2207), uploading inpatient fee details (3013), uploading visit registration
 * (1001), querying a settlement (4003), querying transfer approvals (2041) and querying in-city
 * referrals (2054). Each method gets its own handle from CreateInstace, writes "FN" and its inputs
 * with SetParam, runs RunInstance, and checks the "FHZ" output, where only the exact string "1"
 * counts as success. On success it reads scalar outputs with GetParam, or selects a named result
 * set with LocateDataSet and copies GetRowSize rows into a DataTable using GetFieldValue and
 * NextRow. DestroyInstance is called before each return, and the methods share no state, so calls
 * are independent of one another.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        #region 住院结算部分

        /// <summary> 1.2207住院结算（解冻医保结算业务号）
        /// 解除医保冻结结算业务
        /// </summary>
        /// <param name="strJJYWH">结算业务号</param>
        /// <param name="strStatus">医保人员状态</param>
        /// <returns>-1 失败 1 成功</returns>
        public static long m_lngFun2207(string strJJYWH, out string strStatus)
        {
            // Starts as failure, so an unusable handle or a non-"1" FHZ both return -1 without
            // further assignment.
            long lngRes = -1;
            IntPtr pResultPtr = IntPtr.Zero;

            //1.创建医保通讯对象
            pResultPtr = CreateInstace();

            //2.设置对象属性（即功能函数参数）
            strStatus = string.Empty;

            // A handle of zero or below skips every interface call; strStatus stays empty, the
            // method still reaches DestroyInstance and returns -1.
            if (pResultPtr.ToInt32() > 0)
            {
                // "FN" picks which interface function RunInstance will execute; it and all inputs
                // must be set on this handle before RunInstance runs.
                SetParam(pResultPtr, "FN", "2207");
                // strJJYWH is sent as JJYWH exactly as given; no check for null or empty happens
                // here.
                SetParam(pResultPtr, "JJYWH", strJJYWH);

                //3.执行医保功能函数
                RunInstance(pResultPtr);

                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);

                // The same 1024-size builder is reused for YJZT or MSG afterwards, so each
                // ToString reflects whatever the most recent GetParam call left in it.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // The comparison is exact and untrimmed: "1" succeeds, while "", " 1" or any other
                // code goes to the error branch.
                if (sbTemp.ToString() == "1")
                {
                    // Success is recorded before YJZT is read, so the method returns 1 even if
                    // YJZT comes back empty.
                    lngRes = 1;
                    //5.取输出参数
                    GetParam(pResultPtr, "YJZT", sbTemp, 1024);
                    // YJZT is copied untrimmed; on any failure path strStatus keeps the empty
                    // string set above.
                    strStatus = sbTemp.ToString();
                }
                else
                {
                    //取得错误信息
                    GetParam(pResultPtr, "MSG", sbTemp, 1024);
                    // The interface's MSG text is shown only in a modal box that blocks until
                    // closed; the caller receives -1 and not the text itself.
                    MessageBox.Show("错误信息:" + sbTemp.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            //5.摧毁医保接口实例
            DestroyInstance(pResultPtr);
            // 1 only when FHZ was exactly "1"; -1 for an unusable handle or any other FHZ.
            return lngRes;
        }

        /// <summary>3013住院费用明细上传</summary>
        ///<param name="strJZJLH">就诊登记号</param>
        ///<param name="strInfo">医疗总金额和自费额汇总信息</param>
        ///<param name="dtInfo">需要上传的费用信息</param>
        ///<returns>返回费用明细上传结果</returns>
        public static long m_lngFun3013(string strJZJLH, out string strInfo, out DataTable dtInfo)
        {
            // Stays -1 unless FHZ is "1"; afterwards only the row-read catch can set it back to
            // -1.
            long lngRes = -1;
            IntPtr pResultPtr = IntPtr.Zero;

            //1.创建医保通讯对象
            pResultPtr = CreateInstace();

            //2.设置对象属性（即功能函数参数）
            strInfo = string.Empty;
            // The out table is created before any check, so callers get a non-null table on every
            // path; columns are added only once rows are known to exist.
            dtInfo = new DataTable();
            // With an unusable handle, strInfo stays empty, dtInfo has no columns and -1 is
            // returned.
            if (pResultPtr.ToInt32() > 0)
            {
                // FN first, then the visit registration number as JZJLH, which is the only input
                // this function takes.
                SetParam(pResultPtr, "FN", "3013");
                SetParam(pResultPtr, "JZJLH", strJZJLH);

                //3.执行医保功能函数
                RunInstance(pResultPtr);

                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);

                // The status code is read into the shared builder before any other output.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // Only exact "1" proceeds; otherwise MSG is read and displayed below.
                if (sbTemp.ToString() == "1")
                {
                    // Set before the summary and rows are read, so an empty result set still
                    // returns 1.
                    lngRes = 1;

                    //5.取输出记录集

                    //5.1 取输出结果集，以下取输出参数
                    //取得记录总数
                    GetParam(pResultPtr, "JLZS", sbTemp, 1024);
                    // The summary is built from three untrimmed outputs; for JLZS "3", ZJE
                    // "120.50" and ZFJE "20.00" the result is "记录总数：3,总金额：120.50,自费金额：20.00".
                    strInfo = "记录总数：" + sbTemp.ToString();
                    //取得总金额
                    GetParam(pResultPtr, "ZJE", sbTemp, 1024);
                    // Appends with an ASCII comma and a full-width colon, matching the first part.
                    strInfo += ",总金额：" + sbTemp.ToString();
                    //取得自费金额
                    GetParam(pResultPtr, "ZFJE", sbTemp, 1024);
                    // strInfo is complete at this point and is kept even if the detail set turns
                    // out empty.
                    strInfo += ",自费金额：" + sbTemp.ToString();

                    //5.2定位结果集,定位目标结果集
                    LocateDataSet(pResultPtr, "ZYCFXMMX");

                    // GetRowSize reports the row count of the set selected by LocateDataSet just
                    // before, so that call must come first.
                    int intRows = GetRowSize(pResultPtr);
                    // With zero or fewer rows the handle is destroyed and 1 is returned; the
                    // caller gets the strInfo summary and a dtInfo with no columns at all, so code
                    // reading it must not assume columns exist.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A fresh builder is used for row reads, so leftover summary text is not
                    // carried into the first field.
                    sbTemp = new StringBuilder(1024);

                    // Columns are added without a type, so every column holds strings; these 33
                    // names are the keys the row assignments use, and renaming one means changing
                    // both places.
                    dtInfo.Columns.Add("就诊登记号");
                    dtInfo.Columns.Add("项目序号");
                    dtInfo.Columns.Add("费用开始时间");
                    dtInfo.Columns.Add("费用终止时间");
                    dtInfo.Columns.Add("社保项目编号");
                    dtInfo.Columns.Add("医院项目编号");
                    dtInfo.Columns.Add("社保项目名称");
                    dtInfo.Columns.Add("商品名称");
                    dtInfo.Columns.Add("社保项目分类代码");
                    dtInfo.Columns.Add("规格");
                    dtInfo.Columns.Add("剂型");
                    dtInfo.Columns.Add("用法");
                    dtInfo.Columns.Add("剂量");
                    dtInfo.Columns.Add("医嘱类别");
                    dtInfo.Columns.Add("单价");
                    dtInfo.Columns.Add("数量");
                    dtInfo.Columns.Add("自费比例");
                    dtInfo.Columns.Add("限价金额");
                    dtInfo.Columns.Add("金额");
                    dtInfo.Columns.Add("产地");
                    dtInfo.Columns.Add("特殊药品标志");
                    dtInfo.Columns.Add("限制用药标志");
                    dtInfo.Columns.Add("送检或购药医院");
                    dtInfo.Columns.Add("单量规格");
                    dtInfo.Columns.Add("单位规格");
                    dtInfo.Columns.Add("使用天数");
                    dtInfo.Columns.Add("药监局药品编码");
                    dtInfo.Columns.Add("医用材料的注册证产品名称");
                    dtInfo.Columns.Add("医用材料的食药监注册号");
                    dtInfo.Columns.Add("特项标志");
                    dtInfo.Columns.Add("备注1");
                    dtInfo.Columns.Add("备注2");
                    dtInfo.Columns.Add("备注");

                    // The loop runs exactly intRows times and relies on that count, not on any
                    // end-of-set signal from the interface.
                    for (int i = 0; i < intRows; i++)
                    {
                        // NewRow gives a row with this table's schema that is not yet part of
                        // dtInfo.
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            //取当前行对应字段值
                            GetFieldValue(pResultPtr, "JZJLH", sbTemp, 1024);
                            // Each field is trimmed before storing; all GetFieldValue calls read
                            // the current row and so must come before NextRow.
                            dr["就诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XMXH", sbTemp, 1024);
                            dr["项目序号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "KZRQ", sbTemp, 1024);
                            dr["费用开始时间"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "TZRQ", sbTemp, 1024);
                            dr["费用终止时间"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XMBH", sbTemp, 1024);
                            dr["社保项目编号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YYXMBH", sbTemp, 1024);
                            dr["医院项目编号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XMMC", sbTemp, 1024);
                            dr["社保项目名称"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SPMC", sbTemp, 1024);
                            dr["商品名称"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "FLDM", sbTemp, 1024);
                            dr["社保项目分类代码"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YPGG", sbTemp, 1024);
                            dr["规格"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YPJX", sbTemp, 1024);
                            dr["剂型"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YPYF", sbTemp, 1024);
                            dr["用法"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YPJL", sbTemp, 1024);
                            dr["剂量"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YZLB", sbTemp, 1024);
                            dr["医嘱类别"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "JG", sbTemp, 1024);
                            dr["单价"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "MCYL", sbTemp, 1024);
                            // The MCYL field is stored in the 数量 column.
                            dr["数量"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZFBL", sbTemp, 1024);
                            dr["自费比例"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XJJE", sbTemp, 1024);
                            dr["限价金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "JE", sbTemp, 1024);
                            dr["金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YPLY", sbTemp, 1024);
                            // The YPLY field is stored in the 产地 column.
                            dr["产地"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "TSYPBZ", sbTemp, 1024);
                            dr["特殊药品标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XZYYBZ", sbTemp, 1024);
                            dr["限制用药标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SJGYYY", sbTemp, 1024);
                            dr["送检或购药医院"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "DLGG", sbTemp, 1024);
                            dr["单量规格"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "DWGG", sbTemp, 1024);
                            dr["单位规格"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SYTS", sbTemp, 1024);
                            dr["使用天数"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YJJYPBM", sbTemp, 1024);
                            dr["药监局药品编码"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YYCLZCZMC", sbTemp, 1024);
                            dr["医用材料的注册证产品名称"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YYCLSYJZCH", sbTemp, 1024);
                            dr["医用材料的食药监注册号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "TXBZ", sbTemp, 1024);
                            dr["特项标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "BZ1", sbTemp, 1024);
                            dr["备注1"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "BZ2", sbTemp, 1024);
                            dr["备注2"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "BZ3", sbTemp, 1024);
                            // BZ3 is stored in the column named 备注, not 备注3.
                            dr["备注"] = sbTemp.ToString().Trim();

                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);

                            // The row is added only after every field read succeeded; if any read
                            // throws, both NextRow and this Add are skipped for that pass.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // A failed row shows the exception message, sets -1 and the loop
                            // continues; nothing sets 1 again, so one bad row makes the method
                            // return -1 while dtInfo still holds the rows that were read.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
                else
                {
                    //取得错误信息
                    GetParam(pResultPtr, "MSG", sbTemp, 1024);

                    // The interface's MSG output is shown to the user; strInfo stays empty and
                    // dtInfo columnless, and -1 is returned.
                    MessageBox.Show("错误信息:" + sbTemp.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            //5.摧毁医保接口实例
            DestroyInstance(pResultPtr);

            // Returns 1 only if FHZ was "1" and no row read threw.
            return lngRes;
        }

        /// <summary>
        /// 1001基层医院就诊登记信息上传
        /// </summary>
        /// <param name="strJJDJH">就诊登记号</param>
        /// <param name="strCBH">参保号</param>
        /// <param name="strID">身份证号</param>
        /// <param name="dtInfo">就诊登记信息</param>
        /// <returns> -1 失败 1 成功</returns>
        public static long m_lngFun1001(string strJJDJH, string strCBH, string strID, out DataTable dtInfo)
        {
            // Stays -1 for an unusable handle or any FHZ other than "1".
            long lngRes = -1;

            //1.创建医保通讯对象
            IntPtr pResultPtr = CreateInstace();
            // The out table exists on every path; columns are added only when the result set has
            // rows.
            dtInfo = new DataTable();
            //2.设置功能函数参数
            if (pResultPtr.ToInt32() > 0)
            {
                // Inputs map as strID to GMSFHM, strCBH to GRSXH and strJJDJH to JZJLH, all set
                // after FN and before RunInstance.
                SetParam(pResultPtr, "FN", "1001");
                SetParam(pResultPtr, "GMSFHM", strID);
                SetParam(pResultPtr, "GRSXH", strCBH);
                SetParam(pResultPtr, "JZJLH", strJJDJH);

                //3.执行医保功能函数
                RunInstance(pResultPtr);

                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);
                // FHZ is read into the shared builder before any result set is touched.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // There is no else branch here: on failure MSG is neither read nor shown, and the
                // method returns -1 with an empty table.
                if (sbTemp.ToString() == "1")
                {
                    // Success is recorded before rows are read, so an empty JZZL set still yields
                    // 1.
                    lngRes = 1;
                    //5.定位结果集,定位目标结果集 
                    LocateDataSet(pResultPtr, "JZZL");
                    // Counts rows in the JZZL set selected just before.
                    int intRows = GetRowSize(pResultPtr);
                    // No rows: the handle is destroyed and 1 is returned with a dtInfo that has no
                    // columns.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A fresh builder so FHZ text cannot leak into the first field read.
                    sbTemp = new StringBuilder(1024);

                    // 32 untyped string columns; each name must match the key used in the row
                    // assignments below.
                    dtInfo.Columns.Add("就诊登记号");
                    dtInfo.Columns.Add("住院号");
                    dtInfo.Columns.Add("就诊类别");
                    dtInfo.Columns.Add("入院日期");
                    dtInfo.Columns.Add("入院诊断");
                    dtInfo.Columns.Add("入院ICD-10编码");
                    dtInfo.Columns.Add("入院诊断2");
                    dtInfo.Columns.Add("入院诊断3");
                    dtInfo.Columns.Add("入院诊断4");
                    dtInfo.Columns.Add("出院日期");
                    dtInfo.Columns.Add("出院诊断");
                    dtInfo.Columns.Add("出院ICD-10编码");
                    dtInfo.Columns.Add("出院诊断2");
                    dtInfo.Columns.Add("出院诊断3");
                    dtInfo.Columns.Add("出院诊断4");
                    dtInfo.Columns.Add("入院主诉");
                    dtInfo.Columns.Add("出院转归");
                    dtInfo.Columns.Add("入院情况");
                    dtInfo.Columns.Add("手术名称");
                    dtInfo.Columns.Add("出院标志");
                    dtInfo.Columns.Add("医院编号");
                    dtInfo.Columns.Add("医保待遇审核情况");
                    dtInfo.Columns.Add("医保待遇审核情况2");
                    dtInfo.Columns.Add("旧伤复发标志");
                    dtInfo.Columns.Add("受伤日期");
                    dtInfo.Columns.Add("工伤住院截止日期");
                    dtInfo.Columns.Add("计生证号");
                    dtInfo.Columns.Add("民政低保对象类别");
                    dtInfo.Columns.Add("民政优抚对象类别");
                    dtInfo.Columns.Add("市内转诊登记号");
                    dtInfo.Columns.Add("已付起付金");
                    dtInfo.Columns.Add("转院原因");
                    //循环从结果集中取记录
                    for (int i = 0; i < intRows; i++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            // Every value is trimmed; all reads target the current row until
                            // NextRow moves on.
                            GetFieldValue(pResultPtr, "JZJLH", sbTemp, 1024);
                            dr["就诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYH", sbTemp, 1024);
                            dr["住院号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "JZLB", sbTemp, 1024);
                            dr["就诊类别"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYRQ", sbTemp, 1024);
                            dr["入院日期"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZD", sbTemp, 1024);
                            dr["入院诊断"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZDGJDM", sbTemp, 1024);
                            // RYZDGJDM is stored under the ICD-10 column for admission; CYZDGJDM
                            // below does the same for discharge.
                            dr["入院ICD-10编码"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZD2", sbTemp, 1024);
                            dr["入院诊断2"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZD3", sbTemp, 1024);
                            dr["入院诊断3"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZD4", sbTemp, 1024);
                            dr["入院诊断4"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYRQ", sbTemp, 1024);
                            dr["出院日期"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYZD", sbTemp, 1024);
                            dr["出院诊断"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYZDGJDM", sbTemp, 1024);
                            dr["出院ICD-10编码"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYZD2", sbTemp, 1024);
                            dr["出院诊断2"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYZD3", sbTemp, 1024);
                            dr["出院诊断3"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYZD4", sbTemp, 1024);
                            dr["出院诊断4"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYZS", sbTemp, 1024);
                            dr["入院主诉"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYQK", sbTemp, 1024);
                            dr["出院转归"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "RYQK", sbTemp, 1024);
                            dr["入院情况"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SSMC", sbTemp, 1024);
                            dr["手术名称"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "CYBZ", sbTemp, 1024);
                            dr["出院标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YYBH", sbTemp, 1024);
                            dr["医院编号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SHJG", sbTemp, 1024);
                            dr["医保待遇审核情况"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SHJG2", sbTemp, 1024);
                            dr["医保待遇审核情况2"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "JSFFBZ", sbTemp, 1024);
                            dr["旧伤复发标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SSRQ", sbTemp, 1024);
                            dr["受伤日期"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYJZRQ", sbTemp, 1024);
                            dr["工伤住院截止日期"] = sbTemp.ToString().Trim();
                            // ZSZH is stored in the 计生证号 column.
                            GetFieldValue(pResultPtr, "ZSZH", sbTemp, 1024);
                            dr["计生证号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "DBDXLB", sbTemp, 1024);
                            dr["民政低保对象类别"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YFDXLB", sbTemp, 1024);
                            dr["民政优抚对象类别"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SNZZDJH", sbTemp, 1024);
                            dr["市内转诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YFQFJ", sbTemp, 1024);
                            dr["已付起付金"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYYY", sbTemp, 1024);
                            dr["转院原因"] = sbTemp.ToString().Trim();

                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);

                            // Added only when every field read above succeeded.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // The row is dropped, -1 is recorded and kept for the rest of the
                            // loop, and the remaining rows are still read.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
            }
            // Reached for an unusable handle, a non-"1" FHZ, and after the full loop; the
            // early-return path destroys the handle itself.
            DestroyInstance(pResultPtr);
            return lngRes;
        }

        /// <summary> 住院结算信息查询</summary>
        /// <param name="strJJDJH">就诊登记号</param>
        /// <param name="strJSYWH">结算业务号</param>
        /// <param name="dtInfo">结算主表信息</param>
        /// <param name="dt">结算明细表信息</param>
        /// <returns> -1 失败 1 成功</returns>
        public static long m_lngFun4003(string strJJDJH, string strJSYWH, out DataTable dtInfo, out DataTable dt)
        {
            // Stays -1 unless FHZ is "1".
            long lngRes = -1;
            //1.创建医保通讯对象
            IntPtr pResultPtr = CreateInstace();
            // Both out tables are created up front so neither is null on any return path.
            dtInfo = new DataTable();
            dt = new DataTable();
            //2.设置功能函数参数
            if (pResultPtr.ToInt32() > 0)
            {
                // JSYWH carries strJSYWH and JZJLH carries strJJDJH; the parameter names differ
                // from the interface keys.
                SetParam(pResultPtr, "FN", "4003");
                SetParam(pResultPtr, "JSYWH", strJSYWH);
                SetParam(pResultPtr, "JZJLH", strJJDJH);
                //3.执行医保功能函数
                RunInstance(pResultPtr);
                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);
                // FHZ is read first into the shared builder.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // Like 1001, there is no error branch here: a non-"1" FHZ returns -1 silently with
                // both tables empty.
                if (sbTemp.ToString() == "1")
                {
                    // Set before either result set is read; the empty-set returns below keep it at
                    // 1.
                    lngRes = 1;
                    //5.定位结果集,定位目标结果集 
                    LocateDataSet(pResultPtr, "CBBRJSXXCX");
                    // Row count of CBBRJSXXCX, the settlement summary set selected just before.
                    int intRows = GetRowSize(pResultPtr);
                    // An empty summary set returns 1 immediately, so the detail set CBBRJSMXCX is
                    // never located and dt stays columnless.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A fresh builder for the summary rows.
                    sbTemp = new StringBuilder(1024);

                    // 15 untyped string columns for the summary; names must match the keys in the
                    // assignments below.
                    dtInfo.Columns.Add("医疗费用总额");
                    dtInfo.Columns.Add("个人自付金额");
                    dtInfo.Columns.Add("个人帐户支付金额");
                    dtInfo.Columns.Add("统筹基金支付");
                    dtInfo.Columns.Add("公务员补助支付");
                    dtInfo.Columns.Add("个人自费");
                    dtInfo.Columns.Add("补充医疗统筹支付");
                    dtInfo.Columns.Add("大病统筹支付");
                    dtInfo.Columns.Add("民政低保统筹支付金额");
                    dtInfo.Columns.Add("民政低保累计救助金额");
                    dtInfo.Columns.Add("民政优抚统筹支付金额");
                    dtInfo.Columns.Add("民政优抚累计救助金额");
                    dtInfo.Columns.Add("市内转诊登记号");
                    dtInfo.Columns.Add("已付起付金");
                    dtInfo.Columns.Add("转院原因");

                    //循环从结果集中取记录
                    for (int i = 0; i < intRows; i++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            //取当前行对应字段值
                            GetFieldValue(pResultPtr, "YLFYZE", sbTemp, 1024);
                            // Each value is trimmed and stored as text; no amount is parsed to a
                            // number.
                            dr["医疗费用总额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "GRZFJE", sbTemp, 1024);
                            dr["个人自付金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "GRZHZFJE", sbTemp, 1024);
                            dr["个人帐户支付金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "TCZFJE", sbTemp, 1024);
                            dr["统筹基金支付"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "GWYTCZF", sbTemp, 1024);
                            dr["公务员补助支付"] = sbTemp.ToString().Trim();
                            // ZFEIJE fills 个人自费 here, distinct from the ZFJE field that fills 自费金额
                            // in the detail table.
                            GetFieldValue(pResultPtr, "ZFEIJE", sbTemp, 1024);
                            dr["个人自费"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "BCYLTCZF", sbTemp, 1024);
                            dr["补充医疗统筹支付"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "DBTCZF", sbTemp, 1024);
                            dr["大病统筹支付"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "MZDBTCZF", sbTemp, 1024);
                            dr["民政低保统筹支付金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "MZDBLJJE", sbTemp, 1024);
                            dr["民政低保累计救助金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "MZYFTCZF", sbTemp, 1024);
                            dr["民政优抚统筹支付金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "MZYFLJJE", sbTemp, 1024);
                            dr["民政优抚累计救助金额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SNZZDJH", sbTemp, 1024);
                            dr["市内转诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YFQFJ", sbTemp, 1024);
                            dr["已付起付金"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYYY", sbTemp, 1024);
                            dr["转院原因"] = sbTemp.ToString().Trim();
                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);
                            // Added only if all fifteen reads succeeded.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // A failed summary row sets -1 but the method still goes on to read
                            // the detail set.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                    //定位结果集,定位目标结果集 
                    LocateDataSet(pResultPtr, "CBBRJSMXCX");
                    // After the second LocateDataSet, GetRowSize and the row calls refer to
                    // CBBRJSMXCX; the summary set is not read again.
                    intRows = GetRowSize(pResultPtr);
                    // An empty detail set returns 1 here, even if a summary row read failed above,
                    // leaving dtInfo filled and dt without columns.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A new builder so text from the last summary field is not carried into the
                    // detail reads.
                    sbTemp = new StringBuilder(1024);

                    // Four untyped string columns for the detail rows.
                    dt.Columns.Add("结算项目");
                    dt.Columns.Add("费用小计");
                    dt.Columns.Add("医保费用");
                    dt.Columns.Add("自费金额");

                    //循环从结果集中取记录
                    for (int i = 0; i < intRows; i++)
                    {
                        DataRow dr = dt.NewRow();
                        try
                        {
                            //取当前行对应字段值
                            GetFieldValue(pResultPtr, "JSXM", sbTemp, 1024);
                            // Detail values are trimmed and read from the current CBBRJSMXCX row.
                            dr["结算项目"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "FYXJ", sbTemp, 1024);
                            dr["费用小计"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YBFY", sbTemp, 1024);
                            dr["医保费用"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZFJE", sbTemp, 1024);
                            dr["自费金额"] = sbTemp.ToString().Trim();
                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);
                            // The detail row is added only after all four reads succeed.
                            dt.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // A failed detail row sets -1; rows already added to either table stay
                            // there.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
            }
            // Returns 1 only when FHZ was "1" and no row read in either set threw.
            DestroyInstance(pResultPtr);
            return lngRes;
        }

        /// <summary>2041转院审批证明明细查询(查询转院审批证明详细信息)</summary>
        /// <param name="strID">身份证号码</param>
        /// <param name="strCBH">参保号</param>
        /// <param name="dtInfo">转院审批证明明细信息</param>
        /// <returns> -1 失败 1 成功</returns>
        public static long m_lngFun2041(string strID, string strCBH, out DataTable dtInfo)
        {
            // Stays -1 unless FHZ is "1".
            long lngRes = -1;

            //1.创建医保通讯对象
            IntPtr pResultPtr = CreateInstace();
            // Created up front so the caller always receives a non-null table.
            dtInfo = new DataTable();
            //2.设置功能函数参数
            if (pResultPtr.ToInt32() > 0)
            {
                // strID goes as GMSFHM and strCBH as GRSXH, both after FN.
                SetParam(pResultPtr, "FN", "2041");
                SetParam(pResultPtr, "GMSFHM", strID);
                SetParam(pResultPtr, "GRSXH", strCBH);

                //3.执行医保功能函数
                RunInstance(pResultPtr);

                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);

                // FHZ is read into the shared builder.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // No error branch: a non-"1" FHZ returns -1 with an empty table and no message.
                if (sbTemp.ToString() == "1")
                {
                    // Set before reading rows, so an empty ZYMXSJ set still returns 1.
                    lngRes = 1;
                    //5.定位结果集,定位目标结果集 
                    LocateDataSet(pResultPtr, "ZYMXSJ");
                    // Row count of the ZYMXSJ set just selected.
                    int intRows = GetRowSize(pResultPtr);
                    // No rows: handle destroyed, 1 returned, table without columns.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A fresh builder for row reads.
                    sbTemp = new StringBuilder(1024);

                    // Five untyped string columns; names must match the row keys below.
                    dtInfo.Columns.Add("参保号");
                    dtInfo.Columns.Add("姓名");
                    dtInfo.Columns.Add("转院审批号");
                    dtInfo.Columns.Add("审批标志");
                    dtInfo.Columns.Add("转入医院");
                    //循环从结果集中取记录
                    for (int i = 0; i < intRows; i++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            //取当前行对应字段值
                            GetFieldValue(pResultPtr, "GRSXH", sbTemp, 1024);
                            // Values are trimmed and read from the current row.
                            dr["参保号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XM", sbTemp, 1024);
                            dr["姓名"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYSPH", sbTemp, 1024);
                            dr["转院审批号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SPBZ", sbTemp, 1024);
                            // SPBZ is replaced by text: trimmed "1" becomes 审批通过, while any other
                            // value, including empty or "0", becomes 审批不通过, so the raw code is not
                            // kept.
                            dr["审批标志"] = sbTemp.ToString().Trim() == "1" ? "审批通过" : "审批不通过";
                            GetFieldValue(pResultPtr, "ZRYY", sbTemp, 1024);
                            dr["转入医院"] = sbTemp.ToString().Trim();
                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);

                            // Added only after all five reads succeed.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // The row is dropped and -1 kept for the rest of the loop.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
            }
            // Reached for an unusable handle, failure, and after the loop.
            DestroyInstance(pResultPtr);
            return lngRes;
        }

        /// <summary>2054市内转诊登记信息查询</summary>
        /// <param name="strID">身份证号码</param>
        /// <param name="strCBH">参保号</param>
        /// <param name="strSNZZH">市内转诊登记号</param>
        /// <param name="dtInfo">市内转诊登记信息</param>
        /// <returns> -1 失败 1 成功</returns>
        public static long m_lngFun2054(string strID, string strCBH, string strSNZZH, out DataTable dtInfo)
        {
            // Stays -1 unless FHZ is "1".
            long lngRes = -1;

            //1.创建医保通讯对象
            IntPtr pResultPtr = CreateInstace();
            // The out table exists on every path.
            dtInfo = new DataTable();
            //2.设置功能函数参数
            if (pResultPtr.ToInt32() > 0)
            {
                // Three inputs after FN: strID as GMSFHM, strCBH as GRSXH and strSNZZH as SNZZDJH.
                SetParam(pResultPtr, "FN", "2054");
                SetParam(pResultPtr, "GMSFHM", strID);
                SetParam(pResultPtr, "GRSXH", strCBH);
                SetParam(pResultPtr, "SNZZDJH", strSNZZH);

                //3.执行医保功能函数
                RunInstance(pResultPtr);

                //4.取输出参数
                StringBuilder sbTemp = new System.Text.StringBuilder(1024);

                // FHZ is read into the shared builder.
                GetParam(pResultPtr, "FHZ", sbTemp, 1024);
                // No error branch: any other FHZ returns -1 silently with an empty table.
                if (sbTemp.ToString() == "1")
                {
                    // Set before rows are read, so an empty SNZZXX set returns 1.
                    lngRes = 1;
                    //5.定位结果集,定位目标结果集 
                    LocateDataSet(pResultPtr, "SNZZXX");
                    // Row count of the SNZZXX set selected just before.
                    int intRows = GetRowSize(pResultPtr);
                    // No rows: handle destroyed, 1 returned, table without columns.
                    if (intRows <= 0)
                    {
                        DestroyInstance(pResultPtr);
                        return 1;
                    }

                    // A fresh builder for row reads.
                    sbTemp = new StringBuilder(1024);

                    // Twelve untyped string columns; names must match the keys in the assignments
                    // below.
                    dtInfo.Columns.Add("参保号");
                    dtInfo.Columns.Add("姓名");
                    dtInfo.Columns.Add("市内转诊登记号");
                    dtInfo.Columns.Add("开始时间");
                    dtInfo.Columns.Add("终止时间");
                    dtInfo.Columns.Add("转出医院");
                    dtInfo.Columns.Add("转出就诊登记号");
                    dtInfo.Columns.Add("转入医院");
                    dtInfo.Columns.Add("转入的就诊登记号");
                    dtInfo.Columns.Add("使用标志");
                    // YFQFJ lands in a column named 已付起付额 here, while 1001 and 4003 use 已付起付金 for
                    // the same field, so code combining these tables must map the names.
                    dtInfo.Columns.Add("已付起付额");
                    dtInfo.Columns.Add("转院原因");

                    //循环从结果集中取记录
                    for (int i = 0; i < intRows; i++)
                    {
                        DataRow dr = dtInfo.NewRow();
                        try
                        {
                            //取当前行对应字段值
                            GetFieldValue(pResultPtr, "GRSXH", sbTemp, 1024);
                            // Values are trimmed and read from the current SNZZXX row.
                            dr["参保号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "XM", sbTemp, 1024);
                            dr["姓名"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SNZZDJH", sbTemp, 1024);
                            dr["市内转诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "KSSJ", sbTemp, 1024);
                            dr["开始时间"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZZSJ", sbTemp, 1024);
                            dr["终止时间"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZCYYBH", sbTemp, 1024);
                            // ZCYYBH and, below, ZRYYBH are stored in the 转出医院 and 转入医院 columns as
                            // returned.
                            dr["转出医院"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZCJZJLH", sbTemp, 1024);
                            dr["转出就诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZRYYBH", sbTemp, 1024);
                            dr["转入医院"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZRJZJLH", sbTemp, 1024);
                            dr["转入的就诊登记号"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "SYBZ", sbTemp, 1024);
                            dr["使用标志"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "YFQFJ", sbTemp, 1024);
                            dr["已付起付额"] = sbTemp.ToString().Trim();
                            GetFieldValue(pResultPtr, "ZYYY", sbTemp, 1024);
                            dr["转院原因"] = sbTemp.ToString().Trim();
                            //一定记得指针指向下一行，否则，会一直在取第一行记录
                            NextRow(pResultPtr);
                            // Added only after all twelve reads succeed.
                            dtInfo.Rows.Add(dr);
                        }
                        catch (Exception exc)
                        {
                            // The row is dropped and -1 kept while the loop continues with the
                            // rest.
                            MessageBox.Show("读取返回数据集出错:" + exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                }
            }
            // Reached for an unusable handle, failure, and after the loop; returns 1 only if FHZ
            // was "1" and no row read threw.
            DestroyInstance(pResultPtr);
            return lngRes;
        }

        #endregion
    }

}
