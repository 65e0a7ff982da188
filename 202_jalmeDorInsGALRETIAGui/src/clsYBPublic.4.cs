/*
 * Wraps insurance settlement functions that run through a native call instance, each picked by a
 * function number written to the FN parameter. Every method follows the same order: it creates an
 * instance and does nothing more unless the handle is positive, then sets named inputs, calls
 * RunInstance and reads FHZ, where only "1" means success. On success some methods read scalar
 * outputs and walk a named result data set row by row into value objects or a DataTable, and one
 * method also builds an input data set before running. On failure the MSG text is shown in a
 * message box. Results come back as 1 or -1, with out parameters filled along the way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {

        /// <summary>
        /// 182007 门（急）诊住院发票对结算【不包含费用明细】
        /// </summary>
        /// <param name="objDgzyjsVo"></param>
        /// <param name="objDgextraVo"></param>
        /// <param name="objDgzyjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun182007(clsDGZyjs_VO objDgzyjsVo, clsDGExtra_VO objDgextraVo, out clsDGZyjsfh_VO objDgzyjsfhVo)
        {
            // Starts at -1, so any path that misses the success branch returns failure: a handle
            // that is not positive, or an FHZ other than "1".
            long lngRes = -1;
            // The out object is assigned before the handle check, so the caller never gets null
            // back, even when the instance cannot be created.
            objDgzyjsfhVo = new clsDGZyjsfh_VO();
            IntPtr intpInstance = CreateInstace();
            // A handle that is not positive skips every parameter and the run, and falls straight
            // through to DestroyInstance with -1.
            if (intpInstance.ToInt32() > 0)
            {
                // FN picks the function. All SetParam calls here come before RunInstance, and the
                // outputs are read only after it.
                SetParam(intpInstance, "FN", "182007");
                SetParam(intpInstance, "JZJLH", objDgzyjsVo.JZJLH);
                SetParam(intpInstance, "SDYWH", objDgzyjsVo.SDYWH);
                // JSBZ is always sent as "2" and SYLB below as "1". Neither comes from the value
                // objects, so callers cannot change them.
                SetParam(intpInstance, "JSBZ", "2");
                SetParam(intpInstance, "YYBH", objDgextraVo.YYBH);// 本地系统中机构编号(需与医保申报局登记一致)
                SetParam(intpInstance, "JBR", objDgzyjsVo.JBR);
                // The institution number and area code come from objDgextraVo. The record number,
                // business number and operator come from objDgzyjsVo.
                SetParam(intpInstance, "XTJGDM", objDgextraVo.CBDTCQBM);// 承办地统筹区代码
                SetParam(intpInstance, "SYLB", "1");//失业类别
                RunInstance(intpInstance);
                // One buffer with capacity 1024 is read into for FHZ and then reused for every
                // scalar output below. Each value is converted right after its own GetParam call,
                // before the next read into the same buffer.
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                // Only the exact, untrimmed string "1" counts as success. Any other FHZ, including
                // an empty one, goes to the MSG branch.
                if (sbFHZ.ToString() == "1")
                {
                    // A fresh object replaces the one made at entry, so the returned object holds
                    // only what is read from this response.
                    objDgzyjsfhVo = new clsDGZyjsfh_VO();
                    // Seven totals are fetched by name and passed through HelperTools.toNDecimal
                    // in a fixed order: SYBCYLFY, SYJJZF, SYJJBLZF, SYZFFY, SYGRBLZF, ZYYLJG and
                    // ZYCSYDE.
                    GetParam(intpInstance, "SYBCYLFY", sbFHZ, 1024);
                    objDgzyjsfhVo.SYBCYLFY = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "SYJJZF ", sbFHZ, 1024);
                    objDgzyjsfhVo.SYJJZF = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "SYJJBLZF ", sbFHZ, 1024);
                    objDgzyjsfhVo.SYJJBLZF = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "SYZFFY ", sbFHZ, 1024);
                    objDgzyjsfhVo.SYZFFY = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "SYGRBLZF", sbFHZ, 1024);
                    objDgzyjsfhVo.SYGRBLZF = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "ZYYLJG ", sbFHZ, 1024);
                    objDgzyjsfhVo.ZYYLJG = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "ZYCSYDE ", sbFHZ, 1024);
                    objDgzyjsfhVo.ZYCSYDE = HelperTools.toNDecimal(sbFHZ);

                    //指向住院结算返回明细数据集返回数据集
                    LocateDataSet(intpInstance, "DS_OUT1_182007");
                    int intRowSize = GetRowSize(intpInstance);
                    // No rows still counts as success here. The instance is released and 1 is
                    // returned with the seven totals filled, and this method never assigns
                    // listXMDetail.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(intpInstance);
                        return 1;
                    }
                    // The detail list is created only once at least one row is known to exist.
                    objDgzyjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo objXMDetailVo = null;
                    // Each pass reads the current row's fields and then calls NextRow, so the
                    // reads must stay before NextRow. For intRowSize 3, three items are added in
                    // data set order.
                    for (int i = 0; i < intRowSize; i++)
                    {
                        objXMDetailVo = new clsXMDetailVo();
                        try
                        {
                            // A new 1024 buffer is made for each row. JSXM is stored trimmed, and
                            // FYXJ is converted to decimal from the same buffer after the second
                            // read.
                            StringBuilder value1 = new StringBuilder(1024);
                            GetFieldValue(intpInstance, "JSXM", value1, 1024);
                            objXMDetailVo.JSXM = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "FYXJ", value1, 1024);
                            objXMDetailVo.FYXJ = HelperTools.toNDecimal(value1);
                            objDgzyjsfhVo.listXMDetail.Add(objXMDetailVo);
                            NextRow(intpInstance);
                        }
                        catch (Exception ex)
                        {
                            // A read error shows the message with the exception attached and
                            // returns -1 at once. Rows added before it stay in listXMDetail.
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    // Reached only after every row was read without an exception.
                    lngRes = 1;
                    lngRes = 1;
                }
                else
                {
                    // On failure the same buffer takes the MSG error text, which is shown to the
                    // user, and lngRes stays -1.
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // Reached after the success branch, after the FHZ failure branch, and when the handle
            // was not positive.
            DestroyInstance(intpInstance);
            return lngRes;
        }

        /// <summary>
        /// 182008 门（急）诊住院发票重打
        /// </summary>
        /// <param name="objDgzyjsVo"></param>
        /// <param name="objDgextraVo"></param>
        /// <param name="objDgzyjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun182008(clsDGZyjs_VO objDgzyjsVo, clsDGExtra_VO objDgextraVo, out clsDGZyjsfh_VO objDgzyjsfhVo)
        {
            // Same call shape and return rules as m_lngFun182007, including 1 for an empty detail
            // set, but it reads the LX totals instead of the SY ones.
            long lngRes = -1;
            objDgzyjsfhVo = new clsDGZyjsfh_VO();
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                // Sends the same inputs as 182007 except SYLB, which is not set here.
                SetParam(intpInstance, "FN", "182008");
                SetParam(intpInstance, "JZJLH", objDgzyjsVo.JZJLH);
                SetParam(intpInstance, "SDYWH", objDgzyjsVo.SDYWH);
                SetParam(intpInstance, "JSBZ", "2");
                SetParam(intpInstance, "YYBH", objDgextraVo.YYBH);// 本地系统中机构编号(需与医保申报局登记一致)
                SetParam(intpInstance, "JBR", objDgzyjsVo.JBR);
                // This method reads CBDTCQBM from objDgzyjsVo, while m_lngFun182007 reads it from
                // objDgextraVo. Callers must fill the field on the object each method reads.
                SetParam(intpInstance, "XTJGDM", objDgzyjsVo.CBDTCQBM);// 承办地统筹区代码
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString() == "1")
                {
                    objDgzyjsfhVo = new clsDGZyjsfh_VO();
                    // Five totals are read through the shared buffer and converted to decimal:
                    // LXFYZE, LXYLFY, LXTCZF, LXGRBLZF and LXZFFY.
                    GetParam(intpInstance, "LXFYZE", sbFHZ, 1024);
                    objDgzyjsfhVo.LXFYZE = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "LXYLFY", sbFHZ, 1024);
                    objDgzyjsfhVo.LXYLFY = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "LXTCZF", sbFHZ, 1024);
                    objDgzyjsfhVo.LXTCZF = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "LXGRBLZF", sbFHZ, 1024);
                    objDgzyjsfhVo.LXGRBLZF = HelperTools.toNDecimal(sbFHZ);
                    GetParam(intpInstance, "LXZFFY", sbFHZ, 1024);
                    objDgzyjsfhVo.LXZFFY = HelperTools.toNDecimal(sbFHZ);

                    //指向结算返回明细数据集返回数据集
                    LocateDataSet(intpInstance, "DS_OUT1_182008");
                    int intRowSize = GetRowSize(intpInstance);
                    // Zero rows releases the instance and returns 1. The five totals are kept, and
                    // no detail list is assigned.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(intpInstance);
                        return 1;
                    }
                    objDgzyjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo objXMDetailVo = null;
                    // Each pass reads one row and then advances with NextRow. Three rows give
                    // three list items, in data set order.
                    for (int i = 0; i < intRowSize; i++)
                    {
                        objXMDetailVo = new clsXMDetailVo();
                        try
                        {
                            StringBuilder value1 = new StringBuilder(1024);
                            GetFieldValue(intpInstance, "JSXM", value1, 1024);
                            objXMDetailVo.JSXM = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "FYXJ", value1, 1024);
                            objXMDetailVo.FYXJ = HelperTools.toNDecimal(value1);
                            objDgzyjsfhVo.listXMDetail.Add(objXMDetailVo);
                            NextRow(intpInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any exception on a row ends the call with -1 right away.
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    lngRes = 1;
                    lngRes = 1;
                }
                else
                {
                    // Reuses sbFHZ for the MSG text. The result stays -1.
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        /// <summary>
        /// 出院诊断上传
        /// </summary>
        /// <param name="objDgzycydjVo"></param>
        /// <param name="strJSSXH">返回信息</param>
        public static long m_lngFun2046(clsGALRIRAZydj_VO objDgzycydjVo, out string strJSSXH)
        {
            // Returns 1 only when FHZ is "1". In that case strJSSXH holds the SNZZDJH output, and
            // otherwise it stays the empty string set below.
            long lngRes = -1;
            strJSSXH = string.Empty;
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "2046");
                SetParam(intpInstance, "JZJLH", objDgzycydjVo.JZJLH);
                // The same CYRQ value is also sent as TZCYSJ further down, so both parameters
                // carry one date.
                SetParam(intpInstance, "CYRQ", objDgzycydjVo.CYRQ); //出院日期
                SetParam(intpInstance, "CYZD", objDgzycydjVo.CYZD); //出院诊断
                SetParam(intpInstance, "CYZDGJDM", objDgzycydjVo.CYZDGJDM);
                #region 出院诊断过度期
                // CYZD1 is split on commas to fill the three extra diagnosis slots CYZD2 to CYZD4.
                // CYZD1 must not be null, since calling Split on null throws before RunInstance.
                string[] sArrary = objDgzycydjVo.CYZD1.Split(new char[] { ',' });
                int intLength = sArrary.Length;
                // Three or more parts fill CYZD2 to CYZD4 from the first three, and any further
                // parts are dropped. For "a,b,c,d" the slots get a, b and c.
                if (intLength >= 3)
                {
                    SetParam(intpInstance, "CYZD2", sArrary[0]);
                    SetParam(intpInstance, "CYZD3", sArrary[1]);
                    SetParam(intpInstance, "CYZD4", sArrary[2]);
                }
                else if (intLength == 2)
                {
                    SetParam(intpInstance, "CYZD2", sArrary[0]);
                    SetParam(intpInstance, "CYZD3", sArrary[1]);
                    SetParam(intpInstance, "CYZD4", "");
                }
                else if (intLength == 1)
                {
                    SetParam(intpInstance, "CYZD2", sArrary[0]);
                    SetParam(intpInstance, "CYZD3", "");
                    SetParam(intpInstance, "CYZD4", "");
                }
                else
                {
                    SetParam(intpInstance, "CYZD2", sArrary[0]);
                    SetParam(intpInstance, "CYZD3", sArrary[1]);
                    SetParam(intpInstance, "CYZD4", "");
                }
                #endregion

                // RYZS, SSMC, SYLB and ZSZH are always sent as empty strings. The remaining inputs
                // come from objDgzycydjVo.
                SetParam(intpInstance, "RYZS", "");	//入院主诉
                SetParam(intpInstance, "CYQK", objDgzycydjVo.CYQK);	//出院情况
                SetParam(intpInstance, "RYQK", objDgzycydjVo.RYQK);	//入院情况
                SetParam(intpInstance, "SSMC", "");	 //手术名称
                SetParam(intpInstance, "TZCYSJ", objDgzycydjVo.CYRQ);	//特珍出院时间
                SetParam(intpInstance, "ZWYY", objDgzycydjVo.ZWYY);	//中医缺证
                SetParam(intpInstance, "JSFFBZ", objDgzycydjVo.JSFFBZ);	//结算方式
                SetParam(intpInstance, "SYLB", "");	//失业类别
                SetParam(intpInstance, "ZSZH", "");	//准生证号
                SetParam(intpInstance, "SFZY", objDgzycydjVo.SFZY);	//是否转院
                SetParam(intpInstance, "ZYLX", objDgzycydjVo.ZYLX);	//转院类型
                SetParam(intpInstance, "ZYYY", objDgzycydjVo.ZYYY);	//转院原因
                // Logs a name-to-value dictionary through HelperTools.Loger before the run. The
                // collection initializer calls Add, which throws on a duplicate key, so the keys
                // must stay unique. The logged keys are the ones listed here, not every parameter
                // that was set.
                HelperTools.Loger(new Dictionary<string, string>()
                {
                    {"FN",  "2046"},
                    {"JZJLH" ,  objDgzycydjVo.JZJLH},
                    {"CYRQ" ,  objDgzycydjVo.CYRQ},
                    {"CYZD" ,  objDgzycydjVo.CYZD},
                    {"CYZDGJDM" ,  objDgzycydjVo.CYZDGJDM},
                    {"CYRQ2" ,  ""},
                    {"CYRQ3" ,  ""},
                    {"CYRQ4" ,  ""},
                    {"CYQK" ,  objDgzycydjVo.CYQK},
                    {"RYQK" ,  objDgzycydjVo.RYQK},
                    {"ZWYY" , objDgzycydjVo.ZWYY},
                    {"JSFFBZ" ,  objDgzycydjVo.JSFFBZ},
                    {"SFZY" ,  objDgzycydjVo.SFZY},
                    {"ZYLX" ,  objDgzycydjVo.ZYLX},
                    {"ZYYY" ,  objDgzycydjVo.ZYYY},
                });
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                // Equals("1") is the same exact, untrimmed comparison used with == elsewhere.
                if (sbFHZ.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // A separate buffer is used for SNZZDJH, which becomes strJSSXH, so sbFHZ
                    // keeps the FHZ text.
                    StringBuilder sbSNZZDJH = new StringBuilder(1024);
                    GetParam(intpInstance, "SNZZDJH", sbSNZZDJH, 1024);
                    strJSSXH = sbSNZZDJH.ToString();
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    // The error text is prefixed with the function number 2046, so the user can
                    // tell which call failed.
                    MessageBox.Show("[ 2046 ] 错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        //单病种出院诊断上传
        public static long m_lngFun2010(string JZJLH)
        {
            // Sends only the visit record number. Success is FHZ "1", and no outputs are read
            // back.
            long lngRes = -1;
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "2010");
                SetParam(intpInstance, "JZJLH", JZJLH); 


                // Logs FN and JZJLH through HelperTools.Loger before the run, in the same form as
                // m_lngFun2046.
                HelperTools.Loger(new Dictionary<string, string>()
                {
                    {"FN",  "2010"},
                    {"JZJLH" ,  JZJLH},
    
                });
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString().Equals("1"))
                {
                    lngRes = 1;
                    
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    // The failure text is prefixed with the function number 2010.
                    MessageBox.Show("[ 2010 ] 错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }


        //按照住院号查出住院费用明细
        public static long m_lngFun4008(string strJSYWH, string strJYDJH, out DataTable dt)
        {
            // Fills dt with one row per row of the CBBRMZJSXXCX data set. Returns 1 on success,
            // and -1 when FHZ is not "1" or the set is empty.
            long lngRes = -1;
            // dt is created before the handle check, so on any failure the caller gets an empty
            // table with no columns.
            dt = new DataTable();
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "4008");
                // The second argument strJYDJH is sent as JZJLH and the first, strJSYWH, as JSYWH.
                // Callers must pass them in that order.
                SetParam(intpInstance, "JZJLH", strJYDJH);
                SetParam(intpInstance, "JSYWH", strJSYWH);
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString() == "1")
                {
                    LocateDataSet(intpInstance, "CBBRMZJSXXCX");
                    int intRowSize = GetRowSize(intpInstance);
                    // Unlike 182007 and 182008, zero rows counts as failure here. The instance is
                    // released and -1 returned, and dt still has no columns.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(intpInstance);
                        return -1;
                    }
                    // One buffer is reused for every field of every row. Each value is trimmed
                    // into the row right after its own read.
                    StringBuilder value1 = new StringBuilder(1024);
                    // Adding a column by name alone makes it a string column, so the amounts stay
                    // as text. The ten columns map in order to YLFYZE, GRZFJE, GRZHZFJE, TCZFJE,
                    // GWYTCZF, ZFEIJE, BCYLTCZF, DBYLTCZF, MZDBTCZF and MZYFTCZF.
                    dt.Columns.Add("医疗费用总额");
                    dt.Columns.Add("个人自付金额");
                    dt.Columns.Add("个人帐户支付金额");
                    dt.Columns.Add("统筹基金支付");
                    dt.Columns.Add("公务员补助支付");
                    dt.Columns.Add("个人自费");
                    dt.Columns.Add("补充统筹支付");
                    dt.Columns.Add("大病统筹支付");
                    dt.Columns.Add("民政双低统筹支付");
                    dt.Columns.Add("民政优抚统筹支付");
                    for (int i = 0; i < intRowSize; i++)
                    {
                        // NewRow gives a row with dt's schema that is not yet in the table. It is
                        // added only after all ten reads and NextRow finish without an exception.
                        DataRow row = dt.NewRow();
                        try
                        {
                            GetFieldValue(intpInstance, "YLFYZE", value1, 1024);
                            row["医疗费用总额"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "GRZFJE", value1, 1024);
                            row["个人自付金额"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "GRZHZFJE", value1, 1024);
                            row["个人帐户支付金额"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "TCZFJE", value1, 1024);
                            row["统筹基金支付"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "GWYTCZF", value1, 1024);
                            row["公务员补助支付"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "ZFEIJE", value1, 1024);
                            row["个人自费"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "BCYLTCZF", value1, 1024);
                            row["补充统筹支付"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "DBYLTCZF", value1, 1024);
                            row["大病统筹支付"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "MZDBTCZF", value1, 1024);
                            row["民政双低统筹支付"] = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "MZYFTCZF", value1, 1024);
                            row["民政优抚统筹支付"] = value1.ToString().Trim();
                            NextRow(intpInstance);
                            dt.Rows.Add(row);
                        }
                        catch (Exception ex)
                        {
                            // A row that fails to read is shown to the user and not added, and the
                            // loop moves on to the next pass.
                            MessageBox.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                    lngRes = 1;
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        //仅进行 住院退费
        public static long m_lngFun2035(string strJZDJH, string strJSYWH, string strJBR)
        {
            // Refund call with three plain string inputs. Returns 1 when FHZ is "1", and otherwise
            // shows MSG and returns -1.
            long lngRes = -1;
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "2035");
                // strJZDJH goes out under the JZJLH name, and strJSYWH and strJBR under JSYWH and
                // JBR.
                SetParam(intpInstance, "JZJLH", strJZDJH);
                SetParam(intpInstance, "JSYWH", strJSYWH);
                SetParam(intpInstance, "JBR", strJBR);

                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    lngRes = -1;
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        #region 医保对照模式
        /// <summary>
        /// 结算初始化
        /// </summary>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public static long m_lngFunSP3010(clsDGExtra_VO objDgextraVo)
        {
            // Sends the SP3_3010 initialization built from objDgextraVo and reports only success
            // or failure. No output parameters are read.
            long lngRes = -1;
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "SP3_3010");// 医药对应模式系统初始化功能号
                SetParam(intpInstance, "YYBH", objDgextraVo.YYBH);//本地系统（医药对应模式系统）的机构编号（需与医保申报局登记一致）
                SetParam(intpInstance, "FPHM", objDgextraVo.FPHM);//发票号码
                SetParam(intpInstance, "SDYWH", objDgextraVo.SDYWH);//申请ID（申报业务号）
                // ZDZMHM and CBDTCQBM are always sent as empty strings here, so no values from
                // objDgextraVo reach them.
                SetParam(intpInstance, "ZDZMHM", "");//最大ID
                SetParam(intpInstance, "CBDTCQBM", "");//承办地统筹区编码
                SetParam(intpInstance, "JBR", objDgextraVo.JBR);//经办人
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        /// <summary>
        /// 住院记帐处方项目查询
        /// </summary>
        /// <param name="objDGExVO"></param>
        /// <param name="objListDGZyxm"></param>
        /// <param name="strValue"></param>
        public static long m_lngFunSP3011(clsDGExtra_VO objDGExVO, out List<clsDGZyxmcs_VO> objListDGZyxm, out StringBuilder strValue)
        {
            // Both out parameters are set first: an empty list, and strValue as null. strValue
            // stays null only when the handle is not positive.
            objListDGZyxm = new List<clsDGZyxmcs_VO>();
            strValue = null;
            long lngRes = -1;
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "SP3_3011");
                SetParam(intpInstance, "YYBH", objDGExVO.YYBH);// 参保机构编号
                SetParam(intpInstance, "JZJLH", objDGExVO.JZJLH);//就诊记录号
                // Start and end times are sent as 14 digits, year through seconds, with no
                // separators. Both must keep that layout.
                SetParam(intpInstance, "JZQSSJ", objDGExVO.StarTime.ToString("yyyyMMddHHmmss"));//就诊起始时间
                SetParam(intpInstance, "JZZZSJ", objDGExVO.EndTime.ToString("yyyyMMddHHmmss"));//就诊终止时间
                SetParam(intpInstance, "JBR", objDGExVO.JBR);//经办人
                RunInstance(intpInstance);
                // strValue first receives FHZ, so FHZ decides the branch below.
                strValue = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", strValue, 1024);
                if (strValue.ToString() == "1")
                {
                    // On success strValue is replaced with an empty buffer, so a successful caller
                    // sees empty text. On failure it ends up holding the MSG text.
                    strValue = new StringBuilder(1024);
                    LocateDataSet(intpInstance, "ZYCFXMCXFH");//指向记账处方项目查询返回数据集
                    int intRowSize = GetRowSize(intpInstance);
                    StringBuilder sbRowValue = new StringBuilder(1024);
                    clsDGZyxmcs_VO objDGZyxmcsVo = null;
                    // An empty ZYCFXMCXFH set is not an error here: the list stays empty and 1 is
                    // returned.
                    if (intRowSize > 0)
                    {
                        for (int i = 0; i < intRowSize; i++)
                        {
                            objDGZyxmcsVo = new clsDGZyxmcs_VO();
                            try
                            {
                                // sbRowValue is one buffer for all fields of all rows. Text fields
                                // are stored untrimmed. JG, MCYL, JE, ZFEIBL, ZFEIJE and GWYBZBL
                                // go through clsCommon.ConvertObjToDecimal.
                                GetFieldValue(intpInstance, "JZSJ", sbRowValue, 1024);
                                objDGZyxmcsVo.JZSJ = sbRowValue.ToString();// 就诊时间
                                GetFieldValue(intpInstance, "FYRQ", sbRowValue, 1024);
                                objDGZyxmcsVo.FYRQ = sbRowValue.ToString();//费用日期
                                GetFieldValue(intpInstance, "ZYH", sbRowValue, 1024);
                                objDGZyxmcsVo.ZYH = sbRowValue.ToString();//住院号
                                GetFieldValue(intpInstance, "XMXH", sbRowValue, 1024);
                                objDGZyxmcsVo.XMXH = sbRowValue.ToString();//项目序号
                                GetFieldValue(intpInstance, "YYXMBM", sbRowValue, 1024);
                                objDGZyxmcsVo.YYXMBM = sbRowValue.ToString();//本地系统项目编码
                                GetFieldValue(intpInstance, "XMMC", sbRowValue, 1024);
                                objDGZyxmcsVo.XMMC = sbRowValue.ToString();//项目名称
                                GetFieldValue(intpInstance, "FLDM", sbRowValue, 1024);
                                objDGZyxmcsVo.FLDM = sbRowValue.ToString();//项目类别代码
                                GetFieldValue(intpInstance, "YBXMBM", sbRowValue, 1024);
                                objDGZyxmcsVo.YBXMBM = sbRowValue.ToString();//医保项目编码
                                GetFieldValue(intpInstance, "CFXMWYH", sbRowValue, 1024);
                                objDGZyxmcsVo.CFXMWYH = sbRowValue.ToString();//处方项目唯一号
                                GetFieldValue(intpInstance, "JG", sbRowValue, 1024);
                                objDGZyxmcsVo.JG = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//价格
                                GetFieldValue(intpInstance, "MCYL", sbRowValue, 1024);
                                objDGZyxmcsVo.MCYL = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//每次用量
                                GetFieldValue(intpInstance, "JE", sbRowValue, 1024);
                                objDGZyxmcsVo.JE = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//金额
                                GetFieldValue(intpInstance, "XZSYBZ", sbRowValue, 1024);
                                objDGZyxmcsVo.XZSYBZ = sbRowValue.ToString();//限制使用标志
                                GetFieldValue(intpInstance, "FHXZBZ", sbRowValue, 1024);
                                objDGZyxmcsVo.FHXZBZ = sbRowValue.ToString();//符合限制标志
                                GetFieldValue(intpInstance, "DYBZ", sbRowValue, 1024);
                                objDGZyxmcsVo.DYBZ = sbRowValue.ToString();//单一标志
                                GetFieldValue(intpInstance, "ZFEIBL", sbRowValue, 1024);
                                objDGZyxmcsVo.ZFEIBL = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//自费比例
                                GetFieldValue(intpInstance, "ZFEIJE", sbRowValue, 1024);
                                objDGZyxmcsVo.ZFEIJE = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//自费金额
                                GetFieldValue(intpInstance, "GWYBZBL", sbRowValue, 1024);
                                objDGZyxmcsVo.GWYBZBL = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(sbRowValue.ToString());//公务员补助比例
                                // The item is added and the cursor advanced only after all
                                // eighteen fields are read, so the list order matches the data
                                // set.
                                objListDGZyxm.Add(objDGZyxmcsVo);
                                NextRow(intpInstance);
                            }
                            catch (Exception ex)
                            {
                                // A row that throws while being read is reported and left out, and
                                // the loop continues with the next pass.
                                MessageBox.Show("住院记帐处方项目查询赋值VO出错：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                lngRes = -1;
                            }
                        }
                    }
                    lngRes = 1;
                }
                else
                {
                    GetParam(intpInstance, "MSG", strValue, 1024);
                    MessageBox.Show("错误信息:" + strValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    // The MSG text stays in strValue, which the caller gets back through the out
                    // parameter.
                    lngRes = -1;
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        /// <summary>
        /// 已结算处方（住院）确认
        /// </summary>
        /// <param name="lstDGZyxm"></param>
        /// <param name="objDGExVO"></param>
        /// <returns></returns>
        public static long m_lngFunSP3012(List<clsDGZyxmcs_VO> lstDGZyxm, clsDGExtra_VO objDGExVO)
        {
            // Confirms settled prescription items. It sends their CFXMWYH values as an input data
            // set together with the visit parameters, and reads back only FHZ and, on failure,
            // MSG.
            long lngRes = -1;
            IntPtr intpInstance = CreateInstace();
            // clsLogText writes one line for each CFXMWYH value sent.
            clsLogText objLogTest = new clsLogText();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "SP3_3012");
                SetParam(intpInstance, "YYBH", objDGExVO.YYBH);// 参保机构编号
                SetParam(intpInstance, "JZJLH", objDGExVO.JZJLH);//就诊记录号
                SetParam(intpInstance, "ZYH", objDGExVO.ZYH);//住院号
                SetParam(intpInstance, "SCFS", "2");//赠送方式1:门诊生成2:住院生成
                SetParam(intpInstance, "CBDTCQBM", objDGExVO.CBDTCQBM);//承办地统筹区编码
                SetParam(intpInstance, "JBR", objDGExVO.JBR);//经办人
                // The input data set is built after the scalar parameters and before RunInstance.
                // It is opened by InsertDataSet and closed by EndDataSet, and each row goes
                // through InsertRow, SetField and EndRow in that order.
                InsertDataSet(intpInstance);
                // lstDGZyxm must not be null, since Count is read. With an empty list no rows are
                // inserted, but InsertDataSet and EndDataSet are still called.
                for (int i = 0; i < lstDGZyxm.Count; i++)
                {
                    InsertRow(intpInstance);
                    // CFXMWYH goes through ToString and is trimmed, so a null CFXMWYH on any item
                    // throws here.
                    SetField(intpInstance, "CFXMWYH", lstDGZyxm[i].CFXMWYH.ToString().Trim());
                    // Rows are numbered from 1: for three items EndRow receives 1, 2 and 3.
                    EndRow(intpInstance, i + 1);
                    objLogTest.LogError("lstDGZyxm[i].CFXMWYH: " + lstDGZyxm[i].CFXMWYH.ToString().Trim() + "\n");
                }
                // The data set is closed with the field name CFXMWYH as its second argument.
                EndDataSet(intpInstance, "CFXMWYH");
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                // FHZ is trimmed before the comparison here, so "1" with surrounding whitespace
                // still counts as success.
                if (sbFHZ.ToString().Trim() == "1")
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(intpInstance);
            return lngRes;
        }

        #endregion



        //查询对账
        public static long m_lngFunSP1208(clsDGYBDscx_VO objDgybdscxVo, out clsDGYBDscxfh_VO objDgybdscxfhVo, out List<clsDGYBDscxYYDSXX_VO> lstDgybdscxYYDSXXVo)
        {
            // Reconciliation query. It reads eight summary totals and then every YYDSXX row into
            // lstDgybdscxYYDSXXVo. Both out values are created before the handle check, so neither
            // is null on return.
            long lngRes = -1;
            objDgybdscxfhVo = new clsDGYBDscxfh_VO();
            lstDgybdscxYYDSXXVo = new List<clsDGYBDscxYYDSXX_VO>();
            IntPtr intpInstance = CreateInstace();
            if (intpInstance.ToInt32() > 0)
            {
                SetParam(intpInstance, "FN", "SP3_1208");//医药对照功能调用号为SP3，修正1provider的原有功能调用号
                SetParam(intpInstance, "YYBH", objDgybdscxVo.YYBH);//医药对照的本地医院编码
                SetParam(intpInstance, "SFYBH", objDgybdscxVo.SFYBH);//申请ID（申报业务号）
                SetParam(intpInstance, "YWLB", objDgybdscxVo.YWLB);//业务类别
                SetParam(intpInstance, "KSRQ", objDgybdscxVo.KSRQ);//查询开始日期
                SetParam(intpInstance, "ZZRQ", objDgybdscxVo.ZZRQ);//查询终止日期
                // JBR is filled from objDgybdscxVo.SFYBH, the same value sent as SFYBH above.
                SetParam(intpInstance, "JBR", objDgybdscxVo.SFYBH);//经办人
                RunInstance(intpInstance);
                StringBuilder sbFHZ = new StringBuilder(1024);
                GetParam(intpInstance, "FHZ", sbFHZ, 1024);
                if (sbFHZ.ToString() == "1")
                {
                    // The eight totals are stored as the raw text of the shared buffer, with no
                    // trimming or numeric conversion.
                    GetParam(intpInstance, "ZYZJE_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.ZYZJE_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "ZRS", sbFHZ, 1024);
                    objDgybdscxfhVo.ZRS = sbFHZ.ToString();
                    GetParam(intpInstance, "SBZFJE_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.SBZFJE_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "YLBZ_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.YLBZ_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "JZJE_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.JZJE_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "DBYLJZJ_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.DBYLJZJ_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "GRZFEIJE_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.GRZFEIJE_HJ = sbFHZ.ToString();
                    GetParam(intpInstance, "MZYFBXJE_HJ", sbFHZ, 1024);
                    objDgybdscxfhVo.MZYFBXJE_HJ = sbFHZ.ToString();

                    //指向对账查询与对账返回数据集返回数据集
                    LocateDataSet(intpInstance, "YYDSXX");
                    int intRowSize = GetRowSize(intpInstance);
                    // An empty YYDSXX set counts as failure: the instance is released and -1
                    // returned, even though objDgybdscxfhVo already holds the totals.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(intpInstance);
                        return -1;
                    }
                    // value1 is reused for all twenty-two fields of every row, and each field is
                    // stored as a trimmed string.
                    StringBuilder value1 = new StringBuilder(1024);

                    clsDGYBDscxYYDSXX_VO objDgybdscxYYDSXXVo = null;
                    for (int i = 0; i < intRowSize; i++)
                    {
                        objDgybdscxYYDSXXVo = new clsDGYBDscxYYDSXX_VO();
                        try
                        {
                            GetFieldValue(intpInstance, "GMSFHM", value1, 1024);
                            objDgybdscxYYDSXXVo.GMSFHM = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "XM", value1, 1024);
                            objDgybdscxYYDSXXVo.XM = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JSRQ", value1, 1024);
                            objDgybdscxYYDSXXVo.JSRQ = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JZJLH", value1, 1024);
                            objDgybdscxYYDSXXVo.JZJLH = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JSYWH", value1, 1024);
                            objDgybdscxYYDSXXVo.JSYWH = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "YWLB", value1, 1024);
                            objDgybdscxYYDSXXVo.YWLB = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JZLB", value1, 1024);
                            objDgybdscxYYDSXXVo.JZLB = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "ZYZJE", value1, 1024);
                            objDgybdscxYYDSXXVo.ZYZJE = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "SBZFJE", value1, 1024);
                            objDgybdscxYYDSXXVo.SBZFJE = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "YLBZ", value1, 1024);
                            objDgybdscxYYDSXXVo.YLBZ = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JZJE", value1, 1024);
                            objDgybdscxYYDSXXVo.JZJE = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "DBYLJZJ", value1, 1024);
                            objDgybdscxYYDSXXVo.DBYLJZJ = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "GRZFEIJE", value1, 1024);
                            objDgybdscxYYDSXXVo.GRZFEIJE = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "ZFEIYY", value1, 1024);
                            objDgybdscxYYDSXXVo.ZFEIYY = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "FPHM", value1, 1024);
                            objDgybdscxYYDSXXVo.FPHM = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "JSJKLX", value1, 1024);
                            objDgybdscxYYDSXXVo.JSJKLX = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "MZYFBXJE", value1, 1024);
                            objDgybdscxYYDSXXVo.MZYFBXJE = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "BCYLTCZF1", value1, 1024);
                            objDgybdscxYYDSXXVo.BCYLTCZF1 = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "BCYLTCZF2", value1, 1024);
                            objDgybdscxYYDSXXVo.BCYLTCZF2 = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "BCYLTCZF3", value1, 1024);
                            objDgybdscxYYDSXXVo.BCYLTCZF3 = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "BCYLTCZF4", value1, 1024);
                            objDgybdscxYYDSXXVo.BCYLTCZF4 = value1.ToString().Trim();
                            GetFieldValue(intpInstance, "QTZHIFU", value1, 1024);
                            objDgybdscxYYDSXXVo.QTZHIFU = value1.ToString().Trim();
                            // Each row object is added before NextRow, so the list keeps the data
                            // set order.
                            lstDgybdscxYYDSXXVo.Add(objDgybdscxYYDSXXVo);
                            NextRow(intpInstance);
                        }
                        catch (Exception ex)
                        {
                            // A row that fails to read is shown to the user and left out, and the
                            // loop goes on to the next pass.
                            MessageBox.Show("读取对数返回数据集出错:" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }
                    lngRes = 1;
                }
                else
                {
                    GetParam(intpInstance, "MSG", sbFHZ, 1024);
                    MessageBox.Show("错误信息:" + sbFHZ.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // Reached after both the success and the FHZ failure branches, and when the handle was
            // not positive.
            DestroyInstance(intpInstance);
            return lngRes;
        }

    }
}
