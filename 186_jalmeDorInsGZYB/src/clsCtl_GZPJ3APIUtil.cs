/*
 * Wraps a native outpatient medical-insurance interface, called through clsGZPJ3APIDLLFun, behind
 * methods that look up insured persons, register outpatient visits with fee rows, and query
 * outpatient settlement data. Each business method first runs m_intBeforeDoFunction, which creates
 * and initializes the native handle once and then logs in. m_intDoFunction then starts a function
 * number, writes plain columns and dataset rows, and runs it. Results are read from the same
 * handle: a named result set is selected, its row count checked, fixed-length values read by name,
 * and rows stepped with nextrow. Helpers return 1 on success and -1 on failure, with the last
 * error text kept in the static m_strCurErrMsg and written to the log files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using jalmeDor;
using jalmeDor.ValueObject.Base;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.DictionaryTool.Gui.commom;
namespace jalmeDor.Ins.GZYB
{
    public partial class clsCtl_GZPJ3APIUtil
    {
        private string m_strLogFilepath = @"d:\code\log.txt";          //目录必须提前建好      
        private string m_strLogErrorFilepath = @"d:\code\logerror.txt";//目录必须提前建好  
        /// <summary>
        /// Created in the constructor and shared by Log and LogErr, so both log files are written
        /// through this one object.
        /// </summary>
        private clsLogText m_objLogText;
        //串联接口服务器参数
        private string m_strServer = string.Empty;
        /// <summary>
        /// Server, port and servlet are used only when m_intConnect passes them to init; login ID
        /// and password are used only by m_intLogin.
        /// </summary>
        private int m_intPort;
        private string m_strServlet = string.Empty;
        private string m_strLoginID = string.Empty;
        private string m_strLoginPwd = string.Empty;
        private string m_strHjalririaID = string.Empty;
        private string m_strCenterID = string.Empty;
        /// <summary>
        /// Handle returned by newinterface; it stays -1 until m_intConnect runs. Any negative value
        /// makes m_intBeforeDoFunction return -1 and makes m_mthDispose skip the native release.
        /// </summary>
        private int m_intPinterface = -1;
        /// <summary>
        /// Becomes true only after init succeeds. While it is false, every business call goes
        /// through m_intConnect again, which asks newinterface for a new handle each time.
        /// </summary>
        internal bool m_blnIsConnect = false;
        public string m_strBizType = string.Empty;
        public string m_strTreatmentType = string.Empty;
        /// <summary>
        /// Static, so all instances share one last-error text. LogErr overwrites it and
        /// m_intBeforeDoFunction clears it, so a caller reads it right after a -1 return, before
        /// starting another call.
        /// </summary>
        public static string m_strCurErrMsg = null;

        //构造H131PI接口服务器参数
        public clsCtl_GZPJ3APIUtil(string p_strServer, int p_lngPort, string p_strServlet, string p_strLoginID, string p_strLoginPwd, string p_strHjalririaID,string p_strCenterID,string p_strBizType, string p_strTreatmentType)
        {
            // The constructor only stores settings and creates the logger; no native interface
            // exists until the first business call reaches m_intConnect.
            this.m_strServer = p_strServer;
            this.m_intPort = p_lngPort;
            this.m_strServlet = p_strServlet;
            this.m_strLoginID = p_strLoginID;
            this.m_strLoginPwd = p_strLoginPwd;
            this.m_strHjalririaID = p_strHjalririaID;
            this.m_strCenterID = p_strCenterID;
            this.m_strBizType = p_strBizType;
            this.m_strTreatmentType = p_strTreatmentType;
            m_objLogText = new clsLogText();
        }

        /// <summary>
        ///  析构
        /// </summary>
        public void m_mthDispose()
        {
            //释放接口
            if (this.m_intPinterface >= 0)
            {
                // Releases only a handle that newinterface returned as non-negative;
                // m_intPinterface and m_blnIsConnect keep their values afterwards.
                clsGZPJ3APIDLLFun.destoryinterface(m_intPinterface);
            }
        }
 
        /// <summary>
        /// 第1步：建立接口
        /// </summary>
        /// <returns></returns>
        public int m_intConnect()
        {
            string strMsg;
            // newinterface allocates the handle that every later native call in this class passes
            // back. A negative value is logged with the native message text, but the method does
            // not return here, so setdebug and init still receive that value.
            this.m_intPinterface = clsGZPJ3APIDLLFun.newinterface();
            if (this.m_intPinterface < 0)
            {
                strMsg = string.Format("创建接口失败!newinterface():{0}", this.m_intPinterface.ToString());
                this.LogErr(strMsg+"\r\n"+this.m_strGetErrMsg(this.m_intPinterface));
            }
            // Native debug output goes to this fixed folder. CreateDirectory also creates any
            // missing parent folders and is skipped when the folder already exists.
            string strDir = @"D:\code\GZPJ3API";
            if (!Directory.Exists(strDir))
            {
                Directory.CreateDirectory(strDir);
            }
            // setdebug is called with flag 1 on the handle before init runs.
            clsGZPJ3APIDLLFun.setdebug(this.m_intPinterface, 1, strDir);
            int intResult;
            // init binds the handle to the configured server, port and servlet. A negative result
            // returns -1 and leaves m_blnIsConnect false, so the next business call repeats the
            // whole connect sequence.
            intResult= clsGZPJ3APIDLLFun.init(this.m_intPinterface, this.m_strServer, this.m_intPort, this.m_strServlet);
            if (intResult < 0)
            {
                strMsg = string.Format("初始化接口失败!init():{0}", intResult.ToString());
                this.LogErr(strMsg +"\r\n"+this.m_strGetErrMsg(m_intPinterface));
                return -1;                          
            }
            m_blnIsConnect = true; 
            this.Log(string.Format("连接前置服务器成功。Pinterface:{0} Server:{1} Port:{2} Servlet:{3}", this.m_intPinterface, this.m_strServer, this.m_intPort, this.m_strServlet));
            // On success the non-negative init result is returned; callers only compare it against
            // zero.
            return intResult; 
        }

        /// <summary>
        /// 功能调用处理
        /// </summary>
        /// <param name="p_strFuncID">功能号</param>
        /// <param name="p_dicPara">入参参数</param>
        /// <param name="p_dicParaDataset">数据集参数</param>
        /// <returns>成功：1 失败：-1</returns>
        private int m_intDoFunction(string p_strFuncID, Dictionary<string, string> p_dicPara, Dictionary<string, List<Dictionary<string, string>>> p_dicParaDataset = null)
        {
            // This first pass only builds one log line listing every parameter; nothing reaches
            // the native side until start. For function 0 the line reads like Start FuncID:0,
            // followed by login_id:[value] and login_password:[******].
            StringBuilder strLogParaInfo = new StringBuilder();
            strLogParaInfo.Append(string.Format("Start FuncID:{0},",p_strFuncID));
            if (p_dicPara!=null)
            {
                foreach (string strName in p_dicPara.Keys)
                {
                    // Only a key whose trimmed name is exactly login_password is masked, and
                    // dataset values are never masked. Values are trimmed for the log, so a null
                    // value throws here before anything is sent.
                    strLogParaInfo.Append(string.Format(" {0}:[{1}]", strName.Trim(), strName.Trim() == "login_password" ? "******" : p_dicPara[strName].Trim()));
                }          
            }
 
            //数据集参数
            if (p_dicParaDataset != null && p_dicParaDataset.Count > 0)
            {
                foreach (string strDatasetName in p_dicParaDataset.Keys)
                {
                    List<Dictionary<string, string>> lstDic = p_dicParaDataset[strDatasetName];
                    // Log row numbers restart at 1 for each dataset, matching the row indexes
                    // later passed to put.
                    int i = 1;
                    foreach (Dictionary<string, string> dic in lstDic)
                    {
                        strLogParaInfo.Append(string.Format("\r\n{0} row{1}:", strDatasetName, i.ToString()));
                        foreach (string strName in dic.Keys)
                        {
                            strLogParaInfo.Append(string.Format(" {0}:[{1}]", strName.Trim(), dic[strName].Trim()));
                        }
                        i++;
                    }
                }
                 
            }
            Log(strLogParaInfo.ToString());
            ////第2步：启动功能
            int intResult;
            // start selects the function number on the handle before any column or dataset value
            // is written. A negative result stops the call before any parameter is sent.
            intResult = clsGZPJ3APIDLLFun.start(this.m_intPinterface, p_strFuncID);
            // LogErr is used here, so each started function is also written to the error file, and
            // m_strCurErrMsg holds this text until a later LogErr replaces it.
            this.LogErr("p_strFuncID:" + p_strFuncID);
            string strErrMsg;
            if (intResult < 0)
            {
                strErrMsg = string.Format("start({0}, {1}):{2}", this.m_intPinterface, p_strFuncID, intResult);
                this.LogErr(strErrMsg + "\r\n" + this.m_strGetErrMsg(m_intPinterface));             
                return -1;
            }
            //普通参数
            if (p_dicPara!=null)
            {
                foreach (string strName in p_dicPara.Keys)
                {
                    // Plain parameters go through putcol under trimmed names with untrimmed
                    // values. The first negative result logs the native message and returns -1, so
                    // later parameters are never sent.
                    if (clsGZPJ3APIDLLFun.putcol(this.m_intPinterface, strName.Trim(), p_dicPara[strName]) < 0)
                    {
                        new clsLogText().Log2File("", "clsGZPJ3APIDLLFun.putcol<0");
                        new clsLogText().Log2File("", "m_strGetErrMsg(this.m_intPinterface)：" + this.m_strGetErrMsg(m_intPinterface));
                        LogErr(this.m_strGetErrMsg(m_intPinterface));                        
                        return -1;
                    }
                }             
             
            }
            //数据集参数
            if (p_dicParaDataset != null && p_dicParaDataset.Count > 0)
            {
                foreach (string strDatasetName in p_dicParaDataset.Keys)
                {
                    // Each dataset is selected with setresultset before its rows are written.
                    // Datasets are visited in the dictionary's enumeration order, and a failed
                    // selection aborts the whole call.
                    intResult = this.m_intSetResultset(strDatasetName);
                    if (intResult < 0)
                    {
                        this.LogErr(this.m_strGetErrMsg(this.m_intPinterface));                  
                        return -1;
                    }
                    List<Dictionary<string, string>> lstDic = p_dicParaDataset[strDatasetName];
                    int i = 1;
                    foreach (Dictionary<string, string> dic in lstDic)
                    {
                        foreach (string strName in dic.Keys)
                        {
                            // put writes one cell at row i under the trimmed column name, so a
                            // list of three row dictionaries fills rows 1, 2 and 3 in list order.
                            if (clsGZPJ3APIDLLFun.put(this.m_intPinterface, i, strName.Trim(), dic[strName]) < 0)
                            {
                                this.LogErr(this.m_strGetErrMsg(this.m_intPinterface));                                
                                return -1;
                            }
                        }
                        i++;
                    }
                }
            }

            // run executes the started function. Only after it returns non-negative do callers
            // select output result sets on the same handle.
            intResult = clsGZPJ3APIDLLFun.run(this.m_intPinterface);
            if (intResult < 0)
            {
                this.LogErr(this.m_strGetErrMsg(this.m_intPinterface));
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// 获取指定名称，指定长度的值
        /// </summary>
        /// <param name="p_strInfoName">数据集名称</param>
        /// <param name="p_dicParaNameAndLength">参数名称和长度</param>
        /// <returns></returns>
        [System.Security.SecurityCritical] 
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]

        private int m_intGetReturnValueByName(string  p_strInfoName,Dictionary<string,int> p_dicParaNameAndLength, out Dictionary<string, string> p_dicParaNameAndValue)
        {
            // The output dictionary is created first, so a -1 return still hands back the values
            // read before the failing name.
            p_dicParaNameAndValue = new Dictionary<string, string>();
            StringBuilder strLog = new StringBuilder();
            // p_strInfoName only labels the log line. Values come from whatever result set and row
            // the caller last selected with m_intSetResultset and nextrow.
            strLog.Append(string.Format("GetValue[{0}]: ", p_strInfoName));
            try
            {
                foreach (string strName in p_dicParaNameAndLength.Keys)
                {
                    this.Log("开始");
                    strLog.Append(string.Format(" {0}({1}):", strName.Trim(), p_dicParaNameAndLength[strName]));
                    // The builder is pre-filled with spaces to give getbyname room to write; for
                    // indi_id with length 20 it holds 40 spaces.
                    StringBuilder strValue = new StringBuilder();
                    strValue.Append("".PadLeft(p_dicParaNameAndLength[strName] * 2)); //-* 2是因为有些API返回的值是Unicode，而不是ANSI（一个数字分配2个字节）
                    this.Log(this.m_intPinterface + " strKey:" + strName.Trim() + " 值:" + strValue);
                    // getbyname fills strValue for the named column of the current row. A negative
                    // result logs the native message and the log line built so far, then returns
                    // -1.
                    int intResult = clsGZPJ3APIDLLFun.getbyname(this.m_intPinterface, strName.Trim(), strValue);
                    if (intResult < 0)
                    {
                        LogErr(this.m_strGetErrMsg(m_intPinterface));
                        Log(strLog.ToString());
                        return -1;
                    }

                    // Values are trimmed, dropping the padding and any blanks returned, while keys
                    // are stored exactly as the caller spelled them, which is how callers index
                    // dicValue.
                    p_dicParaNameAndValue.Add(strName, strValue.ToString().Trim());
                    strLog.Append(string.Format("[{0}]", p_dicParaNameAndValue[strName]));
                    this.Log("结束");
                }                 
            }
            catch (AccessViolationException ex)
            {
                // The two attributes on this method let the runtime deliver an access violation
                // from the native call to this catch block instead of ending the process. It is
                // logged and reported as -1.
                this.LogErr(ex.ToString());
                Log(strLog.ToString());
                return -1;
            }

            Log(strLog.ToString());

            return 1;
        }

        /// <summary>
        /// 门诊接口的专用登录方法（在调用门诊接口的其它业务前调用），本套接口独立于HPIP的登录系统，避免与HIP服务端登录限制相冲突
        /// </summary>
        /// <returns></returns>
        private int m_intLogin()
        {
            // Function number 0 carries only login_id and login_password; m_intDoFunction masks
            // the password in the normal log.
            string strFuncID = "0";
            Dictionary<string, string> paraDic = new Dictionary<string, string>();
            paraDic.Add("login_id", this.m_strLoginID);
            paraDic.Add("login_password", this.m_strLoginPwd);
            if (this.m_intDoFunction(strFuncID, paraDic) < 0)
            {
                return -1;
            }
            this.Log(this.m_strLoginID + "登录成功");
            return 1;
        }


        /// <summary>
        /// 登录、建立连接
        /// </summary>
        /// <returns></returns>
        private int m_intBeforeDoFunction()
        {
            // The shared error text is cleared first, so after a failure it holds only messages
            // from this call.
            m_strCurErrMsg ="";
            if (this.m_blnIsConnect == false)
            {
                // The connection is made lazily. After init has succeeded once, later calls skip
                // straight to the handle check and login.
                if (this.m_intConnect() < 0)
                {
                    return -1;
                }
            }
            
            // A negative handle stops the call here even when the connect flag is already set.
            if (this.m_intPinterface < 0)
            {
                return -1;
            }
            // Login runs on every business call, so each business function is started right after
            // a fresh function 0 on the same handle.
            if (this.m_intLogin() < 0)
            {
                return -1;
            }

            return 1;
        }
        /// <summary>
        /// 获得执行的返回信息
        /// </summary>
        /// <param name="pint"></param>
        /// <returns></returns>
        private string m_strGetErrMsg(int pint)
        {
            StringBuilder strErrInfo = new StringBuilder();
            // get result message
            int intResult = clsGZPJ3APIDLLFun.getmessage(pint, null);
            if (intResult < 0)
            {
                // A negative first result returns this fixed marker text in place of a native
                // message.
                return "getmessage(pint)<0";
            }
            else
            {
                strErrInfo.Append("".PadLeft(intResult));
            }
            // The second call's result is not checked; whatever the buffer then holds is trimmed
            // and returned.
            clsGZPJ3APIDLLFun.getmessage(pint, strErrInfo);
            return strErrInfo.ToString().Trim();
        }

        /// <summary>
        /// 输出正常日志
        /// </summary>
        /// <param name="p_strMsg"></param>
        /// <returns></returns>
        public int Log(string p_strMsg)
        {
            // Each line is prefixed with PJ3 API====> and appended to the normal log path; the
            // method always returns 1.
            m_objLogText.Log2File(this.m_strLogFilepath, "PJ3 API====>" + p_strMsg);
            return 1;
        }

        /// <summary>
        ///  输出错误日志
        /// </summary>
        /// <param name="p_strMsg">日志内容</param>
        /// <returns></returns>
        public int LogErr(string p_strMsg)
        {
            // The message becomes the shared m_strCurErrMsg and goes to the error file. It is then
            // copied into the normal log with an Error: prefix, so the normal log keeps all
            // messages in one sequence.
            m_strCurErrMsg = p_strMsg;
            m_objLogText.Log2File(this.m_strLogErrorFilepath, "PJ3 API====>" + p_strMsg);
            return this.Log("Error:" + p_strMsg);
        }

        /// <summary>
        /// 设置数据集
        /// </summary>
        /// <param name="p_strInfoName"></param>
        /// <returns></returns>
        private int m_intSetResultset(string p_strInfoName)
        {
            // setresultset makes p_strInfoName the current dataset on the handle. It chooses an
            // input dataset before put and an output set before getrowcount, getbyname and
            // nextrow.
            int intResult = clsGZPJ3APIDLLFun.setresultset(this.m_intPinterface, p_strInfoName);
            if (intResult < 0)
            {
                this.LogErr("SetResultset[" + p_strInfoName + "]:" + this.m_strGetErrMsg(this.m_intPinterface)); 
                return -1;
            }
            this.Log("SetResultset[" + p_strInfoName + "]:");

            return 1;
        }

        /// <summary>
        ///  通过社会保障号查询参保人信息
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <returns></returns>
        public int m_MZPT_Register_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo,out clsGZPJ3MZPTClinicapplyInfo p_objClinicapplyInfo)
        {
            // Each lookup wrapper packs one search key and its value into a two-element array,
            // here indi_id, and delegates to m_MZPT_Register_GetPatientInfo. The key at index 0 is
            // sent as a column name of function BIZH131001.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null; 
            p_objClinicapplyInfo = null;
            string[] strParaNameAndValue = new string[2]; 
            strParaNameAndValue[0] = "indi_id";
            strParaNameAndValue[1] = p_strIndiID;
            return m_MZPT_Register_GetPatientInfo(strParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo , out p_objClinicapplyInfo);
 
        }

        /// <summary>
        ///  通过姓名查询参保人信息
        /// </summary>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        public int m_MZPT_Register_GetPatientByName(string p_strName, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out clsGZPJ3MZPTClinicapplyInfo p_objClinicapplyInfo)
        {
            // Same pattern with name as the search column.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_objClinicapplyInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "name";
            strParaNameAndValue[1] = p_strName;
            return m_MZPT_Register_GetPatientInfo(strParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_objClinicapplyInfo);

        }
        /// <summary>
        ///  通过身份证查询参保人信息
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <returns></returns>
        public int m_MZPT_Register_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out clsGZPJ3MZPTClinicapplyInfo p_objClinicapplyInfo)
        {
            // Same pattern with idcard as the search column.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_objClinicapplyInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "idcard";
            strParaNameAndValue[1] = p_strIdcard;
            return m_MZPT_Register_GetPatientInfo(strParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_objClinicapplyInfo);

        }
        /// <summary>
        ///  通过医保卡通过医保卡查询参保人信息
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <returns></returns>
        public int m_MZPT_Register_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out clsGZPJ3MZPTClinicapplyInfo p_objClinicapplyInfo)
        {
            // Same pattern with ic_no as the search column.
            p_lstPersonInfo = null;
            p_lstFreezeInfo = null;
            p_objClinicapplyInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "ic_no";
            strParaNameAndValue[1] = p_strIcno;
            return m_MZPT_Register_GetPatientInfo(strParaNameAndValue, out p_lstPersonInfo, out p_lstFreezeInfo, out p_objClinicapplyInfo);

        }

        private int m_MZPT_Register_GetPatientInfo(string[] p_strFirstParaNameAndValue, out List<clsGZPJ3PersonInfo> p_lstPersonInfo, out List<clsGZPJ3FreezeInfo> p_lstFreezeInfo, out clsGZPJ3MZPTClinicapplyInfo p_objClinicapplyInfo)
        {

            // The lists are created before any failure point, so callers always get non-null
            // lists, empty when nothing was read. The clinic-apply output stays null unless a
            // clinicapplyinfo row is read.
            p_lstPersonInfo = new List<clsGZPJ3PersonInfo>();
            p_lstFreezeInfo = new List<clsGZPJ3FreezeInfo>();
            p_objClinicapplyInfo = null;

            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }

            string strFuncID = "BIZH131001";
            Dictionary<string, string> paraDic = new Dictionary<string, string>();
            // Index 0 of the array must be the column name and index 1 its value.
            paraDic.Add(p_strFirstParaNameAndValue[0], p_strFirstParaNameAndValue[1]);
            // biz_type, hjalriria_id and treatment_type come from the values passed to the
            // constructor, so every lookup on this instance uses the same ones.
            paraDic.Add("biz_type",this.m_strBizType);
            clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime();
            // biz_date comes from clsGetCurrentTime.m_dtmDateTimeNowFromDB and is formatted with a
            // 24-hour clock as yyyy-MM-dd HH:mm:ss.
            DateTime dtmNowDate = objGetCurrentTime.m_dtmDateTimeNowFromDB();
            paraDic.Add("biz_date",dtmNowDate.ToString("yyyy-MM-dd HH:mm:ss"));
            paraDic.Add("hjalriria_id",this.m_strHjalririaID);
            paraDic.Add("treatment_type", this.m_strTreatmentType);
            if (this.m_intDoFunction(strFuncID,paraDic) < 0)
            {
                return -1;
            }

            //获取个人基本信息（一般人群参保状态）         
            int intResult = this.m_intSetResultset("personinfo");
            if (intResult < 0)
            {
                return -1;
            }

            // The row count of the freshly selected personinfo set decides the path: exactly 1
            // takes the single-person branch and more than 1 the multi-person branch. Zero or a
            // negative count returns 1 with empty lists.
            int intRowcount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
      
            // Each entry maps a column name to a length that m_intGetReturnValueByName doubles to
            // size its buffer, so corp_name at 50 gets 100 spaces.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            dic.Add("indi_id",20);
            dic.Add("name",20);
            dic.Add("sex",10);
            dic.Add("pers_identity",30);
            dic.Add("pers_status", 10);
            dic.Add("office_grade", 3);
            dic.Add("idcard", 25);
            dic.Add("telephone", 25);
            dic.Add("birthday", 10);
            dic.Add("post_code", 10);
            dic.Add("corp_id", 20);
            dic.Add("corp_name", 50);
            // With exactly one person, last_balance joins the requested columns, and the
            // freezeinfo and clinicapplyinfo sets are read as well.
            if (intRowcount == 1)
            {
                dic.Add("last_balance",20);
                Dictionary<string, string> dicValue;
                // Reads the row the handle currently points at in personinfo; a missing value
                // fails here before any PersonInfo is built.
                intResult = this.m_intGetReturnValueByName("personinfo", dic, out dicValue);
                if (intResult < 0)
                {
                    this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }
                clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();
                objPersonInfo.m_str_indi_id = dicValue["indi_id"];
                objPersonInfo.m_str_name = dicValue["name"];
                objPersonInfo.m_str_sex = dicValue["sex"];
                objPersonInfo.m_str_pers_identity = dicValue["pers_identity"];
                objPersonInfo.m_str_pers_status = dicValue["pers_status"];
                objPersonInfo.m_str_office_grade = dicValue["office_grade"];
                objPersonInfo.m_str_idcard = dicValue["idcard"];
                objPersonInfo.m_str_telephone = dicValue["telephone"];
                objPersonInfo.m_str_birthday = dicValue["birthday"];
                objPersonInfo.m_str_post_code = dicValue["post_code"];
                objPersonInfo.m_str_corp_id = dicValue["corp_id"];
                objPersonInfo.m_str_corp_name = dicValue["corp_name"];
                objPersonInfo.m_str_last_balance = dicValue["last_balance"];
                p_lstPersonInfo.Add(objPersonInfo);


                //获取个人帐户冻结状态及原因 
                intResult = this.m_intSetResultset("freezeinfo");
                if (intResult < 0)
                {
                    return -1;
                }
                intRowcount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intRowcount > 0)
                {
                    Dictionary<string, int> dic2 = new Dictionary<string, int>();
                    dic2.Add("fund_id", 3);
                    dic2.Add("fund_name", 30);
                    dic2.Add("indi_freeze_status", 1);
                    // The do-while reads the current row before calling nextrow, so each row
                    // yields one FreezeInfo until nextrow returns 0 or less. Three rows mean three
                    // reads and three nextrow calls.
                    do 
                    {
                        Dictionary<string, string> dicValue2;
                        intResult = this.m_intGetReturnValueByName("freezeinfo", dic2, out dicValue2);
                        if (intResult < 0)
                        {
                            this.LogErr("获取freezeinfo个人帐户冻结信息失败！Error:" + m_strCurErrMsg);
                            return -1;
                        }
                        clsGZPJ3FreezeInfo objfreezeInfo = new clsGZPJ3FreezeInfo();
                        objfreezeInfo.m_str_fund_id = dicValue2["fund_id"];
                        objfreezeInfo.m_str_fund_name = dicValue2["fund_name"];
                        objfreezeInfo.m_str_indi_freeze_status = dicValue2["indi_freeze_status"];
                        p_lstFreezeInfo.Add(objfreezeInfo);
                    } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);                     
                }


                //获取门诊选点信息
                intResult = this.m_intSetResultset("clinicapplyinfo");
                if (intResult < 0)
                {
                    return -1;
                }
                intRowcount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                // Only serial_apply is read, from the current row; p_objClinicapplyInfo is created
                // only when this set has rows.
                if (intRowcount > 0)
                {
                    Dictionary<string, int> dic3 = new Dictionary<string, int>();
                    dic3.Add("serial_apply", 12);
                    Dictionary<string, string> dicValue3;
                    intResult = this.m_intGetReturnValueByName("clinicapplyinfo", dic3, out dicValue3);
                    if (intResult < 0)
                    {
                        this.LogErr("获取clinicapplyinfo门诊选点信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    p_objClinicapplyInfo = new clsGZPJ3MZPTClinicapplyInfo();
                    p_objClinicapplyInfo.m_str_serial_apply = dicValue3["serial_apply"];
                }

            }
            else if (intRowcount > 1)
            {               
                // With several matches, every personinfo row is read without last_balance. The
                // freeze and clinic-apply sets are skipped, so p_lstFreezeInfo stays empty and
                // p_objClinicapplyInfo stays null.
                do
                {
                    Dictionary<string, string> dicValue;
                    intResult = this.m_intGetReturnValueByName("personinfo", dic, out dicValue);
                    if (intResult < 0)
                    {
                        this.LogErr("获取personinfo个人信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    clsGZPJ3PersonInfo objPersonInfo = new clsGZPJ3PersonInfo();
                    objPersonInfo.m_str_indi_id = dicValue["indi_id"];
                    objPersonInfo.m_str_name = dicValue["name"];
                    objPersonInfo.m_str_sex = dicValue["sex"];
                    objPersonInfo.m_str_pers_identity = dicValue["pers_identity"];
                    objPersonInfo.m_str_pers_status = dicValue["pers_status"];
                    objPersonInfo.m_str_office_grade = dicValue["office_grade"];
                    objPersonInfo.m_str_idcard = dicValue["idcard"];
                    objPersonInfo.m_str_telephone = dicValue["telephone"];
                    objPersonInfo.m_str_birthday = dicValue["birthday"];
                    objPersonInfo.m_str_post_code = dicValue["post_code"];
                    objPersonInfo.m_str_corp_id = dicValue["corp_id"];
                    objPersonInfo.m_str_corp_name = dicValue["corp_name"];
                    // m_str_last_balance is not assigned on this path.
                    p_lstPersonInfo.Add(objPersonInfo);
                } while (clsGZPJ3APIDLLFun.nextrow(this.m_intPinterface) > 0);
 
            }   
      
            return 1;
        }


               
        /// <summary>
        /// 门诊登记处理
        /// </summary>
        /// <param name="p_objRegisterInParaInfo"></param>
        /// <param name="p_objGZPJ3ClinicapplyInfo"></param>
        /// <param name="p_lstRegisterInParaFeeInfo"></param>
        /// <param name="p_str_serial_no"></param>
        /// <param name="p_objRegisterOutParaPayInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Register(
            clsGZPJ3RegisterInParaInfo p_objRegisterInParaInfo, 
            clsGZPJ3MZPTClinicapplyInfo p_objGZPJ3ClinicapplyInfo, 
            List<clsGZPJ3RegisterInParaFeeInfo> p_lstRegisterInParaFeeInfo,
            out string p_str_serial_no,
            out clsGZPJ3MZRegisterOutParaPayInfo p_objRegisterOutParaPayInfo)
        {
            // Outputs start as an empty serial number and a null pay object. They keep those
            // values on every failure, and whenever the matching result set has no rows.
            p_str_serial_no = "";
            p_objRegisterOutParaPayInfo = null;
            //涉及数据集的功能调用，必须按顺序设置各个数据集，否则调用失败。 

            if (this.m_intBeforeDoFunction() < 0)
            {
                return -1;
            }
            //1门诊登记
            string strFuncID = "BIZH131104";
            // BIZH131104 is sent with oper_flag 1 and the instance's center_id, hjalriria_id,
            // biz_type and treatment_type. The rest comes from p_objRegisterInParaInfo, and the
            // clinic-apply object must not be null because its serial_apply is read below.
            Dictionary<string, string> paraDic = new Dictionary<string, string>();
            paraDic.Add("oper_flag", "1");
            paraDic.Add("center_id", this.m_strCenterID);
            paraDic.Add("hjalriria_id",this.m_strHjalririaID);
            paraDic.Add("indi_id", p_objRegisterInParaInfo.m_str_indi_id);
            paraDic.Add("biz_type",this.m_strBizType);
            paraDic.Add("treatment_type", this.m_strTreatmentType);
            paraDic.Add("ic_flag", p_objRegisterInParaInfo.m_str_ic_flag);
            paraDic.Add("fee_batch", p_objRegisterInParaInfo.m_str_fee_batch);
            paraDic.Add("diagnose_date", p_objRegisterInParaInfo.m_str_diagnose_date);
            paraDic.Add("reg_date", p_objRegisterInParaInfo.m_str_reg_date);
            paraDic.Add("reg_staff", p_objRegisterInParaInfo.m_str_reg_staff);
            paraDic.Add("reg_man", p_objRegisterInParaInfo.m_str_reg_man);
            paraDic.Add("in_area", p_objRegisterInParaInfo.m_str_in_area);
            paraDic.Add("in_area_name", p_objRegisterInParaInfo.m_str_in_area_name);
            paraDic.Add("in_dept", p_objRegisterInParaInfo.m_str_in_dept);
            paraDic.Add("in_dept_name", p_objRegisterInParaInfo.m_str_in_dept_name);
            paraDic.Add("in_disease", p_objRegisterInParaInfo.m_str_in_disease);
            paraDic.Add("patient_id", p_objRegisterInParaInfo.m_str_patient_id);
            paraDic.Add("recipe_no", p_objRegisterInParaInfo.m_str_recipe_no);
            paraDic.Add("last_balance", p_objRegisterInParaInfo.m_str_last_balance);
            paraDic.Add("save_flag", p_objRegisterInParaInfo.m_str_save_flag);
            paraDic.Add("hos_biz_serial", p_objRegisterInParaInfo.m_str_hos_biz_serial);
            paraDic.Add("serial_apply", p_objGZPJ3ClinicapplyInfo.m_str_serial_apply);

            //数据集
            Dictionary<string, List<Dictionary<string, string>>> dicFeeInfo = null;

            // The feeinfo dataset is built only when at least one fee is given. Otherwise
            // dicFeeInfo stays null and m_intDoFunction writes no dataset.
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count > 0)
            {
                dicFeeInfo = new Dictionary<string, List<Dictionary<string, string>>>();

                List<Dictionary<string, string>> lstDataFeeInfo = new List<Dictionary<string, string>>();

                Dictionary<string, string> dicDataFeeInfoData;
                foreach (clsGZPJ3RegisterInParaFeeInfo objRegisterInParaFeeInfo in p_lstRegisterInParaFeeInfo)
                {
                    // Each fee object becomes one row dictionary, so list order sets the row
                    // numbers put uses, starting with the first fee as row 1.
                    dicDataFeeInfoData = new Dictionary<string, string>();
                    dicDataFeeInfoData.Add("medi_item_type", objRegisterInParaFeeInfo.m_str_medi_item_type);
                    dicDataFeeInfoData.Add("his_item_code", objRegisterInParaFeeInfo.m_str_his_item_code);
                    dicDataFeeInfoData.Add("his_item_name", objRegisterInParaFeeInfo.m_str_his_item_name);
                    dicDataFeeInfoData.Add("model", objRegisterInParaFeeInfo.m_str_model);
                    dicDataFeeInfoData.Add("factory", objRegisterInParaFeeInfo.m_str_factory);
                    dicDataFeeInfoData.Add("standard", objRegisterInParaFeeInfo.m_str_standard);
                    dicDataFeeInfoData.Add("fee_date", objRegisterInParaFeeInfo.m_str_fee_date);
                    dicDataFeeInfoData.Add("input_date", objRegisterInParaFeeInfo.m_str_input_date);
                    dicDataFeeInfoData.Add("unit", objRegisterInParaFeeInfo.m_str_unit);
                    dicDataFeeInfoData.Add("price", objRegisterInParaFeeInfo.m_str_price);
                    dicDataFeeInfoData.Add("dosage", objRegisterInParaFeeInfo.m_str_dosage);
                    dicDataFeeInfoData.Add("money", objRegisterInParaFeeInfo.m_str_money);
                    dicDataFeeInfoData.Add("recipe_no", objRegisterInParaFeeInfo.m_str_recipe_no);
                    dicDataFeeInfoData.Add("doctor_no", objRegisterInParaFeeInfo.m_str_doctor_no);
                    dicDataFeeInfoData.Add("doctor_name", objRegisterInParaFeeInfo.m_str_doctor_name);
                    dicDataFeeInfoData.Add("hos_serial", objRegisterInParaFeeInfo.m_str_hos_serial);
                    // The range_flag column is filled from m_str_limitdrugstate; the column and
                    // property names differ.
                    dicDataFeeInfoData.Add("range_flag", objRegisterInParaFeeInfo.m_str_limitdrugstate);
                    lstDataFeeInfo.Add(dicDataFeeInfoData);
                }
                dicFeeInfo.Add("feeinfo", lstDataFeeInfo);
            }


            // Starting, filling and running the function all happen in this one call; on success
            // the output sets below are read from the same handle.
            if (this.m_intDoFunction(strFuncID, paraDic, dicFeeInfo) < 0)
            {
                return -1;
            }

            //bizinfo就医信息     
            int intResult = this.m_intSetResultset("bizinfo");
            if (intResult < 0)
            {
                return -1;
            }
            // serial_no is read only when bizinfo has rows. With none, p_str_serial_no stays empty
            // while the method still returns 1.
            int intBizinfoRowcount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
            if (intBizinfoRowcount > 0)
            {
                Dictionary<string, int> dic = new Dictionary<string, int>();
                // Length 18 gives getbyname a 36-space buffer.
                dic.Add("serial_no", 18);
                Dictionary<string, string> dicValue;
                intResult = this.m_intGetReturnValueByName("bizinfo", dic, out dicValue);
                this.Log("登记返回：" + intResult.ToString());
                if (intResult < 0)
                {
                    this.LogErr("获取bizinfo门诊登记信息失败！Error:" + m_strCurErrMsg);
                    return -1;
                }

                p_str_serial_no = dicValue["serial_no"];
                this.Log("就医登记号：" + p_str_serial_no);
            }


            //payinfo
            if (p_lstRegisterInParaFeeInfo != null && p_lstRegisterInParaFeeInfo.Count >0)
            {
                this.Log("费用：" + intResult.ToString());
                intResult = this.m_intSetResultset("payinfo");
                if (intResult < 0)
                {
                    return -1;
                }
                int intPayinfoRowcount = clsGZPJ3APIDLLFun.getrowcount(this.m_intPinterface);
                if (intPayinfoRowcount > 0)
                {
                    // Every column after serial_no is requested with length 12, giving 24-space
                    // buffers; hjalriria_id and serial_no use 20 and 18.
                    Dictionary<string, int> dic = new Dictionary<string, int>();
                    dic.Add("hjalriria_id", 20);
                    dic.Add("serial_no", 18);
                    dic.Add("zyzje",12);
                    dic.Add("sbzfje",12);
                    dic.Add("zhzfje",12);
                    dic.Add("bfxmzfje",12);
                    dic.Add("qfje",12);
                    dic.Add("grzfje1",12);
                    dic.Add("grzfje2",12);
                    dic.Add("grzfje3",12);
                    dic.Add("cxzfje",12);
                    dic.Add("yyfdje",12);
                    dic.Add("cash_pay_com",12);
                    dic.Add("acct_pay_com",12);
                    dic.Add("cash_pay_own",12);
                    dic.Add("acct_pay_own",12);
                    Dictionary<string, string> dicValue;
                    intResult = this.m_intGetReturnValueByName("payinfo", dic, out dicValue);
                    if (intResult < 0)
                    {
                        this.LogErr("获取payinfo支付信息失败！Error:" + m_strCurErrMsg);
                        return -1;
                    }
                    // The pay object is created only after every column has been read, so a failed
                    // read leaves it null.
                    p_objRegisterOutParaPayInfo = new clsGZPJ3MZRegisterOutParaPayInfo();
                    p_objRegisterOutParaPayInfo.m_str_hjalriria_id =dicValue["hjalriria_id"];
                    p_objRegisterOutParaPayInfo.m_str_serial_no =dicValue["serial_no"];
                    p_objRegisterOutParaPayInfo.m_str_zyzje =dicValue["zyzje"];
                    p_objRegisterOutParaPayInfo.m_str_sbzfje =dicValue["sbzfje"];
                    p_objRegisterOutParaPayInfo.m_str_zhzfje =dicValue["zhzfje"];
                    p_objRegisterOutParaPayInfo.m_str_bfxmzfje =dicValue["bfxmzfje"];
                    p_objRegisterOutParaPayInfo.m_str_qfje =dicValue["qfje"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje1 =dicValue["grzfje1"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje2 =dicValue["grzfje2"];
                    p_objRegisterOutParaPayInfo.m_str_grzfje3 =dicValue["grzfje3"];
                    p_objRegisterOutParaPayInfo.m_str_cxzfje =dicValue["cxzfje"];
                    p_objRegisterOutParaPayInfo.m_str_yyfdje =dicValue["yyfdje"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_com =dicValue["cash_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_com =dicValue["acct_pay_com"];
                    p_objRegisterOutParaPayInfo.m_str_cash_pay_own =dicValue["cash_pay_own"];
                    p_objRegisterOutParaPayInfo.m_str_acct_pay_own =dicValue["acct_pay_own"];
                }
            }
             

            return 1;
        }


        /// <summary>
        /// 通过就医登记号查询参保人经办的门诊结算信息—
        /// </summary>
        /// <param name="p_strSerialno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Charge_GetPatientBySerialNo(string p_strSerialno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // The charge lookups follow the same two-element convention, here with serial_no. They
            // pass the array and both out parameters to m_MZPT_Charge_GetPatientInfo and return
            // its value unchanged.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "serial_no";
            strParaNameAndValue[1] = p_strSerialno;
            return m_MZPT_Charge_GetPatientInfo(strParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);

        }
        /// <summary>
        /// 通过社会保障号查询参保人经办的门诊结算信息—
        /// </summary>
        /// <param name="p_strIndiID"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Charge_GetPatientByIndiID(string p_strIndiID, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern with indi_id as the search key.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "indi_id";
            strParaNameAndValue[1] = p_strIndiID;
            return m_MZPT_Charge_GetPatientInfo(strParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);

        }
        /// <summary>
        /// 通过参保人姓名查询参保人经办的门诊结算信息—
        /// </summary>
        /// <param name="p_strName"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Charge_GetPatientByName(string p_strName, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern with name as the search key.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "name";
            strParaNameAndValue[1] = p_strName;
            return m_MZPT_Charge_GetPatientInfo(strParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);

        }
        /// <summary>
        /// 通过参保人身份证号查询参保人经办的门诊结算信息
        /// </summary>
        /// <param name="p_strIdcard"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Charge_GetPatientByIdcard(string p_strIdcard, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern with idcard as the search key.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "idcard";
            strParaNameAndValue[1] = p_strIdcard;
            return m_MZPT_Charge_GetPatientInfo(strParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);

        }
        /// <summary>
        /// /通过电子保障卡号查询参保人经办的门诊结算信息
        /// </summary>
        /// <param name="p_strIcno"></param>
        /// <param name="p_lstBizInfo"></param>
        /// <param name="p_objPersonInfo"></param>
        /// <returns></returns>
        public int m_MZPT_Charge_GetPatientByIcno(string p_strIcno, out List<clsGZPJ3MZChargeGetOutParaBizInfo> p_lstBizInfo, out clsGZPJ3PersonInfo p_objPersonInfo)
        {
            // Same pattern with ic_no as the search key.
            p_lstBizInfo = null;
            p_objPersonInfo = null;
            string[] strParaNameAndValue = new string[2];
            strParaNameAndValue[0] = "ic_no";
            strParaNameAndValue[1] = p_strIcno;
            return m_MZPT_Charge_GetPatientInfo(strParaNameAndValue, out p_lstBizInfo, out p_objPersonInfo);

        }


    }
}
