/*
 * Wraps four numbered functions of an external interface that works through a native handle. Each
 * method creates an instance, sets named input parameters ("FN" picks the function), runs it, and
 * reads the "FHZ" status. Exactly "1" counts as success. On success the method copies the output
 * parameters into its out arguments. Otherwise it reads "MSG" and shows it in a modal message box,
 * so the method does not return until the user closes it. The outpatient settlement method also
 * builds an input row set before running and walks a returned row set afterwards, logging inputs
 * and outputs through HelperTools.Loger.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;


using System.Runtime.InteropServices;
using jalmeDor.Ins.ValueObject;


using jalmeDor.Pub.Utility;
using jalmeDor;
using System.Data.SqlClient;
using System.Management;


namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {

















        /// <summary>
        /// 2052 (门诊费用结算)
        /// </summary>
        /// <param name="ItemVO">登记VO</param>
        /// <param name="outCharge">出参 结算VO</param>
        /// <returns>1:成功 -1:失败</returns>
        public static long m_lngFun2052(clsGALRIRAMzyxmcs_VO ItemVO, out clsZSTHZMzjsfh_VO outCharge)
        {
            // Starts at -1 so every path that does not reach the success branch, including a
            // non-positive handle, returns failure.
            long lngReturn = -1;
            StringBuilder builder = null;
            // Assigned before any interface call so the out argument is set on every path; on
            // failure the caller gets a VO with no fields filled in here.
            outCharge = new clsZSTHZMzjsfh_VO();

            #region 入参节点设置 2052
            // Every later call takes this handle, and it is passed to DestroyInstance on every
            // exit, including the early return for an empty result set.
            IntPtr p = CreateInstace();
            // Parameters are only set and the function only run when the handle value is positive;
            // otherwise the method skips straight to DestroyInstance and returns -1.
            if (p.ToInt32() > 0)
            {
                SetParam(p, "FN", "2052");
                SetParam(p, "GMSFHM", ItemVO.GMSFHM);
                SetParam(p, "JSBZ", ItemVO.JSBZ);
                SetParam(p, "GRSXH", ItemVO.GRSXH);
                // JZLB is always sent as the fixed "71" rather than ItemVO.JZLB, while the log
                // dictionary below records ItemVO.JZLB, so the logged value can differ from the
                // sent one.
                SetParam(p, "JZLB", "71");
                SetParam(p, "ZYH", ItemVO.ZYH);
                SetParam(p, "JZRQ", ItemVO.JZRQ);
                SetParam(p, "BZLB", ItemVO.BZLB);
                SetParam(p, "JZZD", ItemVO.JZZD);
                SetParam(p, "JZZDGJDM", ItemVO.JZZDGJDM);
                SetParam(p, "ZZYSXM", ItemVO.ZZYSXM);
                SetParam(p, "YBZHYE", ItemVO.YBZHYE);
                SetParam(p, "GRZFLJ", ItemVO.GRZFLJ);
                SetParam(p, "ND", ItemVO.ND);
                SetParam(p, "RYLB", ItemVO.RYLB);
                SetParam(p, "KH", ItemVO.KH);
                SetParam(p, "JYM", ItemVO.JYM);
                SetParam(p, "PSAM", ItemVO.PSAM);
                SetParam(p, "GWYTCXE", "0");
                SetParam(p, "TSMZTCXE", "0");
                #region 日志
                // Each key is added once; Dictionary.Add would throw on a repeated key, so any new
                // log entry needs a distinct key.
                Dictionary<string, string> dicR = new Dictionary<string, string>();
                dicR.Add("GMSFHM", ItemVO.GMSFHM);//身份证
                dicR.Add("JSBZ", ItemVO.JSBZ);
                dicR.Add("GRSXH", ItemVO.GRSXH);
                dicR.Add("JZLB", ItemVO.JZLB);
                dicR.Add("ZYH", ItemVO.ZYH);
                dicR.Add("JZRQ", ItemVO.JZRQ);
                dicR.Add("BZLB", ItemVO.BZLB);
                dicR.Add("JZZD", ItemVO.JZZD);
                dicR.Add("JZZDGJDM", ItemVO.JZZDGJDM);
                dicR.Add("ZZYSXM", ItemVO.ZZYSXM);
                dicR.Add("YBZHYE", ItemVO.YBZHYE);
                dicR.Add("GRZFLJ", ItemVO.GRZFLJ);
                dicR.Add("ND", ItemVO.ND);
                dicR.Add("RYLB", ItemVO.RYLB);
                dicR.Add("KH", ItemVO.KH);
                dicR.Add("JYM", ItemVO.JYM);
                dicR.Add("PSAM", ItemVO.PSAM);
                HelperTools.Loger(dicR);
                #endregion
                #endregion

                #region 入参传DataSet 处方药品信息
                // The row set must be opened here, filled row by row, and closed by EndDataSet
                // before RunInstance, or the items are not part of the call.
                InsertDataSet(p);
                // With an empty listItems the row set is still opened and closed, just with no
                // rows.
                for (int i = 0; i < ItemVO.listItems.Count; i++)
                {
                    // Each row follows the same bracket: InsertRow, one SetField per column, then
                    // EndRow.
                    InsertRow(p);
                    // Every item field must be non-null, because ToString() is called on it before
                    // Trim.
                    SetField(p, "XMXH", ItemVO.listItems[i].XMXH.ToString().Trim());
                    SetField(p, "KZRQ", ItemVO.listItems[i].KZRQ.ToString().Trim());
                    SetField(p, "TZRQ", ItemVO.listItems[i].TZRQ.ToString().Trim());
                    SetField(p, "YYXMBH", ItemVO.listItems[i].YYXMBH.ToString().Trim());
                    SetField(p, "YYXMMC", ItemVO.listItems[i].YYXMMC.ToString().Trim());
                    SetField(p, "SPMC", ItemVO.listItems[i].SPMC.ToString().Trim());
                    SetField(p, "YPGG", ItemVO.listItems[i].YPGG.ToString().Trim());
                    SetField(p, "YPJX", ItemVO.listItems[i].YPJX.ToString().Trim());
                    SetField(p, "YPYF", ItemVO.listItems[i].YPYF.ToString().Trim());
                    SetField(p, "YPJL", ItemVO.listItems[i].YPJL.ToString().Trim());
                    SetField(p, "YZLB", ItemVO.listItems[i].YZLB.ToString().Trim());
                    SetField(p, "JG", ItemVO.listItems[i].JG.ToString().Trim());
                    SetField(p, "MCYL", ItemVO.listItems[i].MCYL.ToString().Trim());
                    SetField(p, "JE", ItemVO.listItems[i].JE.ToString().Trim());
                    SetField(p, "YPLY", ItemVO.listItems[i].YPLY.ToString().Trim());
                    SetField(p, "TSYPBZ", ItemVO.listItems[i].TSYPBZ.ToString().Trim());
                    SetField(p, "XZYYBZ", ItemVO.listItems[i].XZYYBZ.ToString().Trim());
                    SetField(p, "SJGYYY", ItemVO.listItems[i].SJGYYY.ToString().Trim());
                    SetField(p, "DLGG", ItemVO.listItems[i].DLGG.ToString().Trim());
                    SetField(p, "DWGG", ItemVO.listItems[i].DWGG.ToString().Trim());
                    SetField(p, "SYTS", ItemVO.listItems[i].SYTS.ToString().Trim());
                    SetField(p, "YJJYPBM", ItemVO.listItems[i].YJJYPBM.ToString().Trim());
                    SetField(p, "YYCLZCZMC", ItemVO.listItems[i].YYCLZCZMC.ToString().Trim());
                    SetField(p, "YYCLSYJZCH", ItemVO.listItems[i].YYCLSYJZCH.ToString().Trim());
                    SetField(p, "TXBZ", ItemVO.listItems[i].TXBZ.ToString().Trim());
                    // The three spare columns are always sent empty.
                    SetField(p, "BZ1", "");
                    SetField(p, "BZ2", "");
                    SetField(p, "BZ3", "");
                    // Row numbers are 1-based: the first item (i = 0) closes as row 1, the third
                    // as row 3.
                    EndRow(p, i + 1);

                    #region 日志
                    // A fresh dictionary per item, so the same column keys can be added again
                    // without Add throwing, and each item is logged as its own entry.
                    dicR = new Dictionary<string, string>();
                    dicR.Add("XMXH", ItemVO.listItems[i].XMXH);
                    dicR.Add("KZRQ", ItemVO.listItems[i].KZRQ);
                    dicR.Add("TZRQ", ItemVO.listItems[i].TZRQ);
                    dicR.Add("YYXMBH", ItemVO.listItems[i].YYXMBH);
                    dicR.Add("YYXMMC", ItemVO.listItems[i].YYXMMC);
                    dicR.Add("SPMC", ItemVO.listItems[i].SPMC);
                    dicR.Add("YPGG", ItemVO.listItems[i].YPGG);
                    dicR.Add("YPJX", ItemVO.listItems[i].YPJX);
                    dicR.Add("YPYF", ItemVO.listItems[i].YPYF);
                    dicR.Add("YPJL", ItemVO.listItems[i].YPJL);
                    dicR.Add("YZLB", ItemVO.listItems[i].YZLB);
                    dicR.Add("JG", ItemVO.listItems[i].JG);
                    dicR.Add("MCYL", ItemVO.listItems[i].MCYL);
                    dicR.Add("JE", ItemVO.listItems[i].JE);
                    dicR.Add("YPLY", ItemVO.listItems[i].YPLY);
                    dicR.Add("TSYPBZ", ItemVO.listItems[i].TSYPBZ);
                    dicR.Add("XZYYBZ", ItemVO.listItems[i].XZYYBZ);
                    dicR.Add("SJGYYY", ItemVO.listItems[i].SJGYYY);
                    dicR.Add("DLGG", ItemVO.listItems[i].DLGG);
                    dicR.Add("DWGG", ItemVO.listItems[i].DWGG);
                    dicR.Add("SYTS", ItemVO.listItems[i].SYTS);
                    dicR.Add("YJJYPBM", ItemVO.listItems[i].YJJYPBM);
                    dicR.Add("YYCLZCZMC", ItemVO.listItems[i].YYCLZCZMC);
                    dicR.Add("YYCLSYJZCH", ItemVO.listItems[i].YYCLSYJZCH);
                    dicR.Add("TXBZ", ItemVO.listItems[i].TXBZ);
                    dicR.Add("BZ1", "");
                    dicR.Add("BZ2", "");
                    dicR.Add("BZ3", "");
                    HelperTools.Loger(dicR);
                    #endregion
                }
                // Closes the row set under the name TDMZCFXMDRML, attaching all rows built above
                // to the request.
                EndDataSet(p, "TDMZCFXMDRML");
                #endregion
                RunInstance(p);
                builder = new StringBuilder(1024);
                // The status is compared as a whole string, so only the exact text "1" counts as
                // success.
                GetParam(p, "FHZ", builder, 1024);
                if (builder.ToString() == "1")
                {
                    #region 出参节点获取
                    // One 1024-character buffer is reused for every output; each value is read and
                    // trimmed right after its GetParam call, before the next call reuses the
                    // buffer.
                    StringBuilder sb = new StringBuilder(1024);
                    #region 日志
                    dicR = new Dictionary<string, string>();
                    #endregion
                    GetParam(p, "JZJLH", sb, 1024);
                    outCharge.JZJLH = sb.ToString().Trim();
                    dicR.Add("2052回参JZJLH", sb.ToString().Trim());
                    
                    GetParam(p, "JSYWH", sb, 1024);
                    outCharge.JSYWH = sb.ToString().Trim();
                    dicR.Add("2052回参JSYWH", sb.ToString().Trim());
                    
                    GetParam(p, "YLFYZE", sb, 1024);
                    outCharge.YLFYZE = sb.ToString().Trim();
                    dicR.Add("2052回参YLFYZE", sb.ToString().Trim());
                    
                    GetParam(p, "GZZFUJE", sb, 1024);
                    outCharge.GZZFUJE = sb.ToString().Trim();
                    dicR.Add("2052回参GZZFUJE", sb.ToString().Trim());
                    
                    GetParam(p, "GZZFEJE", sb, 1024);
                    outCharge.GZZFEJE = sb.ToString().Trim();
                    dicR.Add("2052回参GZZFEJE", sb.ToString().Trim());
                    
                    GetParam(p, "TCZFJE", sb, 1024);
                    outCharge.TCZFJE = sb.ToString().Trim();
                    dicR.Add("2052回参TCZFJE", sb.ToString().Trim());
                    
                    GetParam(p, "GWYTCZF", sb, 1024);
                    outCharge.GWYTCZF = sb.ToString().Trim();
                    dicR.Add("2052回参GWYTCZF", sb.ToString().Trim());
                    
                    GetParam(p, "XJZFUJE", sb, 1024);
                    outCharge.XJZFUJE = sb.ToString().Trim();
                    dicR.Add("2052回参XJZFUJE", sb.ToString().Trim());
                    
                    GetParam(p, "XJZFEJE", sb, 1024);
                    outCharge.XJZFEJE = sb.ToString().Trim();
                    dicR.Add("2052回参XJZFEJE", sb.ToString().Trim());
                    
                    GetParam(p, "JSRQ", sb, 1024);
                    outCharge.JSRQ = sb.ToString().Trim();
                    dicR.Add("2052回参JSRQ", sb.ToString().Trim());
                    
                    GetParam(p, "RYLB", sb, 1024);
                    outCharge.RYLB = sb.ToString().Trim();
                    dicR.Add("2052回参RYLB", sb.ToString().Trim());
                    
                    GetParam(p, "BCYLTCZF", sb, 1024);
                    outCharge.BCYLTCZF = sb.ToString().Trim();
                    dicR.Add("2052回参BCYLTCZF", sb.ToString().Trim());
                    
                    GetParam(p, "JZLB", sb, 1024);
                    outCharge.JZLB = sb.ToString().Trim();
                    dicR.Add("2052回参JZLB", sb.ToString().Trim());
                    
                    GetParam(p, "CWYY", sb, 1024);
                    outCharge.CWYY = sb.ToString().Trim();
                    dicR.Add("2052回参CWYY", sb.ToString().Trim());
                    
                    GetParam(p, "YFDXLB", sb, 1024);
                    outCharge.YFDXLB = sb.ToString().Trim();
                    dicR.Add("2052回参YFDXLB", sb.ToString().Trim());
                    
                    GetParam(p, "MZYFTCZF", sb, 1024);
                    outCharge.MZYFTCZF = sb.ToString().Trim();
                    dicR.Add("2052回参MZYFTCZF", sb.ToString().Trim());
                    
                    GetParam(p, "MZYFLJJE", sb, 1024);
                    outCharge.MZYFLJJE = sb.ToString().Trim();
                    dicR.Add("2052回参MZYFLJJE", sb.ToString().Trim());
                    
                    GetParam(p, "DBDXLB", sb, 1024);
                    outCharge.DBDXLB = sb.ToString().Trim();
                    dicR.Add("2052回参DBDXLB", sb.ToString().Trim());
                    
                    GetParam(p, "MZDBTCZF", sb, 1024);
                    outCharge.MZDBTCZF = sb.ToString().Trim();
                    dicR.Add("2052回参MZDBTCZF", sb.ToString().Trim());
                    
                    GetParam(p, "MZDBLJJE", sb, 1024);
                    outCharge.MZDBLJJE = sb.ToString().Trim();
                    dicR.Add("2052回参MZDBLJJE", sb.ToString().Trim());
                    
                    // DBTCZF is stored on outCharge but not added to the log dictionary.
                    GetParam(p, "DBTCZF", sb, 1024);
                    outCharge.DBTCZF = sb.ToString().Trim();
                    #endregion
                    // Success is recorded before the result set is read, so both the early return
                    // below and the normal end return 1.
                    lngReturn = 1;
                    #region 写日志
                    
                    // The log is written here; entries added to dicR after this line are not
                    // passed to Loger again in this method.
                    HelperTools.Loger(dicR);
                    #endregion
                    #region 定位出参DataSet
                    // Positions the handle on the FYJSXMMX row set; GetRowSize and the field reads
                    // below then work on that set.
                    LocateDataSet(p, "FYJSXMMX");//查寻是否返回数据集
                    int lngRowCount = GetRowSize(p);
                    dicR.Add("2052回参 数据集=", lngRowCount.ToString());
                    // With no rows the handle is destroyed and 1 is returned at once. listCharge
                    // is not assigned on this path, and the MSG check further down is skipped.
                    if (lngRowCount <= 0)
                    {
                        DestroyInstance(p);
                        return 1;
                    }
                    #endregion

                    #region DataSet集节点循环获取
                    outCharge.listCharge = new List<clsGALRIRAZjs_VO>();
                    clsGALRIRAZjs_VO vo = null;
                    // Fields are read from the current row and NextRow then advances, so three
                    // rows give three VOs in list order, in the order the interface returns them.
                    for (int i = 0; i < lngRowCount; i++)
                    {
                        vo = new clsGALRIRAZjs_VO();
                        sb = new StringBuilder(1024);
                        GetFieldValue(p, "JSXM", sb, 1024);
                        vo.JSXM = sb.ToString().Trim();
                        // The indexer overwrites the key on each row instead of adding, so
                        // repeated rows do not throw a duplicate-key exception.
                        dicR["2044回参 数据集JSXM="] = sb.ToString();//dataSet
                        GetFieldValue(p, "FYXJ", sb, 1024);
                        vo.FYXJ = sb.ToString().Trim();
                        dicR["2044回参 数据集FYXJ="] = sb.ToString();

                        GetFieldValue(p, "YBFY", sb, 1024);
                        vo.YBFY = sb.ToString().Trim();

                        GetFieldValue(p, "ZFJE", sb, 1024);
                        vo.ZFJE = sb.ToString().Trim();

                        outCharge.listCharge.Add(vo);
                        NextRow(p);
                    }
                    #endregion

                    // The status buffer is reused to read MSG after a successful call; a message
                    // box is shown only when the text is non-empty.
                    GetParam(p, "MSG", builder, 1024);
                    if (!string.IsNullOrEmpty(builder.ToString()))
                    {
                        MessageBoxEx.Show("[ 2052 ] 返回信息:" + builder.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    #region 写日志

                    // On a failed status the out VO keeps only what was set at the start, and the
                    // error text from MSG is shown before returning -1.
                    lngReturn = -1;
                    GetParam(p, "MSG", builder, 1024);
                    MessageBoxEx.Show("[ 2052 ] 错误信息:" + builder.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    #endregion
                }

            }
            // Reached whether or not the handle check passed; the success path with no result rows
            // never gets here because it already destroyed the handle and returned.
            DestroyInstance(p);

            return lngReturn;
        }

        /// <summary>
        /// 2029（门诊病种信息录入采集(即时结算")
        /// </summary>
        /// <param name="strCBH">个人顺序号</param>
        /// <param name="strRQ">就诊日期</param>
        /// <param name="strJZDD">就诊地点</param>
        /// <param name="dtInfo">出参</param>
        /// <returns>1:成功 -1:失败</returns>
        public static long m_lngFun2029(string strCBH, string strRQ, string strJZDD, out DataTable dtInfo)
        {
            // Stays -1 unless the status is "1", so a non-positive handle or a failed call returns
            // failure.
            long lngReturn = -1;
            // On failure the out table stays empty, with no columns and no rows, so callers must
            // check the return value before reading Rows[0].
            dtInfo = new DataTable();

            #region 入参节点设置 2029
            // Same handle lifetime as the other functions: set parameters, run, read, then
            // DestroyInstance on every path.
            IntPtr p = CreateInstace();
            if (p.ToInt32() > 0)
            {
                SetParam(p, "FN", "2029");
                SetParam(p, "GRSXH", strCBH);
                SetParam(p, "JZRQ", strRQ);
                SetParam(p, "JZDD", strJZDD);
                #endregion
                RunInstance(p);
                StringBuilder builder = new StringBuilder(1024);
                GetParam(p, "FHZ", builder, 1024);
                
                // Only the exact status "1" fills the table; any other text shows MSG instead.
                if (builder.ToString() == "1")
                {
                    lngReturn = 1;
                    // The success result is a one-row, one-column table. The row is added with a
                    // placeholder value that MLLB overwrites on the next lines.
                    dtInfo.Columns.Add("目录类别");
                    dtInfo.Rows.Add(new object[] { 0 });
                    // The same buffer that held the status is reused for MLLB.
                    GetParam(p,"MLLB", builder, 1024);
                    dtInfo.Rows[0]["目录类别"] = builder.ToString();

                    // The code is mapped to a display label. "1" gives the first catalog name, "2"
                    // the second, and any other value, including an empty one, falls through to
                    // the last label.
                    if (dtInfo.Rows[0]["目录类别"].ToString() == "1")
                    {
                        dtInfo.Rows[0]["目录类别"] = "综合医疗药品目录";
                    }
                    else if (dtInfo.Rows[0]["目录类别"].ToString() == "2")
                    {
                        dtInfo.Rows[0]["目录类别"] = "城乡居民门诊药品目录";
                    }
                    else
                    {
                        dtInfo.Rows[0]["目录类别"] = "离休";
                    }
                    


                }
                else
                {
                 
                    // The failure path reads MSG into the same buffer and shows it with the
                    // standard MessageBox rather than MessageBoxEx.
                    GetParam(p, "MSG", builder, 1024);
                    
                    MessageBox.Show("错误信息:" + builder.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Destroys the handle on success, on failure and when the handle check failed.
            DestroyInstance(p);

            return lngReturn;
        }

        /// <summary>
        /// 2201(提交结算“")
        /// </summary>
        /// <param name="strLB">提交类别</param>
        /// <param name="strRQ">提交截止日期</param>
        /// <param name="strJJYWH">出参</param>
        /// <returns>1:成功 -1:失败</returns>
        public static long m_lngFun2201(string strLB, string strRQ, out string strJJYWH)
        {
            // Stays -1 unless the status is "1".
            long lngReturn = -1;
            // Empty unless the call succeeds, so callers must check the return value rather than
            // test the string alone.
            strJJYWH = string.Empty;

            #region 入参节点设置 2201
            IntPtr p = CreateInstace();
            if (p.ToInt32() > 0)
            {
                // Only the submission category and the cutoff date are sent alongside the function
                // number.
                SetParam(p, "FN", "2201");
                SetParam(p, "TJLB", strLB);
                SetParam(p, "TJJZRQ", strRQ);
                #endregion
                RunInstance(p);
                StringBuilder builder = new StringBuilder(1024);
                GetParam(p, "FHZ", builder, 1024);
                
                // On the exact status "1" the method returns the business number the interface
                // assigned; any other status shows MSG and leaves strJJYWH empty.
                if (builder.ToString() == "1")
                {

                    lngReturn = 1;
                    // The business number is returned untrimmed, unlike the outputs of the
                    // settlement function.
                    GetParam(p, "JJYWH", builder, 1024);
                    strJJYWH = builder.ToString();
                }
                else
                {
                    GetParam(p, "MSG", builder, 1024);
                    MessageBox.Show("错误信息:" + builder.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // The handle is released whether the call succeeded, failed, or was never run.
            DestroyInstance(p);

            return lngReturn;
        }

        /// <summary>
        /// 2204(删除结算“")
        /// </summary>
        /// <param name="strJJYWH">结算业务号</param>
        /// <returns>1:成功 -1:失败</returns>
        public static long m_lngFun2204(string strJJYWH)
        {
            // Stays -1 unless the status is "1"; the method returns no other data.
            long lngReturn = -1;

            #region 入参节点设置 2204
            IntPtr p = CreateInstace();
            if (p.ToInt32() > 0)
            {
                SetParam(p, "FN", "2204");
                // Takes a business number such as the one the submission function returns through
                // its out argument.
                SetParam(p, "JJYWH", strJJYWH);
                #endregion
                RunInstance(p);
                StringBuilder builder = new StringBuilder(1024);
                GetParam(p, "FHZ", builder, 1024);
                
                // Success is the exact status "1"; any other status shows MSG in a modal box and
                // returns -1.
                if (builder.ToString() == "1")
                {

                    lngReturn = 1;
                }
                else
                {
                    GetParam(p, "MSG", builder, 1024);
                    MessageBox.Show("错误信息:" + builder.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Destroys the handle on every path before returning.
            DestroyInstance(p);

            return lngReturn;
        }
    }
}
