/*
 * Drives three native libraries from a Windows Forms client for insurance work: a bridge library
 * reached through an instance handle, a card-reader library, and a POS library whose calls return
 * strings. Each bridge call follows one order: CreateInstace gives a handle, SetParam sets inputs
 * with FN selecting the function, an optional input table is built row by row, RunInstance
 * executes, GetParam reads FHZ and MSG or an output table is walked, and DestroyInstance frees the
 * handle. Every bridge caller here treats FHZ equal to "1" as success. The card-reader wrappers
 * call InitSys before each operation and fetch GetErrMsg text when the code is nonzero. Connection
 * values and accounts come from toGetYbConfig, and failures are shown in message boxes and
 * returned as -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.DictionaryTool.Gui;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Management;
using System.Security.Permissions;


namespace jalmeDor.Ins.GALRETIA.Gui
{
    public partial class clsYBPublic
    {
        #region hnbridge.dll

        /// <summary>
        /// Called only through m_lngInitializeBridge, with server, ODBC, database and account
        /// values read from configuration; a negative result is treated as failure.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "Initialize", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Initialize(String svrIP, string hsBH, string odbcName, Int16 svrPort,
            string dbName, string username, string passwd);

        /// <summary>
        /// Exported counterpart to Initialize on the same bridge library.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "Release", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Release();

        /// <summary>
        /// Entry point spelled as exported; callers accept the handle only when ToInt32() is
        /// greater than zero, and every path later passes it to DestroyInstance.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "CreateInstace", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr CreateInstace();

        /// <summary>
        /// Sets one named input on the handle; the FN value chosen by each caller decides which
        /// function RunInstance performs.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "SetParam", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetParam(IntPtr pDataHandle, string paramName, string paramValue);

        /// <summary>
        /// Opens an input table on the handle; rows are then added with InsertRow, SetField and
        /// EndRow, and EndDataSet closes and names the table before RunInstance.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "InsertDataSet", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 InsertDataSet(IntPtr pDataHandle);

        /// <summary>
        /// Starts a new row in the table opened by InsertDataSet; fields set afterwards belong to
        /// this row until EndRow.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "InsertRow", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 InsertRow(IntPtr pDataHandle);

        /// <summary>
        /// Sets one column of the row opened by InsertRow.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "SetField", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetField(IntPtr pDataHandle, string fieldName, String fieldValue);

        /// <summary>
        /// Closes the current row; m_lngFun183102 passes a 1-based row number, so the first item is
        /// row 1.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "EndRow", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 EndRow(IntPtr pDataHandle, Int32 rowID);

        /// <summary>
        /// Closes the input table under the given name, which must match what the selected FN
        /// function expects.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "EndDataSet", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 EndDataSet(IntPtr pDataHandle, string name);

        /// <summary>
        /// Executes the function selected by FN; a negative result means the call itself failed and
        /// GetSysMessage gives the reason.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "RunInstance", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RunInstance(IntPtr pDataHandle);

        /// <summary>
        /// Copies an output parameter into the builder; callers pass a length equal to the
        /// builder's capacity, such as 32 for FHZ and 1024 for MSG.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetParam", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetParam(IntPtr pDataHandle, string paramName, StringBuilder paramValue, Int32 nMaxValueLenth);

        /// <summary>
        /// Selects an output table by name so that GetRowSize, GetFieldValue and NextRow work on
        /// it.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "LocateDataSet", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 LocateDataSet(IntPtr pDataHandle, string Name);

        /// <summary>
        /// Row count of the table chosen by LocateDataSet; m_lngFun183103 uses it as its loop
        /// bound.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetRowSize", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetRowSize(IntPtr pDataHandle);

        /// <summary>
        /// Moves the read position to the next row; callers call it after reading each row.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "NextRow", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 NextRow(IntPtr pDataHandle);

        /// <summary>
        /// Reports the current row of the located table.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetCurrentRow", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetCurrentRow(IntPtr pDataHandle);

        /// <summary>
        /// Reports the column count of the located table.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetColSize", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetColSize(IntPtr pDataHandle);

        /// <summary>
        /// Reads a named column of the current row into the builder, up to nMaxValueLenth
        /// characters.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetFieldValue", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetFieldValue(IntPtr pDataHandle, string name, StringBuilder value, Int32 nMaxValueLenth);

        /// <summary>
        /// Frees a handle from CreateInstace; every bridge method here calls it before returning on
        /// its normal paths.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "DestroyInstance", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DestroyInstance(IntPtr pDataHandle);

        /// <summary>
        /// Gives the system message after a negative RunInstance; callers read 66 characters.
        /// </summary>
        [DllImport("HNHISBridge.dll", EntryPoint = "GetSysMessage", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetSysMessage(IntPtr pDataHandle, StringBuilder pMassage, Int32 nMaxMessage);

        #endregion

        #region ComDll.dll

        /// <summary>
        /// Prepares the card reader; each card-reader wrapper calls it first and proceeds only when
        /// it returns 0.
        /// </summary>
        [DllImport("ComDll.dll", EntryPoint = "InitSys", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 InitSys();

        /// <summary>
        /// Fills psCardData with the card contents; the wrapper passes a 1000 timeout and treats a
        /// 0 result as success.
        /// </summary>
        [DllImport("ComDll.dll", EntryPoint = "GetPosInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetPosInfo(StringBuilder psCardData, int nTimeOut);

        /// <summary>
        /// Sends the fee buffer; the same buffer is read back afterwards, and its second character
        /// carries the reply status.
        /// </summary>
        [DllImport("ComDll.dll", EntryPoint = "SendPosInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SendPosInfo(StringBuilder psFeeData, int nTimeOut);

        /// <summary>
        /// Reverses a transaction identified by the receipt number placed in the buffer.
        /// </summary>
        [DllImport("ComDll.dll", EntryPoint = "VoidTrans", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 VoidTrans(StringBuilder psRocNo, int nTimeOut);

        /// <summary>
        /// Writes the last card-reader error text into the builder; wrappers call it whenever their
        /// code is nonzero.
        /// </summary>
        [DllImport("ComDll.dll", EntryPoint = "GetErrMsg", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetErrMsg(StringBuilder psErrMsg);
        #endregion

        #region misbank

        /// <summary>
        /// Returns its result as a string instead of a code; GetPosBankInfo_3 is the caller shown.
        /// </summary>
        [DllImport("MisPos.dll", EntryPoint = "MyMisPosBank")]
        public static extern string MyMisPosBank(string sappname, string stransid, string stime
            , string samt, string sorgtraceno, string sdt, string srefno);

        /// <summary>
        /// String-returning card call used through GetPosInfo_3, with four amount arguments and a
        /// balance.
        /// </summary>
        [DllImport("MisPos.dll", EntryPoint = "MyMisPosSB")]
        public static extern string MyMisPosSB(string sAppname, string stransid, string stime, string sCard
            , string sIdentity, string sName, string samt1, string samt2, string samt3, string samt4, string sBalance);

        #endregion

        /// <summary>
        /// Static, so one table is shared by every caller of the class.
        /// </summary>
        static Hashtable _htYBConfig;

        //读取市保三代读卡机
        public static int m_mthGetPosInfo(out string info, out string error)
        {
            // Starts at -1 so that a failed InitSys skips the read and falls into the error branch
            // below, still returning -1.
            int intError = -1;
            // Error text gets a 2048-character buffer and card data 1024.
            StringBuilder sberror = new StringBuilder(2048);
            StringBuilder psinfo = new StringBuilder(1024);
            info = string.Empty;
            error = string.Empty;
            string sql = string.Empty;
            // Card data is read only after InitSys reports 0.
            if (InitSys() == 0)
            {
                MessageBox.Show("初始化成功");
                // A 0 result means the card was read; any other value is handled below.
                intError = GetPosInfo(psinfo, 1000);
                // The raw card data is logged and shown before being returned.
                HelperTools.Loger(new Dictionary<string, string>()
                    {{"读卡数据",psinfo.ToString()},
                     });
                MessageBoxEx.Show("读卡数据:" + psinfo.ToString(), "系统提示", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
                // info is set only on this path, so on an init failure it stays empty.
                info = psinfo.ToString();
            }

            // Any nonzero code, including the -1 left by a failed init, pulls the error text and
            // is returned as -1, so the method returns only 0 or -1.
            if (intError != 0)
            {
                GetErrMsg(sberror);
                error = sberror.ToString();
                intError = -1;
            }
            return intError;
        }
        /// <summary>
        /// 发送临时收据号
        /// </summary>
        /// <returns></returns>
        public static int m_mthSendPosInfo(string m_strRegisteid, clsGALRIRAZyjsfh_VO objDgzyjsVo, out string error)
        {
            // Starts at -1 so a failed InitSys reaches the error branch below.
            int intError = -1;
            StringBuilder strFeeinfo = new StringBuilder(1024);
            error = string.Empty;
            StringBuilder psinfo = new StringBuilder(1024);
            if (InitSys() == 0)
            {
                // Ten slots filled in order: a fixed "1", the registration id, the cash, pooled
                // and own-pay amounts, a combined GZ amount, GWYTCZF, a fixed "H103", another "1"
                // and a timestamp.
                byte[] strd = new byte[10];
                int j = 0;
                strd[j++] = byte.Parse("1");
                strd[j++] = byte.Parse(m_strRegisteid);
                strd[j++] = byte.Parse(objDgzyjsVo.XJZFUJE);
                strd[j++] = byte.Parse(objDgzyjsVo.TCZFJE);
                strd[j++] = byte.Parse(objDgzyjsVo.XJZFEJE);
                // The two GZ amounts are summed as decimals so the pair fills one slot; 12.5 and 3
                // become "15.5".
                strd[j++] = byte.Parse((clsCommon.ConvertObjToDecimal(objDgzyjsVo.GZZFUJE)
                    + clsCommon.ConvertObjToDecimal(objDgzyjsVo.GZZFEJE)).ToString());
                strd[j++] = byte.Parse(objDgzyjsVo.GWYTCZF);
                strd[j++] = byte.Parse("H103");
                strd[j++] = byte.Parse("1");
                strd[j++] = byte.Parse(System.DateTime.Now.ToString("yyyyMMddhhmmss"));
                psinfo = new StringBuilder(strd.ToString());
                // The code returned here is replaced by the status branches below whenever the
                // reply digit is 0 to 4.
                intError = SendPosInfo(psinfo, 1000);
                // The second character of the reply is turned into a number by subtracting '0'; a
                // reply such as "x2…" gives f = 2 and the "卡值不足" message.
                Int16 f = (Int16)(psinfo.ToString()[1] - '0');
                if (f == 0)
                {
                    // Success returns 1 here, while the other card-reader wrappers return 0 on
                    // success.
                    intError = 1;
                    return intError;
                }
                else if (f == 1)
                {
                    intError = -1;
                    error = "卡已换";
                    return intError;
                }
                else if (f == 2)
                {
                    intError = -1;
                    error = "卡值不足";
                    return intError;
                }
                else if (f == 3)
                {
                    intError = -1;
                    error = "写卡错误";
                    return intError;
                }
                else if (f == 4)
                {
                    intError = -1;
                    error = "其他错";
                    return intError;
                }
            }

            // Reached when InitSys fails or the reply digit is outside 0 to 4; a nonzero code is
            // then replaced by GetErrMsg text and -1, and a 0 code is returned as 0.
            if (intError != 0)
            {
                GetErrMsg(strFeeinfo);
                error = strFeeinfo.ToString();
                intError = -1;
            }
            return intError;
        }

        /// <summary>
        ///市保 反向操作  Z卡业务
        /// </summary>
        /// <param name="RocNo"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static int m_mthTurnPosInfo(string RocNo, out string error)
        {
            int intError = -1;
            StringBuilder strFeeinfo = new StringBuilder(1024);
            StringBuilder psinfo = new StringBuilder(1024);
            // The receipt number becomes the buffer handed to VoidTrans, replacing the builder
            // created just above.
            strFeeinfo = new StringBuilder(RocNo);
            error = string.Empty;
            // The void runs only after InitSys reports 0; otherwise intError stays -1.
            if (InitSys() == 0)
            {
                intError = VoidTrans(strFeeinfo, 1000);
            }
            // Any nonzero result, including a failed init, is turned into GetErrMsg text and -1,
            // so callers see 0 or -1.
            if (intError != 0)
            {
                GetErrMsg(psinfo);
                error = psinfo.ToString();
                intError = -1;
            }
            return intError;
        }

        #region 三代读卡机函数，三代pos307使用hzinfo的新数据处理

        public static string GetPosInfo_3(string stransid, string stime = "", string sCard = "", string sIdentity = "", string sName = "",
            string samt1 = "", string samt2 = "", string samt3 = "", string samt4 = "", string sBalance = "")
        {
            string strServiceInfo = string.Empty;
            // The application name is fixed as "zsyb"; the omitted optional arguments go as empty
            // strings, and the result is logged and returned without parsing.
            strServiceInfo = clsYBPublic.MyMisPosSB("zsyb", stransid, stime, sCard, sIdentity, sName, samt1, samt2, samt3, samt4, sBalance);//查询结果
            HelperTools.Loger(new Dictionary<string, string>()
                    {{"三代读卡机数据",strServiceInfo},
                     });
            return strServiceInfo;
        }

        public static string GetPosBankInfo_3(string stransid, string stime = "", string samt = "", string sOrgTraceNo = "", string sDt = "", string sRefNo = "")
        {
            string strServiceInfo = string.Empty;
            // Same pattern as GetPosInfo_3 for the bank call: fixed "zsyb" name, empty defaults,
            // and the raw string logged and returned.
            strServiceInfo = clsYBPublic.MyMisPosBank("zsyb", stransid, stime, samt, sOrgTraceNo, sDt, sRefNo);//查询结果
            HelperTools.Loger(new Dictionary<string, string>()
                    {{"三代银联机数据",strServiceInfo},
                     });
            return strServiceInfo;
        }
        #endregion

        #region old

        /// <summary>
        /// 函数编号：990000 函数名称:Initialize 函数功能:初始化医保接口系统和数据库连接
        /// </summary>
        /// <returns></returns>
        public static Int64 m_lngInitialize()
        {
            // The bridge's DllImports are bound when the method calling them is compiled; the class constructor
            // (clsYBPublic.Bridge.cs) has loaded the bridge by then only if the call goes through a separate method.
            return m_lngInitializeBridge();
        }

        /// <summary>
        /// NoInlining keeps the bridge calls in a separate method body, which the comment in
        /// m_lngInitialize depends on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Int64 m_lngInitializeBridge()
        {
            // Server, port, ODBC, database and account keys carry the "MZ" suffix; only hsBH is
            // shared.
            string strSvrIp = toGetYbConfig("GALRETIA-svrIPMZ");
            string strSvrPort = toGetYbConfig("GALRETIA-svrPortMZ");
            Int16 svrPort = 0;
            // Convert.ToInt16 throws if the port text is not a number or lies outside -32768 to
            // 32767, such as "65535"; a null value gives 0.
            svrPort = Convert.ToInt16(strSvrPort);
            string strHsBh = toGetYbConfig("GALRETIA-hsBH");
            string strODBCName = toGetYbConfig("GALRETIA-odbcNameMZ");
            string strDBName = toGetYbConfig("GALRETIA-dbNameMZ");
            string strUserName = toGetYbConfig("GALRETIA-usernameMZ");
            string strPwd = toGetYbConfig("GALRETIA-passwdMZ");
            clsLogText LogManager = new clsLogText();
            // Every connection value is logged except the password, which is masked.
            LogManager.LogError("调用功能Initialize，参数如下：/r/n svrIP=" + strSvrIp + "hsBH=" + strHsBh + "odbcName=" + strODBCName
                + "svrPort=" + strSvrPort + "dbName=" + strDBName + "username=" + strUserName + "passwd=******");
            Int32 errorCode = Initialize(strSvrIp, strHsBh, strODBCName, svrPort, strDBName, strUserName, strPwd);
            // A negative code shows a message and becomes -1; zero or positive codes are returned
            // unchanged.
            if (errorCode < 0)
            {
                MessageBox.Show("初始化失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return -1;
            }
            return errorCode;
        }
        /// <summary>
        /// 功能编号:990002  功能名称:UserLogin  功能描述:医保用户登录
        /// </summary>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <returns></returns>
        public static Int64 m_lngUserLoin(string strUser, string strPwd, bool Blxml)
        {
            // Any exception thrown below, from configuration or the bridge, is shown and turned
            // into -1.
            try
            {
                // The handle is created before the Blxml swap, so it is freed on every path that
                // returns from inside the try.
                IntPtr m_intPtrLogin = CreateInstace();
                string sJbr = strUser;

                // When Blxml is true, the caller's user and password are replaced by the
                // configured outpatient user, password and hjalriria number. Otherwise the caller's
                // user is also sent as YYBH.
                if (Blxml == true)
                {
                    strUser = toGetYbConfig("DGCSMZYB-USERNAMEMZ");
                    strPwd = toGetYbConfig("DGCSMZYB-PASSWORDMZ");
                    sJbr = toGetYbConfig("DGCSMZYB-YYBHMZ");
                }
                StringBuilder strbuilder = new StringBuilder(32);
                // A handle of zero or less means creation failed and goes to the else branch.
                if (m_intPtrLogin.ToInt32() > 0)
                {
                    string strEPwd = strPwd.ToString();
                    // FN "1" selects login; each SetParam result overwrites the last, so only
                    // RunInstance's result is tested.
                    int Res = SetParam(m_intPtrLogin, "FN", "1");
                    Res = SetParam(m_intPtrLogin, "YYBH", sJbr);
                    Res = SetParam(m_intPtrLogin, "USERID", strUser);
                    Res = SetParam(m_intPtrLogin, "PWD", strEPwd);
                    // Host name, IP and MAC come from HelperTools and are also written to the log,
                    // with the password masked.
                    Res = SetParam(m_intPtrLogin, "COMPUTER", HelperTools.Get_HostName());
                    Res = SetParam(m_intPtrLogin, "IP", HelperTools.Get_UserIP());
                    Res = SetParam(m_intPtrLogin, "MAC", HelperTools.GetNetCardMAC());

                    //Loger
                    HelperTools.Loger(new Dictionary<string, string>()
                    {{"FN","1"},
                     {"YYBH",sJbr},
                     {"USERID",strUser},
                     {"PWD","******"},
                     {"COMPUTER",HelperTools.Get_HostName()},
                     {"IP",HelperTools.Get_UserIP()},
                     {"MAC",HelperTools.GetNetCardMAC()},
                     });
                    //end Loger

                    Res = RunInstance(m_intPtrLogin);
                    // A negative run shows the 66-character system message, frees the handle and
                    // returns -1.
                    if (Res < 0)
                    {
                        StringBuilder sbMessage = new StringBuilder(66);
                        Res = GetSysMessage(m_intPtrLogin, sbMessage, 66);
                        MessageBoxEx.Show("  [ 医保登录信息 ] 失败.            ", "系统提示", sbMessage.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Question);
                        Res = DestroyInstance(m_intPtrLogin);
                        return -1;
                    }
                    StringBuilder strbFHZ = new StringBuilder(32);
                    StringBuilder strbMsg = new StringBuilder(1024);
                    // FHZ gets a 32-character buffer and MSG 1024; both are read before either is
                    // checked.
                    Res = GetParam(m_intPtrLogin, "FHZ", strbFHZ, 32);
                    Res = GetParam(m_intPtrLogin, "MSG", strbMsg, 1024);
                    // This FHZ value shows a fixed login-fault message instead of MSG.
                    if (strbFHZ.ToString() == "EHIS9700")
                    {
                        MessageBoxEx.Show("[ 医保登录信息 ] 社保系统登录故障，请稍后重新登录！", "", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        Res = DestroyInstance(m_intPtrLogin);
                        return -1;
                    }
                    // Any FHZ other than "1" shows MSG, but when MSG contains "未修改初始密码" the method
                    // carries on and returns 1.
                    if (strbFHZ.ToString() != "1")
                    {
                        MessageBoxEx.Show("[ 医保登录信息 ] " + strbMsg.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        // IndexOf returns -1 when the text is absent, so only that case ends the
                        // login with -1.
                        if (strbMsg.ToString().IndexOf("未修改初始密码") <= -1)
                        {
                            Res = DestroyInstance(m_intPtrLogin);
                            return -1;
                        }
                    }
                }
                else
                {
                    // Creation failed; the message is shown, the handle is passed to
                    // DestroyInstance, and -1 is returned.
                    MessageBoxEx.Show("[ 医保登录信息 ] 创建实例失败！               ", "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    Int32 Res = DestroyInstance(m_intPtrLogin);
                    return -1;
                }
                // Normal path: the handle is freed and the method falls through to return 1.
                Int32 Res1 = DestroyInstance(m_intPtrLogin);
            }
            catch (Exception e)
            {
                MessageBoxEx.Show("[ 医保登录信息 ] " + e.Message + "   ", "提示", e);
                return -1;
            }
            return 1;
        }
        /// <summary>
        /// 函数编号:990004 函数名称:UserPswRevise 函数功能:医保口令修改
        /// </summary>
        /// <param name="strUser"></param>
        /// <param name="m_strOldPwd"></param>
        /// <param name="m_strNewPwd"></param>
        /// <returns></returns>
        public static Int64 m_lngUserPwsRevise(IntPtr intPtr, string strUser, string m_strOldPwd, string m_strNewPwd)
        {
            // The expected old password is read from configuration, using the "ZY" key for user
            // "112014" and the "MZ" key otherwise.
            string yypasswd = toGetYbConfig("DGCSMZYB-PASSWORDMZ");
            if (strUser == "112014")
            {
                yypasswd = toGetYbConfig("DGCSMZYB-PASSWORDZY");
            }
            // Equals is an exact, case-sensitive comparison; a mismatch returns -1 before any
            // handle is created.
            if (!yypasswd.Equals(m_strOldPwd))
            {
                MessageBox.Show("原口令输入不正确，请重新输入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return -1;
            }
            // The intPtr argument is overwritten here, so its incoming value is never used.
            intPtr = CreateInstace();
            int Res = -1;
            StringBuilder m_strbOldPwd = new StringBuilder(32);
            if (intPtr.ToInt32() > 0)
            {
                if (Res < 0)
                {
                    MessageBox.Show("明文密码加密失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    DestroyInstance(intPtr);
                    return -1;
                }
                string strOldPwd = m_strbOldPwd.ToString();
                if (Res < 0)
                {
                    MessageBox.Show("明文密码加密失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    DestroyInstance(intPtr);
                    return -1;
                }
                string strNewPwd = m_strbOldPwd.ToString();
                // FN "2" selects the password change; YYBH and USERID both carry strUser and JBR
                // is fixed at "001".
                Res = SetParam(intPtr, "FN", "2");
                Res = SetParam(intPtr, "YYBH", strUser);
                Res = SetParam(intPtr, "USERID", strUser);
                Res = SetParam(intPtr, "OLDPWD", strOldPwd);
                Res = SetParam(intPtr, "NEWPWD", strNewPwd);
                Res = SetParam(intPtr, "JBR", "001");
                Res = RunInstance(intPtr);
                // A negative run shows the system message, frees the handle and returns -1.
                if (Res < 0)
                {
                    StringBuilder sbMessage = new StringBuilder(66);
                    Res = GetSysMessage(intPtr, sbMessage, 66);
                    MessageBox.Show(sbMessage.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    DestroyInstance(intPtr);
                    return -1;
                }
                StringBuilder strbFHZ = new StringBuilder(32);
                StringBuilder strbMsg = new StringBuilder(1024);
                Res = GetParam(intPtr, "FHZ", strbFHZ, 32);
                Res = GetParam(intPtr, "MSG", strbMsg, 1024);
                // Any FHZ other than "1" shows MSG and returns -1 after freeing the handle.
                if (strbFHZ.ToString() != "1")
                {
                    MessageBox.Show(strbMsg.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    DestroyInstance(intPtr);
                    return -1;
                }
            }
            else
            {
                MessageBox.Show("创建实例失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                DestroyInstance(intPtr);
                return -1;
            }
            // Success frees the handle and returns 1.
            DestroyInstance(intPtr);
            return 1;
        }
        /// <summary>
        /// 函数编号:990008 函数名称:UserRegister  函数功能:医保人员程序登记
        /// </summary>
        /// <param name="m_objDGYBjbrzc"></param>
        /// <returns></returns>
        public static long m_lngUserRegister(clsDGYBjbrzc_VO m_objDGYBjbrzc)
        {
            // Stays -1 unless FHZ reads "1".
            Int64 m_intResult = -1;

            IntPtr m_intPtrRegist = CreateInstace();
            if (m_intPtrRegist.ToInt32() > 0)
            {
                // FN "3" selects registration; "_JBR" carries the value object's JBR while "JBR"
                // is fixed at "001".
                SetParam(m_intPtrRegist, "FN", "3");
                SetParam(m_intPtrRegist, "YYBH", m_objDGYBjbrzc.YYBH);
                SetParam(m_intPtrRegist, "_JBR", m_objDGYBjbrzc.JBR);
                SetParam(m_intPtrRegist, "JBRLX", m_objDGYBjbrzc.JBRLX);
                SetParam(m_intPtrRegist, "XM", m_objDGYBjbrzc.XM);
                SetParam(m_intPtrRegist, "GMSFHM", m_objDGYBjbrzc.GMSFHM);
                SetParam(m_intPtrRegist, "SSKS", m_objDGYBjbrzc.SSKS);
                SetParam(m_intPtrRegist, "BGLX", m_objDGYBjbrzc.BGLX);
                SetParam(m_intPtrRegist, "JBR", "001");
                // The RunInstance result is not examined; the outcome is taken from FHZ alone.
                RunInstance(m_intPtrRegist);
                StringBuilder sbValue = new StringBuilder(1024);
                GetParam(m_intPtrRegist, "FHZ", sbValue, 1024); //读取FHZ信息

                if (sbValue.ToString().Equals("1"))
                {
                    m_intResult = 1;//操作成功
                }
                else
                {
                    // The FHZ builder is reused, so MSG overwrites it before being shown.
                    GetParam(m_intPtrRegist, "MSG", sbValue, 1024); //读取MSG信息
                    MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            // Runs whether or not the handle was valid, then returns 1 or -1.
            DestroyInstance(m_intPtrRegist);
            return m_intResult;
        }
        /// <summary>
        /// 函数编号:183102  函数名称:Fun183102  函数功能:处方明细信息上传
        /// </summary>
        /// <param name="objDgmzjsVo"></param>
        /// <returns></returns>
        public static long m_lngFun183102(clsDGMzjs_VO objDgmzjsVo, List<clsDGMzxmcs_VO> lstDgmzxmcsVo, clsDGExtra_VO objDgmzextraVo)
        {
            // An empty item list returns -1 before any handle is created.
            if (lstDgmzxmcsVo.Count <= 0) return -1;
            Int64 m_intResult = -1;
            IntPtr m_intPtrDetial = CreateInstace();
            if (m_intPtrDetial.ToInt32() > 0)
            {
                // FN "183102" with XTJGDM from CBDTCQBM, JBR fixed at "1209", JBRQ as today's
                // yyyyMMdd and a CLIENTTYPE value padded with spaces.
                SetParam(m_intPtrDetial, "FN", "183102");
                SetParam(m_intPtrDetial, "XTJGDM", objDgmzextraVo.CBDTCQBM);
                SetParam(m_intPtrDetial, "JBR", "1209");
                SetParam(m_intPtrDetial, "JBRQ", System.DateTime.Now.ToString("yyyyMMdd"));
                SetParam(m_intPtrDetial, "YYBH", objDgmzextraVo.YYBH);
                SetParam(m_intPtrDetial, "CLIENTTYPE", " HIS ");
                // The input table is opened once and then receives one row per item in list order.
                Int32 Res = InsertDataSet(m_intPtrDetial);
                for (int i = 0; i < lstDgmzxmcsVo.Count; i++)
                {
                    Res = InsertRow(m_intPtrDetial);
                    Res = SetField(m_intPtrDetial, "YYBH", objDgmzextraVo.YYBH);
                    // Each row repeats YYBH and XTJGDM from the extra object and JZRQ from the
                    // settlement object; the other fields come from the item.
                    Res = SetField(m_intPtrDetial, "JZJLH", lstDgmzxmcsVo[i].JZJLH);
                    Res = SetField(m_intPtrDetial, "JZRQ", objDgmzjsVo.JZRQ);
                    Res = SetField(m_intPtrDetial, "XMXH", lstDgmzxmcsVo[i].XMXH);
                    Res = SetField(m_intPtrDetial, "YYXMBH ", lstDgmzxmcsVo[i].XMBH);
                    Res = SetField(m_intPtrDetial, "XMMC", lstDgmzxmcsVo[i].XMMC);
                    Res = SetField(m_intPtrDetial, "YPGG", lstDgmzxmcsVo[i].YPGG);
                    Res = SetField(m_intPtrDetial, "YPJX", lstDgmzxmcsVo[i].YPJX);
                    // Amounts use the "0.00" format, which rounds to two places: a price of 3.456
                    // is sent as "3.46".
                    Res = SetField(m_intPtrDetial, "JG", lstDgmzxmcsVo[i].JG.ToString("0.00"));
                    Res = SetField(m_intPtrDetial, "MCYL", lstDgmzxmcsVo[i].MCYL.ToString("0.00"));
                    Res = SetField(m_intPtrDetial, "JE", lstDgmzxmcsVo[i].JE.ToString("0.00"));
                    Res = SetField(m_intPtrDetial, "BZ", lstDgmzxmcsVo[i].BZ);
                    Res = SetField(m_intPtrDetial, "XTJGDM", objDgmzextraVo.CBDTCQBM);
                    Res = SetField(m_intPtrDetial, "YSGH", lstDgmzxmcsVo[i].YSGH);
                    Res = SetField(m_intPtrDetial, "TZJE", "0");
                    // Row numbers are 1-based, so a three-item list closes rows 1, 2 and 3.
                    Res = EndRow(m_intPtrDetial, (i + 1));
                    //Loger
                    HelperTools.Loger(new Dictionary<string, string>()
                    {{"YYBH",objDgmzextraVo.YYBH},
                     {"JZJLH",lstDgmzxmcsVo[i].JZJLH},
                     {"JZRQ",objDgmzjsVo.JZRQ},
                     {"XMXH",lstDgmzxmcsVo[i].XMXH},
                     {"YYXMBH ",lstDgmzxmcsVo[i].XMBH},
                     {"XMMC",lstDgmzxmcsVo[i].XMMC},
                     {"YPGG",lstDgmzxmcsVo[i].YPGG},
                     {"JG",lstDgmzxmcsVo[i].JG.ToString("0.00")},
                     {"MCYL",lstDgmzxmcsVo[i].MCYL.ToString("0.00")},
                     {"JE",lstDgmzxmcsVo[i].JE.ToString("0.00")},
                     {"BZ",lstDgmzxmcsVo[i].BZ},
                     {"XTJGDM",objDgmzextraVo.CBDTCQBM},
                     {"YSGH",lstDgmzxmcsVo[i].YSGH},
                     {"TZJE","0"},
                     });
                    //end Loger
                }
                // The table must be closed under this name after the last row and before
                // RunInstance.
                Res = EndDataSet(m_intPtrDetial, "DS_IN1_183102");
                Res = RunInstance(m_intPtrDetial);

                StringBuilder currResult = new StringBuilder(1024);
                GetParam(m_intPtrDetial, "FHZ", currResult, 1024);

                if (currResult.ToString().Equals("1"))
                {
                    // On success PH and ZJE are read back into the same builder into locals, and
                    // the method returns 1.
                    GetParam(m_intPtrDetial, "PH", currResult, 1024);
                    string ReturnPH = currResult.ToString();//返回批号
                    GetParam(m_intPtrDetial, "ZJE", currResult, 1024);
                    string ReturnJspbh = currResult.ToString();//返回总金额
                    m_intResult = 1;
                }
                else
                {
                    GetParam(m_intPtrDetial, "MSG", currResult, 1024);
                    // MSG is logged and shown only when not empty; -1 is returned either way.
                    if (!string.IsNullOrEmpty(currResult.ToString()))
                    {
                        clsLogText LogManager = new clsLogText();
                        LogManager.LogError("处方明细上传183102失败，医保返回信息：" + System.Environment.NewLine
                            + currResult.ToString());
                        MessageBoxEx.Show("[ 处方明细上传183102 ]:" + currResult.ToString(), "系统提示", "", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
            }
            // Runs on every path that got past the empty-list check.
            DestroyInstance(m_intPtrDetial);
            return m_intResult;
        }
        /// <summary>
        /// 函数编号:185004  函数名称:Fun185004  函数功能:处方结算申请
        /// </summary>
        /// <param name="strJZJLH"></param>
        /// <param name="strPH"></param>
        /// <param name="objDgmzextraVo"></param>
        /// <returns></returns>
        public static long m_lngFun185004(string strJZJLH, string strPH, clsDGMzjs_VO objDgmzextraVo)
        {
            Int64 m_intResult = -1;

            // Same single-call pattern as m_lngUserRegister, returning 1 only when FHZ reads "1".
            IntPtr m_intptrJs = CreateInstace();
            if (m_intptrJs.ToInt32() > 0)
            {
                // FN "185004"; here XTJGDM comes from the settlement object's CFH, and YYBH and
                // JBR come from the same object.
                SetParam(m_intptrJs, "FN", "185004");
                SetParam(m_intptrJs, "XTJGDM", objDgmzextraVo.CFH);
                SetParam(m_intptrJs, "JZJLH", strJZJLH);
                SetParam(m_intptrJs, "YYBH", objDgmzextraVo.YYBH);
                SetParam(m_intptrJs, "PH", strPH);
                SetParam(m_intptrJs, "JBRQ", System.DateTime.Now.ToString("yyyyMMdd"));
                SetParam(m_intptrJs, "JBR", objDgmzextraVo.JBR);
                // The run result is ignored; FHZ decides the outcome.
                RunInstance(m_intptrJs);
                StringBuilder sbValue = new StringBuilder(1024);
                GetParam(m_intptrJs, "FHZ", sbValue, 1024); //读取FHZ信息

                if (sbValue.ToString().Equals("1"))
                {
                    m_intResult = 1;//操作成功
                }
                else
                {
                    // The FHZ builder is reused to read MSG before it is shown.
                    GetParam(m_intptrJs, "MSG", sbValue, 1024); //读取MSG信息
                    MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            DestroyInstance(m_intptrJs);
            return m_intResult;
        }
        /// <summary>
        /// 函数编号:183103  函数名称:Fun183103  函数功能:处方结算
        /// </summary>
        /// <param name="strJZJLH"></param>
        /// <param name="objDgmzjsVo"></param>
        /// <param name="objDgmzextraVo"></param>
        /// <param name="objDgmzjsfhVo"></param>
        /// <returns></returns>
        public static long m_lngFun183103(string strJZJLH, clsDGMzjs_VO objDgmzjsVo, clsDGExtra_VO objDgmzextraVo, out clsDGMzjsfh_VO objDgmzjsfhVo)
        {
            // The out value stays null unless FHZ reads "1".
            objDgmzjsfhVo = null;
            Int64 m_intResult = -1;

            IntPtr DgmzjsPtr = CreateInstace();
            if (DgmzjsPtr.ToInt32() > 0)
            {
                // FN "183103" takes the visit number, YYBH and JBR from the settlement object, and
                // XTJGDM from the extra object's CBDTCQBM.
                SetParam(DgmzjsPtr, "FN", "183103");
                SetParam(DgmzjsPtr, "JZJLH", strJZJLH);
                SetParam(DgmzjsPtr, "YYBH", objDgmzjsVo.YYBH);
                SetParam(DgmzjsPtr, "JBR", objDgmzjsVo.JBR);
                SetParam(DgmzjsPtr, "XTJGDM", objDgmzextraVo.CBDTCQBM);

                HelperTools.Loger(new Dictionary<string, string>()
                    {{"FN","183103"},
                     {"JZJLH",strJZJLH},
                     {"YYBH",objDgmzjsVo.YYBH},
                     {"JBR",objDgmzjsVo.JBR},
                     {"XTJGDM",objDgmzextraVo.CBDTCQBM},
                     });
                RunInstance(DgmzjsPtr);
                StringBuilder sbValue = new StringBuilder(1024);
                GetParam(DgmzjsPtr, "FHZ", sbValue, 1024);
                // Success fills the result object; each GetParam below overwrites the shared
                // builder before its value is copied.
                if (sbValue.ToString().Equals("1"))
                {
                    objDgmzjsfhVo = new clsDGMzjsfh_VO();
                    GetParam(DgmzjsPtr, "JZJLH", sbValue, 1024);
                    objDgmzjsfhVo.JZJLH = sbValue.ToString();
                    GetParam(DgmzjsPtr, "YLFYZE", sbValue, 1024);
                    // Amount fields are converted from the builder by HelperTools.toNDecimal,
                    // while JZJLH and JSRQ stay strings.
                    objDgmzjsfhVo.YLFYZE = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "JBYLFDFY", sbValue, 1024);
                    objDgmzjsfhVo.JBYLFDFY = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "XJZF", sbValue, 1024);
                    objDgmzjsfhVo.XJZF = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "YBZHZF", sbValue, 1024);
                    objDgmzjsfhVo.YBZHZF = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "CZFJE", sbValue, 1024);
                    objDgmzjsfhVo.CZFJE = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "WMFYZF", sbValue, 1024);
                    objDgmzjsfhVo.WMFYZF = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "JSRQ", sbValue, 1024);
                    objDgmzjsfhVo.JSRQ = sbValue.ToString();
                    GetParam(DgmzjsPtr, "QFJE", sbValue, 1024);
                    objDgmzjsfhVo.QFJE = HelperTools.toNDecimal(sbValue);
                    GetParam(DgmzjsPtr, "CFDXJE", sbValue, 1024);
                    objDgmzjsfhVo.CFDXJE = HelperTools.toNDecimal(sbValue);

                    // The item breakdown comes from the output table named here.
                    Int32 Res = LocateDataSet(DgmzjsPtr, "DS_OUT1_183103");
                    Int32 rowSizeCount = GetRowSize(DgmzjsPtr);
                    // With no rows the handle is freed and 1 is returned, leaving listXMDetail
                    // null.
                    if (rowSizeCount <= 0)
                    {
                        DestroyInstance(DgmzjsPtr);
                        return 1;
                    }
                    // The list is created only when rows exist, then filled in row order.
                    objDgmzjsfhVo.listXMDetail = new List<clsXMDetailVo>();
                    clsXMDetailVo objDetailVo = null;
                    for (int i = 0; i < rowSizeCount; i++)
                    {
                        objDetailVo = new clsXMDetailVo();
                        try
                        {
                            StringBuilder currResult = new StringBuilder(1024);
                            // Each pass reads JSXM (trimmed) and FYXJ from the current row, then
                            // NextRow moves on, so rowSizeCount passes read every row once.
                            Res = GetFieldValue(DgmzjsPtr, "JSXM", currResult, 1024);
                            objDetailVo.JSXM = currResult.ToString().Trim();
                            Res = GetFieldValue(DgmzjsPtr, "FYXJ", currResult, 1024);
                            objDetailVo.FYXJ = HelperTools.toNDecimal(currResult);
                            objDgmzjsfhVo.listXMDetail.Add(objDetailVo);
                            NextRow(DgmzjsPtr);
                        }
                        catch (Exception e)
                        {
                            // A read error shows the message and returns -1 at once; the out
                            // object keeps the rows already added.
                            MessageBoxEx.Show("读取结算返回数据集出错:" + e.Message, "系统提示", e, MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return -1;
                        }
                    }
                    m_intResult = 1;
                }
                else
                {
                    // On failure MSG is shown only when not empty, and the out object stays null.
                    GetParam(DgmzjsPtr, "MSG", sbValue, 1024); //读取MSG信息
                    if (!string.IsNullOrEmpty(sbValue.ToString()))
                    {
                        MessageBox.Show("错误信息:" + sbValue.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }

                }
            }
            // Frees the handle on the normal paths and returns 1 or -1.
            DestroyInstance(DgmzjsPtr);
            return m_intResult;
        }
        #endregion
    }
}
