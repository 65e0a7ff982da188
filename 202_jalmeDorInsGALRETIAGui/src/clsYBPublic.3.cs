/*
 * Wraps five functions of a library instance reached through an IntPtr handle, each behind a
 * static method that returns 1 for success and -1 for failure. Each method follows the same
 * sequence: create a handle, set named inputs starting with FN (the function code), run the
 * instance, then read FHZ and treat the exact string "1" as success. On success it reads named
 * outputs and, where a result set exists, locates it by name, takes its row count and walks it
 * with GetFieldValue and NextRow into a DataTable or a list on an output object. On failure it
 * reads MSG, which most methods show in a message box. Only the 3012 method builds an input
 * dataset row by row before running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {

        #region - DLL调用-

        #region 生成DLL功能句柄
        #endregion

        #region 设置功能入参的赋值方法
        #endregion

        #region 插入数据集的方法
        #endregion

        #region 插入行的方法
        #endregion

        #region 设置字段值的方法

        #endregion

        #region 结束行的方法

        #endregion

        #region 结束数据集的方法
        #endregion

        #region 运行动态库的方法 成功则返回1 失败则返回-1 同时需要检查返回值FHZ
        #endregion

        #region 获取返回值中参数值的方法:作用是读取动态库运行后返回的JSON数据里的指定的参数值
        #endregion

        #region 返回值的定位方法：作用是定位返回集的定位方法 比如:查询处方的时候 返回函数结果集为：“ZYCFXMDRML”、“ZYCFXMMX” 则此处定位 ZYCFXMMX ，需要取患者姓名则此处先定位 ZYCFXMDRML 成功返回>0的值 表示获取到了当前结果集的行数
        #endregion

        #region 定位到某返回集后：获取当前返回集的行数 
        #endregion

        #region 定位到某返回集后：获取当前返回集的下一行方法
        #endregion

        #region 读取返回集字段值的方法
        #endregion

        #region  清理该动态库实例
        #endregion

        #endregion


        #region - 功能函数 -

        #region 入院建档及登记预处理（7212、3302、1003）
        //1003    入或取消入院登记建档
        public static long m_lngFunSP1003(clsDGZydyxs_VO objDgzydyxsVo, clsDGExtra_VO objDgextraVo, ref string p_strYY, ref string p_strDYXSBZ)
        {
            ///返回标志（-1、失败 1、成功）
            long lngErrNo = -1;
            // CreateInstace supplies the handle that every later call in this method uses. Only a
            // positive value is treated as usable. Otherwise nothing is sent, lngErrNo stays -1,
            // and control falls through to DestroyInstance and returns -1.
            IntPtr InstanceHandle = CreateInstace();
            if (InstanceHandle.ToInt32() > 0)
            {
                //赋值
                SetParam(InstanceHandle, "FN", "SP3_1003");
                // Inputs come from two objects: JBR and YYBH from objDgextraVo, and the patient
                // and visit fields from objDgzydyxsVo. Each value is passed as it is, without
                // Trim.
                SetParam(InstanceHandle, "JBR", objDgextraVo.JBR);
                SetParam(InstanceHandle, "YYBH", objDgextraVo.YYBH);
                SetParam(InstanceHandle, "GMSFHM", objDgzydyxsVo.GMSFHM);
                SetParam(InstanceHandle, "ZYLB", objDgzydyxsVo.ZYLB);
                SetParam(InstanceHandle, "JZJLH", objDgzydyxsVo.JZJLH);
                SetParam(InstanceHandle, "JSRQ", objDgzydyxsVo.JSRQ);
                SetParam(InstanceHandle, "CBDTCQBM", objDgzydyxsVo.CBDTCQBM);

                // Every parameter must be set before RunInstance, and the FHZ, YY, DYXSBZ and MSG
                // outputs read below exist only after it. Its own return value is not checked; the
                // outcome is taken from FHZ alone.
                RunInstance(InstanceHandle);
                // The buffer is created with capacity 1024, and the same 1024 is passed as the
                // size argument to GetParam. Keep the two numbers equal if either one changes.
                StringBuilder p_strValue = new StringBuilder(1024);
                GetParam(InstanceHandle, "FHZ", p_strValue, 1024);
                // Success is an exact string match on "1". Any other FHZ text, including an empty
                // buffer or a negative code, takes the error branch.
                if (p_strValue.ToString() == "1")
                {
                    // A second buffer is used for the outputs. It is reused for YY and then
                    // DYXSBZ, and each value is copied out with ToString before the next read.
                    StringBuilder p_strValue1 = new StringBuilder(1024);
                    GetParam(InstanceHandle, "YY", p_strValue1, 1024);
                    // The ref outputs are assigned only on success. On failure, the caller's
                    // p_strYY and p_strDYXSBZ keep whatever they held before the call.
                    p_strYY = p_strValue1.ToString().Trim();
                    GetParam(InstanceHandle, "DYXSBZ", p_strValue1, 1024);
                    p_strDYXSBZ = p_strValue1.ToString().Trim();
                    lngErrNo = 1;
                }
                else
                {
                    // On failure, the error text is read into the FHZ buffer and shown in a modal
                    // message box. The call blocks until the user closes it, and the method then
                    // returns -1.
                    GetParam(InstanceHandle, "MSG", p_strValue, 1024);
                    MessageBox.Show("错误信息:" + p_strValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // This is reached whether or not the handle was positive, so DestroyInstance also
            // receives a handle that was never used for a call.
            DestroyInstance(InstanceHandle);
            return lngErrNo;
        }
        #endregion

        #region 治疗项目登记
        /// <summary>
        /// Uploads a list of item rows to function 3012 as one input dataset. It returns PH, plus
        /// the detail rows of the result set ZYCFXMMX as a DataTable whose columns carry Chinese
        /// captions.
        /// </summary>
        public static long m_lngFun3012(List<clsZSTHyxmcs_VO> lstDGzyxmcsVo, out string strPH, out DataTable dtInfo)
        {
            //输出数据内容
            StringBuilder p_strValue = null;
            // Both out values are set at the start, so every return path leaves strPH empty and
            // dtInfo as an empty table unless the success branch fills them.
            strPH = string.Empty;
            dtInfo = new DataTable();
            //返回标志（-1、失败 1、成功）
            long lngErrNo = -1;
            IntPtr InstanceHandle = CreateInstace();
            if (InstanceHandle.ToInt32() > 0)
            {
                SetParam(InstanceHandle, "FN", "3012");

                // d first holds only the upload count. Inside the loop it is replaced by each
                // row's fields, so the count entry reaches the log only when the list is empty and
                // the loop never runs.
                Dictionary<string, string> d = new Dictionary<string, string>();
                d.Add("3012上传数量", lstDGzyxmcsVo.Count.ToString());
                // The input dataset follows a fixed order: InsertDataSet once, then for each item
                // InsertRow, one SetField per column and EndRow. After the loop, EndDataSet names
                // the set. Keep this order when adding columns.
                InsertDataSet(InstanceHandle);
                for (int i = 0; i < lstDGzyxmcsVo.Count; i++)
                {
                    InsertRow(InstanceHandle);
                    // Each value is converted with ToString and trimmed. A null property throws a
                    // NullReferenceException at this point, partway through building the dataset
                    // and before RunInstance.
                    SetField(InstanceHandle, "JZJLH", lstDGzyxmcsVo[i].JZJLH.ToString().Trim());
                    // Only the last 12 characters of the trimmed XMXH are sent. A shorter value is
                    // sent whole.
                    string strXMXH = lstDGzyxmcsVo[i].XMXH.ToString().Trim();
                    // For example, a trimmed XMXH of 15 characters such as "ABC123456789012" is
                    // sent as "123456789012".
                    SetField(InstanceHandle, "XMXH", strXMXH.Length > 12 ? strXMXH.Substring(strXMXH.Length - 12) : strXMXH);
                    SetField(InstanceHandle, "KZRQ", lstDGzyxmcsVo[i].KZRQ.ToString().Trim());
                    SetField(InstanceHandle, "TZRQ", lstDGzyxmcsVo[i].TZRQ.ToString().Trim());
                    SetField(InstanceHandle, "YYXMBH", lstDGzyxmcsVo[i].YYXMBH.ToString().Trim());
                    SetField(InstanceHandle, "YYXMMC", lstDGzyxmcsVo[i].YYXMMC.ToString().Trim());
                    SetField(InstanceHandle, "SPMC", lstDGzyxmcsVo[i].SPMC.ToString().Trim());
                    SetField(InstanceHandle, "YPGG", lstDGzyxmcsVo[i].YPGG.ToString().Trim());
                    SetField(InstanceHandle, "YPJX", lstDGzyxmcsVo[i].YPJX.ToString().Trim());
                    SetField(InstanceHandle, "YPYF", lstDGzyxmcsVo[i].YPYF.ToString().Trim());
                    SetField(InstanceHandle, "YPJL", lstDGzyxmcsVo[i].YPJL.ToString().Trim());
                    SetField(InstanceHandle, "YZLB", lstDGzyxmcsVo[i].YZLB.ToString().Trim());
                    SetField(InstanceHandle, "JG", lstDGzyxmcsVo[i].JG.ToString().Trim());
                    SetField(InstanceHandle, "MCYL", lstDGzyxmcsVo[i].MCYL.ToString().Trim());
                    SetField(InstanceHandle, "JE", lstDGzyxmcsVo[i].JE.ToString().Trim());
                    SetField(InstanceHandle, "YPLY", lstDGzyxmcsVo[i].YPLY.ToString().Trim());
                    SetField(InstanceHandle, "TSYPBZ", lstDGzyxmcsVo[i].TSYPBZ.ToString().Trim());
                    SetField(InstanceHandle, "XZYYBZ", lstDGzyxmcsVo[i].XZYYBZ.ToString().Trim());
                    SetField(InstanceHandle, "SJGYYY", lstDGzyxmcsVo[i].SJGYYY.ToString().Trim());
                    SetField(InstanceHandle, "DLGG", lstDGzyxmcsVo[i].DLGG.ToString().Trim());
                    SetField(InstanceHandle, "DWGG", lstDGzyxmcsVo[i].DWGG.ToString().Trim());
                    SetField(InstanceHandle, "SYTS", lstDGzyxmcsVo[i].SYTS.ToString().Trim());
                    SetField(InstanceHandle, "YJJYPBM", lstDGzyxmcsVo[i].YJJYPBM.ToString().Trim());
                    SetField(InstanceHandle, "YYCLZCZMC", lstDGzyxmcsVo[i].YYCLZCZMC.ToString().Trim());
                    SetField(InstanceHandle, "YYCLSYJZCH", lstDGzyxmcsVo[i].YYCLSYJZCH.ToString().Trim());
                    SetField(InstanceHandle, "TXBZ", lstDGzyxmcsVo[i].TXBZ.ToString().Trim());
                    // BZ1, BZ2 and BZ3 are always sent as empty strings, whatever the input
                    // objects hold.
                    SetField(InstanceHandle, "BZ1", "");
                    SetField(InstanceHandle, "BZ2", "");
                    SetField(InstanceHandle, "BZ3", "");
                    // EndRow takes a 1-based row number: the first item (i = 0) ends row 1, and
                    // the third item ends row 3.
                    EndRow(InstanceHandle, i + 1);

                    // The log takes the untrimmed property values and the full XMXH, so a logged
                    // row can differ from what SetField sent. HelperTools.Loger is called once per
                    // row.
                    d = new Dictionary<string, string>();
                    d.Add("JZJLH", lstDGzyxmcsVo[i].JZJLH);
                    d.Add("XMXH", lstDGzyxmcsVo[i].XMXH);
                    d.Add("KZRQ", lstDGzyxmcsVo[i].KZRQ);
                    d.Add("TZRQ", lstDGzyxmcsVo[i].TZRQ);
                    d.Add("YYXMBH", lstDGzyxmcsVo[i].YYXMBH);
                    d.Add("YYXMMC", lstDGzyxmcsVo[i].YYXMMC);
                    d.Add("SPMC", lstDGzyxmcsVo[i].SPMC);
                    d.Add("YPGG", lstDGzyxmcsVo[i].YPGG);
                    d.Add("YPJX", lstDGzyxmcsVo[i].YPJX);
                    d.Add("YPYF", lstDGzyxmcsVo[i].YPYF);
                    d.Add("YPJL", lstDGzyxmcsVo[i].YPJL);
                    d.Add("YZLB", lstDGzyxmcsVo[i].YZLB);
                    d.Add("JG", lstDGzyxmcsVo[i].JG);
                    d.Add("MCYL", lstDGzyxmcsVo[i].MCYL);
                    d.Add("JE", lstDGzyxmcsVo[i].JE);
                    d.Add("YPLY", lstDGzyxmcsVo[i].YPLY);
                    d.Add("TSYPBZ", lstDGzyxmcsVo[i].TSYPBZ);
                    d.Add("XZYYBZ", lstDGzyxmcsVo[i].XZYYBZ);
                    d.Add("SJGYYY", lstDGzyxmcsVo[i].SJGYYY);
                    d.Add("DLGG", lstDGzyxmcsVo[i].DLGG);
                    d.Add("DWGG", lstDGzyxmcsVo[i].DWGG);
                    d.Add("SYTS", lstDGzyxmcsVo[i].SYTS);
                    d.Add("YJJYPBM", lstDGzyxmcsVo[i].YJJYPBM);
                    d.Add("YYCLZCZMC", lstDGzyxmcsVo[i].YYCLZCZMC);
                    d.Add("YYCLSYJZCH", lstDGzyxmcsVo[i].YYCLSYJZCH);
                    d.Add("TXBZ", lstDGzyxmcsVo[i].TXBZ);
                    d.Add("BZ1", "");
                    d.Add("BZ2", "");
                    d.Add("BZ3", "");
                    HelperTools.Loger(d);
                }

                // The input set is closed under the name ZYCFXMDRML before RunInstance. With an
                // empty list, an empty dataset is still opened and closed and the call still runs.
                EndDataSet(InstanceHandle, "ZYCFXMDRML");
                RunInstance(InstanceHandle);
                p_strValue = new StringBuilder(1024);
                GetParam(InstanceHandle, "FHZ", p_strValue, 1024);
                // The FHZ flag is added to whichever dictionary d holds at this point and logged
                // again. That is either the last row's fields, which were already logged once, or
                // the count entry when the list was empty.
                d.Add("返回", p_strValue.ToString());
                HelperTools.Loger(d);
                if (p_strValue.ToString() == "1")
                {
                    StringBuilder p_strTempValue = new StringBuilder(1024);
                    // PH is the only scalar output stored. p_strTempValue is then reused for the
                    // next two reads.
                    GetParam(InstanceHandle, "PH", p_strTempValue, 1024);
                    strPH = p_strTempValue.ToString().Trim();
                    GetParam(InstanceHandle, "ZFJE", p_strTempValue, 1024);
                    p_strTempValue.ToString().Trim();
                    GetParam(InstanceHandle, "ZJE", p_strTempValue, 1024);
                    p_strTempValue.ToString().Trim();
                    // lngErrNo becomes 1 before the result set is read. Any row that fails to read
                    // below sets it back to -1.
                    lngErrNo = 1;
                    // The result set must be located by name before GetRowSize and GetFieldValue.
                    // Those calls work on whichever set was located last.
                    LocateDataSet(InstanceHandle, "ZYCFXMMX");
                    int intRowSize = GetRowSize(InstanceHandle);
                    // With no rows, the method destroys the instance and returns 1 at once. dtInfo
                    // is left with no columns, so callers cannot assume the columns below exist
                    // after a successful call.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(InstanceHandle);
                        return 1;
                    }

                    // A fresh buffer is shared by every field of every row. Each value is copied
                    // out with ToString and Trim before the next GetFieldValue fills it again.
                    p_strTempValue = new StringBuilder(1024);
                    // These column names are the keys that the dRow[...] assignments below index
                    // by. Renaming one side without the other makes the indexer throw inside the
                    // try. BZ3 lands in the column 备注, not 备注3.
                    dtInfo.Columns.Add("就诊登记号"); //JZJLH CHAR(12) 是 就诊登记号（非登记号）
                    dtInfo.Columns.Add("项目序号"); //XMXH CHAR(20) 是 项目序号（社保项目级）
                    dtInfo.Columns.Add("费用开始时间"); //KZRQ CHAR(8) 是 费用开始时间
                    dtInfo.Columns.Add("费用终止时间"); //TZRQ CHAR(8) 是 费用终止时间
                    dtInfo.Columns.Add("社保项目编号"); //XMBH CHAR(20) 是 项目编号（社保项目级）
                    dtInfo.Columns.Add("医院项目编号"); //YYXMBH CHAR(20) 是 医院项目编号
                    dtInfo.Columns.Add("社保项目名称"); //XMMC CHAR(200) 是 社保项目名称
                    dtInfo.Columns.Add("商品名称"); //SPMC CHAR(200) 是 商品名称
                    dtInfo.Columns.Add("社保项目分类代码"); //FLDM CHAR(20) 是 项目分类代码（社保项目级）
                    dtInfo.Columns.Add("规格"); //YPGG CHAR(20) 规格
                    dtInfo.Columns.Add("剂型"); //YPJX CHAR(20) 剂型
                    dtInfo.Columns.Add("用法"); //YPYF CHAR(20) 用法
                    dtInfo.Columns.Add("剂量"); //YPJL CHAR(20) 剂量
                    dtInfo.Columns.Add("医嘱类别"); //YZLB CHAR(10) 是 医嘱类别
                    dtInfo.Columns.Add("单价"); //JG NUMBER() 是 价格
                    dtInfo.Columns.Add("数量"); //MCYL NUMBER() 是 明细用量
                    dtInfo.Columns.Add("自费比例"); //ZFBL NUMBER(4,2) 是 自费比例（0-1）
                    dtInfo.Columns.Add("限价金额"); //XJJE NUMBER(10,2) 是 限价金额（按当地政府文件规定，对部分价格较高的非基药进行限价）
                    dtInfo.Columns.Add("金额"); //JE NUMBER(10,2) 是 金额（合计金额）
                    dtInfo.Columns.Add("产地"); //YPLY CHAR(50) 是 药品来源
                    dtInfo.Columns.Add("特殊药品标志"); //TSYPBZ CHAR(50) 是 特殊药品标志
                    dtInfo.Columns.Add("限制用药标志"); //XZYYBZ CHAR(50) 是 限制用药标志
                    dtInfo.Columns.Add("送检或购药医院"); //SJGYYY CHAR(50) 是 送检或购药医院
                    dtInfo.Columns.Add("单量规格"); //DLGG CHAR(50) 是 单量规格
                    dtInfo.Columns.Add("单位规格"); //DWGG CHAR(50) 是 单位规格
                    dtInfo.Columns.Add("使用天数"); //SYTS CHAR(50) 是 使用天数
                    dtInfo.Columns.Add("药监局药品编码"); //YJJYPBM CHAR(50) 是
                    dtInfo.Columns.Add("医用材料的注册证产品名称"); //YYCLZCZMC CHAR(50) 是
                    dtInfo.Columns.Add("医用材料的食药监注册号"); //YYCLSYJZCH CHAR(50) 是
                    dtInfo.Columns.Add("特项标志"); //TXBZ
                    dtInfo.Columns.Add("备注1"); //BZ1 CHAR(20) 是 备注1
                    dtInfo.Columns.Add("备注2"); //BZ2 CHAR(20) 是 备注2
                    dtInfo.Columns.Add("备注"); //BZ3 CHAR(20) 是 备注
                    // Exactly intRowSize iterations run. Each one reads the current row's fields
                    // and then calls NextRow to move the cursor on.
                    for (int i = 0; i < intRowSize; i++)
                    {
                        // NewRow gives the row the table's schema, but the row only joins
                        // dtInfo.Rows through the Add call below.
                        DataRow dRow = dtInfo.NewRow();
                        try
                        {
                            GetFieldValue(InstanceHandle, "JZJLH", p_strTempValue, 1024);
                            dRow["就诊登记号"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "XMXH", p_strTempValue, 1024);
                            dRow["项目序号"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "KZRQ", p_strTempValue, 1024);
                            dRow["费用开始时间"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "TZRQ", p_strTempValue, 1024);
                            dRow["费用终止时间"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "XMBH", p_strTempValue, 1024);
                            dRow["社保项目编号"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YYXMBH", p_strTempValue, 1024);
                            dRow["医院项目编号"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "XMMC", p_strTempValue, 1024);
                            dRow["社保项目名称"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "SPMC", p_strTempValue, 1024);
                            dRow["商品名称"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "FLDM", p_strTempValue, 1024);
                            dRow["社保项目分类代码"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YPGG", p_strTempValue, 1024);
                            dRow["规格"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YPJX", p_strTempValue, 1024);
                            dRow["剂型"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YPYF", p_strTempValue, 1024);
                            dRow["用法"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YPJL", p_strTempValue, 1024);
                            dRow["剂量"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YZLB", p_strTempValue, 1024);
                            dRow["医嘱类别"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "JG", p_strTempValue, 1024);
                            dRow["单价"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "MCYL", p_strTempValue, 1024);
                            dRow["数量"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "ZFBL", p_strTempValue, 1024);
                            dRow["自费比例"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "XJJE", p_strTempValue, 1024);
                            dRow["限价金额"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "JE", p_strTempValue, 1024);
                            dRow["金额"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YPLY", p_strTempValue, 1024);
                            dRow["产地"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "TSYPBZ", p_strTempValue, 1024);
                            dRow["特殊药品标志"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "XZYYBZ", p_strTempValue, 1024);
                            dRow["限制用药标志"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "SJGYYY", p_strTempValue, 1024);
                            dRow["送检或购药医院"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "DLGG", p_strTempValue, 1024);
                            dRow["单量规格"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "DWGG", p_strTempValue, 1024);
                            dRow["单位规格"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "SYTS", p_strTempValue, 1024);
                            dRow["使用天数"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YJJYPBM", p_strTempValue, 1024);
                            dRow["药监局药品编码"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YYCLZCZMC", p_strTempValue, 1024);
                            dRow["医用材料的注册证产品名称"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "YYCLSYJZCH", p_strTempValue, 1024);
                            dRow["医用材料的食药监注册号"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "TXBZ", p_strTempValue, 1024);
                            dRow["特项标志"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "BZ1", p_strTempValue, 1024);
                            dRow["备注1"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "BZ2", p_strTempValue, 1024);
                            dRow["备注2"] = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "BZ3", p_strTempValue, 1024);
                            dRow["备注"] = p_strTempValue.ToString().Trim();
                            // NextRow is called before Rows.Add, so the cursor has already
                            // advanced when the row is stored.
                            NextRow(InstanceHandle);
                            dtInfo.Rows.Add(dRow);
                        }
                        catch (Exception ex)
                        {
                            // A row that throws is not added. The error is shown and lngErrNo
                            // becomes -1, but the loop continues with the remaining iterations,
                            // and the table keeps the rows read so far.
                            MessageBox.Show("读取返回数据集出错:" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            lngErrNo = -1;
                        }
                    }
                }
                else
                {
                    lngErrNo = -1;
                    GetParam(InstanceHandle, "MSG", p_strValue, 1024);
                    // The failure path shows the MSG text through MessageBoxEx with a "[ 3012 ]"
                    // prefix, unlike the plain MessageBox used by the other methods.
                    MessageBoxEx.Show("[ 3012 ] 错误信息:" + p_strValue.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // This is the normal end. The zero-row return above destroys the instance itself
            // before returning.
            DestroyInstance(InstanceHandle);
            return lngErrNo;
        }
        #endregion



        #region 服务器运行状态检查接口:2015
        //服务器运行状态检查接口:2015:输入进去就诊登记号 是什么返回就是什么
        public static long m_lngFun2015(string JZJLH, ref StringBuilder strValue)
        {
            //返回标志（-1、失败 1、成功）
            long lngErrNo = -1;
            // Same handle rule as the other methods: a non-positive handle skips the call and the
            // method returns -1.
            IntPtr InstanceHandle = CreateInstace();
            if (InstanceHandle.ToInt32() > 0)
            {
                //赋值
                SetParam(InstanceHandle, "FN", "2015");
                // JZJLH is the only input besides FN, and it is passed untrimmed.
                SetParam(InstanceHandle, "JZJLH", JZJLH);

                RunInstance(InstanceHandle);
                // strValue is replaced with a new 1024-capacity buffer. Whatever builder the
                // caller passed in is discarded, and the caller receives this one through the ref.
                strValue = new StringBuilder(1024);
                GetParam(InstanceHandle, "FHZ", strValue, 1024);
                // Success is the exact string "1". On success the caller's buffer holds "1" and
                // the method returns 1.
                if (strValue.ToString() == "1")
                {
                    lngErrNo = 1;
                }
                else
                {
                    // No message box is shown here. On failure the MSG text overwrites the buffer,
                    // so the caller reads the error text from strValue and gets -1 as the return
                    // value.
                    GetParam(InstanceHandle, "MSG", strValue, 1024);
                }
            }
            DestroyInstance(InstanceHandle);
            return lngErrNo;

        }
        #endregion

        #region 2、医疗费用结算2044[待用]
        /// <summary>
        /// Sends settlement inputs to function 2044 and logs the inputs and the outputs. The scalar
        /// outputs are copied onto objDgzyjsfhVo as raw strings, and the FYJSXMMX rows go into its
        /// listCharge.
        /// </summary>
        public static long m_lngFun2044(clsGALRIRAZyjs_VO objDgzyjsVo, out clsGALRIRAZyjsfh_VO objDgzyjsfhVo)
        {
            //返回标志（-1、失败 1、成功）
            long lngErrNo = -1;
            // The out object is created up front, so callers always get a non-null object, left
            // empty on failure or when the handle is not positive.
            objDgzyjsfhVo = new clsGALRIRAZyjsfh_VO();
            IntPtr InstanceHandle = CreateInstace();
            if (InstanceHandle.ToInt32() > 0)
            {
                #region
                /*
                FN【必要】 入参：2044
                JZJLH 【必要】入参：就诊登记号
                JSBZ 【必要】入参：结算标志（1预结算，2直接结算，3中途结算，4中途结算划卡）
                GRZFLJ 入参：个人自负累计
                GWYTCXE 入参：公务员统筹限额
                YBZHYE  入参：医保账户余额
                ND  入参：年度
                RYLB    入参：险种类别（1医疗保险，2工伤，3生育保险，4公务员医疗保险，5关联单位医疗保险，6大病补助，7药费补助，8住院，14一卡通门诊，15一卡通急诊，16一卡通体检）
                GRSXH   入参：个人顺序号（身份证号）
                KH  入参：卡号（IC卡中读取的信息或就诊卡编号）
                JYM 入参：校验码（IC卡中读取的信息或就诊卡编号加密后的信息）
                PSAM    入参：PSAM卡座号（结算前先读取PSAM卡号获取卡号信息）
                ZLFF    入参：照顾人员报销比例
                1.返回：
                FHZ 【必要】返回值（成功返回1，不成功返回负，为负时前面说明返回的具体错误文字，取不到时页面不刷新）
                JSYWH 【必要】业务号
                YLFYZE  医疗费用总额
                GZZFUJE 工资支付金额
                GZZFEJE 工资支付二金额
                TCZFJE  统筹支付金额
                GWYTCZF 公务员统筹支付
                XJZFUJE 现金支付金额
                XJZFEJE 现金支付二金额
                DEJSBZ  大额结算标志（1已过大额，2未过大额）
                JSQZYTCED   结算前转院统筹额度
                JSRQ    结算日期
                XZLX    险种类型
                RYLB    人员类别（1在职，2退休）
                BCYLTCZF    本次医疗统筹支付
                JBYLBZ  基本医疗报销比（20，报销20%）
                BCXSBZ  本次现支比（5，现支5%）
                GWYXSBZ 公务员现支比
                DBTCZF  大病统筹支付
                DBDXLB  大病待遇类别
                MZDBTCZF    门诊大病统筹支付
                MZDBLJJE    门诊大病累计金额
                YFDXLB  药费待遇类别
                MZYFTCZF    门诊药费统筹支付
                MZYFLJJE    门诊药费累计金额
                JZLB    结算类别
                FYJSXMMX 返回集
                JSXM 结算项目
                FYXJ 费用小计
                YBFY 医保费用
                ZFJE 自付金额
                */

                #endregion

                #region 赋值
                SetParam(InstanceHandle, "FN", "2044");
                // Values are passed exactly as they sit on objDgzyjsVo, with no Trim or null
                // check.
                SetParam(InstanceHandle, "JZJLH", objDgzyjsVo.JZJLH);//【必要】入参：就诊登记号
                SetParam(InstanceHandle, "JSBZ", objDgzyjsVo.JSBZ);//【必要】入参：结算标志（1预结算，2直接结算，3中途结算，4中途结算划卡）
                SetParam(InstanceHandle, "GRZFLJ", objDgzyjsVo.GRZFLJ);//入参：个人自负累计
                SetParam(InstanceHandle, "GWYTCXE", objDgzyjsVo.GWYTCXE);//入参：公务员统筹限额
                SetParam(InstanceHandle, "YBZHYE", objDgzyjsVo.YBZHYE);//入参：医保账户余额
                SetParam(InstanceHandle, "ND", objDgzyjsVo.ND);//入参：年度
                SetParam(InstanceHandle, "RYLB", objDgzyjsVo.RYLB);//入参：险种类别（1医疗保险，2工伤，3生育保险，4公务员医疗保险，5关联单位医疗保险，6大病补助，7药费补助，8住院，14一卡通门诊，15一卡通急诊，16一卡通体检）
                SetParam(InstanceHandle, "GRSXH", objDgzyjsVo.GRSXH);//入参：个人顺序号（身份证号）
                SetParam(InstanceHandle, "KH", objDgzyjsVo.KH);//入参：卡号（IC卡中读取的信息或就诊卡编号）
                SetParam(InstanceHandle, "JYM", objDgzyjsVo.JYM);//入参：校验码（IC卡中读取的信息或就诊卡编号加密后的信息）
                SetParam(InstanceHandle, "PSAM", objDgzyjsVo.PSAM);// 入参：PSAM卡座号（结算前先读取PSAM卡号获取卡号信息）
                SetParam(InstanceHandle, "ZLFF", objDgzyjsVo.ZLFF);// 入参：照顾人员报销比例
                #endregion

                #region 日志记录
                // The log dictionary mirrors the parameters set above. Keys must stay distinct,
                // because Dictionary.Add throws on a duplicate key, and these Adds sit outside any
                // try.
                Dictionary<string, string> d = new Dictionary<string, string>();
                d.Add("FN", "2044");
                d.Add("JZJLH", objDgzyjsVo.JZJLH);//【必要】入参：就诊登记号
                d.Add("JSBZ", objDgzyjsVo.JSBZ);//【必要】入参：结算标志（1预结算，2直接结算，3中途结算，4中途结算划卡）
                d.Add("GRZFLJ", objDgzyjsVo.GRZFLJ);//入参：个人自负累计
                d.Add("GWYTCXE", objDgzyjsVo.GWYTCXE);//入参：公务员统筹限额
                d.Add("YBZHYE", objDgzyjsVo.YBZHYE);//入参：医保账户余额
                d.Add("ND", objDgzyjsVo.ND);//入参：年度
                d.Add("RYLB", objDgzyjsVo.RYLB);//入参：险种类别（1医疗保险，2工伤，3生育保险，4公务员医疗保险，5关联单位医疗保险，6大病补助，7药费补助，8住院，14一卡通门诊，15一卡通急诊，16一卡通体检）
                d.Add("GRSXH", objDgzyjsVo.GRSXH);//入参：个人顺序号（身份证号）
                d.Add("KH", objDgzyjsVo.KH);//入参：卡号（IC卡中读取的信息或就诊卡编号）
                // For example, a null or "" JYM is logged as it is, while any non-empty value such
                // as "12AB" becomes "******".
                d.Add("JYM", string.IsNullOrEmpty(objDgzyjsVo.JYM) ? objDgzyjsVo.JYM : "******");//入参：校验码（日志中不记录明文）
                d.Add("PSAM", objDgzyjsVo.PSAM);// 入参：PSAM卡座号（结算前先读取PSAM卡号获取卡号信息）
                d.Add("ZLFF", objDgzyjsVo.ZLFF);// 入参：照顾人员报销比例
                #endregion

                // The outcome comes only from the FHZ output read next, not from RunInstance's
                // return value.
                RunInstance(InstanceHandle);

                StringBuilder strValue = new StringBuilder(1024);
                GetParam(InstanceHandle, "FHZ", strValue, 1024);
                // The flag is added and logged before the branch, so both successful and failed
                // calls leave a log entry with FHZ.
                d.Add("2044回参", strValue.ToString());
                HelperTools.Loger(d);

                if (strValue.ToString() == "1")
                {
                    try
                    {
                        #region 返回集map
                        // The object created at the top is replaced with a fresh one before it is
                        // filled.
                        objDgzyjsfhVo = new clsGALRIRAZyjsfh_VO();
                        // One buffer is reused for every scalar output. Each value is copied with
                        // ToString right after its read and is not trimmed, unlike the row fields
                        // read below.
                        GetParam(InstanceHandle, "JSYWH", strValue, 1024);
                        objDgzyjsfhVo.JSYWH = strValue.ToString();//业务号
                        d.Add("2044回参JSYWH", strValue.ToString());

                        GetParam(InstanceHandle, "YLFYZE", strValue, 1024);
                        objDgzyjsfhVo.YLFYZE = strValue.ToString();//医疗费用总额
                        d.Add("2044回参YLFYZE", strValue.ToString());

                        GetParam(InstanceHandle, "GZZFUJE", strValue, 1024);
                        objDgzyjsfhVo.GZZFUJE = strValue.ToString();//工资支付金额
                        d.Add("2044回参 GZZFUJE", strValue.ToString());

                        GetParam(InstanceHandle, "GZZFEJE", strValue, 1024);
                        objDgzyjsfhVo.GZZFEJE = strValue.ToString();//工资支付二金额
                        d.Add("2044回参 GZZFEJE", strValue.ToString());

                        GetParam(InstanceHandle, "TCZFJE", strValue, 1024);
                        objDgzyjsfhVo.TCZFJE = strValue.ToString();//统筹支付金额  
                        d.Add("2044回参 TCZFJE", strValue.ToString());

                        GetParam(InstanceHandle, "GWYTCZF", strValue, 1024);
                        objDgzyjsfhVo.GWYTCZF = strValue.ToString();//公务员统筹支付
                        d.Add("2044回参 GWYTCZF", strValue.ToString());

                        GetParam(InstanceHandle, "XJZFUJE", strValue, 1024);
                        objDgzyjsfhVo.XJZFUJE = strValue.ToString();//现金支付金额
                        d.Add("2044回参 XJZFUJE", strValue.ToString());

                        GetParam(InstanceHandle, "XJZFEJE", strValue, 1024);
                        objDgzyjsfhVo.XJZFEJE = strValue.ToString();//现金支付二金额
                        d.Add("2044回参 XJZFEJE", strValue.ToString());

                        GetParam(InstanceHandle, "DEJSBZ", strValue, 1024);
                        objDgzyjsfhVo.DEJSBZ = strValue.ToString();//大额结算标志（1已过大额，2未过大额）
                        d.Add("2044回参 DEJSBZ", strValue.ToString());

                        GetParam(InstanceHandle, "JSQZYTCED", strValue, 1024);
                        objDgzyjsfhVo.JSQZYTCED = strValue.ToString();//结算前转院统筹额度
                        d.Add("2044回参 JSQZYTCED", strValue.ToString());

                        GetParam(InstanceHandle, "JSRQ", strValue, 1024);
                        objDgzyjsfhVo.JSRQ = strValue.ToString();//结算日期
                        d.Add("2044回参 JSRQ", strValue.ToString());

                        GetParam(InstanceHandle, "XZLX", strValue, 1024);
                        objDgzyjsfhVo.XZLX = strValue.ToString();//险种类型
                        d.Add("2044回参 XZLX", strValue.ToString());

                        // This RYLB output is read back under the same name as the RYLB input set
                        // above, and it is logged under a distinct key.
                        GetParam(InstanceHandle, "RYLB", strValue, 1024);
                        objDgzyjsfhVo.RYLB = strValue.ToString();//人员类别（1在职，2退休）
                        d.Add("2044回参 RYLB", strValue.ToString());


                        GetParam(InstanceHandle, "BCYLTCZF", strValue, 1024);
                        objDgzyjsfhVo.BCYLTCZF = strValue.ToString();//本次医疗统筹支付
                        d.Add("2044回参 BCYLTCZF", strValue.ToString());

                        GetParam(InstanceHandle, "JBYLBZ", strValue, 1024);
                        objDgzyjsfhVo.JBYLBZ = strValue.ToString();//基本医疗报销比（20，报销20%）
                        d.Add("2044回参 JBYLBZ", strValue.ToString());

                        GetParam(InstanceHandle, "BCXSBZ", strValue, 1024);
                        objDgzyjsfhVo.BCXSBZ = strValue.ToString();//本次现支比（5，现支5%）
                        d.Add("2044回参 BCXSBZ", strValue.ToString());

                        GetParam(InstanceHandle, "GWYXSBZ", strValue, 1024);
                        objDgzyjsfhVo.GWYXSBZ = strValue.ToString();//公务员现支比
                        d.Add("2044回参 GWYXSBZ", strValue.ToString());

                        GetParam(InstanceHandle, "DBTCZF", strValue, 1024);
                        objDgzyjsfhVo.DBTCZF = strValue.ToString();//大病统筹支付
                        d.Add("2044回参 DBTCZF", strValue.ToString());

                        GetParam(InstanceHandle, "DBDXLB", strValue, 1024);
                        objDgzyjsfhVo.DBDXLB = strValue.ToString();//大病待遇类别
                        d.Add("2044回参 DBDXLB", strValue.ToString());

                        GetParam(InstanceHandle, "MZDBTCZF", strValue, 1024);
                        objDgzyjsfhVo.MZDBTCZF = strValue.ToString();//门诊大病统筹支付
                        d.Add("2044回参 MZDBTCZF", strValue.ToString());

                        GetParam(InstanceHandle, "MZDBLJJE", strValue, 1024);
                        objDgzyjsfhVo.MZDBLJJE = strValue.ToString();//门诊大病累计金额
                        d.Add("2044回参 MZDBLJJE", strValue.ToString());

                        GetParam(InstanceHandle, "YFDXLB", strValue, 1024);
                        objDgzyjsfhVo.YFDXLB = strValue.ToString();//药费待遇类别
                        d.Add("2044回参 YFDXLB", strValue.ToString());

                        GetParam(InstanceHandle, "MZYFTCZF", strValue, 1024);
                        objDgzyjsfhVo.MZYFTCZF = strValue.ToString();//门诊药费统筹支付
                        d.Add("2044回参 MZYFTCZF", strValue.ToString());

                        GetParam(InstanceHandle, "MZYFLJJE", strValue, 1024);
                        objDgzyjsfhVo.MZYFLJJE = strValue.ToString();//门诊药费累计金额
                        d.Add("2044回参 MZYFLJJE", strValue.ToString());

                        // JZLB is added to the log before it is assigned, the reverse of the order
                        // used for the other fields. Both steps use the same buffer contents.
                        GetParam(InstanceHandle, "JZLB", strValue, 1024);
                        d.Add("2044回参 JZLB", strValue.ToString());
                        objDgzyjsfhVo.JZLB = strValue.ToString();//结算类别

                        #endregion

                        // All scalar outputs are logged in one call before the result set is read.
                        HelperTools.Loger(d);


                        #region FYJSXMMX 返回集
                        // The result set FYJSXMMX is located by name, and GetRowSize and
                        // GetFieldValue then work on it.
                        LocateDataSet(InstanceHandle, "FYJSXMMX");
                        int intRowSize = GetRowSize(InstanceHandle);
                        // d is replaced by a dictionary holding only the row count. That same
                        // dictionary is logged once per row and again after the loop, so
                        // individual row values never appear in the log.
                        d = new Dictionary<string, string>();
                        d.Add("2044回参 数据集=", intRowSize.ToString());
                        HelperTools.Loger(d);

                        // With no rows, the method returns 1 with the scalar outputs filled and
                        // listCharge still null. Callers must check for null before iterating.
                        if (intRowSize <= 0)
                        {
                            DestroyInstance(InstanceHandle);
                            return 1;
                        }
                        // listCharge is created only when the result set has at least one row.
                        objDgzyjsfhVo.listCharge = new List<clsGALRIRAZjs_VO>();
                        clsGALRIRAZjs_VO childVo = null;
                        for (int i = 0; i < intRowSize; i++)
                        {
                            childVo = new clsGALRIRAZjs_VO();
                            try
                            {
                                // Each row gets its own buffer, and the four fields are read into
                                // it one after another and trimmed.
                                StringBuilder p_strTempValue = new StringBuilder(1024);
                                GetFieldValue(InstanceHandle, "JSXM", p_strTempValue, 1024);
                                childVo.JSXM = p_strTempValue.ToString().Trim();
                                GetFieldValue(InstanceHandle, "FYXJ", p_strTempValue, 1024);
                                childVo.FYXJ = p_strTempValue.ToString().Trim();
                                GetFieldValue(InstanceHandle, "YBFY", p_strTempValue, 1024);
                                childVo.YBFY = p_strTempValue.ToString().Trim();
                                GetFieldValue(InstanceHandle, "ZFJE", p_strTempValue, 1024);
                                childVo.ZFJE = p_strTempValue.ToString().Trim();

                                // NextRow is called before the child object is added, so the
                                // cursor has already advanced when the row is stored.
                                NextRow(InstanceHandle);
                                HelperTools.Loger(d);
                                objDgzyjsfhVo.listCharge.Add(childVo);
                            }
                            catch (Exception ex)
                            {
                                // A row that fails shows the exception through MessageBoxEx and
                                // returns -1 at once. objDgzyjsfhVo keeps the scalar values and
                                // any rows already added.
                                MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                                HelperTools.Loger(d);
                                return -1;
                            }
                        }
                        #endregion
                        HelperTools.Loger(d);

                    }
                    catch (Exception ex)
                    {
                        // The outer catch covers the scalar reads and anything thrown outside the
                        // per-row try, and returns -1 after showing the error.
                        MessageBoxEx.Show("读取结算返回数据:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return -1;
                    }
                    // lngErrNo is set to 1 only after every row has been read without an
                    // exception.
                    lngErrNo = 1;
                }
                else
                {
                    // On failure, MSG is read into the FHZ buffer and shown. objDgzyjsfhVo stays
                    // the empty object created at the top.
                    GetParam(InstanceHandle, "MSG", strValue, 1024);
                    MessageBox.Show("错误信息:" + strValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(InstanceHandle);
            return lngErrNo;
        }
        #endregion


        #region 2、医疗费用结算182006[现用]
        /// <summary>
        /// Settles through function 182006. The amounts are returned converted with
        /// HelperTools.toNDecimal, and the DS_OUT1_182006 rows are returned as listXMDetail items.
        /// </summary>
        public static long m_lngFun182006(clsDGZyjs_VO objDgzyjsVo, clsDGExtra_VO objDgextraVo, out clsDGZyjsfh_VO objDgzyjsfhVo)
        {
            //返回标志（-1、失败 1、成功）
            long lngErrNo = -1;
            objDgzyjsfhVo = new clsDGZyjsfh_VO();
            IntPtr InstanceHandle = CreateInstace();
            if (InstanceHandle.ToInt32() > 0)
            {
                #region
                /*
                FN 入参：调用功能名称
                JZJLH 入参：门诊号
                SDYWH 入参：门诊发药窗口表中的发药顺序号
                JSBZ 入参：医保结算标志（此处固定为2）
                YYBH 入参：医院编号
                JBR 入参：经办人
                XTJGDM 入参：系统机构代码
                
                返回：
                FHZ 返回值 1、成功
                GSBCYLFY 公费补偿医疗费用
                ZRZFJE 政策自负
                GSJJZF 统筹
                GSGRZF 个人缴费
                GSZFFY 自费
                
                DS_OUT1_182006
                JSXM 结算项目
                FYXJ 费用小计
                */
                #endregion
                #region 赋值
                SetParam(InstanceHandle, "FN", "182006");
                // JZJLH and SDYWH both come from objDgzyjsVo and are passed untrimmed.
                SetParam(InstanceHandle, "JZJLH", objDgzyjsVo.JZJLH);
                SetParam(InstanceHandle, "SDYWH", objDgzyjsVo.SDYWH);
                // JSBZ is always sent as "2", whatever objDgzyjsVo holds.
                SetParam(InstanceHandle, "JSBZ", "2");
                SetParam(InstanceHandle, "YYBH", objDgextraVo.YYBH);
                // JBR comes from objDgzyjsVo here, not from objDgextraVo as in the 1003 method.
                // YYBH still comes from objDgextraVo, and XTJGDM is filled from
                // objDgzyjsVo.CBDTCQBM.
                SetParam(InstanceHandle, "JBR", objDgzyjsVo.JBR);
                SetParam(InstanceHandle, "XTJGDM", objDgzyjsVo.CBDTCQBM);
                #endregion

                // No input dataset is built; only the scalar parameters above are sent.
                RunInstance(InstanceHandle);
                StringBuilder strValue = new StringBuilder(1024);
                GetParam(InstanceHandle, "FHZ", strValue, 1024);
                if (strValue.ToString() == "1")
                {
                    #region 返回值
                    objDgzyjsfhVo = new clsDGZyjsfh_VO();
                    GetParam(InstanceHandle, "GSBCYLFY", strValue, 1024);
                    // Amounts are passed to HelperTools.toNDecimal straight from the buffer, not
                    // kept as strings as in the 2044 method.
                    objDgzyjsfhVo.GSBCYLFY = HelperTools.toNDecimal(strValue);//公费补偿医疗费用
                    GetParam(InstanceHandle, "ZRZFJE ", strValue, 1024);
                    objDgzyjsfhVo.ZRZFJE = HelperTools.toNDecimal(strValue);//政策自付
                    GetParam(InstanceHandle, "GSJJZF ", strValue, 1024);
                    objDgzyjsfhVo.GSJJZF = HelperTools.toNDecimal(strValue);//统筹
                    GetParam(InstanceHandle, "GSGRZF", strValue, 1024);
                    objDgzyjsfhVo.GSGRZF = HelperTools.toNDecimal(strValue);//个人缴费
                    GetParam(InstanceHandle, "GSZFFY", strValue, 1024);
                    objDgzyjsfhVo.GSZFFY = HelperTools.toNDecimal(strValue);//自费
                    #endregion

                    #region DS_OUT1_182006
                    // The result set is located by the name DS_OUT1_182006 before its row count is
                    // taken.
                    LocateDataSet(InstanceHandle, "DS_OUT1_182006");
                    int intRowSize = GetRowSize(InstanceHandle);
                    // With no rows, the method returns 1 with the amounts filled and listXMDetail
                    // still null.
                    if (intRowSize <= 0)
                    {
                        DestroyInstance(InstanceHandle);
                        return 1;
                    }
                    objDgzyjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo childVo = null;
                    for (int i = 0; i < intRowSize; i++)
                    {
                        childVo = new clsXMDetailVo();
                        try
                        {
                            StringBuilder p_strTempValue = new StringBuilder(1024);
                            GetFieldValue(InstanceHandle, "JSXM", p_strTempValue, 1024);
                            childVo.JSXM = p_strTempValue.ToString().Trim();
                            GetFieldValue(InstanceHandle, "FYXJ", p_strTempValue, 1024);
                            // JSXM is kept as a trimmed string, while FYXJ goes through the same
                            // decimal conversion as the scalar amounts.
                            childVo.FYXJ = HelperTools.toNDecimal(p_strTempValue);
                            NextRow(InstanceHandle);
                            objDgzyjsfhVo.listXMDetail.Add(childVo);
                        }
                        catch (Exception ex)
                        {
                            // A row that fails returns -1 at once. The out object keeps the
                            // amounts and any rows already added.
                            MessageBoxEx.Show("读取结算返回数据集出错:" + ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    #endregion
                    // lngErrNo is set to 1 only after every row has been read.
                    lngErrNo = 1;
                }
                else
                {
                    // On failure, MSG overwrites the FHZ buffer and is shown in a modal MessageBox
                    // before the method returns -1.
                    GetParam(InstanceHandle, "MSG", strValue, 1024);
                    MessageBox.Show("错误信息:" + strValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(InstanceHandle);
            return lngErrNo;
        }
        #endregion


        #endregion

    }
}
