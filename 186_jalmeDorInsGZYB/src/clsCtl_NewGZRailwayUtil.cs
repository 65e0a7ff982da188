/*
 * Wraps the native library InterfaceHN.dll through P/Invoke and sets up a logged-in interface
 * instance for the 广铁 medical insurance center. m_mthInit creates an instance, turns on native
 * logging into a fixed folder and connects with server, port and servlet taken from a connection
 * value object. It then selects function "0", posts the login parameters into row 1 and runs it.
 * On any failure it shows the native message from getmessage or the exception text and returns
 * false. The instance pointer comes back through the out parameter, and later calls take it as
 * their first argument. Two lookup helpers turn codes into Chinese labels and return unknown codes
 * unchanged.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_NewGZRailwayUtil
    {
        //日志文件存放地址
        private const string strYBLogDir = @"D:\Code\NewRailway";
        /// <summary>
        /// Every extern below binds to this library by file name, so the library is found at
        /// runtime, and each entry point except newinterface takes the instance pointer as its
        /// first argument.
        /// </summary>
        private const string strInsNewDLLPatch = "InterfaceHN.dll";

        #region 广铁医保接口新版

        /// <summary>
        /// Returns the instance handle that all other entry points need; m_mthInit treats a
        /// negative value as failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "newinterface")]
        internal static extern IntPtr newinterface();

        #region 初始化连接

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "init")]
        internal static extern Int32 init(IntPtr pint, string addr, Int32 port, string servlet);

        /// <summary>
        /// Counterpart of newinterface for the handle that m_mthInit hands out through its out
        /// parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "destoryinterface")]
        internal static extern void destoryinterface(IntPtr pint);

        /// <summary>
        /// This  service name is the service name be defined for every function
        /// </summary>
        /// <param name="pint"></param>
        /// <param name="funcid"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "start")]
        internal static extern Int32 start(IntPtr pint, string funcid);

        /// <summary>
        /// Post input parameter
        /// </summary>
        /// <param name="pint"></param>
        /// <param name="row"></param>
        /// <param name="pname"></param>
        /// <param name="pvalue"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "put")]
        internal static extern Int32 put(IntPtr pint, Int32 row, string pname, string pvalue);

        /// <summary>
        /// Sends the function chosen by start together with the parameters posted by put; m_mthInit
        /// treats a negative result as failure and reads the reason through getmessage.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "run")]
        internal static extern Int32 run(IntPtr pint);

        #endregion

        #region 获取数据集数据

        /// <summary>
        /// Result reading works in steps: select a named result set, move the cursor with firstrow,
        /// nextrow, prevrow or lastrow, then read fields with getbyname.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "setresultset")]
        internal static extern Int32 setresultset(IntPtr pint, string resultname);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "firstrow")]
        internal static extern Int32 firstrow(IntPtr pint);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "nextrow")]
        internal static extern Int32 nextrow(IntPtr pint);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "prevrow")]
        internal static extern Int32 prevrow(IntPtr pint);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "lastrow")]
        internal static extern Int32 lastrow(IntPtr pint);

        /// <summary>
        /// The native side writes the value into the caller's StringBuilder, so its capacity must
        /// hold the longest expected field value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "getbyname")]
        internal static extern Int32 getbyname(IntPtr pint, string pname, StringBuilder pvalue);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "getmessage")]
        internal static extern Int32 getmessage(IntPtr pint, StringBuilder msg);

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "getrowcount")]
        internal static extern Int32 getrowcount(IntPtr pint);

        #endregion

        #region 其他

        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "set_ic_commport")]
        internal static extern Int32 set_ic_commport(IntPtr pint, Int32 commport);

        /// <summary>
        /// m_mthInit calls this with flag 1 and strYBLogDir before init, so native logging covers
        /// the connection steps.
        /// </summary>
        [System.Runtime.InteropServices.DllImport(strInsNewDLLPatch, EntryPoint = "setdebug")]
        internal static extern Int32 setdebug(IntPtr pint, Int32 flag, string direct);

        #endregion

        #endregion


        /// <summary>
        /// 显示接口返回的错误信息
        /// </summary>
        /// <param name="pInterface"></param>
        public static void m_mthShowErrInfo(IntPtr pInterface)
        {
            // The native message is read into a 5000-character buffer, and getmessage's return
            // value is ignored, so an empty buffer shows an empty message box.
            StringBuilder p_stbErrMsg = new StringBuilder(5000);
            getmessage(pInterface, p_stbErrMsg);
            MessageBox.Show(p_stbErrMsg.ToString(), "铁保接口返回错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 初始化医保接口
        /// </summary>
        /// <returns></returns>
        public static bool m_mthInit(clsYBConnectParm_VO p_objYBConnVo, out IntPtr p_intPtr)
        {
            //创建日志文件夹
            if (!Directory.Exists(strYBLogDir))
            {
                // This runs before the try block, so an IO exception here is not caught and goes
                // to the caller.
                Directory.CreateDirectory(strYBLogDir);
            }

            // The out parameter is set before the try, so it is assigned on every path; after a
            // later failure it still holds whatever newinterface returned.
            p_intPtr = IntPtr.Zero;
            try
            {
                //创建接口实例
                p_intPtr = newinterface();//实例指针的返回值；
                // Only a negative pointer value counts as failure here.
                if (p_intPtr.ToInt32() < 0)
                {
                    MessageBox.Show("创建接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                #region 初始化接口实例
                //debug为1 开启日志
                setdebug(p_intPtr, 1, strYBLogDir);

                // Int32.Parse throws on an empty or non-numeric port string, and the catch below
                // turns that into a message box and false.
                int p_intRet = init(p_intPtr, p_objYBConnVo.GZRail_Server, Int32.Parse(p_objYBConnVo.GZRail_Port), p_objYBConnVo.GZRail_Servlet);
                if (p_intRet < 0)
                {
                    // The native error text is shown first, then the generic failure message.
                    m_mthShowErrInfo(p_intPtr);
                    MessageBox.Show("初始化接口实例失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                #endregion

                //通讯测试
                p_intRet = start(p_intPtr, "0");
                // A negative result means function "0" could not be opened, so no login parameters
                // are posted.
                if (p_intRet < 0)
                {
                    m_mthShowErrInfo(p_intPtr);
                    MessageBox.Show("登录到广铁医保中心失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                #region 添加医保公共入参数
                //中心代码
                put(p_intPtr, 1, "oper_centerid", "620013");
                //医院代码
                put(p_intPtr, 1, "oper_hjalririaid", p_objYBConnVo.GZRail_Hosp_ID);
                //操作员代码
                put(p_intPtr, 1, "oper_staffid", "sys0000");
                // All login parameters go into row 1, and run below submits them under function
                // "0", so the order start, put, run must be kept.
                put(p_intPtr, 1, "login_id", p_objYBConnVo.GZRail_Staff_ID);
                //密码
                put(p_intPtr, 1, "login_password", p_objYBConnVo.GZRail_Staff_PWD);
                //执行医保操作
                p_intRet = run(p_intPtr);
                // Only run's result is checked; the return values of put are ignored.
                if (p_intRet < 0)
                {
                    m_mthShowErrInfo(p_intPtr);
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends here with the exception message and false.
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Reached only after newinterface, init, start and run all gave non-negative results.
            return true;
        }

        /// <summary>
        /// 获取人员类别名称
        /// </summary>
        /// <param name="p_strPersType">类别编码</param>
        /// <returns></returns>
        public static string m_strGetPersName(string p_strPersType)
        {
            // For example, "2" gives 退休 and "13" gives 职工家属, while "9" through "12" have no case
            // and fall to the default.
            switch (p_strPersType)
            {
                case "1":
                    return "在职";
                case "2":
                    return "退休";
                case "3":
                    return "离休";
                case "4":
                    return "老红军";
                case "5":
                    return "二等乙级伤残军人";
                case "6":
                    return "下岗";
                case "7":
                    return "病退";
                case "8":
                    return "托管";
                case "13":
                    return "职工家属";
                default:
                    // Unknown codes, including null, are returned as given.
                    return p_strPersType;
            }
        }

        /// <summary>
        /// 审批属性编码到汉字
        /// </summary>
        /// <param name="p_strFund_name"></param>
        /// <returns></returns>
        public static string m_strFundName(string p_strFund_name)
        { 
            // Maps a payment field name to its label; for example, "hosp_pay" gives 医院分担费用.
            switch (p_strFund_name)
            {
                case "fund_pay":
                    return "基金支付金额";
                case "cash_pay_com":
                    return "个人自付现金部分";
                case "acct_pay_com":
                    return "个人自付个人帐户部分";
                case "cash_pay_own":
                    return "个人自费现金部分";
                case "acct_pay_own":
                    return "个人自费个人帐户部分";
                case "hosp_pay":
                    return "医院分担费用";
                default:
                    // Unrecognized names, including null, come back unchanged.
                    return p_strFund_name;
            }
        }

    }
}
