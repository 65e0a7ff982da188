/*
 * Wraps numbered transactions of an external insurance interface, each reached through its own
 * handle. Every static method creates an instance with CreateInstace, writes named inputs with
 * SetParam, calls RunInstance, and reads the status value under FHZ, where the exact string "1"
 * means success. On success, the settlement calls copy named outputs into a clsDGMzjsfh_VO and
 * then walk a result dataset with LocateDataSet, GetRowSize, GetFieldValue and NextRow; the
 * registration calls fill ref strings or a clsPatient_VO instead. On failure, the MSG text or the
 * system message is shown in a message box. No handle is shared between calls, and each method's
 * normal exit path calls DestroyInstance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        /// <summary>
        /// [183203] 出院结算
        /// </summary>
        /// <param name="strJZJLH">就医登记号</param>
        /// <param name="objDgmzjsVo"></param>
        /// <param name="objDgmzextraVo"></param>
        /// <param name="objDgmzjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun183203(string strJZJLH, clsDGMzjs_VO objDgmzjsVo, clsDGExtra_VO objDgmzextraVo, out clsDGMzjsfh_VO objDgmzjsfhVo)
        {
            // The out value stays null unless FHZ is "1", so callers must check the return code or
            // the null before using it.
            objDgmzjsfhVo = null;
            // Starts at -1 and becomes 1 only after every header field has been read; failures in
            // the dataset section return -1 directly instead of relying on this variable.
            long lngRes = -1;
            //创建接口实例
            IntPtr pDataHandle = CreateInstace();
            // A handle is used only when its integer value is positive; otherwise nothing is sent,
            // the out value stays null and -1 is returned, though DestroyInstance at the end is
            // still called.
            if (pDataHandle.ToInt32() > 0)
            {
                // 功能号
                SetParam(pDataHandle, "FN", "183203");

                // 就诊记录号
                SetParam(pDataHandle, "JZJLH", strJZJLH);

                // 医院编号
                SetParam(pDataHandle, "YYBH", objDgmzjsVo.YYBH);

                // 经办人
                SetParam(pDataHandle, "JBR", objDgmzjsVo.JBR);

                // 机构代码
                SetParam(pDataHandle, "XTJGDM", objDgmzextraVo.CBDTCQBM);

                //运行
                RunInstance(pDataHandle);

                // One 1024-character buffer is reused for every output; each value is copied out
                // with ToString or toNDecimal right after its GetParam call, before the next call
                // reuses the buffer.
                StringBuilder sbValue = new StringBuilder(1024);

                GetParam(pDataHandle, "FHZ", sbValue, 1024);

                // Success is the exact string "1"; any other value, including an empty one, takes
                // the MSG branch.
                if (sbValue.ToString().Equals("1"))
                {
                    objDgmzjsfhVo = new clsDGMzjsfh_VO();

                    // 就诊记录号
                    GetParam(pDataHandle, "JZJLH", sbValue, 1024);
                    objDgmzjsfhVo.JZJLH = sbValue.ToString();

                    // 人员类别
                    GetParam(pDataHandle, "RYLB", sbValue, 1024);
                    objDgmzjsfhVo.RYLB = sbValue.ToString();

                    // 医疗费总额
                    GetParam(pDataHandle, "YLFYZE", sbValue, 1024);
                    // Amounts go through HelperTools.toNDecimal straight from the buffer, while
                    // codes and the settlement date stay as strings.
                    objDgmzjsfhVo.YLFYZE = HelperTools.toNDecimal(sbValue);

                    // 病种代码
                    GetParam(pDataHandle, "BZDM", sbValue, 1024);
                    objDgmzjsfhVo.BZDM = sbValue.ToString();

                    // 病区代码
                    GetParam(pDataHandle, "BQDM", sbValue, 1024);
                    objDgmzjsfhVo.BQDM = sbValue.ToString();

                    // 医疗费
                    GetParam(pDataHandle, "JBYLFDFY", sbValue, 1024);
                    objDgmzjsfhVo.JBYLFDFY = HelperTools.toNDecimal(sbValue);

                    // 医保内个人自负
                    GetParam(pDataHandle, "GRZF", sbValue, 1024);
                    // The value read under GRZF is stored in the XJZF property, not in a property
                    // named after the key.
                    objDgmzjsfhVo.XJZF = HelperTools.toNDecimal(sbValue);

                    // 欠费金额
                    GetParam(pDataHandle, "QFJE", sbValue, 1024);
                    objDgmzjsfhVo.QFJE = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "ELZFZF", sbValue, 1024);
                    objDgmzjsfhVo.ELZFZF = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "JBYLBLZF", sbValue, 1024);
                    objDgmzjsfhVo.JBYLBLZF = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "JBYLTCZF", sbValue, 1024);
                    objDgmzjsfhVo.JBYLTCZF = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "JBGWYBSJZF", sbValue, 1024);
                    objDgmzjsfhVo.JBGWYBSJZF = HelperTools.toNDecimal(sbValue);

                    // 公务员统筹
                    GetParam(pDataHandle, "JBGWYTCZF", sbValue, 1024);
                    objDgmzjsfhVo.JBGWYTCZF = HelperTools.toNDecimal(sbValue);

                    // 本次费用总额
                    GetParam(pDataHandle, "BCFYZE", sbValue, 1024);
                    objDgmzjsfhVo.BCFYZE = HelperTools.toNDecimal(sbValue);

                    // 本次个人分担费用
                    GetParam(pDataHandle, "BCGRFD", sbValue, 1024);
                    objDgmzjsfhVo.BCGRFD = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "SBPF", sbValue, 1024);
                    objDgmzjsfhVo.SBPF = HelperTools.toNDecimal(sbValue);

                    // 本次公务员补助
                    GetParam(pDataHandle, "BCGWYBZ", sbValue, 1024);
                    objDgmzjsfhVo.BCGWYBZ = HelperTools.toNDecimal(sbValue);

                    //本次公务员自付
                    GetParam(pDataHandle, "BCGWYZF", sbValue, 1024);
                    objDgmzjsfhVo.BCGWYZF = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "CZFJE", sbValue, 1024);
                    objDgmzjsfhVo.CZFJE = HelperTools.toNDecimal(sbValue);

                    // 本次个人账户支付
                    GetParam(pDataHandle, "GRZHZF", sbValue, 1024);
                    objDgmzjsfhVo.GRZHZF = HelperTools.toNDecimal(sbValue);

                    // 医师费
                    GetParam(pDataHandle, "YSFY", sbValue, 1024);
                    objDgmzjsfhVo.YSFY = HelperTools.toNDecimal(sbValue);

                    // 诊疗费
                    GetParam(pDataHandle, "ZLFY", sbValue, 1024);
                    objDgmzjsfhVo.ZLFY = HelperTools.toNDecimal(sbValue);

                    // 个人账户余额
                    GetParam(pDataHandle, "GRZHYE", sbValue, 1024);
                    objDgmzjsfhVo.GRZHYE = HelperTools.toNDecimal(sbValue);

                    // 结算日期
                    GetParam(pDataHandle, "JSRQ", sbValue, 1024);
                    objDgmzjsfhVo.JSRQ = sbValue.ToString();

                    // YYFD is kept as text, unlike the amounts around it.
                    GetParam(pDataHandle, "YYFD", sbValue, 1024);
                    objDgmzjsfhVo.YYFD = sbValue.ToString();


                    // 超封顶线金额
                    GetParam(pDataHandle, "CFDXJE", sbValue, 1024);
                    objDgmzjsfhVo.CFDXJE = HelperTools.toNDecimal(sbValue);

                    // 生育补贴
                    GetParam(pDataHandle, "SBBT", sbValue, 1024);
                    objDgmzjsfhVo.SBBT = HelperTools.toNDecimal(sbValue);

                    // 生育个人支付
                    GetParam(pDataHandle, "SBGRZF", sbValue, 1024);
                    objDgmzjsfhVo.SBGRZF = HelperTools.toNDecimal(sbValue);

                    // 公务员，离休，建国前参加革命统筹内，定点医疗机构现金支付
                    GetParam(pDataHandle, "GWYSJZF", sbValue, 1024);
                    objDgmzjsfhVo.GWYSJZF = HelperTools.toNDecimal(sbValue);

                    // 外伤费用支付
                    GetParam(pDataHandle, "WMFYZF", sbValue, 1024);
                    objDgmzjsfhVo.WMFYZF = HelperTools.toNDecimal(sbValue);

                    // 民政医疗救助支付金额
                    GetParam(pDataHandle, "MZYLJZJE", sbValue, 1024);
                    objDgmzjsfhVo.MZYLJZJE = HelperTools.toNDecimal(sbValue);

                    // 大病医疗补充保险支付金额
                    GetParam(pDataHandle, "DBYLBCZFJE", sbValue, 1024);
                    objDgmzjsfhVo.DBYLBCZFJE = HelperTools.toNDecimal(sbValue);

                    // 城镇低保金额
                    GetParam(pDataHandle, "CZBZJE", sbValue, 1024);
                    objDgmzjsfhVo.CZBZJE = HelperTools.toNDecimal(sbValue);

                    // Success is recorded before the detail dataset is read, so the early returns
                    // below must supply -1 themselves.
                    lngRes = 1;

                    /*****读取返回结算返回数据集*****/
                    // 读取费用明细
                    LocateDataSet(pDataHandle, "DS_OUT1_183203");
                    // The dataset name is the function number prefixed with DS_OUT1_; a row count
                    // of zero or less ends the call with -1 even though the header fields were
                    // parsed and objDgmzjsfhVo is already assigned.
                    int intRes = GetRowSize(pDataHandle);
                    if (intRes <= 0)
                    {
                        // The handle is released here because this return skips the
                        // DestroyInstance call at the end of the method.
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    // The list is created only after the row count check, so on the empty-dataset
                    // path listXMDetail stays unassigned.
                    objDgmzjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo vo = null;
                    // Each pass reads JSXM and FYXJ with GetFieldValue and calls NextRow before
                    // the next pass, so a row count of 3 yields three clsXMDetailVo entries in
                    // listXMDetail.
                    for (int i = 0; i < intRes; i++)
                    {
                        vo = new clsXMDetailVo();

                        try
                        {
                            StringBuilder sv = new StringBuilder(1024);
                            // A fresh buffer is allocated for each row and shared by both fields
                            // of that row.
                            GetFieldValue(pDataHandle, "JSXM", sv, 1024);
                            // Item names are trimmed; amounts are converted without trimming.
                            vo.JSXM = sv.ToString().Trim();


                            GetFieldValue(pDataHandle, "FYXJ", sv, 1024);
                            vo.FYXJ = HelperTools.toNDecimal(sv);


                            objDgmzjsfhVo.listXMDetail.Add(vo);
                            NextRow(pDataHandle);

                        }
                        catch (Exception ex)
                        {
                            // On a read error, the partly filled list stays on the out value and
                            // -1 is returned from inside the loop.
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    /*****读取返回结算返回数据集*****/
                }


                else
                {
                    //判断失败信息；
                    GetParam(pDataHandle, "MSG", sbValue, 1024);
                    // A failure with an empty MSG shows nothing, so the caller sees only the -1
                    // result.
                    if (!string.IsNullOrEmpty(sbValue.ToString()))
                    {
                        MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// [183303] 单病种出院结算
        /// </summary>
        /// <param name="strJZJLH">就医登记号</param>
        /// <param name="objDgmzjsVo"></param>
        /// <param name="objDgmzextraVo"></param>
        /// <param name="objDgmzjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun183303(string strJZJLH, clsDGMzjs_VO objDgmzjsVo, clsDGExtra_VO objDgmzextraVo, out clsDGMzjsfh_VO objDgmzjsfhVo)
        {
            // Takes the same inputs and follows the same order of calls as m_lngFun183203; only
            // the function number, the output keys and the dataset name differ.
            objDgmzjsfhVo = null;
            long lngRes = -1;
            //创建接口实例
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {
                // 功能号
                SetParam(pDataHandle, "FN", "183303");

                // 就诊记录号
                SetParam(pDataHandle, "JZJLH", strJZJLH);

                // 医院编号
                SetParam(pDataHandle, "YYBH", objDgmzjsVo.YYBH);

                // 经办人
                SetParam(pDataHandle, "JBR", objDgmzjsVo.JBR);

                // 机构代码
                SetParam(pDataHandle, "XTJGDM", objDgmzextraVo.CBDTCQBM);

                //运行
                RunInstance(pDataHandle);

                StringBuilder sbValue = new StringBuilder(1024);

                GetParam(pDataHandle, "FHZ", sbValue, 1024);

                if (sbValue.ToString().Equals("1"))
                {
                    objDgmzjsfhVo = new clsDGMzjsfh_VO();

                    // 就诊记录号
                    GetParam(pDataHandle, "JZJLH", sbValue, 1024);
                    objDgmzjsfhVo.JZJLH = sbValue.ToString();

                    // 医疗费总额
                    GetParam(pDataHandle, "LXFYZE", sbValue, 1024);
                    // The total read under LXFYZE is stored in YLFYZE, the same property
                    // m_lngFun183203 fills from the YLFYZE key.
                    objDgmzjsfhVo.YLFYZE = HelperTools.toNDecimal(sbValue);

                    // 医疗费
                    GetParam(pDataHandle, "LXYLFY", sbValue, 1024);
                    objDgmzjsfhVo.LXYLFY = HelperTools.toNDecimal(sbValue);

                    // 统筹付
                    GetParam(pDataHandle, "LXTCZF", sbValue, 1024);
                    objDgmzjsfhVo.LXTCZF = HelperTools.toNDecimal(sbValue);

                    // 个人支付
                    GetParam(pDataHandle, "LXGRBLZF", sbValue, 1024);
                    objDgmzjsfhVo.LXGRBLZF = HelperTools.toNDecimal(sbValue);

                    GetParam(pDataHandle, "LXZFFY", sbValue, 1024);
                    objDgmzjsfhVo.LXZFFY = HelperTools.toNDecimal(sbValue);

                    // 结算日期
                    GetParam(pDataHandle, "JSRQ", sbValue, 1024);
                    // The settlement date is kept as the raw returned string.
                    objDgmzjsfhVo.JSRQ = sbValue.ToString();


                    // Properties that only m_lngFun183203 sets, such as RYLB or GRZHYE, are not
                    // assigned on this path.
                    lngRes = 1;

                    /*****读取返回结算返回数据集*****/
                    // 读取费用明细
                    LocateDataSet(pDataHandle, "DS_OUT1_183303");
                    // As in m_lngFun183203, an empty DS_OUT1_183303 dataset makes the call return
                    // -1 after the header was read and the out value assigned.
                    int intRes = GetRowSize(pDataHandle);
                    if (intRes <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    objDgmzjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo vo = null;
                    for (int i = 0; i < intRes; i++)
                    {
                        vo = new clsXMDetailVo();

                        try
                        {
                            StringBuilder sv = new StringBuilder(1024);
                            GetFieldValue(pDataHandle, "JSXM", sv, 1024);
                            vo.JSXM = sv.ToString().Trim();

                            GetFieldValue(pDataHandle, "FYXJ", sv, 1024);
                            vo.FYXJ = HelperTools.toNDecimal(sv);

                            objDgmzjsfhVo.listXMDetail.Add(vo);
                            NextRow(pDataHandle);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    /*****读取返回结算返回数据集*****/
                }


                else
                {
                    //判断失败信息；
                    GetParam(pDataHandle, "MSG", sbValue, 1024);
                    if (!string.IsNullOrEmpty(sbValue.ToString()))
                    {
                        MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// [183403] 彩超过渡费入参
        /// </summary>
        /// <param name="strJZJLH">就医登记号</param>
        /// <param name="objDgmzjsVo"></param>
        /// <param name="objDgmzextraVo"></param>
        /// <param name="objDgmzjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun183403(string strJZJLH, clsDGMzjs_VO objDgmzjsVo, clsDGExtra_VO objDgmzextraVo, out clsDGMzjsfh_VO objDgmzjsfhVo)
        {
            objDgmzjsfhVo = null;
            long lngRes = -1;
            //创建接口实例
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {
                // 功能号
                SetParam(pDataHandle, "FN", "183403");

                // 就诊记录号
                SetParam(pDataHandle, "JZJLH", strJZJLH);

                // 医院编号
                SetParam(pDataHandle, "YYBH", objDgmzjsVo.YYBH);

                // 经办人
                SetParam(pDataHandle, "JBR", objDgmzjsVo.JBR);

                // 机构代码
                SetParam(pDataHandle, "XTJGDM", objDgmzextraVo.CBDTCQBM);

                //运行
                RunInstance(pDataHandle);

                StringBuilder sbValue = new StringBuilder(1024);

                GetParam(pDataHandle, "FHZ", sbValue, 1024);

                if (sbValue.ToString().Equals("1"))
                {
                    objDgmzjsfhVo = new clsDGMzjsfh_VO();

                    // 就诊记录号
                    GetParam(pDataHandle, "JZJLH", sbValue, 1024);
                    objDgmzjsfhVo.JZJLH = sbValue.ToString();

                    // 医疗费总额
                    GetParam(pDataHandle, "BCFYZE", sbValue, 1024);
                    // BCFYZE is stored in YLFYZE and BCTCYLFY in LXYLFY, so the same properties
                    // hold values from different keys depending on which settlement call filled
                    // them.
                    objDgmzjsfhVo.YLFYZE = HelperTools.toNDecimal(sbValue);

                    // 医保统筹
                    GetParam(pDataHandle, "BCTCYLFY", sbValue, 1024);
                    objDgmzjsfhVo.LXYLFY = HelperTools.toNDecimal(sbValue);

                    // 统筹支付
                    GetParam(pDataHandle, "TCZF", sbValue, 1024);
                    // TCZF is assigned only by this function among the three settlement calls
                    // here.
                    objDgmzjsfhVo.TCZF = HelperTools.toNDecimal(sbValue);

                    // 个人支付
                    GetParam(pDataHandle, "LXZFFY", sbValue, 1024);
                    objDgmzjsfhVo.LXZFFY = HelperTools.toNDecimal(sbValue);

                    // 结算时间
                    GetParam(pDataHandle, "JSRQ", sbValue, 1024);
                    objDgmzjsfhVo.JSRQ = sbValue.ToString();

                    lngRes = 1;

                    /*****读取返回结算返回数据集*****/
                    // 读取费用明细
                    LocateDataSet(pDataHandle, "DS_OUT1_183403");
                    // Unlike the two settlement calls above, an empty DS_OUT1_183403 dataset
                    // counts as success: the handle is released and 1 is returned, with
                    // listXMDetail left unassigned.
                    int intRes = GetRowSize(pDataHandle);
                    if (intRes <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return 1;
                    }
                    objDgmzjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo vo = null;
                    for (int i = 0; i < intRes; i++)
                    {
                        vo = new clsXMDetailVo();

                        try
                        {
                            StringBuilder sv = new StringBuilder(1024);
                            GetFieldValue(pDataHandle, "JSXM", sv, 1024);
                            vo.JSXM = sv.ToString().Trim();

                            GetFieldValue(pDataHandle, "FYXJ", sv, 1024);
                            vo.FYXJ = HelperTools.toNDecimal(sv);

                            objDgmzjsfhVo.listXMDetail.Add(vo);
                            NextRow(pDataHandle);

                        }
                        catch (Exception ex)
                        {
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    /*****读取返回结算返回数据集*****/
                }


                else
                {
                    //判断失败信息；
                    GetParam(pDataHandle, "MSG", sbValue, 1024);
                    if (!string.IsNullOrEmpty(sbValue.ToString()))
                    {
                        MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// [185001] 门诊结算(门特结算)
        /// </summary>
        /// <param name="objDgmzextraVo"></param>
        /// <returns></returns>
        public static long m_lngFun185001(clsDGExtra_VO objDgmzextraVo)
        {
            long lngRes = -1;
            IntPtr pDataHandle = CreateInstace();
            // Every input, including JZJLH, comes from the clsDGExtra_VO; nothing is read back on
            // success, so the return code is the only result.
            if (pDataHandle.ToInt32() > 0)
            {
                SetParam(pDataHandle, "FN", "185001");
                SetParam(pDataHandle, "JZJLH", objDgmzextraVo.JZJLH);
                SetParam(pDataHandle, "SDYWH", objDgmzextraVo.SDYWH);
                SetParam(pDataHandle, "YYBH", objDgmzextraVo.YYBH);
                SetParam(pDataHandle, "JBR", objDgmzextraVo.JBR);

                //机构代码
                SetParam(pDataHandle, "XTJGDM", objDgmzextraVo.CBDTCQBM);
                RunInstance(pDataHandle);
                StringBuilder sv = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sv, 1024);
                if (sv.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(pDataHandle, "MSG", sv, 1024);
                    // The message box appears only when MSG is non-empty; an empty MSG leaves -1
                    // as the sole signal.
                    if (!string.IsNullOrEmpty(sv.ToString()))
                    {
                        MessageBoxEx.Show("错误信息:" + sv.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// [SP3_2006] 级别三&交易2006重庆
        /// </summary>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public static long m_lngFunSP2006(clsDGExtra_VO objDgextraVo)
        {
            long lngRes = -1;
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {

                // Sends FPHM where m_lngFunSP2007 sends JZJLH; neither SP3 call sets XTJGDM.
                SetParam(pDataHandle, "FN", "SP3_2006");//SP3_2006重庆
                SetParam(pDataHandle, "YYBH", objDgextraVo.YYBH);
                SetParam(pDataHandle, "FPHM", objDgextraVo.FPHM);
                SetParam(pDataHandle, "SDYWH", objDgextraVo.SDYWH);
                SetParam(pDataHandle, "JBR", objDgextraVo.JBR);
                RunInstance(pDataHandle);
                StringBuilder sv = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sv, 1024);
                if (sv.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(pDataHandle, "MSG", sv, 1024);
                    // Unlike m_lngFun185001, the failure message is shown even when MSG is empty.
                    MessageBox.Show("错误信息:" + sv.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// [SP3_2007] 级别三&交易2007重庆
        /// </summary>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public static long m_lngFunSP2007(clsDGExtra_VO objDgextraVo)
        {
            long lngRes = -1;
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {

                // Inputs and result handling match m_lngFunSP2006, except that JZJLH replaces
                // FPHM.
                SetParam(pDataHandle, "FN", "SP3_2007");//SP3_2007重庆
                SetParam(pDataHandle, "YYBH", objDgextraVo.YYBH);
                SetParam(pDataHandle, "JZJLH", objDgextraVo.JZJLH);
                SetParam(pDataHandle, "SDYWH", objDgextraVo.SDYWH);
                SetParam(pDataHandle, "JBR", objDgextraVo.JBR);
                RunInstance(pDataHandle);
                StringBuilder sv = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sv, 1024);
                if (sv.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(pDataHandle, "MSG", sv, 1024);
                    MessageBox.Show("错误信息:" + sv.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }

        /// <summary>
        /// 门特登记1002 
        /// </summary>
        /// <param name="intPtr">接口指针</param>
        /// <param name="objDgmzdyVo"></param>
        /// <param name="objDgextraVo"></param>
        /// <param name="p_strJZLB">支持多就诊类别时,需传空</param>
        /// <param name="p_strYY"></param>
        /// <param name="p_strDYXSBZ">单一险种</param>
        /// <param name="clsPatient"></param>
        /// <param name="lstJzlb">险种</param>
        /// <returns></returns>
        public static long m_lngFunSP1002(int intPtr, clsDGMzdyxs_VO objDgmzdyVo, clsDGExtra_VO objDgextraVo, ref string p_strJZLB, ref string p_strYY, ref string p_strDYXSBZ, ref clsPatient_VO clsPatient, ref List<string> lstJzlb)
        {

            // Sends the identity number and today's date, reads the patient header into a new
            // clsPatient_VO, then scans the DYXSQK dataset to choose the JZLB, YY and DYXSBZ
            // values returned through the ref strings. lstJzlb must be non-null, because matching
            // rows are appended to it.
            long lngRes = -1;
            IntPtr pDataHandle = CreateInstace();
            if (pDataHandle.ToInt32() > 0)
            {
                SetParam(pDataHandle, "FN", "SP3_1002");
                SetParam(pDataHandle, "JBR", objDgextraVo.JBR);
                SetParam(pDataHandle, "GMSFHM", objDgmzdyVo.GMSFHM);
                // JZLB is always sent empty, in line with the parameter note that supporting
                // several visit categories needs an empty value.
                SetParam(pDataHandle, "JZLB", "");
                // The visit date is the local current date as an eight-digit year, month and day
                // string with no separators.
                SetParam(pDataHandle, "JZRQ", DateTime.Now.ToString("yyyyMMdd"));
                SetParam(pDataHandle, "YYBH", objDgmzdyVo.YYBH);
                SetParam(pDataHandle, "JZYYBH", objDgmzdyVo.JZYYBH);//就诊医院编号
                RunInstance(pDataHandle);

                StringBuilder sb = new StringBuilder(1024);
                GetParam(pDataHandle, "FHZ", sb, 1024);

                if (sb.ToString().Equals("1"))
                {
                    // clsPatient is replaced only on success; on failure the caller's reference is
                    // left as it was.
                    clsPatient = new clsPatient_VO();
                    GetParam(pDataHandle, "XM", sb, 1024); //姓名
                    clsPatient.strName = sb.ToString();
                    GetParam(pDataHandle, "XB", sb, 1024); //性别
                    clsPatient.strSex = sb.ToString();
                    GetParam(pDataHandle, "CSNY", sb, 1024); //出生年月
                    clsPatient.strBirthDate = sb.ToString();
                    GetParam(pDataHandle, "ZGLB", sb, 1024); //职工类别
                    // Success is recorded before the dataset is read; an empty DYXSQK dataset
                    // returns -1 after releasing the handle, with clsPatient already replaced.
                    lngRes = 1;
                    LocateDataSet(pDataHandle, "DYXSQK");
                    int intRes = GetRowSize(pDataHandle);
                    if (intRes <= 0)
                    {
                        DestroyInstance(pDataHandle);
                        return -1;
                    }

                    // These hold the values of the row just read and outlive the loop, so
                    // afterwards they describe the last row.
                    string strTDYXSDYXSBZ = string.Empty;
                    string strTDYY = string.Empty;
                    string strTDJZLB = string.Empty;
                    for (int i = 0; i < intRes; i++)
                    {
                        try
                        {

                            StringBuilder sv = new StringBuilder(1024);
                            GetFieldValue(pDataHandle, "DYXSBZ", sv, 1024);//单一险种标志
                            strTDYXSDYXSBZ = sv.ToString().Trim();
                            GetFieldValue(pDataHandle, "JZLB", sv, 1024);
                            strTDJZLB = sv.ToString().Trim();
                            GetFieldValue(pDataHandle, "YY", sv, 1024);
                            strTDYY = sv.ToString().Trim();
                            // Only rows whose DYXSBZ is "1" are added to lstJzlb and copied to the
                            // ref outputs. With several such rows, lstJzlb collects all of them
                            // while the outputs end with the last one.
                            if (strTDYXSDYXSBZ == "1")
                            {
                                GetFieldValue(pDataHandle, "JZLB", sv, 1024);
                                strTDJZLB = sv.ToString().Trim();
                                GetFieldValue(pDataHandle, "YY", sv, 1024);
                                strTDYY = sv.ToString().Trim();
                                lstJzlb.Add(strTDJZLB);
                                p_strDYXSBZ = strTDYXSDYXSBZ;
                                p_strYY = strTDYY;
                                p_strJZLB = strTDJZLB;
                            }
                            NextRow(pDataHandle);

                        }
                        catch (Exception ex)
                        {
                            // A read error shows a message and sets the result to -1 but does not
                            // end the loop.
                            MessageBox.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngRes = -1;
                        }
                    }

                    // Fallback when the outputs hold no "1" flag: they take the last row's values.
                    // For example, rows (DYXSBZ 0, JZLB A, YY x) and (0, B, y) with an empty
                    // incoming p_strDYXSBZ give "0", B and y, and lstJzlb stays empty. If the
                    // caller passed "1" or any row set "1", this block is skipped.
                    if (p_strDYXSBZ == "0" || string.IsNullOrEmpty(p_strDYXSBZ))
                    {
                        p_strDYXSBZ = strTDYXSDYXSBZ;
                        p_strYY = strTDYY;
                        p_strJZLB = strTDJZLB;
                    }

                }
                else
                {
                    // An FHZ other than "1" shows the MSG text, even if empty, and leaves
                    // clsPatient and the ref strings unchanged.
                    lngRes = -1;
                    GetParam(pDataHandle, "MSG", sb, 1024);
                    MessageBox.Show("错误信息:" + sb.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }

            //摧毁实例
            DestroyInstance(pDataHandle);
            return lngRes;
        }



        /// <summary>
        /// [2037] 入院登记
        /// </summary>
        public static long m_lngFun2037(clsGALRIRAZydj_VO objDgzydjVo, ref string p_strJHJLH, ref string p_strXZLX)
        {
            // Returns 1 only when FHZ is "1". It returns -1 when the handle is not positive, when
            // FHZ is any other value, and when an exception reaches the outer catch.
            int intRes = -1;
            try
            {
                // Collects a summary of the inputs and the FHZ text, which is passed to
                // HelperTools.Loger once the call has run.
                Dictionary<string, string> cid = new Dictionary<string, string>();
                IntPtr pDataHandle = CreateInstace();
                jalmeDor.Pub.Utility.clsLogText logTEXT = new Pub.Utility.clsLogText();
                string str1 = string.Empty;
                if (pDataHandle.ToInt32() > 0)
                {
                    // Each SetParam return overwrites intRes unchecked; the value finally returned
                    // is set only by the outcome branches below.
                    intRes = SetParam(pDataHandle, "FN", "2037");//功能编号

                    // Every parameter is written to the log through LogError, while str1 gathers
                    // only the fields up to RYZDGJDM for the dictionary entry.
                    logTEXT.LogError("调用功能2037，参数如下：");
                    str1 = "调用功能2037，参数如下：";

                    intRes = SetParam(pDataHandle, "GMSFHM", objDgzydjVo.GMSFHM);//身份证编码
                    logTEXT.LogError("GMSFHM：" + objDgzydjVo.GMSFHM);
                    str1 = str1 + "GMSFHM：" + objDgzydjVo.GMSFHM;

                    intRes = SetParam(pDataHandle, "GRSXH", objDgzydjVo.GRCBH);//个人参保
                    logTEXT.LogError("GRSXH：" + objDgzydjVo.GRCBH);
                    str1 = str1 + "GRSXH：" + objDgzydjVo.GRCBH;

                    intRes = SetParam(pDataHandle, "JZLB", objDgzydjVo.JZLB); //就诊类别
                    logTEXT.LogError("JZLB：" + objDgzydjVo.JZLB);
                    str1 = str1 + "JZLB：" + objDgzydjVo.JZLB;

                    intRes = SetParam(pDataHandle, "ZYH", objDgzydjVo.ZYH); //住院号
                    logTEXT.LogError("ZYH：" + objDgzydjVo.ZYH);
                    str1 = str1 + "ZYH：" + objDgzydjVo.ZYH;

                    intRes = SetParam(pDataHandle, "RYRQ", objDgzydjVo.RYRQ);//入院时间
                    logTEXT.LogError("RYRQ：" + objDgzydjVo.RYRQ);
                    str1 = str1 + "RYRQ：" + objDgzydjVo.RYRQ;

                    intRes = SetParam(pDataHandle, "RYZD", objDgzydjVo.RYZD); //入院诊断
                    logTEXT.LogError("RYZD：" + objDgzydjVo.RYZD);
                    str1 = str1 + "RYZD：" + objDgzydjVo.RYZD;

                    // RYZD2, RYZD3 and RYZD4 all receive RYZD1, and the summary records it once
                    // under RYZD2.
                    intRes = SetParam(pDataHandle, "RYZD2", objDgzydjVo.RYZD1); //入院诊断名称
                    logTEXT.LogError("RYZD2：" + objDgzydjVo.RYZD1);
                    intRes = SetParam(pDataHandle, "RYZD3", objDgzydjVo.RYZD1);
                    logTEXT.LogError("RYZD3：" + objDgzydjVo.RYZD1);
                    intRes = SetParam(pDataHandle, "RYZD4", objDgzydjVo.RYZD1);
                    logTEXT.LogError("RYZD4：" + objDgzydjVo.RYZD1);
                    str1 = str1 + "RYZD2：" + objDgzydjVo.RYZD1;

                    intRes = SetParam(pDataHandle, "RYZDGJDM", objDgzydjVo.RYZDGJDM); //入院诊断标准代码
                    logTEXT.LogError("RYZDGJDM：" + objDgzydjVo.RYZDGJDM);
                    str1 = str1 + "RYZDGJDM：" + objDgzydjVo.RYZDGJDM;

                    intRes = SetParam(pDataHandle, "BQDM", objDgzydjVo.ZYKS); //病区代码
                    logTEXT.LogError("BQDM：" + objDgzydjVo.ZYKS);

                    intRes = SetParam(pDataHandle, "ZZYSXM", objDgzydjVo.Doctor); //经治医师
                    logTEXT.LogError("ZZYSXM：" + objDgzydjVo.Doctor);

                    intRes = SetParam(pDataHandle, "CWDH", objDgzydjVo.CWH);  //床位代码
                    logTEXT.LogError("CWDH：" + objDgzydjVo.CWH);

                    intRes = SetParam(pDataHandle, "SHJG", objDgzydjVo.YBDY);  //意外伤害
                    logTEXT.LogError("SHJG：" + objDgzydjVo.YBDY);

                    intRes = SetParam(pDataHandle, "SFZY", objDgzydjVo.SFZY); //是否转院
                    logTEXT.LogError("SFZY：" + objDgzydjVo.SFZY);

                    intRes = SetParam(pDataHandle, "ZRYY", objDgzydjVo.ZRYY); //转入医院标识
                    logTEXT.LogError("ZRYY：" + objDgzydjVo.ZRYY);

                    intRes = SetParam(pDataHandle, "JSFFBZ", objDgzydjVo.JSFFBZ); //结算方法标识
                    logTEXT.LogError("JSFFBZ：" + objDgzydjVo.JSFFBZ);

                    intRes = SetParam(pDataHandle, "WSBZ", objDgzydjVo.WSBZ); //危疾标志
                    logTEXT.LogError("WSBZ：" + objDgzydjVo.WSBZ);

                    intRes = SetParam(pDataHandle, "SSRQ", objDgzydjVo.SSRQ); //手术日期
                    logTEXT.LogError("SSRQ：" + objDgzydjVo.SSRQ);

                    // SYLB and ZSZH are always sent empty.
                    intRes = SetParam(pDataHandle, "SYLB", ""); //伤员类别
                    logTEXT.LogError("SYLB：");
                    intRes = SetParam(pDataHandle, "ZSZH", "");
                    logTEXT.LogError("ZSZH：");

                    cid.Add("入院登记传入：", str1);
                    logTEXT.LogError("结束入参，运行功能2037");
                    intRes = RunInstance(pDataHandle);

                    StringBuilder sbValue = new StringBuilder(1024);
                    intRes = GetParam(pDataHandle, "FHZ", sbValue, 1024);

                    // The raw FHZ text is added to the log before it is parsed, so a non-numeric
                    // value still reaches the log.
                    cid.Add("入院登记返回：", sbValue.ToString());
                    HelperTools.Loger(cid);

                    // FHZ is parsed as a decimal before the "1" check. A non-numeric value makes
                    // Convert.ToDecimal throw, which the outer catch reports. For example, "-1"
                    // fails here, "1" succeeds below, and "0" reaches the MSG branch.
                    if (Convert.ToDecimal(sbValue.ToString()) < 0)
                    {
                        StringBuilder sbValue1 = new StringBuilder(1024);
                        // For negative codes, the message text comes from GetSysMessage rather
                        // than the MSG parameter.
                        intRes = GetSysMessage(pDataHandle, sbValue1, 1024);
                        jalmeDor.Pub.Utility.MessageBoxEx.Show("  [医保入院登记] 失败.            ", "系统提示", sbValue1.ToString(), 
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                        // The handle is released here because this return bypasses the
                        // DestroyInstance after the if block.
                        DestroyInstance(pDataHandle);
                        return -1;
                    }
                    if (sbValue.ToString() == "1")
                    {
                        // JZJLH is copied to p_strJHJLH before XZLX is read into the same buffer;
                        // both values are trimmed.
                        intRes = GetParam(pDataHandle, "JZJLH", sbValue, 1024);//就诊记录号
                        p_strJHJLH = sbValue.ToString().Trim();

                        intRes = GetParam(pDataHandle, "XZLX", sbValue, 1024);//险种类型
                        p_strXZLX = sbValue.ToString().Trim();

                        intRes = 1;
                    }
                    else
                    {
                        intRes = GetParam(pDataHandle, "MSG", sbValue, 1024);//判断失败信息
                        System.Windows.Forms.MessageBox.Show("[ Fun2037 ] 错误信息:" + sbValue.ToString(), "系统提示",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                        intRes = -1;
                    }
                }
                DestroyInstance(pDataHandle);
            }
            catch(Exception ex)
            {
                jalmeDor.Pub.Utility.MessageBoxEx.Show("[ Fun182001 ] " + ex.Message, "系统提示", ex, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                intRes = -1;
            }
            return intRes;
        }


        /// <summary>
        /// 住院特合Fun2002 预约入院
        /// </summary>
        public static long m_lngFun2002(clsGALRIRAZydj_VO objDgzydjVo, clsDGExtra_VO objDgextraVo)
        {
            // Sends the stored JZJLH with the ward, bed, diagnosis and doctor fields of
            // objDgzydjVo; nothing is read back apart from FHZ and MSG.
            IntPtr pDataHandle = CreateInstace();
            int intRes = -1;
            if (pDataHandle.ToInt32() > 0)
            {
                intRes = SetParam(pDataHandle, "FN", "2002");//功能编号
                intRes = SetParam(pDataHandle, "JZJLH", objDgextraVo.JZJLH);//就诊记录号
                intRes = SetParam(pDataHandle, "ZYH", objDgzydjVo.ZYH); //住院号
                intRes = SetParam(pDataHandle, "BQDM", objDgzydjVo.ZYKS); //病区代码
                intRes = SetParam(pDataHandle, "CWDH", objDgzydjVo.CWH); //床位代码
                intRes = SetParam(pDataHandle, "RYZD", objDgzydjVo.RYZD); //入院诊断
                intRes = SetParam(pDataHandle, "RYZD2", objDgzydjVo.RYZD1); //入院诊断名称
                intRes = SetParam(pDataHandle, "RYZDGJDM", objDgzydjVo.RYZDGJDM); //入院诊断标准代码
                intRes = SetParam(pDataHandle, "BQDM", objDgzydjVo.ZYKS); //病区代码
                intRes = SetParam(pDataHandle, "ZZYSXM", objDgzydjVo.Doctor); //经治医师
                intRes = SetParam(pDataHandle, "SHJG", objDgzydjVo.YBDY);  //意外伤害
                intRes = RunInstance(pDataHandle);

                StringBuilder sbValue = new StringBuilder(1024);
                intRes = GetParam(pDataHandle, "FHZ", sbValue, 1024);
                // Only an FHZ other than "1" forces -1. On success, the method returns the value
                // GetParam gave for the FHZ read, not a fixed 1; with a non-positive handle, it
                // returns -1.
                if (sbValue.ToString() != "1")
                {
                    intRes = GetParam(pDataHandle, "MSG", sbValue, 1024);
                    System.Windows.Forms.MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    intRes = -1;
                }

            }
            // DestroyInstance is called whether or not the handle passed the check.
            DestroyInstance(pDataHandle);
            return intRes;
        }


        /// <summary>
        /// 调用分解功能14200010时，传入人的基本信息
        /// </summary>
        /// <param name="objDgzydjVo"></param>
        /// <param name="objDgextraVo"></param>
        /// <returns></returns>
        public static long m_lngFun2003(clsGALRIRAZydj_VO objDgzydjVo, clsDGExtra_VO objDgextraVo)
        {
            // Sends only the function number and the stored JZJLH; the result follows the same
            // rules as m_lngFun2002.
            IntPtr pDataHandle = CreateInstace();
            int intRes = -1;
            if (pDataHandle.ToInt32() > 0)
            {
                intRes = SetParam(pDataHandle, "FN", "2003");//功能编号
                intRes = SetParam(pDataHandle, "JZJLH", objDgextraVo.JZJLH);//就诊记录号
                intRes = RunInstance(pDataHandle);

                StringBuilder sbValue = new StringBuilder(1024);
                intRes = GetParam(pDataHandle, "FHZ", sbValue, 1024);
                if (sbValue.ToString() != "1")
                {
                    intRes = GetParam(pDataHandle, "MSG", sbValue, 1024);
                    System.Windows.Forms.MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                    intRes = -1;
                }
            }
            DestroyInstance(pDataHandle);
            return intRes;
        }
    }

}
