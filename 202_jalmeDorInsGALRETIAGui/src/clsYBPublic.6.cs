/*
 * Wraps numbered insurance interface functions (2040, 2071, 2026, 2055, 5002, 2074, 2053, 2091,
 * 2079) and two POS bank-card operations. Each numbered wrapper follows one sequence on a handle
 * from CreateInstace. It sets FN and the inputs with SetParam, optionally builds a row dataset,
 * calls RunInstance and reads FHZ. It then either reads output parameters or reads MSG and shows
 * it, and finally calls DestroyInstance. A return of 1 means FHZ was "1"; -1 means the handle was
 * rejected or the call failed. The POS methods send a request through GetPosBankInfo_3 inside a
 * waiting dialog and record successful results through clsDcl_YB.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        /// <summary>
        /// 2040 医师证明
        /// </summary>
        /// <param name="objDgzycydjVo"></param>
        /// <param name="oprid"></param>
        /// <param name="strZYSPH"></param>
        /// <returns></returns>
        public static long m_lngFun2040(clsGALRIRAZydj_VO objDgzycydjVo, string oprid, out string strZYSPH)
        {
            // Stays -1 unless FHZ comes back as "1", so a rejected handle and a failed call both
            // return -1.
            long lngRes = -1;
            // Assigned before the handle check so the out parameter has a value on every path; it
            // only changes when the call succeeds.
            strZYSPH = string.Empty;

            // Every path below ends at DestroyInstance, which is reached even when the handle
            // check fails.
            IntPtr handle = CreateInstace();
            // Only a positive handle value goes on to the call; zero or negative skips straight to
            // DestroyInstance and returns -1. In a 64-bit process, a handle value that does not
            // fit in Int32 makes ToInt32 throw OverflowException.
            if (handle.ToInt32() > 0)
            {
                // FN selects the interface function; the parameters after it are the inputs that
                // function reads.
                SetParam(handle, "FN", "2040"); //医师证明指定经办人审批医院住院
                SetParam(handle, "GMSFHM", objDgzycydjVo.GMSFHM);  //居民身份证号码
                SetParam(handle, "GRSXH", objDgzycydjVo.GRCBH);  //个人社会保障号
                SetParam(handle, "ZYLB", objDgzycydjVo.CYQK);  //住院类别
                SetParam(handle, "XJZYY", objDgzycydjVo.ZWYY); //现居住原因01异地居住 02参保地户籍 04在本地暂住
                SetParam(handle, "ZYZD", objDgzycydjVo.CYZD);   //住院诊断（最多50个数字、英文或中文字）
                // The same operator id is sent as both the handler and the approver.
                SetParam(handle, "JBR", oprid);  //经办人
                SetParam(handle, "SPR", oprid); //审批人
                SetParam(handle, "BQZK", objDgzycydjVo.RYQK);  //病情状况 轻(01)中(02)重(03)危重(04)

                // All parameters must be set before RunInstance, and outputs are only read after
                // it.
                RunInstance(handle);
                // The buffer is passed together with its 1024-character capacity, so each returned
                // value is read into at most that space.
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // This is an exact comparison with "1", so an empty or padded FHZ counts as
                // failure.
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // The same buffer is reused for ZYSPH once FHZ has been checked.
                    GetParam(handle, "ZYSPH", strBuffer, 1024);
                    strZYSPH = strBuffer.ToString();
                }
                else
                {
                    // On failure, MSG is shown in a modal box and the caller only sees -1 with an
                    // empty strZYSPH.
                    GetParam(handle, "MSG", strBuffer, 1024);
                    MessageBox.Show("[ 2040 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Runs on the success, failure and rejected-handle paths alike.
            DestroyInstance(handle);
            return lngRes;
        }

        /// <summary>
        /// 2071 门诊医疗收费费用发生接口
        /// </summary>
        /// <param name="ItemVO"></param>
        /// <param name="outCharge"></param>
        /// <returns></returns> 
        public static long m_lngFun2071(clsGALRIRAMzyxmcs_VO ItemVO, out clsZSTHZMzjsfh_VO outCharge)
        {
            long lngRes = -1;
            StringBuilder strBuffer = null;
            // outCharge is created up front so the caller always gets an object, even on failure.
            // Its fields stay at their defaults unless FHZ is "1".
            outCharge = new clsZSTHZMzjsfh_VO();
            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2071"); //门诊医疗收费费用发生接
                SetParam(handle, "GMSFHM", ItemVO.GMSFHM);  //居民身份证号码
                SetParam(handle, "JSBZ", ItemVO.JSBZ);      //结算标志 结算
                SetParam(handle, "GRSXH", ItemVO.GRSXH);    //个人社会保障号
                SetParam(handle, "JZLB", ItemVO.JZLB);  //就诊类别
                SetParam(handle, "ZYH", ItemVO.ZYH);    //住院号
                SetParam(handle, "JZRQ", ItemVO.JZRQ);  //就诊日期
                SetParam(handle, "BZLB", ItemVO.BZLB);  //病种类别
                SetParam(handle, "JZZD", ItemVO.JZZD);  //就诊诊断
                SetParam(handle, "JZZDGJDM", ItemVO.JZZDGJDM);
                SetParam(handle, "ZZYSXM", ItemVO.ZZYSXM);  //主管医生姓名
                SetParam(handle, "YBZHYE", ItemVO.YBZHYE);  //医保账户余额
                SetParam(handle, "GRZFLJ", ItemVO.GRZFLJ);  //本年度门诊个人自付累计（元）
                SetParam(handle, "ND", ItemVO.ND);  //年度
                SetParam(handle, "RYLB", ItemVO.RYLB);  //人员类别
                SetParam(handle, "KH", ItemVO.KH);  //[N..10]磁卡卡号（申卡之前可不传）
                SetParam(handle, "JYM", ItemVO.JYM);  //[AN16]终端设备号±校验码（申卡之前可不传）
                SetParam(handle, "PSAM", ItemVO.PSAM);  //医保卡内码（申卡之前可不传）
                // Logs the same header values that were just set on the handle. Keys must stay
                // distinct, because a repeated key in a collection initializer throws
                // ArgumentException.
                Dictionary<string, string> lDic1 = new Dictionary<string, string> { { "GMSFHM", ItemVO.GMSFHM },
                { "JSBZ", ItemVO.JSBZ},{ "GRSXH", ItemVO.GRSXH},{ "JZLB", ItemVO.JZLB},
                { "ZYH", ItemVO.ZYH},{ "JZRQ", ItemVO.JZRQ},{ "BZLB", ItemVO.BZLB},
                { "JZZD", ItemVO.JZZD},{ "JZZDGJDM", ItemVO.JZZDGJDM},{ "ZZYSXM", ItemVO.ZZYSXM},
                { "YBZHYE", ItemVO.YBZHYE},{ "GRZFLJ", ItemVO.GRZFLJ},{ "ND", ItemVO.ND},
                { "RYLB", ItemVO.RYLB},{ "KH", ItemVO.KH},{ "JYM", ItemVO.JYM},
                { "PSAM", ItemVO.PSAM}};
                HelperTools.Loger(lDic1);

                // Opens a row dataset; rows are added between this call and EndDataSet, which
                // names it MZCFXMDRML. An empty listItems still produces an ended dataset with no
                // rows, and a null listItems throws in the loop condition.
                InsertDataSet(handle);
                for (int i = 0; i < ItemVO.listItems.Count; i++)
                {
                    // Each item is written as InsertRow, then one SetField call per field, then
                    // EndRow.
                    InsertRow(handle);
                    // ToString().Trim() is called on every item field, so each field must be
                    // non-null or the loop throws NullReferenceException.
                    SetField(handle, "XMXH", ItemVO.listItems[i].XMXH.ToString().Trim());     //项目序号
                    SetField(handle, "KZRQ", ItemVO.listItems[i].KZRQ.ToString().Trim());     //开始日期
                    SetField(handle, "TZRQ", ItemVO.listItems[i].TZRQ.ToString().Trim());     //停止日期
                    SetField(handle, "YYXMBH", ItemVO.listItems[i].YYXMBH.ToString().Trim()); //医院项目编号
                    SetField(handle, "YYXMMC", ItemVO.listItems[i].YYXMMC.ToString().Trim()); //医院项目名称
                    SetField(handle, "SPMC", ItemVO.listItems[i].SPMC.ToString().Trim());     //商品名称
                    SetField(handle, "YPGG", ItemVO.listItems[i].YPGG.ToString().Trim());     //药品规格
                    SetField(handle, "YPJX", ItemVO.listItems[i].YPJX.ToString().Trim());     //药品剂型
                    SetField(handle, "YPYF", ItemVO.listItems[i].YPYF.ToString().Trim());     //药品用法
                    SetField(handle, "YPJL", ItemVO.listItems[i].YPJL.ToString().Trim());     //药品剂量
                    SetField(handle, "YZLB", ItemVO.listItems[i].YZLB.ToString().Trim());     //医嘱类别
                    SetField(handle, "JG", ItemVO.listItems[i].JG.ToString().Trim());         //价格
                    SetField(handle, "MCYL", ItemVO.listItems[i].MCYL.ToString().Trim());     //每次用量
                    SetField(handle, "JE", ItemVO.listItems[i].JE.ToString().Trim());         //金额
                    SetField(handle, "YPLY", ItemVO.listItems[i].YPLY.ToString().Trim());     //医药费类别：1省统筹基金支付药品
                    SetField(handle, "TSYPBZ", ItemVO.listItems[i].TSYPBZ.ToString().Trim()); //特殊药品标志
                    SetField(handle, "XZYYBZ", ItemVO.listItems[i].XZYYBZ.ToString().Trim()); //限制用药标志
                    SetField(handle, "SJGYYY", ItemVO.listItems[i].SJGYYY.ToString().Trim()); //适宜范围:例如ⅠⅡa
                    SetField(handle, "DLGG", ItemVO.listItems[i].DLGG.ToString().Trim());     //药品的代理规格:预留字段
                    SetField(handle, "DWGG", ItemVO.listItems[i].DWGG.ToString().Trim());     //药品的代理单位规格:预留字段
                    SetField(handle, "SYTS", ItemVO.listItems[i].SYTS.ToString().Trim());     //发药数量
                    SetField(handle, "YJJYPBM", ItemVO.listItems[i].YJJYPBM.ToString().Trim()); //省级药品本位码
                    SetField(handle, "YYCLZCZMC", ItemVO.listItems[i].YYCLZCZMC.ToString().Trim()); //医用材料注册证名称附属E0204
                    SetField(handle, "YYCLSYJZCH", ItemVO.listItems[i].YYCLSYJZCH.ToString().Trim()); //医用材料适用机种号附属E0205
                    SetField(handle, "TXBZ", ItemVO.listItems[i].TXBZ.ToString().Trim()); //通讯包装明细表
                    // BZ1 to BZ3 are always sent empty.
                    SetField(handle, "BZ1", "");
                    SetField(handle, "BZ2", "");
                    SetField(handle, "BZ3", "");
                    
                    // Row numbers are 1-based: the first item (i = 0) ends as row 1 and the third
                    // (i = 2) as row 3.
                    EndRow(handle, i + 1);
                    // Logs the untrimmed item values, so a logged value can differ from what
                    // SetField sent by surrounding whitespace. As above, a repeated key here would
                    // throw.
                    Dictionary<string, string> lDic = new Dictionary<string, string> { { "XMXH", ItemVO.listItems[i].XMXH },
                    { "KZRQ", ItemVO.listItems[i].KZRQ },{ "TZRQ", ItemVO.listItems[i].TZRQ},{ "YYXMBH", ItemVO.listItems[i].YYXMBH},
                    { "YYXMMC", ItemVO.listItems[i].YYXMMC},{ "SPMC", ItemVO.listItems[i].SPMC},{ "YPGG", ItemVO.listItems[i].YPGG},
                    { "YPJX", ItemVO.listItems[i].YPJX},{ "YPYF", ItemVO.listItems[i].YPYF},{ "YPJL", ItemVO.listItems[i].YPJL},
                    { "YZLB", ItemVO.listItems[i].YZLB},{ "JG", ItemVO.listItems[i].JG},{ "MCYL", ItemVO.listItems[i].MCYL},
                    { "JE", ItemVO.listItems[i].JE},{ "YPLY", ItemVO.listItems[i].YPLY},{ "TSYPBZ", ItemVO.listItems[i].TSYPBZ},
                    { "XZYYBZ", ItemVO.listItems[i].XZYYBZ},{ "SJGYYY", ItemVO.listItems[i].SJGYYY},{ "DLGG", ItemVO.listItems[i].DLGG},
                    { "DWGG", ItemVO.listItems[i].DWGG},{ "SYTS", ItemVO.listItems[i].SYTS},{ "YJJYPBM", ItemVO.listItems[i].YJJYPBM},
                    { "YYCLZCZMC", ItemVO.listItems[i].YYCLZCZMC},{ "YYCLSYJZCH", ItemVO.listItems[i].YYCLSYJZCH},{ "TXBZ", ItemVO.listItems[i].TXBZ},
                    { "BZ1",""},{ "BZ2",""},{ "BZ3",""}};
                    HelperTools.Loger(lDic);
                }
                EndDataSet(handle, "MZCFXMDRML"); //门诊项目明细

                // Runs the whole request, header parameters plus the item dataset, in a single
                // call.
                RunInstance(handle);
                strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // Uses == instead of Equals; both compare the strings ordinally, so the rule is
                // the same as in the other wrappers.
                if (strBuffer.ToString() == "1")
                {
                    // All the output reads below reuse this one buffer, and each value is trimmed
                    // before it is stored and logged.
                    strBuffer = new StringBuilder(1024);
                    // Collects each returned value under a key with the "2071回参" prefix for
                    // logging.
                    Dictionary<string, string> lDic = new Dictionary<string, string>();
                    GetParam(handle, "JZJLH", strBuffer, 1024);
                    outCharge.JZJLH = strBuffer.ToString().Trim(); //就诊记录号
                    lDic.Add("2071回参JZJLH", strBuffer.ToString().Trim());

                    GetParam(handle, "JSYWH", strBuffer, 1024);
                    outCharge.JSYWH = strBuffer.ToString().Trim(); //结算业务号
                    lDic.Add("2071回参JSYWH", strBuffer.ToString().Trim());
                    GetParam(handle, "YLFYZE", strBuffer, 1024);
                    outCharge.YLFYZE = strBuffer.ToString().Trim(); //医疗费用总额
                    lDic.Add("2071回参YLFYZE", strBuffer.ToString().Trim());
                    GetParam(handle, "GZZFUJE", strBuffer, 1024);
                    outCharge.GZZFUJE = strBuffer.ToString().Trim(); //大额申报费用
                    lDic.Add("2071回参GZZFUJE", strBuffer.ToString().Trim());
                    GetParam(handle, "GZZFEJE", strBuffer, 1024);
                    outCharge.GZZFEJE = strBuffer.ToString().Trim(); //统筹报销费用
                    lDic.Add("2071回参GZZFEJE", strBuffer.ToString().Trim());
                    GetParam(handle, "TCZFJE", strBuffer, 1024);
                    outCharge.TCZFJE = strBuffer.ToString().Trim();   //统筹支付金额 
                    lDic.Add("2071回参TCZFJE", strBuffer.ToString().Trim());

                    GetParam(handle, "GWYTCZF", strBuffer, 1024);
                    outCharge.GWYTCZF = strBuffer.ToString().Trim();   //统筹支付金额 
                    lDic.Add("2071回参GWYTCZF", strBuffer.ToString().Trim());

                    GetParam(handle, "XJZFUJE", strBuffer, 1024);
                    outCharge.XJZFUJE = strBuffer.ToString().Trim();
                    lDic.Add("2071回参XJZFUJE", strBuffer.ToString().Trim());

                    GetParam(handle, "XJZFEJE", strBuffer, 1024);
                    outCharge.XJZFEJE = strBuffer.ToString().Trim();
                    lDic.Add("2071回参XJZFEJE", strBuffer.ToString().Trim());

                    GetParam(handle, "JSRQ", strBuffer, 1024);
                    outCharge.JSRQ = strBuffer.ToString().Trim();
                    lDic.Add("2071回参JSRQ", strBuffer.ToString().Trim());

                    GetParam(handle, "RYLB", strBuffer, 1024);
                    outCharge.RYLB = strBuffer.ToString().Trim();
                    lDic.Add("2071回参RYLB", strBuffer.ToString().Trim());

                    GetParam(handle, "BCYLTCZF", strBuffer, 1024);
                    outCharge.BCYLTCZF = strBuffer.ToString().Trim();
                    lDic.Add("2071回参BCYLTCZF", strBuffer.ToString().Trim());

                    GetParam(handle, "JZLB", strBuffer, 1024);
                    outCharge.JZLB = strBuffer.ToString().Trim();
                    lDic.Add("2071回参JZLB", strBuffer.ToString().Trim());

                    GetParam(handle, "CWYY", strBuffer, 1024);
                    outCharge.CWYY = strBuffer.ToString().Trim();
                    lDic.Add("2071回参CWYY", strBuffer.ToString().Trim());
                    GetParam(handle, "YFDXLB", strBuffer, 1024);
                    outCharge.YFDXLB = strBuffer.ToString().Trim();
                    lDic.Add("2071回参YFDXLB", strBuffer.ToString().Trim());
                    GetParam(handle, "MZYFTCZF", strBuffer, 1024);
                    outCharge.MZYFTCZF = strBuffer.ToString().Trim();
                    lDic.Add("2071回参MZYFTCZF", strBuffer.ToString().Trim());
                    GetParam(handle, "MZYFLJJE", strBuffer, 1024);
                    outCharge.MZYFLJJE = strBuffer.ToString().Trim();
                    lDic.Add("2071回参MZYFLJJE", strBuffer.ToString().Trim());
                    GetParam(handle, "DBDXLB", strBuffer, 1024);
                    outCharge.DBDXLB = strBuffer.ToString().Trim();
                    lDic.Add("2071回参DBDXLB", strBuffer.ToString().Trim());
                    GetParam(handle, "MZDBTCZF", strBuffer, 1024);
                    outCharge.MZDBTCZF = strBuffer.ToString().Trim();
                    lDic.Add("2071回参MZDBTCZF", strBuffer.ToString().Trim());
                    GetParam(handle, "MZDBLJJE", strBuffer, 1024);
                    outCharge.MZDBLJJE = strBuffer.ToString().Trim();
                    lDic.Add("2071回参MZDBLJJE", strBuffer.ToString().Trim());

                    // Success is fixed here, before the result dataset is read, so an empty
                    // dataset still yields 1.
                    lngRes = 1;
                    HelperTools.Loger(lDic);
                    // Switches to the FYJSXMMX result dataset before its rows are counted.
                    LocateDataSet(handle, "FYJSXMMX");
                    int rowSize = GetRowSize(handle);
                    lDic.Add("2071回参 数据集=", rowSize.ToString());
                    // With no rows, the handle is released here because this early return skips
                    // the shared DestroyInstance at the end. listCharge is not assigned in this
                    // case.
                    if (rowSize <= 0)
                    {
                        DestroyInstance(handle);
                        return 1;
                    }
                    // Created only when at least one row exists.
                    outCharge.listCharge = new List<clsGALRIRAZjs_VO>();
                    clsGALRIRAZjs_VO ChargeVo = null;
                    // Each pass reads the fields of the current row and then calls NextRow, so
                    // rows are taken in order. For example, rowSize 3 gives three clsGALRIRAZjs_VO
                    // entries.
                    for (int i = 0; i < rowSize; i++)
                    {
                        ChargeVo = new clsGALRIRAZjs_VO();
                        // A fresh buffer is used for each row.
                        strBuffer = new StringBuilder(1024);                  
                        GetFieldValue(handle, "JSXM", strBuffer, 1024);
                        ChargeVo.JSXM = strBuffer.ToString().Trim();
                        // Indexer assignment overwrites the same key on every row, so only the
                        // last row's JSXM and FYXJ remain in the dictionary.
                        lDic["2044回参 数据集JSXM="] = strBuffer.ToString();

                        GetFieldValue(handle, "FYXJ", strBuffer, 1024);
                        ChargeVo.FYXJ = strBuffer.ToString().Trim();    //费用现金         
                        lDic["2044回参 数据集FYXJ="] = strBuffer.ToString();

                        GetFieldValue(handle, "YBFY", strBuffer, 1024);
                        ChargeVo.YBFY = strBuffer.ToString().Trim();   //医保费用
                        GetFieldValue(handle, "ZFJE", strBuffer, 1024);
                        ChargeVo.ZFJE = strBuffer.ToString().Trim();   //支付金额
                        NextRow(handle);
                        outCharge.listCharge.Add(ChargeVo);
                    }
                    // After the rows are read, any non-empty MSG is shown as information even
                    // though the call succeeded.
                    GetParam(handle, "MSG", strBuffer, 1024);
                    if (!string.IsNullOrEmpty(strBuffer.ToString()))
                    {
                        jalmeDor.Pub.Utility.MessageBoxEx.Show("[ 2071 ] 返回信息:" + strBuffer.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                }
                else
                {
                    // Failure path: MSG is shown and -1 is returned, with outCharge left as it was
                    // created.
                    lngRes = -1;
                    GetParam(handle, "MSG", strBuffer, 1024);
                    jalmeDor.Pub.Utility.MessageBoxEx.Show("[ 2071 ] 错误信息:" + strBuffer.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Reached on every path except the empty-dataset return, which releases the handle
            // itself.
            DestroyInstance(handle);
            return lngRes;
        }

        /// <summary>
        /// 2026 住院医疗参合患者计费查询接口
        /// </summary>
        /// <returns>成功：返回1。失败：返回负数（-1）</returns>
        public static long m_lngFun2026(string JZJLH, string JSYWH)
        {
            // Same shape as m_lngFun2055; only the FN value differs.
            long lngRes = -1;

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2026"); //住院医疗参合患者结算......
                // JZJLH and JSYWH are the same pair of identifiers that m_lngFun2071 returns in
                // outCharge.
                SetParam(handle, "JZJLH", JZJLH);  //就诊记录号
                SetParam(handle, "JSYWH", JSYWH);  //结算业务号

                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // Only FHZ is checked; no output values are read on success.
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    MessageBox.Show("[ 2026 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Runs whether or not the handle was accepted.
            DestroyInstance(handle);
            return lngRes;
        }



        /// <summary>
        /// 2055 住院医疗参合患者结算-解结接口_
        /// </summary>
        /// <returns>成功：返回1。失败：返回负数（-1）</returns>
        public static long m_lngFun2055(string JZJLH, string JSYWH)
        {
            long lngRes = -1;

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                // Identical request to m_lngFun2026 except that FN is "2055".
                SetParam(handle, "FN", "2055"); //住院医疗参合患者结算......
                SetParam(handle, "JZJLH", JZJLH);  //就诊记录号
                SetParam(handle, "JSYWH", JSYWH);  //结算业务号
                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // As in the other wrappers, only an exact "1" counts as success.
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    // The failure message carries the function number so the operator can tell the
                    // two identical calls apart.
                    MessageBox.Show("[ 2055 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            DestroyInstance(handle);
            return lngRes;
        }



        /// <summary>
        /// 2054POS机收费
        /// </summary>
        /// <param name="strZFY"></param>
        /// <param name="strInvoiceNO"></param>
        /// <param name="type">1.挂号；2.门诊收费；3.住院收费</param>
        /// <returns></returns>
        public bool m_thPosCharge(string strZFY,string strInvoiceNO,int type)
        {
            // res is set only inside the lambda; the method returns whatever value it holds once
            // WaittingForWork returns.
            bool res = false;
            // Passes null as the second argument to WaittingForWork, whereas m_thPosChargeTurn
            // passes this.
            Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>((o) =>
            {

                Decimal oAmount = clsCommon.ConvertObjToDecimal(strZFY) * 100;
                // Request type "31" is sent with the current time as yyyyMMddHHmmss and the amount
                // string as given. The three trailing arguments are left empty for a charge.
                string str = clsYBPublic.GetPosBankInfo_3("31", DateTime.Now.ToString("yyyyMMddHHmmss"), strZFY, "", "", "");

                // On a null or empty response nothing is saved and res stays false.
                if (!string.IsNullOrEmpty(str))
                {
                    // The raw response is shown to the operator before it is parsed.
                    UtilTools.ShowWarn(str);
                    // The response is pipe-separated, and only its first field is examined.
                    var ary = str.Split('|');
                    // Only a first field of "00" counts as success; any other code leaves res
                    // false and saves nothing.
                    if (ary[0] == "00")
                    {                   
                        clsDcl_YB oYBDAL = new clsDcl_YB();
                        // Stores the full raw response against the invoice number, together with
                        // the type value the caller passed.
                        oYBDAL.m_lngSavePosCharge(strInvoiceNO, str, type);
                        res = true;                                                                          
                    }
                }

            }),null,"正在刷卡，请稍后...");

            return res;
        }

        /// <summary>
        /// 退费
        /// </summary>
        /// <param name="strInvoiceNO"></param>
        public long m_thPosChargeTurn(string strInvoiceNO)
        {
            // Stays -1 when no stored POS record is found, when the operation time is blank, or
            // when the bank response is not successful.
            long lngRes = -1;
            clsDcl_YB oYBDAL = new clsDcl_YB();

            DataTable dtbtemp = new DataTable();
            // Loads the stored POS payment rows for the invoice; only the first row is used below.
            oYBDAL.m_lngInpPayInfo_POSTurn(strInvoiceNO, out dtbtemp);
            // With no rows, no refund is attempted and -1 is returned without opening the waiting
            // dialog.
            if(dtbtemp.Rows.Count > 0)
            {
                Waitting.WaittingForWork(new Action<Waitting.WaittingForWorkObject>((o) =>
                {                  
                    // The default request type is "32"; it switches to "34" below when the
                    // original payment was made on an earlier day.
                    string strType = "32";
                    string strOperaTime = dtbtemp.Rows[0]["operatime_dat"].ToString().Trim();//操作时间
                    string strAmt = dtbtemp.Rows[0]["amt"].ToString().Trim();           //金额
                    string strPosPZH = dtbtemp.Rows[0]["pzh_pos"].ToString().Trim();    //POS机凭证号
                    string strPosRRN = dtbtemp.Rows[0]["ckh_pos"].ToString().Trim();    //参考号
                    // A blank operation time skips the refund entirely.
                    if (!string.IsNullOrEmpty(strOperaTime))
                    {
                        // Convert.ToDateTime throws FormatException if the stored text cannot be
                        // parsed as a date.
                        DateTime oDate = Convert.ToDateTime(strOperaTime);
                        // Compares dates only: both sides are cut to their short date string and
                        // parsed back. A payment made earlier today keeps "32", while one made
                        // yesterday, at any hour, uses "34".
                        if (Convert.ToDateTime(Convert.ToDateTime(strOperaTime).ToShortDateString()) < Convert.ToDateTime(DateTime.Now.ToShortDateString()))
                        {
                            strType = "34";
                        }
                        // Sends the stored amount, the POS voucher number, the original date as
                        // yyyyMMdd and the reference number, with the current time as
                        // yyyyMMddHHmmss.
                        string str = clsYBPublic.GetPosBankInfo_3(strType, DateTime.Now.ToString("yyyyMMddHHmmss"), strAmt, strPosPZH, oDate.ToString("yyyyMMdd"), strPosRRN);
                        if (!string.IsNullOrEmpty(str))
                        {
                            // The response is split on '|' in the same way as for a charge.
                            var ary = str.Split('|');
                            // Only "00" in the first pipe-separated field marks the refund as
                            // done.
                            if (ary[0] == "00")
                            {
                                clsDcl_YB oUpdateDAL = new clsDcl_YB();
                                // Updates the stored POS record for the invoice before the result
                                // is set to 1.
                                oUpdateDAL.m_lngUpdatePosCharge(strInvoiceNO);                                
                                
                                //退费成功后
                                lngRes = 1;                                  
                            }
                        }
                    }                                       

                }), this, "正在进行刷卡退费，请稍后...");            
            }

            return lngRes;
        }


        /// <summary>
        /// 5002 交易订单作废上传
        /// </summary>
        /// <param name="objDgzycydjVo"></param>
        /// <param name="strYYBH"></param>
        /// <returns></returns>
        public static long m_lngFun5002(clsGALRIRAMzyxmcs_VO objDgzycydjVo, string strYYBH)
        {
            // Stays -1 unless the handle is accepted and FHZ is exactly "1".
            long lngRes = -1;

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "5002"); //5002 交易订单作废上传（申办）
                SetParam(handle, "GRSXH", objDgzycydjVo.GRSXH);  //个人社会保障号
                // The value passed in as strYYBH is sent under the SQBH key.
                SetParam(handle, "SQBH", strYYBH);            //调用2074接口返回 申请编号
                // KH, JYM and PSAM are copied from the VO unchanged.
                SetParam(handle, "KH", objDgzycydjVo.KH);            //磁卡卡号（申卡之前可不传）
                SetParam(handle, "JYM", objDgzycydjVo.JYM);
                SetParam(handle, "PSAM", objDgzycydjVo.PSAM);

                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // Only FHZ is checked; nothing else is read on success.
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    // The failure message is shown and the caller gets -1.
                    MessageBox.Show("[ 5002 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            DestroyInstance(handle);
            return lngRes;
        }

        /// <summary>
        /// Queries function 2074 for a social security number, using today's date as JZRQ. When FHZ
        /// is "1" it returns SQBH and YYBH through the out parameters; both stay empty on failure
        /// or when the handle is rejected.
        /// </summary>
        public static long m_lngFun2074(string strGRSXH,out string strSQBH,out string strYYBH)
        {
            long lngRes = -1;
            // Both out values are assigned before the handle check so they are defined on every
            // path.
            strSQBH = string.Empty;
            strYYBH = string.Empty;

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2074"); //2074 公务员统筹信息
                SetParam(handle, "GRSXH", strGRSXH);  //个人社保编号
                // The date is always the current local date in yyyyMMdd form, never a value from
                // the caller.
                SetParam(handle, "JZRQ", DateTime.Now.ToString("yyyyMMdd"));  //就诊日期

                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                    // Both outputs are read into the same buffer in turn, SQBH first and then
                    // YYBH.
                    GetParam(handle, "SQBH", strBuffer, 1024);
                    strSQBH = strBuffer.ToString();
                    GetParam(handle, "YYBH", strBuffer, 1024);
                    strYYBH = strBuffer.ToString();
                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    MessageBox.Show("[ 2074 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            DestroyInstance(handle);
            return lngRes;
        }


        /// <summary>
        /// 2053 残疾人等待救助小额
        /// </summary>
        /// <returns>成功：返回1。失败：返回负数（-1）</returns>  
        public static long m_lngFun2053(clsGALRIRAZydj_VO objDgzycydjVo,string strJBR)
        {
            // Stays -1 unless FHZ is exactly "1".
            long lngRes = -1;

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2053"); //残疾人等院等待费用救助小额
                // The inputs are taken from the VO without checks; only JBR comes from the caller.
                SetParam(handle, "SNZZDJH", objDgzycydjVo.SNZZDJH);  //病危通知单号/手术审批单号/死亡证明编号					
                SetParam(handle, "ZRYYBH", objDgzycydjVo.ZWYY);  //转入医院医保定点编码
                SetParam(handle, "ZYLX", objDgzycydjVo.ZYLX);  //病危情况病危（01） 手术治疗（02） 死亡医学证明书（03）
                SetParam(handle, "ZYYY", objDgzycydjVo.ZYYY);  //请求入院原因轻（01） 中（02） 重（03） 危（04） 死亡（99）
                SetParam(handle, "JBR", strJBR);  //经办人

                RunInstance(handle);

                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                // Only FHZ is checked; no output values are read on success.
                if (strBuffer.ToString().Equals("1"))
                {
                    lngRes = 1;
                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    MessageBox.Show("[ 2053 ] 错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            DestroyInstance(handle);
            return lngRes;
        }


        /// <summary>
        /// 判断病种
        /// </summary>
        /// <param name="strCBH"></param>
        /// <param name="strRQ"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public static long m_lngFun2091(string strCBH, string strRQ, out DataTable dtInfo)
        {
            long lngRes = -1;
            // Created on every path, so the caller never gets null. It has no columns or rows
            // unless FHZ is "1".
            dtInfo = new DataTable();

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2091");
                SetParam(handle, "GRSXH", strCBH);  //个人社保编号
                SetParam(handle, "JZRQ", strRQ);  //就诊日期
                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                if (strBuffer.ToString() == "1")
                {

                    lngRes = 1;
                    // Columns are added without a type, so each one holds strings.
                    dtInfo.Columns.Add("登记病种");
                    dtInfo.Columns.Add("登记医院");
                    dtInfo.Columns.Add("待遇享受标志");

                    // Exactly one row is added, and all outputs go into row 0.
                    dtInfo.Rows.Add();
                    GetParam(handle, "DJBZ", strBuffer, 1024);
                    dtInfo.Rows[0]["登记病种"] = strBuffer.ToString();
                    GetParam(handle, "DJYY1", strBuffer, 1024);
                    dtInfo.Rows[0]["登记医院"] = strBuffer.ToString();
                    GetParam(handle, "DYXSBZ", strBuffer, 1024);
                    dtInfo.Rows[0]["待遇享受标志"] = strBuffer.ToString();

                    // A raw flag of "1" becomes "能享受"; any other value, including an empty one,
                    // becomes "不能享受". After this the raw flag is no longer in the table.
                    if (dtInfo.Rows[0]["待遇享受标志"].ToString() == "1")
                    {
                        dtInfo.Rows[0]["待遇享受标志"] = "能享受";
                    }
                    else
                    {
                        dtInfo.Rows[0]["待遇享受标志"] = "不能享受";
                    }

                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    // Unlike the numbered messages elsewhere, this message has no function-number
                    // prefix.
                    MessageBox.Show("错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Runs whether or not the handle was accepted.
            DestroyInstance(handle);
            return lngRes;
        }
        /// <summary>
        /// 判断病种
        /// </summary>
        /// <param name="strCBH"></param>
        /// <param name="strRQ"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public static long m_lngFun2079(string strCBH, string strRQ, out DataTable dtInfo)
        {
            long lngRes = -1;
            // Same contract as m_lngFun2091: dtInfo is always non-null and holds one row only on
            // success.
            dtInfo = new DataTable();

            IntPtr handle = CreateInstace();
            if (handle.ToInt32() > 0)
            {
                SetParam(handle, "FN", "2079");
                SetParam(handle, "GRSXH", strCBH);  //个人社保编号
                SetParam(handle, "JZRQ", strRQ);  //就诊日期
                RunInstance(handle);
                StringBuilder strBuffer = new StringBuilder(1024);
                GetParam(handle, "FHZ", strBuffer, 1024);
                if (strBuffer.ToString() == "1")
                {

                    lngRes = 1;
                    // Eleven string columns are added; the reads below fill them in this same
                    // order.
                    dtInfo.Columns.Add("特定病种享受标志");
                    dtInfo.Columns.Add("特定病种本季度起付累计");
                    dtInfo.Columns.Add("特殊病种享受标志");
                    dtInfo.Columns.Add("特殊病种起付累计");
                    dtInfo.Columns.Add("补充住院起付累计");
                    dtInfo.Columns.Add("公务员补充门诊起付累计");
                    dtInfo.Columns.Add("公务员补充住院起付累计");
                    dtInfo.Columns.Add("限期病种享受标志");
                    dtInfo.Columns.Add("限期病种起付累计");
                    dtInfo.Columns.Add("基本大病起付累计");
                    dtInfo.Columns.Add("补充大病起付累计");

                    // A single row holds every returned value.
                    dtInfo.Rows.Add();
                    // The same buffer is reused for each output read in turn.
                    GetParam(handle, "TDBZXSBZ", strBuffer, 1024);
                    dtInfo.Rows[0]["特定病种享受标志"] = strBuffer.ToString();
                    GetParam(handle, "TDBZQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["特定病种本季度起付累计"] = strBuffer.ToString();
                    GetParam(handle, "TSBZXSBZ", strBuffer, 1024);
                    dtInfo.Rows[0]["特殊病种享受标志"] = strBuffer.ToString();
                    GetParam(handle, "TSBZQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["特殊病种起付累计"] = strBuffer.ToString();
                    GetParam(handle, "BCZYQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["补充住院起付累计"] = strBuffer.ToString();
                    GetParam(handle, "GWYMZQFJE", strBuffer, 1024);
                    dtInfo.Rows[0]["公务员补充门诊起付累计"] = strBuffer.ToString();
                    GetParam(handle, "GWYZYQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["公务员补充住院起付累计"] = strBuffer.ToString();
                    GetParam(handle, "XQBZXSBZ", strBuffer, 1024);
                    dtInfo.Rows[0]["限期病种享受标志"] = strBuffer.ToString();
                    GetParam(handle, "XQBZQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["限期病种起付累计"] = strBuffer.ToString();
                    GetParam(handle, "JBDBQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["基本大病起付累计"] = strBuffer.ToString();
                    GetParam(handle, "BCDBQFLJ", strBuffer, 1024);
                    dtInfo.Rows[0]["补充大病起付累计"] = strBuffer.ToString();

                    // Only the three 享受标志 columns are converted, "1" to "能享受" and anything else to
                    // "不能享受". The eight 起付累计 columns keep the raw returned text.
                    if (dtInfo.Rows[0]["特定病种享受标志"].ToString() == "1")
                    {
                        dtInfo.Rows[0]["特定病种享受标志"] = "能享受";
                    }
                    else
                    {
                        dtInfo.Rows[0]["特定病种享受标志"] = "不能享受";
                    }
                    if (dtInfo.Rows[0]["特殊病种享受标志"].ToString() == "1")
                    {
                        dtInfo.Rows[0]["特殊病种享受标志"] = "能享受";
                    }
                    else
                    {
                        dtInfo.Rows[0]["特殊病种享受标志"] = "不能享受";
                    }
                    if (dtInfo.Rows[0]["限期病种享受标志"].ToString() == "1")
                    {
                        dtInfo.Rows[0]["限期病种享受标志"] = "能享受";
                    }
                    else
                    {
                        dtInfo.Rows[0]["限期病种享受标志"] = "不能享受";
                    }

                }
                else
                {
                    GetParam(handle, "MSG", strBuffer, 1024);
                    // On failure the table stays empty and the message has no function-number
                    // prefix.
                    MessageBox.Show("错误信息:" + strBuffer.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
            // Releases the handle on every path before the result is returned.
            DestroyInstance(handle);
            return lngRes;
        }
    }
}
