/*
 * Gives the hospital program two ways to reach a regional health-card system. The first is native
 * exports in getprivateinfo.dll, qyws_dykj.dll and qyws_card.dll, declared as static externs. The
 * second is a card web service reached through CardServicePortTypeClient. The DLL wrappers unpack
 * a clsHealthCardVO into long positional argument lists, call the export, log the inputs with
 * passwords masked plus a result line through clsLogText, and return the raw integer code. The
 * service methods build a request with an authorisation block derived from the institution code,
 * call one operation, and report a service-side refusal through a clsOperationErrorInfo out value
 * while still returning 1; -1 is kept for exceptions. The class keeps no fields, so its methods
 * can be called in any order, and the person search calls the card-status query once per card it
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using jalmeDor.Pub.Utility;
using jalmeDor.HealthCard.Services;

namespace jalmeDor.HealthCard
{
    /// <summary>
    /// Each call creates its own clsLogText and, for the service methods, its own
    /// CardServicePortTypeClient, so one instance can serve any mix of calls. The extern
    /// declarations are public and static, so other code can call the exports directly and skip the
    /// logging the instance wrappers add. Every import uses ANSI marshalling and the stdcall
    /// convention: strings go out as single-byte code-page text, and StringBuilder arguments act as
    /// writable buffers that the native side fills.
    /// </summary>
    public class clsHealthCardManager
    {
        /// <summary>
        /// 功能: 健康卡信息授权使用。该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// 该方法用于检查将要调阅的健康卡信息是否存在，避免添加系统用户卡信息时遇到病人信息不存在的问题
        /// unitCode:系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// 密码：医院医生登录密码，医院系统管理员负责管理
        /// cardType：卡类型
        /// cardNumber：卡号
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardType"></param>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        [DllImport("getprivateinfo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int patientexist(string unitCode, string departmentCode, string userName, string passWord, string cardType, string cardNumber);
        /// <summary>
        /// 功能：预约挂号
        /// 该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// unitCode:系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// 密码：医院医生登录密码，医院系统管理员负责管理
        /// cardType：卡类型
        /// cardNumber：卡号
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardType"></param>
        /// <param name="cardNumber"></param>
        [DllImport("qyws_dykj.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void QUWS_DYHZXX(string unitCode, string departmentCode, string userName, string passWord, string cardType, string cardNumber);
        /// <summary>
        /// 功能:健康卡重复发卡查询。该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// 该方法用于查询某病人当前是否已获得健康卡
        /// 
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// name：病人姓名
        /// sex：病人性别
        /// idtype：证件类型
        /// id：证件号码，如果用户选择的证件是身份证，验证身份说明验证盒传来的信息补充到身份证身
        /// birthday：出生日期
        /// phone：电话
        /// mphone：手机
        /// prov：居住地所在省
        /// city：居住地所在市
        /// section：居住地所在县区
        /// address：详细地址
        /// id_address：身份证地址
        /// Profession：职业类型
        /// cardtype：如果病人已领健康卡，则输出现有健康卡类型
        /// cardNumber：如果病人已领健康卡，则输出现有健康卡
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="name"></param>
        /// <param name="sex"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="mphone"></param>
        /// <param name="prov"></param>
        /// <param name="city"></param>
        /// <param name="section"></param>
        /// <param name="address"></param>
        /// <param name="id_address"></param>
        /// <param name="Profession"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int hadcard(string unitCode, string departmentCode, string userName, string passWord, string name, string sex, string idtype, string id, string birthday,
                                        string phone, string mphone, string prov, string city, string section, string address, string id_address, string Profession, StringBuilder cardtype, StringBuilder cardNumber);
        /// <summary>
        /// 功能:健康卡发卡。该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用。发卡成功后初始密码为证件号后6位
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardnumber：卡号
        /// cardpassword：卡密码，免密发卡情况下可传null或空字符串
        /// name：姓名
        /// sex：性别
        /// idtype:证件类型
        /// id：证件号
        /// birthday：出生日期
        /// phone：电话
        /// mphone：手机
        /// prov：居住地所在省
        /// city：居住地所在市
        /// section：居住地所在县区
        /// address：详细地址
        /// id_address：身份证地址
        /// Profession：职业类型
        /// createcardunit：发卡机构
        /// createcardTime：发卡时间
        /// seclevel：密级标识
        /// agreeAccess：同意查询病史
        /// agreeWeb：开通网上查询
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="cardpassword"></param>
        /// <param name="name"></param>
        /// <param name="sex"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="mphone"></param>
        /// <param name="prov"></param>
        /// <param name="city"></param>
        /// <param name="section"></param>
        /// <param name="address"></param>
        /// <param name="id_address"></param>
        /// <param name="Profession"></param>
        /// <param name="createcardunit"></param>
        /// <param name="createcardTime"></param>
        /// <param name="seclevel"></param>
        /// <param name="agreeAccess"></param>
        /// <param name="agreeWeb"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int createcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string cardpassword, string name, string sex, string idtype, string id, string birthday, string phone, string mphone, string prov, string city,
            string section, string address, string id_address, string Profession, string createcardunit, string createcardTime, string seclevel, string agreeAccess, string agreeWeb);
        /// <summary>
        /// 功能:照片健康卡发卡 
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardnumber：卡号
        /// cardpassword：卡密码，免密发卡情况下可传null或空字符串
        /// name：姓名
        /// sex：性别
        /// idtype:证件类型
        /// id：证件号
        /// birthday：出生日期
        /// phone：电话
        /// mphone：手机
        /// prov：居住地所在省
        /// city：居住地所在市
        /// section：居住地所在县区
        /// address：详细地址
        /// id_address：身份证地址
        /// Profession：职业类型
        /// createcardunit：发卡机构
        /// createcardTime：发卡时间
        /// seclevel：密级标识
        /// agreeAccess：同意查询病史
        /// agreeWeb：开通网上查询
        /// imgsize：照片大小
        /// imgFile：照片文件
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="cardpassword"></param>
        /// <param name="name"></param>
        /// <param name="sex"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="mphone"></param>
        /// <param name="prov"></param>
        /// <param name="city"></param>
        /// <param name="section"></param>
        /// <param name="address"></param>
        /// <param name="id_address"></param>
        /// <param name="Profession"></param>
        /// <param name="createcardunit"></param>
        /// <param name="createcardTime"></param>
        /// <param name="seclevel"></param>
        /// <param name="agreeAccess"></param>
        /// <param name="agreeWeb"></param>
        /// <param name="imgsize"></param>
        /// <param name="imgFile"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int createcardwithphoto(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string cardpassword, string name, string sex, string idtype, string id, string birthday, string phone, string mphone, string prov, string city,
            string section, string address, string id_address, string Profession, string createcardunit, string createcardTime, string seclevel, string agreeAccess,
            string agreeWeb, int imgsize, string imgFile);
        /// <summary>
        /// 功能:健康卡挂失
        /// 
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// cardpassword：卡密码，免密发卡情况下可传null或空字符串
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号
        /// lostcardtype：挂失方式
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="cardpassword"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="lostcardtype"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int lostcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string cardpassword, string name, string idtype, string id, string lostcardtype);
        /// <summary>
        /// 功能:健康卡解挂失
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// cardpassword：卡密码，免密发卡情况下可传null或空字符串
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="cardpassword"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int unlostcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
           string cardpassword, string name, string idtype, string id);
        /// <summary>
        /// 功能:健康卡锁定健康卡
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// name：姓名
        /// lockreson：锁卡原因
        /// lockpersion：操作人
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="lockreson"></param>
        /// <param name="lockpersion"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int lockcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string name, string lockreson, string lockperson);
        /// <summary>
        /// 功能:健康卡解锁健康卡
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// name：姓名
        /// unlockReason：解锁原因
        /// unlockperson：操作人
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="unlockReason"></param>
        /// <param name="unlockperson"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int unlockcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string name, string unlockReason, string unlockperson);
        /// <summary>
        /// 功能:健康卡口令重置
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号码
        /// cardoldpassword：旧口令
        /// cardnewpassword：新口令
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="cardoldpassword"></param>
        /// <param name="cardnewpassword"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int changepassword(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string name , string idtype , string id, string cardoldpassword, string cardnewpassword);
        /// <summary>
        /// 功能: 健康卡口令重置
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号码
        /// cardnewpassword：新口令
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="cardnewpassword"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int resetpassword(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string name, string idtype, string id , string cardnewpassword);
        /// <summary>
        /// 功能:健康卡换卡
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：原来健康卡卡类型
        /// cardNumber：原来健康卡卡号
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号码
        /// newcardtype：新健康卡卡类型
        /// newcardnumber：新健康卡卡号
        /// cardnewpassword：新口令
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="newcardtype"></param>
        /// <param name="newcardnumber"></param>
        /// <param name="cardnewpassword"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int changecard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            string name, string idtype, string id , string newcardtype , string newcardnumber  ,  string cardnewpassword );
        /// <summary>
        /// 功能:健康卡销卡
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型
        /// cardNumber：卡号
        /// name：姓名
        /// idtype：证件类型
        /// id：证件号码
        /// logoutreason：注销原因
        /// logouttime：注销时间
        /// logoutperson：操作人
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="logoutreason"></param>
        /// <param name="logouttime"></param>
        /// <param name="logoutperson"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int logoutcard(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber, 
            string name, string idtype, string id, string logoutreason, string logouttime , string logoutperson);
        /// <summary>
        /// 功能:健康卡下载基本信息
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型，若卡类型为空则返回健康卡所有相关患者是否存在
        /// cardNumber：卡号，若卡号为空则返回健康卡所有相关患者是否存在
        /// name：如果用户卡对应的基本信息不存在，依某姓名返回基本信息
        /// sex：如果用户卡对应的基本信息不存在，依某性别返回基本信息
        /// idtype：如果用户卡对应的基本信息不存在，依某证件类型返回基本信息
        /// id：如果用户卡对应的基本信息不存在，依某证件 id 返回基本信息
        /// birthday：如果用户卡对应的基本信息不存在，依某出生日期返回基本信息
        /// phone：返回家庭座机电话号码
        /// mphone：返回手机号码
        /// address：返回居住地址
        /// id_address：返回身份证地址
        /// Profession：返回职业类型
        /// </summary>
        /// <param name="unitCode"></param>
        /// <param name="departmentCode"></param>
        /// <param name="userName"></param>
        /// <param name="passWord"></param>
        /// <param name="cardtype"></param>
        /// <param name="cardNumber"></param>
        /// <param name="name"></param>
        /// <param name="sex"></param>
        /// <param name="idtype"></param>
        /// <param name="id"></param>
        /// <param name="birthday"></param>
        /// <param name="phone"></param>
        /// <param name="mphone"></param>
        /// <param name="address"></param>
        /// <param name="id_address"></param>
        /// <param name="Profession"></param>
        /// <returns></returns>
        [DllImport("qyws_card.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int getpatientinfo(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,
            StringBuilder name, StringBuilder sex, StringBuilder idtype, StringBuilder id, StringBuilder birthday, StringBuilder phone, StringBuilder mphone,
             StringBuilder address, StringBuilder id_address, StringBuilder Profession);
        /// <summary>
        /// 功能: 健康卡信息授权使用。该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// 该方法用于检查将要调阅的健康卡信息是否存在，避免添加系统用户卡信息时遇到病人信息不存在的问题
        /// </summary>
        /// <param name="HealthCard">12个健康卡需要传的参数类</param>
        public long m_lngGetPatientexist(clsHealthCardVO HealthCard)
        {
            // The native int result is widened to long. The call comes before any logging and
            // there is no try block, so a missing DLL or entry point throws straight to the caller
            // and nothing is logged.
            long lngReturn = patientexist(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber);
            // This method writes every message through LogError, plain outcomes included, so the
            // log holds informational lines under that method as well.
            clsLogText objLogger = new clsLogText();
            // All six inputs go on one line, but the login password is replaced by a fixed mask.
            // The password value itself is never written, while unit, department, user name, card
            // type and card number are.
            objLogger.LogError("机构编码:" + HealthCard.unitcode + " 科室编码:"
                                          + HealthCard.departmentcode + "用户名:" + HealthCard.username + "密码:" + "******" + "卡类型:" + HealthCard.cardtype + "卡号:" + HealthCard.cardnumber);
            // Result codes 1 to 9 each get a readable log line. Any other value, 0 included, adds
            // no second line. The code is returned unchanged in every case, so the caller decides
            // what counts as success.
            switch (lngReturn)
            {
                // By the messages, 1 is an unknown login name or a wrong password, and 2 is a
                // refusal of viewing rights in general. Code 8, further down, is the narrower
                // refusal for this particular patient.
                case 1:
                    objLogger.LogError("健康卡调阅提示操作结果:无此登录名或密码错误");
                    break;
                case 2:
                    objLogger.LogError("健康卡调阅提示操作结果:没有调阅权限");
                    break;
                // Codes 3 and 4 are logged as no patient record and no data. Only codes 5 to 7 are
                // logged as data being present.
                case 3:
                    objLogger.LogError("健康卡调阅提示操作结果:没有患者信息");
                    break;
                case 4:
                    objLogger.LogError("健康卡调阅提示操作结果:没有数据");
                    break;
                case 5:
                    objLogger.LogError("健康卡调阅提示操作结果:只有本院数据");
                    break;
                case 6:
                    objLogger.LogError("健康卡调阅提示操作结果:只有外院数据");
                    break;
                // Code 5 means only this hospital holds data, 6 means only other hospitals do, and
                // 7 means both do. A caller that needs records from both sides should look for 7
                // specifically.
                case 7:
                    objLogger.LogError("健康卡调阅提示操作结果:都有数据");
                    break;
                case 8:
                    objLogger.LogError("健康卡调阅提示操作结果:没有调阅患者权限");
                    break;
                // Code 9 is the network failure or timeout code. Every DLL wrapper in this class
                // that receives a result treats the same value that way.
                case 9:
                    objLogger.LogError("健康卡调阅提示操作结果:网络连接失败或超");
                    break;
            }
            // The code is returned whether or not a message was logged for it.
            return lngReturn;
        }
        /// <summary>
        /// 功能：预约挂号
        /// 该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// </summary>
        /// <param name="HealthCard">12个健康卡需要传的参数类</param>
        public void m_lngGetQyws_dyhzxx(clsHealthCardVO HealthCard)
        {
            // Before the call, the card type is chosen from the card-number length. 18 characters
            // set cardtype to "5" and 19 set it to "0"; any other length keeps the cardtype the VO
            // already holds. The VO is changed in place, so the caller sees the chosen type
            // afterwards. A null cardnumber throws here, before the DLL is reached, and nothing
            // catches it.
            if (HealthCard.cardnumber.Length == 18)
            {
                HealthCard.cardtype = "5";
            }
            // For example, a 19-character number passed in with cardtype "5" leaves this method
            // with cardtype "0". A 16-character number keeps whatever type was given.
            if (HealthCard.cardnumber.Length == 19)
            {
                HealthCard.cardtype = "0";
            }
            // The export returns nothing, so this wrapper has no result to check or pass on. Only
            // exceptions from loading or calling the DLL can signal trouble, and none are caught
            // here.
            QUWS_DYHZXX(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber);
            clsLogText objLogger = new clsLogText();
            // The log line is written after the call, so it shows the cardtype actually sent,
            // including one chosen by length above. The password is masked.
            objLogger.LogError("机构代码: " + HealthCard.unitcode + "科室代码: " + HealthCard.departmentcode + "用户名（医生）登录名: " + HealthCard.username + "密码: " + "******" + "卡类型: " + HealthCard.cardtype + "卡号:" + HealthCard.cardnumber);
        }
        /// <summary>
        /// 功能:健康卡重复发卡查询。该方法系统管理机构编码、科室编码、卡类型、卡号封装入医院系统使用
        /// 该方法用于查询某病人当前是否已获得健康卡
        /// </summary>
        /// <param name="HealthCard">30个健康卡需要传的参数类</param>
        /// <param name="cardtype">如果病人已领健康卡，则输出现有健康卡类型</param>
        /// <param name="cardNumber">如果病人已领健康卡，则输出现有健康卡</param>
        public long m_lngGetHadcard(clsHealthCardVO HealthCard, out StringBuilder cardtype, out StringBuilder cardNumber)
        {
            // Both out builders are created first, so they are assigned on every path, including
            // the exception path. The marshaller hands the DLL a writable buffer sized from the
            // 128-character capacity. If the export writes nothing into them, they stay empty.
            cardtype = new StringBuilder(128);
            cardNumber = new StringBuilder(128);
            clsLogText objLogger = new clsLogText();
            // The request is logged before the call, so the line appears even when the call
            // throws. The login password is masked. Birthday is written with DateTime's default
            // ToString here, not in the yyyyMMdd form sent to the export.
            objLogger.LogError("机构编码:" + HealthCard.unitcode + " 科室编码:"
                                        + HealthCard.departmentcode + " 用户名:" + HealthCard.username + " 密码:" + "******" + " 姓名:" + HealthCard.name + " 性别:" + HealthCard.sex + " 证件类型:" + HealthCard.idtype + " 证件号码:" + HealthCard.idCard
                                        + " 出生日期:" + HealthCard.birthday + " 电话:" + HealthCard.phone + " 手机:" + HealthCard.mphone + " 居住地所在省:" + HealthCard.province + " 居住地所在市:" + HealthCard.city + " 居住地所在县区" + HealthCard.county + " 详细地址:" + HealthCard.address + " 身份证地址:" + HealthCard.id_address + " 职业类型:" + HealthCard.occupationalCategory);
            // -1 stays only if the export throws; otherwise the export's own code replaces it.
            long lngReturn = -1;
           
            try
            {
                // The birthday is formatted as yyyyMMdd, so 7 March 1985 is sent as "19850307".
                // The VO's county fills the section argument and occupationalCategory fills
                // Profession. Arguments are matched purely by position, so any reordering here or
                // in the declaration silently sends fields to the wrong parameter.
                lngReturn = hadcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.name, HealthCard.sex, HealthCard.idtype, HealthCard.idCard,
                    HealthCard.birthday.ToString("yyyyMMdd"), HealthCard.phone, HealthCard.mphone, HealthCard.province, HealthCard.city, HealthCard.county, HealthCard.address, HealthCard.id_address, HealthCard.occupationalCategory, cardtype, cardNumber);
                // By the messages, 3 means the person has no health card yet and 4 means one
                // exists. Codes 1, 2 and 9 are login, permission and network failures, and other
                // codes pass through without a message.
                switch (lngReturn)
                {
                    case 1:
                        objLogger.LogError("健康卡重复发卡查询操作结果:无此登录名或密码错误");
                        break;
                    case 2:
                        objLogger.LogError("健康卡重复发卡查询操作结果:没有权限");
                        break;
                    case 3:
                        objLogger.LogError("健康卡重复发卡查询操作结果:没有健康卡信息");
                        break;
                    // Code 4 is the case in which the export is documented to fill the two out
                    // builders with the existing card's type and number. Reading them after other
                    // codes gives whatever the buffers hold, which starts empty.
                    case 4:
                        objLogger.LogError("健康卡重复发卡查询操作结果:已有健康卡信息");
                        break;
                    case 9:
                        objLogger.LogError("健康卡重复发卡查询操作结果:网络连接失败或超时");
                        break;
                }
            }
            catch (Exception Er)
            {
                // Any exception, such as a missing DLL or entry point, is logged and not rethrown.
                // The method then returns -1, with both out builders allocated and still empty
                // unless the export wrote into them first.
                objLogger.LogError(Er);
            }
            // The result is either the export's code or -1 after an exception.
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡发卡
        /// </summary>
        /// <param name="HealthCard">32个健康卡需要传的参数类</param>
        public long m_lngDoCreatecard(clsHealthCardVO HealthCard)
        {
            // The call passes 25 positional arguments, whose order must match the export exactly.
            // Only birthday is converted, to yyyyMMdd text. createcardtime, seclevel, agreeaccess
            // and agreeweb go through as whatever strings the VO holds. With no try block, a load
            // or marshalling failure propagates to the caller and neither log line is written.
            long lngReturn = createcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                         HealthCard.cardpassword, HealthCard.name, HealthCard.sex, HealthCard.idtype, HealthCard.idCard, HealthCard.birthday.ToString("yyyyMMdd"), HealthCard.phone, HealthCard.mphone, HealthCard.province, HealthCard.city,
                                        HealthCard.county, HealthCard.address, HealthCard.id_address, HealthCard.occupationalCategory, HealthCard.createcardunit, HealthCard.createcardtime, HealthCard.seclevel, HealthCard.agreeaccess, HealthCard.agreeweb);
            // The logger is created only after the export returns, so the log records completed
            // calls.
            clsLogText objLogger = new clsLogText();
            // Both the login password and the card password are masked. Every other field,
            // including the ID number, phone numbers and addresses, is written in full.
            objLogger.LogError("机构编码:" + HealthCard.unitcode + " 科室编码:" + HealthCard.departmentcode + " 用户名:" + HealthCard.username + " 密码:" + "******"
                                          + " 卡类型" + HealthCard.cardtype + " 卡号" + HealthCard.cardnumber + " 卡密码" + "******" + " 姓名:" + HealthCard.name + " 性别:" + HealthCard.sex
                                        + " 证件类型:" + HealthCard.idtype + " 证件号码:" + HealthCard.idCard + " 出生日期:" + HealthCard.birthday + " 电话:" + HealthCard.phone + " 手机:" + HealthCard.mphone
                                        + " 居住地所在省:" + HealthCard.province + " 居住地所在市:" + HealthCard.city + " 居住地所在县区" + HealthCard.county + " 详细地址:" + HealthCard.address + " 身份证地址:" + HealthCard.id_address
                                        + " 职业类型:" + HealthCard.occupationalCategory + " 发卡机构:" + HealthCard.createcardunit + " 发卡时间:" + HealthCard.createcardtime + " 密级标识:" + HealthCard.seclevel
                                        + " 同意查询病史:" + HealthCard.agreeaccess + " 开通网上查询:" + HealthCard.agreeweb);
            // Unlike the lookup wrappers, 3 is logged here as a successful issue. Codes 1, 2 and 9
            // are login, permission and network failures, and any other code is returned with no
            // message.
            switch (lngReturn)
            {
                case 1:
                    objLogger.LogError("健康卡发卡操作结果:无此登录名或密码错误");
                    break;
                case 2:
                    objLogger.LogError("健康卡发卡操作结果:没有权限");
                    break;
                // Callers of this wrapper should treat 3, not 0, as the success value when
                // deciding whether the card was issued.
                case 3:
                    objLogger.LogError("健康卡发卡操作结果:操作成功");
                    break;
                case 9:
                    objLogger.LogError("健康卡发卡操作结果:网络连接失败或超时");
                    break;
            }
            // The raw export code is returned; no translation into success or failure happens
            // here.
            return lngReturn;
        }

        /// <summary>
        /// 功能:健康卡挂失
        /// </summary>
        /// <param name="HealthCard">11个健康卡需要传的参数类</param>
        public long m_lngLostcard(clsHealthCardVO HealthCard)
        {
            // The call forwards eleven arguments, ending with lostcardtype, the loss-report
            // method. The card password goes through as the VO holds it, null included. No try
            // block surrounds the call.
            long lngReturn = lostcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                       HealthCard.cardpassword, HealthCard.name, HealthCard.idtype, HealthCard.idCard, HealthCard.lostcardtype);
            clsLogText objLogger = new clsLogText();
            // Both passwords in this line are masked. Because logging follows the call, an
            // exception from the export leaves no entry here.
            objLogger.LogError("机构编码: " + HealthCard.unitcode + "科室编码: " + HealthCard.departmentcode + "用户名: " + HealthCard.username + "密码: " + "******" + "卡类型: " + HealthCard.cardtype + "卡号: " + HealthCard.cardnumber + "密码: " + "******"
                                        + "姓名: " + HealthCard.name + "证件类型: " + HealthCard.idtype + "证件号码: " + HealthCard.idCard + "挂失方式: " + HealthCard.lostcardtype);
            // Only the network code 9 gets its own message; any other code, success or failure, is
            // returned without one. The unlost, lock, unlock, password and card-change wrappers
            // below repeat this pattern.
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡挂失操作网络超时");
            }
            // The export's code is returned as is.
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡解挂失
        /// </summary>
        /// <param name="HealthCard">10个健康卡需要传的参数类</param>
        public long m_lngUnlostcard(clsHealthCardVO HealthCard)
        {
            // This call has the same shape as the loss report without the loss method: ten
            // arguments, identity given by name, ID type and ID number, and the card password as
            // the VO holds it.
            long lngReturn = unlostcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                         HealthCard.cardpassword, HealthCard.name, HealthCard.idtype, HealthCard.idCard);
            clsLogText objLogger = new clsLogText();
            // The login and card passwords are masked; the ID number is written in full.
            objLogger.LogError("机构编码: " + HealthCard.unitcode + "科室编码: " + HealthCard.departmentcode + "用户名: " + HealthCard.username + "密码: " + "******" + "卡类型: " + HealthCard.cardtype + "卡号: " + HealthCard.cardnumber + "密码: " + "******"
                                           + "姓名: " + HealthCard.name + "证件类型: " + HealthCard.idtype + "证件号码:" + HealthCard.idCard);
            // As with the loss report, only 9 gets a message of its own.
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡解挂失操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡锁定健康卡
        /// </summary>
        /// <param name="HealthCard">9个健康卡需要传的参数类</param>
        public long m_lngGetLockcard(clsHealthCardVO HealthCard)
        {
            // Lock reason and operator come from the VO's lockreson and lockperson fields. This
            // export takes no card password or ID number, only the card, the holder's name and
            // those two values.
            long lngReturn = lockcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                       HealthCard.name, HealthCard.lockreson, HealthCard.lockperson);
            clsLogText objLogger = new clsLogText();
            objLogger.LogError("机构编码: " + HealthCard.unitcode + "科室编码: " + HealthCard.departmentcode + "用户名: " + HealthCard.username + "密码: " + "******" + "卡类型: " + HealthCard.cardtype + "卡号: " + HealthCard.cardnumber
                                          + "姓名: " + HealthCard.name + "锁卡原因: " + HealthCard.logoutreason + "锁卡人姓名:" + HealthCard.lockperson);
            // Only the network code is singled out; every other lock result goes back unlogged
            // beyond the request line.
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡锁卡操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡解锁健康卡
        /// </summary>
        /// <param name="HealthCard">9个健康卡需要传的参数类</param>
        public long m_lngGetUnlockcard(clsHealthCardVO HealthCard)
        {
            // Unlock reason and operator come from the VO's unlockreason and unlockperson fields.
            // Otherwise the arguments match the lock call.
            long lngReturn = unlockcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                        HealthCard.name, HealthCard.unlockreason, HealthCard.unlockperson);
            clsLogText objLogger = new clsLogText();
            // Only the numeric result is logged here, without any request fields. The log
            // therefore shows the code but not which card it concerned.
            objLogger.LogError(lngReturn.ToString());
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡解锁操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡口令重置
        /// </summary>
        /// <param name="HealthCard">11个健康卡需要传的参数类</param>
        public long m_lngGetChangepassword(clsHealthCardVO HealthCard)
        {
            // Both the old and new card passwords are sent. A null string in either VO field is
            // marshalled as a null pointer rather than as empty text.
            long lngReturn = changepassword(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                           HealthCard.name, HealthCard.idtype, HealthCard.idCard, HealthCard.cardoldpassword, HealthCard.cardnewpassword);
            clsLogText objLogger = new clsLogText();
            // As in the unlock wrapper, only the bare code is logged.
            objLogger.LogError(lngReturn.ToString());
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡密码重置操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能: 健康卡口令重置
        /// </summary>
        /// <param name="HealthCard">10个健康卡需要传的参数类</param>
        public long m_lngGetResetpassword(clsHealthCardVO HealthCard)
        {
            // Unlike changepassword, no old password is sent here. The card holder is identified
            // by name, ID type and ID number alone, alongside the card.
            long lngReturn = resetpassword(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                           HealthCard.name, HealthCard.idtype, HealthCard.idCard,   HealthCard.cardnewpassword);
            clsLogText objLogger = new clsLogText();
            objLogger.LogError(lngReturn.ToString());
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡密码重置操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡换卡
        /// </summary>
        /// <param name="HealthCard">12个健康卡需要传的参数类</param>
        public long m_lngGetChangecard(clsHealthCardVO HealthCard)
        {
            // The existing card is given by cardtype and cardnumber, and the replacement by
            // newcardtype and newcardnumber. cardnewpassword is the password set for the
            // replacement. All twelve arguments are positional.
            long lngReturn = changecard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                         HealthCard.name, HealthCard.idtype, HealthCard.idCard, HealthCard.newcardtype, HealthCard.newcardnumber, HealthCard.cardnewpassword);
            clsLogText objLogger = new clsLogText();
            objLogger.LogError(lngReturn.ToString());
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡换卡操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡销卡
        /// </summary>
        /// <param name="HealthCard">12个健康卡需要传的参数类</param>
        public long m_lngGetLogoutcard(clsHealthCardVO HealthCard)
        {
            // logouttime goes to the export exactly as the VO holds it. This wrapper does no date
            // formatting, unlike the birthday handling in the issue and lookup wrappers.
            long lngReturn = logoutcard(HealthCard.unitcode, HealthCard.departmentcode, HealthCard.username, HealthCard.password, HealthCard.cardtype, HealthCard.cardnumber,
                                         HealthCard.name, HealthCard.idtype, HealthCard.idCard, HealthCard.logoutreason, HealthCard.logouttime, HealthCard.logoutperson);
            clsLogText objLogger = new clsLogText();
            // Only the code is logged, followed by the network message when it is 9.
            objLogger.LogError(lngReturn.ToString());
            if (lngReturn == 9)
            {
                objLogger.LogError("健康卡销卡操作网络超时");
            }
            return lngReturn;
        }
        /// <summary>
        /// 功能:健康卡下载基本信息
        /// unitCode：系统管理机构编码(系统管理机构编码)
        /// departmentCode：科室编码(系统管理科室编码，应用系统管理员添加科室注册)
        /// userName：医院医生登录名，为1060支撑形式医生登录到人口应用系统。本医院系统管理员向1060分配形式用户名
        /// password：医院医生登录密码，医院系统管理员负责管理
        /// cardtype：卡类型，若卡类型为空则返回健康卡所有相关患者是否存在
        /// cardNumber：卡号，若卡号为空则返回健康卡所有相关患者是否存在
        /// </summary>
        /// <param name="unitCode">系统管理机构编码</param>
        /// <param name="departmentCode">科室编码</param>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="cardtype">卡类型</param>
        /// <param name="cardNumber">卡号</param>
        /// <param name="HealthCard">返回12个需要的参数</param>
        public long m_lngGetPatientinfo(string unitCode, string departmentCode, string userName, string passWord, string cardtype, string cardNumber,out  clsHealthCardVO HealthCard)
        {
            // -1 is returned only when an exception escapes the export call or the field copying
            // below.
            long lngReturn = -1;
            // The out value is assigned before the try so it is set on every path. Unless the VO
            // constructor itself throws, the caller gets a non-null VO even when a later step
            // fails, possibly only partly filled.
            HealthCard = null;
            // Everything from building the VO to logging the result sits in one try, so a failure
            // at any step ends with -1 and the fields copied so far.
            try
            {
                // The VO is created before the export runs, so it exists, with default values,
                // even if the call throws.
                HealthCard = new clsHealthCardVO();
                // Ten output buffers of capacity 128, one per value the export writes back. Each
                // is marshalled as a writable ANSI buffer sized from that capacity.
                StringBuilder name = new StringBuilder(128);
                StringBuilder sex = new StringBuilder(128);
                StringBuilder idtype = new StringBuilder(128);
                StringBuilder id = new StringBuilder(128);
                StringBuilder birthday = new StringBuilder(128);
                StringBuilder phone = new StringBuilder(128);
                StringBuilder mphone = new StringBuilder(128);
                StringBuilder address = new StringBuilder(128);
                StringBuilder id_address = new StringBuilder(128);
                StringBuilder Profession = new StringBuilder(128);
                clsLogText objLogger = new clsLogText();
                // The first six arguments are inputs and the remaining ten are filled by the DLL.
                // The buffers are read only after the call returns, and they are read whatever the
                // result code is.
                lngReturn = getpatientinfo(unitCode, departmentCode, userName, passWord, cardtype, cardNumber,
                 name, sex, idtype, id, birthday, phone, mphone, address, id_address, Profession);
                // The copying happens before the result code is examined. A failure code therefore
                // still returns a VO holding whatever text the buffers contain, which is empty if
                // the export wrote nothing.
                HealthCard.name = name.ToString();
                HealthCard.sex = sex.ToString();
                HealthCard.idtype = idtype.ToString();
                HealthCard.idCard = id.ToString();
                // The DLL returns the birth date as yyyyMMdd, the form the class sends it in, or
                // empty. Any other text is parsed with the current culture. An empty value leaves
                // birthday at the value the new VO starts with.
                if (birthday.Length > 0)
                {
                    DateTime dtmBirthday;
                    if (!DateTime.TryParseExact(birthday.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtmBirthday))
                    {
                        // Convert.ToDateTime throws FormatException on text it cannot read. The
                        // catch then returns -1 with name, sex, ID type and ID number already
                        // copied, and phone through occupation left unset.
                        dtmBirthday = Convert.ToDateTime(birthday.ToString());
                    }
                    // The birthday is set only after a parse succeeds, so a failed parse never
                    // leaves a half-built date in the VO.
                    HealthCard.birthday = dtmBirthday;
                }
                // Province, city and county are not among this export's outputs, so those VO
                // fields keep their initial values.
                HealthCard.phone = phone.ToString();
                HealthCard.mphone = mphone.ToString();
                HealthCard.address = address.ToString();
                HealthCard.id_address = id_address.ToString();
                HealthCard.occupationalCategory = Profession.ToString();
                // This line is logged after the copies, so an exception above skips both it and
                // the result messages. The login password is masked.
                objLogger.LogError("机构编码: " + unitCode + "科室编码: " + departmentCode + "用户名: " + userName + "密码: " + "******" + "卡类型: " + cardtype + "卡号:" + cardNumber);
                // By the messages, 3 is success, 4 means no card number, 6 is a failed operation
                // and 7 means no access to this patient. Codes 5 and 8 have no case and are
                // returned without a message, like any other unlisted code.
                switch (lngReturn)
                {
                    case 1:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:无此登录名或密码错误");
                        break;
                    case 2:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:没有权限");
                        break;
                    // Code 3 is the one result for which the copied fields can be taken as the
                    // patient's details; codes 1 and 2 refer to login or permission problems.
                    case 3:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:成功");
                        break;
                    case 4:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:无卡号");
                        break;
                  
                    case 6:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:操作失败");
                        break;
                    case 7:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:无此患者权限");
                        break;
                    case 9:
                        objLogger.LogError("健康卡获取患者基本信息操作结果:网络连接失败或超时");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The logger declared inside the try is out of scope here, so a second instance is
                // created for the exception.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
            }
            // The result is -1 after an exception, otherwise the export's own code.
            return lngReturn;
        }

        /// <summary>
        /// Searches the card service for people matching an ID, name and telephone, and turns each
        /// person returned into a clsHealthCardVO. Each VO carries cards with their live status,
        /// IDs, both addresses, contact and employer. The method returns 1 both for a result list
        /// and for a service-reported error, so callers tell them apart by p_lstErrorInfoVO. -1
        /// means an exception was logged.
        /// </summary>
        public long m_lngGetPersonInfo(string p_strIdCard, string p_strIdType,
            string p_strName, string p_strTelephone,
            string p_strHjalririaCode, string p_strDeptCode,
            string p_strOperatorCode, string p_strOperatorName, string p_strRole,string p_strPassword,
            out clsOperationErrorInfo p_lstErrorInfoVO, out List<clsHealthCardVO> p_lstHealthCardVO)
        {
            // The result starts at 1 and changes only in the catch. Even an empty search or a
            // refusal returns 1.
            long lngResult = 1;
            // The list is created before the try, so the caller always receives a list. It is
            // empty when the service refuses or finds no one, and partly filled if an exception
            // stops the loop midway.
            p_lstHealthCardVO = new List<clsHealthCardVO>();
            // The error info starts null. The service's own error, or the last per-card status
            // call, may set it later.
            p_lstErrorInfoVO = null;
            try
            {
                //查询参数
                QueryPersonRequestType voPar = new QueryPersonRequestType();
                
                //卡类型
                CardType voCardType = new CardType();
                // The ID number and its type go into the query's card slot as given. Name and
                // telephone are sent beside it at the top level of the request.
                voCardType.number = p_strIdCard;
                voCardType.type = p_strIdType;//2:身份证
                voPar.card = voCardType;
                //授权操作对象        
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                // Here the institution code is the hjalriria code parameter. The other service
                // methods take the same value as p_strInstitutionCode.
                voAuthObject.InstitutionCode = p_strHjalririaCode;//机构编码
                // The department and staff codes are qualified with the hjalriria code and a dot.
                // The role is the hjalriria code followed by "_001". For example, hjalriria "H01",
                // department "05" and operator "123" give departmentCode "H01.05", staffNo
                // "H01.123" and role "H01_001". Every web-service method here builds its
                // authorisation object the same way, so a format change has to be repeated in all
                // of them.
                voAuthObject.departmentCode = p_strHjalririaCode + "." + p_strDeptCode;//部门编码
                voAuthObject.staffNo = p_strHjalririaCode + "." + p_strOperatorCode;//工号
                // The operator's name goes in unprefixed, unlike the department and staff codes.
                voAuthObject.Name = p_strOperatorName;//操作员姓名
                voAuthObject.role = p_strHjalririaCode + "_001";//角色类型
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                // Name and telephone travel at the top level of the request, not inside the card
                // block.
                voPar.name = p_strName;
                voPar.telephone = p_strTelephone;

                //服务对象
                CardServicePortTypeClient pw = new CardServicePortTypeClient();

                //查询结果
                QuestPersonResponseType voQueryResult = pw.queryPerson(voPar);
                // The service marks a refusal with status "1", compared after trimming so padded
                // values still match. On refusal only the error code and text are copied, and no
                // people are read. A null status throws, and the catch turns it into -1.
                if (voQueryResult.status.Trim() == "1")
                {
                    p_lstErrorInfoVO = new clsOperationErrorInfo();
                    // If the response has status "1" but no error object, this access throws. The
                    // catch then returns -1 with an empty error info already handed out.
                    p_lstErrorInfoVO.m_strErrorCode = voQueryResult.error.errorCode;
                    p_lstErrorInfoVO.m_strErrorContent = voQueryResult.error.errorContext;
                }
                else
                {
                    //获得用户数量
                    int intSize = voQueryResult.size;
                    // The loop bound is the response's size field, not the length of the persons
                    // array. A size larger than the array throws inside the loop, returning -1
                    // with the people read so far kept in the list. A size of 0 or below adds
                    // nobody.
                    if (intSize > 0)
                    {
                        //循环用户数
                        clsHealthCardVO voHealthCard = null;
                        // People are added in the order the service returned them, one VO each.
                        for (int i = 0; i < intSize; i++)
                        {
                            // A new VO is made per person. cardinfo and idcardinfo are created
                            // only when the matching array is non-empty. Otherwise they keep the
                            // VO's initial value, so callers must allow for that on people without
                            // cards or IDs.
                            voHealthCard = new clsHealthCardVO();
                            //卡信息
                            if (voQueryResult.persons[i].cards != null && voQueryResult.persons[i].cards.Length > 0)
                            {
                                // The card list is created only when at least one card exists, and
                                // it is filled in the service's order.
                                voHealthCard.cardinfo = new List<clsCardInfo>();
                                clsCardInfo voCardInfo = null;
                                //获得用户拥有的卡信息
                                for (int j = 0; j < voQueryResult.persons[i].cards.Length; j++)
                                {
                                    // Each card costs one extra service call, because its status
                                    // comes from m_strGetCarStatus. That call receives the raw
                                    // department and operator codes, since the status query adds
                                    // the institution prefix itself; for example "05" becomes
                                    // "H01.05" there, while passing "H01.05" would give
                                    // "H01.H01.05". Because p_lstErrorInfoVO is that call's out
                                    // argument, the caller finally sees whatever the last status
                                    // call left, null if it succeeded. A failed lookup leaves the
                                    // status empty.
                                    voCardInfo = new clsCardInfo();
                                    ////卡类型
                                    voCardInfo.m_strType = voQueryResult.persons[i].cards[j].type;
                                    //卡号
                                    voCardInfo.m_strNumber = voQueryResult.persons[i].cards[j].number;
                                    //认证码
                                    voCardInfo.m_strVerfyNumber = voQueryResult.persons[i].cards[j].verfyNumber;
                                    //发卡机构
                                    voCardInfo.m_strAssigningAuthrityName = voQueryResult.persons[i].cards[j].assigningAuthorityName;
                                    //状态编码
                                    voCardInfo.m_strStatusCode = voQueryResult.persons[i].cards[j].statusCode;
                                    //卡状态
                                    voCardInfo.m_strStatus = m_strGetCarStatus(p_strHjalririaCode, p_strDeptCode, p_strOperatorCode, p_strOperatorName, p_strRole, p_strPassword, voCardInfo.m_strType, voCardInfo.m_strNumber, out p_lstErrorInfoVO);
                                    //发卡日期
                                    voCardInfo.m_strIssuedDate = voQueryResult.persons[i].cards[j].issuedDate;
                                    //有效期
                                    voCardInfo.m_strValidDate = voQueryResult.persons[i].cards[j].validDate;
                                    //卡口令
                                    voCardInfo.m_strPassword = voQueryResult.persons[i].cards[j].passWord;

                                    //把健康卡信息给集合

                                    voHealthCard.cardinfo.Add(voCardInfo);
                                }
                            }
                            //身份证信息
                            if (voQueryResult.persons[i].ids != null && voQueryResult.persons[i].ids.Length > 0)
                            {
                                // ID entries reuse clsCardInfo, but only their type and number are
                                // copied. No status query is made for them.
                                voHealthCard.idcardinfo = new List<clsCardInfo>();
                                clsCardInfo voCardInfo = null;
                                for (int j = 0; j < voQueryResult.persons[i].ids.Length; j++)
                                {
                                    // Each ID gets a fresh clsCardInfo, so entries never share
                                    // state.
                                    voCardInfo = new clsCardInfo();
                                    ////卡类型
                                    voCardInfo.m_strType = voQueryResult.persons[i].ids[j].type;
                                    //卡号
                                    voCardInfo.m_strNumber = voQueryResult.persons[i].ids[j].number;

                                    //把身份证信息给集合
                                    voHealthCard.idcardinfo.Add(voCardInfo);
                                }
                            }
                            //姓名
                            voHealthCard.name = voQueryResult.persons[i].name;
                            //性别
                            voHealthCard.sex = voQueryResult.persons[i].gender;
                            // birthDay is nullable in the response; when it is absent the VO keeps
                            // its default birthday instead of receiving a placeholder. The address
                            // reads that follow assume both addressOfResidence and
                            // addressRegisteredResidence are present. If either is null the access
                            // throws, and the catch returns -1 without adding this person.
                            if (voQueryResult.persons[i].birthDay.HasValue)
                            {
                                //出生日期
                                voHealthCard.birthday = voQueryResult.persons[i].birthDay.Value;
                            }
                            //国籍
                            voHealthCard.nationality = voQueryResult.persons[i].nationality;
                            //民族
                            voHealthCard.nation = voQueryResult.persons[i].nation;
                            //婚姻状况
                            voHealthCard.maritalStatus = voQueryResult.persons[i].maritalStatus;
                            //学历
                            voHealthCard.educationLevel = voQueryResult.persons[i].educationLevel;
                            //职业
                            voHealthCard.occupationalCategory = voQueryResult.persons[i].occupationalCategory;
                            //固定电话
                            voHealthCard.phone = voQueryResult.persons[i].telephoneNumber;
                            //手机
                            voHealthCard.mphone = voQueryResult.persons[i].mobilePhoneNumber;
                            //电子邮箱
                            voHealthCard.email = voQueryResult.persons[i].emailAddress;
                            //县市
                            voHealthCard.province = voQueryResult.persons[i].addressOfResidence.province;
                            //市
                            voHealthCard.city = voQueryResult.persons[i].addressOfResidence.city;
                            //区县
                            voHealthCard.county = voQueryResult.persons[i].addressOfResidence.county;
                            //镇
                            voHealthCard.town = voQueryResult.persons[i].addressOfResidence.town;
                            //村
                            voHealthCard.village = voQueryResult.persons[i].addressOfResidence.village;
                            //门牌号
                            voHealthCard.houseNumber = voQueryResult.persons[i].addressOfResidence.houseNumber;
                            //行政区划
                            voHealthCard.divisionsCode = voQueryResult.persons[i].addressOfResidence.administrativeDivisionsCode;
                            //邮编
                            voHealthCard.postCode = voQueryResult.persons[i].addressOfResidence.postcode;
                            //现住地址户籍登记
                            //县市
                            voHealthCard.registeredprovince = voQueryResult.persons[i].addressRegisteredResidence.province;
                            //市
                            voHealthCard.registeredcity = voQueryResult.persons[i].addressRegisteredResidence.city;
                            //区县
                            voHealthCard.registeredcounty = voQueryResult.persons[i].addressRegisteredResidence.county;
                            //镇
                            voHealthCard.registeredtown = voQueryResult.persons[i].addressRegisteredResidence.town;
                            //村
                            voHealthCard.registeredvillage = voQueryResult.persons[i].addressRegisteredResidence.village;
                            //门牌号
                            voHealthCard.registeredhouseNumber = voQueryResult.persons[i].addressRegisteredResidence.houseNumber;
                            //行政区划
                            voHealthCard.registeredDivisionsCode = voQueryResult.persons[i].addressRegisteredResidence.administrativeDivisionsCode;
                            //邮编
                            voHealthCard.registeredPostCode = voQueryResult.persons[i].addressRegisteredResidence.postcode;
                            //联系人姓名
                            if (voQueryResult.persons[i].contactPerson != null)
                            {
                                // Contact fields are filled only when the service returned a
                                // contact person; otherwise they keep the VO's initial values.
                                voHealthCard.m_strContactPersonName = voQueryResult.persons[i].contactPerson.Name;
                                //联系人住址
                                if (voQueryResult.persons[i].contactPerson.Address != null)
                                {
                                    // The six address parts are joined with no separator, and null
                                    // parts add nothing. For example, province "A", city null and
                                    // houseNumber "12" give "A12". The parts cannot be split back
                                    // out of this single string.
                                    voHealthCard.m_strContactPersonAddress = voQueryResult.persons[i].contactPerson.Address.province
                                                                             + voQueryResult.persons[i].contactPerson.Address.city
                                                                             + voQueryResult.persons[i].contactPerson.Address.county
                                                                             + voQueryResult.persons[i].contactPerson.Address.town
                                                                             + voQueryResult.persons[i].contactPerson.Address.village
                                                                             + voQueryResult.persons[i].contactPerson.Address.houseNumber;
                                }
                                //联系人电话
                                voHealthCard.m_strContactTelePhone = voQueryResult.persons[i].contactPerson.mobilePhoneNumber;
                                // The mobile number is taken first, and the landline replaces it
                                // only when the mobile is null or empty, so a contact with both
                                // keeps the mobile. The issue and change requests send the contact
                                // phone in the landline field, which this fallback then reads.
                                if (string.IsNullOrEmpty(voQueryResult.persons[i].contactPerson.mobilePhoneNumber))
                                {
                                    //如果没有手机，有可能是固定电话
                                    voHealthCard.m_strContactTelePhone = voQueryResult.persons[i].contactPerson.telephoneNumber;
                                }
                                //联系人关系
                                voHealthCard.m_strContactRelation = voQueryResult.persons[i].contactPerson.relationship;
                            }
                            //单位名称
                            if (voQueryResult.persons[i].asEmployer != null)
                            {
                                // As with the contact, employer fields are read only when
                                // asEmployer is present.
                                voHealthCard.m_strEmployerName = voQueryResult.persons[i].asEmployer.name;
                                //单位电话
                                voHealthCard.m_strEmployerTelephone = voQueryResult.persons[i].asEmployer.telephoneNumber;
                                //单位住址
                                if (voQueryResult.persons[i].asEmployer.address != null)
                                {
                                    // The employer address uses the same separator-free join as
                                    // the contact address.
                                    voHealthCard.m_strEmployerAddress = voQueryResult.persons[i].asEmployer.address.province
                                                                             + voQueryResult.persons[i].asEmployer.address.city
                                                                             + voQueryResult.persons[i].asEmployer.address.county
                                                                             + voQueryResult.persons[i].asEmployer.address.town
                                                                             + voQueryResult.persons[i].asEmployer.address.village
                                                                             + voQueryResult.persons[i].asEmployer.address.houseNumber;
                                }
                            }

                            //把新的用户加入到集合中

                            p_lstHealthCardVO.Add(voHealthCard);
                        }
                        
                    }
                    

                }
            }
            catch (Exception Er)
            {
                // Any exception ends with -1, whether it comes from the call, a null in the
                // response or the loop bound. The list keeps the people already added, and
                // p_lstErrorInfoVO keeps whatever it held at that moment.
                lngResult = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(Er);
            }

            
            // A value of 1 covers both a full result and a service refusal; check p_lstErrorInfoVO
            // to tell which.
            return lngResult;
        }


        /// <summary>
        /// 获得卡状态
        /// </summary>
        /// <param name="p_strInstitutionCode"></param>
        /// <param name="p_strDepartmentCode"></param>
        /// <param name="p_strStaffNo"></param>
        /// <param name="p_strStaffName"></param>
        /// <param name="p_strRole"></param>
        /// <param name="p_strPassword"></param>
        /// <param name="p_strCardType"></param>
        /// <param name="p_strCardNumber"></param>
        /// <param name="p_objOpeErrorInfo">错误信息</param>
        /// <returns></returns>
        private string m_strGetCarStatus(string p_strInstitutionCode, string p_strDepartmentCode, string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword, string p_strCardType, string p_strCardNumber, out clsOperationErrorInfo p_objOpeErrorInfo)
        {
            // The empty string is the answer for a service refusal and for a response with no card
            // info.
            string strResult = string.Empty;
            clsCardInfo voCardInfo = null;
            // This is reset before the query only to satisfy the out rule; the query's own out
            // value replaces it.
            p_objOpeErrorInfo = null;
            //查询卡
            m_lngSearchCardStatus(p_strInstitutionCode, p_strDepartmentCode, p_strStaffNo, p_strStaffName, p_strRole, p_strPassword, p_strCardType, p_strCardNumber, out p_objOpeErrorInfo, out voCardInfo);
            // A null error with card info present is taken as success, and the card info filled by
            // the status query is read. On a non-failure response the status query fills exactly one of its two outs.
            if (p_objOpeErrorInfo == null && voCardInfo != null)
            {
                // Only the status text is returned; the status code the query read is dropped. If
                // an exception hit while reading a success response, this text can be null rather
                // than empty.
                strResult = voCardInfo.m_strStatus;
            }
            // The query's numeric result is not consulted; only the two out values decide the
            // answer.
            return strResult;
        }

        /// <summary>
        /// 发新卡
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strNewCardType">新卡类型</param>
        /// <param name="p_strNewCardNumber">新卡卡号</param>
        /// <param name="p_strVerfyNumber">新卡认证码</param>
        /// <param name="p_strAssigningAuthrityName">新卡发卡机构</param>
        /// <param name="p_strStatusCode">新卡状态编码</param>
        /// <param name="p_strStatus">新卡状态</param>
        /// <param name="p_dtmIssuedDate">新卡发卡日期</param>
        /// <param name="p_dtmValidDate">新卡有效日期</param>
        /// <param name="p_strNewCardPassword">新卡密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strIDCardType">身份证类型</param>
        /// <param name="p_strIDCardNumber">身份证号</param>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_strGender">性别</param>
        /// <param name="p_dtmBirthDay">出生日期</param>
        /// <param name="p_strHomeAddress">居住地详细</param>
        /// <param name="p_strNationality">国家类型</param>
        /// <param name="p_strNation">民族</param>
        /// <param name="p_strMaritalStatus">婚姻状况</param>
        /// <param name="p_strOccupationalCategory">职业</param>
        /// <param name="p_strTelephoneNumber">固定电话</param>
        /// <param name="p_strMobilePhoneNumber">手机</param>
        /// <param name="p_strEmailAddress">电子邮箱</param>
        /// <param name="p_strContactPersonName">联系人姓名</param>
        /// <param name="p_strContactTelePhone">联系人电话</param>
        /// <param name="p_strContactRelation">联系人关系</param>
        /// <param name="p_strEmployerName">单位名称</param>
        /// <param name="p_strEmployerTelephone">单位电话</param>
        /// <param name="p_lstErrorInfo">发卡失败信息</param>
        /// <returns></returns>
        public long m_lngCreateNewCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strNewCardType, string p_strNewCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strStatus, DateTime p_dtmIssuedDate, DateTime p_dtmValidDate, string p_strNewCardPassword,
            string p_strCardType, string p_strCardNumber, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strGender, DateTime p_dtmBirthDay,
            string p_strHomeAddress, string p_strNationality, string p_strNation, string p_strMaritalStatus, string p_strOccupationalCategory,
            string p_strTelephoneNumber, string p_strMobilePhoneNumber, string p_strEmailAddress,
            string p_strContactPersonName, string p_strContactTelePhone, string p_strContactRelation,
            string p_strEmployerName, string p_strEmployerTelephone,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The result starts at 1, which is also what returns when the service refuses the
            // request. Only an exception sets -1, so success is 1 with p_lstErrorInfo still null.
            long lngRes = 1;

            // This is set before the try so the out parameter is assigned on every path. It reads
            // null unless the service answers with a refusal.
            p_lstErrorInfo = null;
            try
            {
                //new一个入参对象
                NewCardRequestType voPar = new NewCardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                // The institution code here is the same value the person search receives as its
                // hjalriria code.
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                //新卡
                CardType voNewCard = new CardType();
                //卡类型
                voNewCard.type = p_strNewCardType;
                //卡类型
                voNewCard.number = p_strNewCardNumber;
                //认证码
                voNewCard.verfyNumber = p_strVerfyNumber;
                //发卡机构名称
                voNewCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voNewCard.statusCode = p_strStatusCode;
                //状态
                voNewCard.status = p_strStatus;
                //发卡日期
                voNewCard.issuedDate = p_dtmIssuedDate;
                // 卡密码
                voNewCard.passWord = p_strNewCardPassword;
                // The new card block describes the card being issued. The person block below
                // identifies the holder through one existing card and one ID.
                voPar.newCard = voNewCard;

                //个体结构类
                PersonType voPerson = new PersonType();
                //卡
                CardType voCardType = new CardType();
                //卡类型
                voCardType.type = p_strCardType;
                //卡号
                voCardType.number = p_strCardNumber;
                // The cards and ids arrays each hold exactly one element, so the person is sent
                // with only the card and ID given here.
                CardType[] vatCard = { voCardType };
                voPerson.cards = vatCard;
                //身份证
                CardType voIdCard = new CardType();
                //卡类型
                voIdCard.type = p_strIDCardType;
                //卡类型
                voIdCard.number = p_strIDCardNumber;
                // The ID array follows the same one-element pattern as the card array.
                CardType[] vatIdCard = { voIdCard };
                voPerson.ids = vatIdCard;
                //姓名
                voPerson.name = p_strName;
                //性别
                voPerson.gender = p_strGender;
                //出生日期
                voPerson.birthDay = p_dtmBirthDay;
                // birthDaySpecified must be true for the XML serializer to write birthDay at all.
                // Without it the date is left out of the request even though the value is set.
                voPerson.birthDaySpecified = true;
                //居住地详细地址
                AddressType voAddress = new AddressType();
                // The whole home-address text goes into houseNumber; province, city and the other
                // address parts are not set.
                voAddress.houseNumber = p_strHomeAddress;
                voPerson.addressOfResidence = voAddress;
                //国家类型
                voPerson.nationality = p_strNationality;
                //民族
                voPerson.nation = p_strNation;
                //婚姻状况
                voPerson.maritalStatus = p_strMaritalStatus;
                //职业类型
                voPerson.occupationalCategory = p_strOccupationalCategory;
                //固定电话
                voPerson.telephoneNumber = p_strTelephoneNumber;
                //移动电话
                voPerson.mobilePhoneNumber = p_strMobilePhoneNumber;
                //电子邮箱
                voPerson.emailAddress = p_strEmailAddress;
                // The contact phone argument fills the landline field, and no mobile is sent for
                // the contact. The person search later reads this value through its landline
                // fallback.
                ContactPersonType voContactPerson = new ContactPersonType();
                //姓名
                voContactPerson.Name = p_strContactPersonName;
                //固定电话
                voContactPerson.telephoneNumber = p_strContactTelePhone;
                //关系
                voContactPerson.relationship = p_strContactRelation;
                // The contact block is always attached, even when every argument for it is null or
                // empty.
                voPerson.contactPerson = voContactPerson;
                //保险单位
                EmployerType voEmployer = new EmployerType();
                //固定电话
                voEmployer.telephoneNumber = p_strEmployerTelephone;
                voPerson.asEmployer = voEmployer;

                // The person block is complete at this point; the remaining request fields are
                // flags.
                voPar.person = voPerson;

                //密级标识
                voPar.secrecyLevel = "0000000000000000";
                //开通网上查询
                voPar.onlineEnquiry = "1";
                //同意查询病史
                voPar.accessToEHR = "1";

                // The secrecy, online-enquiry and record-access flags set just above are fixed in
                // code, so every card issued here goes out with the same values. The DLL route in
                // m_lngDoCreatecard takes them from the VO instead. A new client is made for this
                // single call.
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // newCard is the operation called. m_lngUpdatePersonInfo sends the same request
                // type to updatePerson instead.
                GeneralResponse voResult = pw.newCard(voPar);

                // Status "1", after trimming, marks a refusal, and its error code and text go into
                // a new clsOperationErrorInfo. Any other status counts as accepted with no further
                // check of the response.
                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into -1, including a null status or a missing
                // error object. p_lstErrorInfo is null unless the exception came while copying the
                // error, in which case it holds a partly filled object.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            // A return of 1 with null error info is the only combination that means the card was
            // issued.
            return lngRes;
        }
        /// <summary>
        /// 换卡
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strNewCardType">新卡类型</param>
        /// <param name="p_strNewCardNumber">新卡卡号</param>
        /// <param name="p_strVerfyNumber">新卡认证码</param>
        /// <param name="p_strAssigningAuthrityName">新卡发卡机构</param>
        /// <param name="p_strStatusCode">新卡状态编码</param>
        /// <param name="p_strStatus">新卡状态</param>
        /// <param name="p_dtmIssuedDate">新卡发卡日期</param>
        /// <param name="p_dtmValidDate">新卡有效日期</param>
        /// <param name="p_strNewCardPassword">新卡密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strIDCardType">身份证类型</param>
        /// <param name="p_strIDCardNumber">身份证号</param>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_strGender">性别</param>
        /// <param name="p_dtmBirthDay">出生日期</param>
        /// <param name="p_strHomeAddress">居住地详细</param>
        /// <param name="p_strNationality">国家类型</param>
        /// <param name="p_strNation">民族</param>
        /// <param name="p_strMaritalStatus">婚姻状况</param>
        /// <param name="p_strOccupationalCategory">职业</param>
        /// <param name="p_strTelephoneNumber">固定电话</param>
        /// <param name="p_strMobilePhoneNumber">手机</param>
        /// <param name="p_strEmailAddress">电子邮箱</param>
        /// <param name="p_strContactPersonName">联系人姓名</param>
        /// <param name="p_strContactTelePhone">联系人电话</param>
        /// <param name="p_strContactRelation">联系人关系</param>
        /// <param name="p_strEmployerName">单位名称</param>
        /// <param name="p_strEmployerTelephone">单位电话</param>
        /// <param name="p_strApplyReason">申请换卡原因</param>
        /// <param name="p_strApplyType">申请换卡类型</param>
        /// <param name="p_lstErrorInfo">发卡失败信息</param>
        public long m_lngChangeCard( string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strNewCardType, string p_strNewCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strStatus, DateTime p_dtmIssuedDate, DateTime p_dtmValidDate, string p_strNewCardPassword,
            string p_strCardType, string p_strCardNumber, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strGender, DateTime p_dtmBirthDay,
            string p_strHomeAddress, string p_strNationality, string p_strNation, string p_strMaritalStatus, string p_strOccupationalCategory,
            string p_strTelephoneNumber, string p_strMobilePhoneNumber, string p_strEmailAddress,
            string p_strContactPersonName, string p_strContactTelePhone, string p_strContactRelation,
            string p_strEmployerName, string p_strEmployerTelephone,
            string p_strApplyReason, string p_strApplyType, out clsOperationErrorInfo p_lstErrorInfo)
        {
            // This method shares the new-card request body with m_lngCreateNewCard and adds the
            // applicant, reason and type for the change. The result convention is the same: 1 with
            // null error info means accepted, 1 with error info means refused, and -1 means an
            // exception.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // ChangeCardRequestType carries the same authObject, newCard and person fields as
                // the new-card request, plus the change-specific ones.
                ChangeCardRequestType voPar = new ChangeCardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                //新卡
                CardType voNewCard = new CardType();
                //卡类型
                voNewCard.type = p_strNewCardType;
                //卡类型
                voNewCard.number = p_strNewCardNumber;
                //认证码
                voNewCard.verfyNumber = p_strVerfyNumber;
                //发卡机构名称
                voNewCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voNewCard.statusCode = p_strStatusCode;
                //状态
                voNewCard.status = p_strStatus;
                //发卡日期
                voNewCard.issuedDate = p_dtmIssuedDate;
                // 卡密码
                voNewCard.passWord = p_strNewCardPassword;
                // The new card here is the replacement, with its password and issue date.
                voPar.newCard = voNewCard;

                //个体结构类
                PersonType voPerson = new PersonType();
                //卡
                CardType voCardType = new CardType();
                //卡类型
                voCardType.type = p_strCardType;
                //卡号
                voCardType.number = p_strCardNumber;
                // The existing card goes in the person's one-element cards array, while the
                // replacement is the newCard above.
                CardType[] vatCard = { voCardType };
                voPerson.cards = vatCard;
                //身份证
                CardType voIdCard = new CardType();
                //卡类型
                voIdCard.type = p_strIDCardType;
                //卡类型
                voIdCard.number = p_strIDCardNumber;
                // The person's one ID also feeds the applicant block further down.
                CardType[] vatIdCard = { voIdCard };
                voPerson.ids = vatIdCard;
                //姓名
                voPerson.name = p_strName;
                //性别
                voPerson.gender = p_strGender;
                //出生日期
                voPerson.birthDay = p_dtmBirthDay;
                // This flag is needed for the serializer to include birthDay, as in the new-card
                // request.
                voPerson.birthDaySpecified = true;
                //居住地详细地址
                AddressType voAddress = new AddressType();
                // The whole home address goes into houseNumber, as in the new-card request.
                voAddress.houseNumber = p_strHomeAddress;
                voPerson.addressOfResidence = voAddress;
                //国家类型
                voPerson.nationality = p_strNationality;
                //民族
                voPerson.nation = p_strNation;
                //婚姻状况
                voPerson.maritalStatus = p_strMaritalStatus;
                //职业类型
                voPerson.occupationalCategory = p_strOccupationalCategory;
                //固定电话
                voPerson.telephoneNumber = p_strTelephoneNumber;
                //移动电话
                voPerson.mobilePhoneNumber = p_strMobilePhoneNumber;
                //电子邮箱
                voPerson.emailAddress = p_strEmailAddress;
                // As in the new-card request, the contact phone goes into the landline field.
                ContactPersonType voContactPerson = new ContactPersonType();
                //姓名
                voContactPerson.Name = p_strContactPersonName;
                //固定电话
                voContactPerson.telephoneNumber = p_strContactTelePhone;
                //关系
                voContactPerson.relationship = p_strContactRelation;
                voPerson.contactPerson = voContactPerson;
                //保险单位
                EmployerType voEmployer = new EmployerType();
                // Employer name and telephone both go into the employer block.
                voEmployer.name = p_strEmployerName;
                //固定电话
                voEmployer.telephoneNumber = p_strEmployerTelephone;
                voPerson.asEmployer = voEmployer;

                voPar.person = voPerson;

                //密级标识
                voPar.secrecyLevel = "0000000000000000";
                //开通网上查询
                voPar.onlineEnquiry = "1";
                //同意查询病史
                voPar.accessToEHR = "1";

                //申请换卡人信息---开始
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strIDCardType;
                //卡号
                voCard.number = p_strIDCardNumber;
                // The applicant is built from the same ID type, number and name as the person, so
                // within this method the holder is always recorded as the one applying.
                voParApplyPerson.id = voCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请换卡人信息---完结
                //申请换卡原因
                voPar.reason = p_strApplyReason;
                //申请换卡类型
                voPar.type = p_strApplyType;
                // The fixed secrecy and consent flags set above match those in the new-card
                // request.
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // changeCard is the operation, and it returns the same GeneralResponse shape as
                // newCard.
                GeneralResponse voResult = pw.changeCard(voPar);

                // This uses the same trimmed status "1" test as every other service call here.
                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give -1, with the same partial-error-info case as the
                // new-card method.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;

        }
        /// <summary>
        /// 卡挂失
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">被挂失卡类型</param>
        /// <param name="p_strCardNumber">被挂失卡号</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strIDCardType">挂失人身份证类型</param>
        /// <param name="p_strIDCardNumber">挂失人身份证号</param>
        /// <param name="p_strName">挂失人姓名</param>
        /// <param name="p_strApplyReason">申请挂失原因</param>
        /// <param name="p_strApplyType">申请挂失类型</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        public long m_lngLostCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strApplyReason, string p_strApplyType,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The loss, unloss, lock, unlock and cancellation methods all build the same
            // CardRequestType: the card, an applicant made of ID type, number and name, a reason
            // and a type. They differ only in the operation called, and the unloss request also
            // sends the verification number. A change to the request layout therefore has to be
            // made in all five.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // CardRequestType is the shared request shape for the five card-state operations.
                CardRequestType voPar = new CardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                //挂失健康卡对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                //系统分配名称
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //保险状态代码
                voCard.statusCode = p_strStatusCode;
                // The card is named by type, number, issuing authority and status code; no card
                // password is part of this request.
                voPar.card = voCard;

                //申请口令重置人信息
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voApplyCard = new CardType();
                //卡类型
                voApplyCard.type = p_strIDCardType;
                //卡号
                voApplyCard.number = p_strIDCardNumber;
                // p_strIDCardType and p_strIDCardNumber identify the applicant, not the card, and
                // they go in the applicant's id slot.
                voParApplyPerson.id = voApplyCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请原因
                voPar.reason = p_strApplyReason;
                //申请类型
                voPar.type = p_strApplyType;
                // A new client is made for this call alone.
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // lostCard is the only part of this method that differs from the lock, unlock and
                // cancellation methods.
                GeneralResponse voResult = pw.lostCard(voPar);

                // A refusal fills p_lstErrorInfo while the return stays 1.
                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // An exception sets -1 after being logged.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 卡解挂失
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">被挂失卡类型</param>
        /// <param name="p_strCardNumber">被挂失卡号</param>
        /// <param name="p_strVerfyNumber">用户输入认证码值</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strIDCardType">解挂失人身份证类型</param>
        /// <param name="p_strIDCardNumber">解挂失人身份证号</param>
        /// <param name="p_strName">解挂失人姓名</param>
        /// <param name="p_strApplyReason">申请解挂失原因</param>
        /// <param name="p_strApplyType">申请解挂失类型</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        public long m_lngUnLostCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strApplyReason, string p_strApplyType,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The same result convention applies: 1 with null error info means accepted.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // The request shape matches the loss report.
                CardRequestType voPar = new CardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                //挂失健康卡对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                //验证码
                voCard.verfyNumber = p_strVerfyNumber;
                //系统分配名称
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //保险状态代码
                voCard.statusCode = p_strStatusCode;
                // Unlike the loss report, the card here also carries the verification number the
                // user entered.
                voPar.card = voCard;

                //申请口令重置人信息
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voApplyCard = new CardType();
                //卡类型
                voApplyCard.type = p_strIDCardType;
                //卡号
                voApplyCard.number = p_strIDCardNumber;
                // The applicant is identified by ID type, number and name, as in the loss report.
                voParApplyPerson.id = voApplyCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请原因
                voPar.reason = p_strApplyReason;
                //申请类型
                voPar.type = p_strApplyType;
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // unlostCard is called with the same request shape, so the service alone decides
                // whether a loss report exists to reverse.
                GeneralResponse voResult = pw.unlostCard(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 卡锁定
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">被锁定卡类型</param>
        /// <param name="p_strCardNumber">被锁定卡号</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strIDCardType">锁定人身份证类型</param>
        /// <param name="p_strIDCardNumber">锁定人身份证号</param>
        /// <param name="p_strName">锁定人姓名</param>
        /// <param name="p_strApplyReason">申请锁定原因</param>
        /// <param name="p_strApplyType">申请锁定类型</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        public long m_lngLockCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strApplyReason, string p_strApplyType,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The same result convention applies, and the body matches the loss report except for
            // the operation called.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                CardRequestType voPar = new CardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                //挂失健康卡对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                //系统分配名称
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //保险状态代码
                voCard.statusCode = p_strStatusCode;
                // The card is identified exactly as in the loss report.
                voPar.card = voCard;

                //申请口令重置人信息
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voApplyCard = new CardType();
                //卡类型
                voApplyCard.type = p_strIDCardType;
                //卡号
                voApplyCard.number = p_strIDCardNumber;
                voParApplyPerson.id = voApplyCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请原因
                voPar.reason = p_strApplyReason;
                //申请类型
                voPar.type = p_strApplyType;
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // lockCard is the operation; the person given by ID and name is sent as the
                // applicant.
                GeneralResponse voResult = pw.lockCard(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        
        }
        /// <summary>
        /// 卡解锁
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">被锁定卡类型</param>
        /// <param name="p_strCardNumber">被锁定卡号</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strIDCardType">锁定人身份证类型</param>
        /// <param name="p_strIDCardNumber">锁定人身份证号</param>
        /// <param name="p_strName">锁定人姓名</param>
        /// <param name="p_strApplyReason">申请锁定原因</param>
        /// <param name="p_strApplyType">申请锁定类型</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        public long m_lngUnLockCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strApplyReason, string p_strApplyType,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // This body matches the lock method and differs only in the operation called.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                CardRequestType voPar = new CardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                //挂失健康卡对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                //系统分配名称
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //保险状态代码
                voCard.statusCode = p_strStatusCode;
                voPar.card = voCard;

                //申请口令重置人信息
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voApplyCard = new CardType();
                //卡类型
                voApplyCard.type = p_strIDCardType;
                //卡号
                voApplyCard.number = p_strIDCardNumber;
                voParApplyPerson.id = voApplyCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请原因
                voPar.reason = p_strApplyReason;
                //申请类型
                voPar.type = p_strApplyType;
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // unlockCard takes the same request as lockCard.
                GeneralResponse voResult = pw.unlockCard(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        
        }
        /// <summary>
        /// 查询卡状态
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        /// <param name="p_lstCardStatus">返回卡状态</param>
        public long m_lngSearchCardStatus(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber,
            out clsOperationErrorInfo p_lstErrorInfo, out clsCardInfo p_lstCardStatus)
        {
            // If an exception strikes while reading the response, the out being filled may already
            // exist with missing values. For example, a success response with a null card leaves
            // p_lstCardStatus non-null with empty fields, and the method returns -1.
            long lngRes = 1;

            // Both outs start null, so after a failed call the caller checks which one was set
            // rather than relying on the return value.
            p_lstErrorInfo = null;
            // This stays null on a refusal, which m_strGetCarStatus turns into an empty status.
            p_lstCardStatus = null;
            try
            {
                //参数结构
                CardStatusRequestType voPar = new CardStatusRequestType();
                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                // The status query qualifies the department and staff codes itself. For that
                // reason m_strGetCarStatus passes them unprefixed.
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                //查询卡
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                // Type and number alone identify the card; no password or verification number is
                // sent for a status query.
                voPar.queryCard = voCard;

                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // QueryCardStatus returns CardStatusQuestResponse rather than GeneralResponse,
                // because that response carries the card block read below.
                CardStatusQuestResponse voResult = pw.QueryCardStatus(voPar);

                // On status "1" only the error is read and the card block is ignored.
                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
                else
                {
                    // Only the status code and status text are copied; the rest of clsCardInfo
                    // stays unset.
                    p_lstCardStatus = new clsCardInfo();
                    //状态编码
                    p_lstCardStatus.m_strStatusCode = voResult.card.statusCode;
                    //状态说明
                    p_lstCardStatus.m_strStatus = voResult.card.status;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give -1.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 卡更新（用于发新卡后验证身份证及医保系统用户信息同步）
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strNewCardType">新卡类型</param>
        /// <param name="p_strNewCardNumber">新卡卡号</param>
        /// <param name="p_strVerfyNumber">新卡认证码</param>
        /// <param name="p_strAssigningAuthrityName">新卡发卡机构</param>
        /// <param name="p_strStatusCode">新卡状态编码</param>
        /// <param name="p_strStatus">新卡状态</param>
        /// <param name="p_dtmIssuedDate">新卡发卡日期</param>
        /// <param name="p_dtmValidDate">新卡有效日期</param>
        /// <param name="p_strNewCardPassword">新卡密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strIDCardType">身份证类型</param>
        /// <param name="p_strIDCardNumber">身份证号</param>
        /// <param name="p_strName">姓名</param>
        /// <param name="p_strGender">性别</param>
        /// <param name="p_dtmBirthDay">出生日期</param>
        /// <param name="p_strHomeAddress">居住地详细</param>
        /// <param name="p_strNationality">国家类型</param>
        /// <param name="p_strNation">民族</param>
        /// <param name="p_strMaritalStatus">婚姻状况</param>
        /// <param name="p_strOccupationalCategory">职业</param>
        /// <param name="p_strTelephoneNumber">固定电话</param>
        /// <param name="p_strMobilePhoneNumber">手机</param>
        /// <param name="p_strEmailAddress">电子邮箱</param>
        /// <param name="p_strContactPersonName">联系人姓名</param>
        /// <param name="p_strContactTelePhone">联系人电话</param>
        /// <param name="p_strContactRelation">联系人关系</param>
        /// <param name="p_strEmployerName">单位名称</param>
        /// <param name="p_strEmployerTelephone">单位电话</param>
        /// <param name="p_lstErrorInfo">发卡失败信息</param>
        public long m_lngUpdatePersonInfo(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strNewCardType, string p_strNewCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strStatus, DateTime p_dtmIssuedDate, DateTime p_dtmValidDate,
            string p_strNewCardPassword, string p_strCardType, string p_strCardNumber, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strGender, DateTime p_dtmBirthDay,
            string p_strHomeAddress, string p_strNationality, string p_strNation, string p_strMaritalStatus, string p_strOccupationalCategory,
            string p_strTelephoneNumber, string p_strMobilePhoneNumber, string p_strEmailAddress,
            string p_strContactPersonName, string p_strContactTelePhone, string p_strContactRelation,
            string p_strEmployerName, string p_strEmployerTelephone,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // Builds the same NewCardRequestType as m_lngCreateNewCard, new-card block included,
            // and differs only in calling updatePerson. The two bodies have to be kept in step by
            // hand. The return convention is also the same.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                //new一个入参对象
                NewCardRequestType voPar = new NewCardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                // The authorisation block follows the same layout as the other service calls.
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                //新卡
                CardType voNewCard = new CardType();
                //卡类型
                voNewCard.type = p_strNewCardType;
                //卡类型
                voNewCard.number = p_strNewCardNumber;
                //认证码
                voNewCard.verfyNumber = p_strVerfyNumber;
                //发卡机构名称
                voNewCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voNewCard.statusCode = p_strStatusCode;
                //状态
                voNewCard.status = p_strStatus;
                //发卡日期
                voNewCard.issuedDate = p_dtmIssuedDate;
                // 卡密码
                voNewCard.passWord = p_strNewCardPassword;
                voPar.newCard = voNewCard;

                //个体结构类
                PersonType voPerson = new PersonType();
                //卡
                CardType voCardType = new CardType();
                //卡类型
                voCardType.type = p_strCardType;
                //卡号
                voCardType.number = p_strCardNumber;
                // As in the new-card request, the one card and one ID are sent as one-element
                // arrays.
                CardType[] vatCard = { voCardType };
                voPerson.cards = vatCard;
                //身份证
                CardType voIdCard = new CardType();
                //卡类型
                voIdCard.type = p_strIDCardType;
                //卡类型
                voIdCard.number = p_strIDCardNumber;
                CardType[] vatIdCard = { voIdCard };
                voPerson.ids = vatIdCard;
                //姓名
                voPerson.name = p_strName;
                //性别
                voPerson.gender = p_strGender;
                //出生日期
                voPerson.birthDay = p_dtmBirthDay;
                // Without this flag the serializer would leave birthDay out of the update.
                voPerson.birthDaySpecified = true;
                //居住地详细地址
                AddressType voAddress = new AddressType();
                // The home address again fills only houseNumber.
                voAddress.houseNumber = p_strHomeAddress;
                voPerson.addressOfResidence = voAddress;
                //国家类型
                voPerson.nationality = p_strNationality;
                //民族
                voPerson.nation = p_strNation;
                //婚姻状况
                voPerson.maritalStatus = p_strMaritalStatus;
                //职业类型
                voPerson.occupationalCategory = p_strOccupationalCategory;
                //固定电话
                voPerson.telephoneNumber = p_strTelephoneNumber;
                //移动电话
                voPerson.mobilePhoneNumber = p_strMobilePhoneNumber;
                //电子邮箱
                voPerson.emailAddress = p_strEmailAddress;
                // The contact phone goes into the landline field, as in the new-card request.
                ContactPersonType voContactPerson = new ContactPersonType();
                //姓名
                voContactPerson.Name = p_strContactPersonName;
                //固定电话
                voContactPerson.telephoneNumber = p_strContactTelePhone;
                //关系
                voContactPerson.relationship = p_strContactRelation;
                voPerson.contactPerson = voContactPerson;
                //保险单位
                EmployerType voEmployer = new EmployerType();
                //固定电话
                voEmployer.telephoneNumber = p_strEmployerTelephone;
                voPerson.asEmployer = voEmployer;

                voPar.person = voPerson;

                //密级标识
                voPar.secrecyLevel = "0000000000000000";
                //开通网上查询
                voPar.onlineEnquiry = "1";
                //同意查询病史
                voPar.accessToEHR = "1";

                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // updatePerson receives the full new-card request, and the fixed flags above are
                // sent with it again.
                GeneralResponse voResult = pw.updatePerson(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give -1.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 验证卡密码
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strVerfyNumber">认证码</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strStatus">状态</param>
        /// <param name="p_strCardPassword">卡密码</param>
        /// <param name="p_lstErrorInfo">密码验证失败信息</param>
        /// <returns></returns>
        public long m_lngCheckPassword(string p_strInstitutionCode, string p_strDepartmentCode,
           string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
           string p_strCardType, string p_strCardNumber, string p_strVerfyNumber,
           string p_strAssigningAuthrityName,
           string p_strStatusCode, string p_strStatus, string p_strCardPassword,

           out clsOperationErrorInfo p_lstErrorInfo)
        {
            // A return of 1 with null error info means the card password was accepted. A wrong
            // password comes back as status "1", which gives a return of 1 with error info set, so
            // the return code alone does not show a failed check.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // CheckPasswordRequestType carries just the authorisation and the card block.
                CheckPasswordRequestType voPar = new CheckPasswordRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";

                voPar.authObject = voAuthObject;

                // The card block holds every card field, including the password being checked.
                // Status and status code are sent as the caller supplies them.
                CardType voCard = new CardType();

                //卡类型
                voCard.type = p_strCardType;
                //卡号
                voCard.number = p_strCardNumber;
                //验证码
                voCard.verfyNumber = p_strVerfyNumber;
                //发卡机构
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voCard.statusCode = p_strStatusCode;
                //状态
                voCard.status = p_strStatus;
                //卡口令
                voCard.passWord = p_strCardPassword;

                // No new password is involved; the service is only asked to compare.
                voPar.card = voCard;
                
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // checkPassword is called with the same GeneralResponse handling as the other
                // operations.
                GeneralResponse voResult = pw.checkPassword(voPar);

                // A refusal here is how a failed password check reaches the caller.
                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions give -1 and are not reported as a password failure.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 修改卡密码
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strVerfyNumber">认证码</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strStatus">状态</param>
        /// <param name="p_strCardPassword">卡密码</param>
        /// <param name="p_strNewPassword">新密码</param>
        /// <param name="p_lstErrorInfo">密码验证失败信息</param>
        /// <returns></returns>
        public long m_lngChangePassword(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strStatus, string p_strCardPassword, string p_strNewPassword,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The card block includes the current password, and newPassword carries the
            // replacement. m_lngUpdatePassword builds the identical PasswordRequestType but calls
            // resetPassword instead.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // PasswordRequestType is shared by the change and reset operations.
                PasswordRequestType voPar = new PasswordRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡号
                voCard.number = p_strCardNumber;
                //验证码
                voCard.verfyNumber = p_strVerfyNumber;
                //发卡机构
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voCard.statusCode = p_strStatusCode;
                //状态
                voCard.status = p_strStatus;
                //卡口令
                voCard.passWord = p_strCardPassword;

                // The current password travels inside the card block, not as a separate field.
                voPar.card = voCard;
                //新的卡口令
                voPar.newPassword = p_strNewPassword;

                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // changePassword is the operation; success is 1 with p_lstErrorInfo still null.
                GeneralResponse voResult = pw.changePassword(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 重置卡密码
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">卡类型</param>
        /// <param name="p_strCardNumber">卡号</param>
        /// <param name="p_strVerfyNumber">认证码</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strStatus">状态</param>
        /// <param name="p_strCardPassword">卡密码</param>
        /// <param name="p_strNewPassword">新密码</param>
        /// <param name="p_lstErrorInfo">密码验证失败信息</param>
        /// <returns></returns>
        public long m_lngUpdatePassword(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strVerfyNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strStatus, string p_strCardPassword, string p_strNewPassword,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // This sends the same request as m_lngChangePassword, current password included, to
            // resetPassword, with the same return convention.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                PasswordRequestType voPar = new PasswordRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;

                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡号
                voCard.number = p_strCardNumber;
                //验证码
                voCard.verfyNumber = p_strVerfyNumber;
                //发卡机构
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //状态编码
                voCard.statusCode = p_strStatusCode;
                //状态
                voCard.status = p_strStatus;
                //卡口令
                voCard.passWord = p_strCardPassword;

                voPar.card = voCard;
                //新的卡口令
                voPar.newPassword = p_strNewPassword;

                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // Only the operation name separates this reset from the change above.
                GeneralResponse voResult = pw.resetPassword(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give -1.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            return lngRes;
        }
        /// <summary>
        /// 卡销卡
        /// </summary>
        /// <param name="p_strInstitutionCode">机构代码</param>
        /// <param name="p_strDepartmentCode">部门代码</param>
        /// <param name="p_strStaffNo">工号</param>
        /// <param name="p_strStaffName">姓名</param>
        /// <param name="p_strRole">角色类型</param>
        /// <param name="p_strPassword">密码</param>
        /// <param name="p_strCardType">被注销卡类型</param>
        /// <param name="p_strCardNumber">被注销卡号</param>
        /// <param name="p_strAssigningAuthrityName">发卡机构</param>
        /// <param name="p_strStatusCode">状态编码</param>
        /// <param name="p_strIDCardType">操作人身份证类型</param>
        /// <param name="p_strIDCardNumber">操作人身份证号</param>
        /// <param name="p_strName">操作人姓名</param>
        /// <param name="p_strApplyReason">注销原因</param>
        /// <param name="p_strApplyType">申请销卡类型</param>
        /// <param name="p_lstErrorInfo">返回错误信息</param>
        public long m_lngLogoutCard(string p_strInstitutionCode, string p_strDepartmentCode,
            string p_strStaffNo, string p_strStaffName, string p_strRole, string p_strPassword,
            string p_strCardType, string p_strCardNumber, string p_strAssigningAuthrityName,
            string p_strStatusCode, string p_strIDCardType, string p_strIDCardNumber,
            string p_strName, string p_strApplyReason, string p_strApplyType,
            out clsOperationErrorInfo p_lstErrorInfo)
        {
            // The body matches the loss, lock and unlock methods except for the operation called.
            // The same return convention applies.
            long lngRes = 1;

            p_lstErrorInfo = null;
            try
            {
                // Cancellation uses the shared CardRequestType.
                CardRequestType voPar = new CardRequestType();

                //授权对象
                CommonCardAuthObject voAuthObject = new CommonCardAuthObject();
                voAuthObject.InstitutionCode = p_strInstitutionCode;
                voAuthObject.departmentCode = p_strInstitutionCode + "." + p_strDepartmentCode;
                voAuthObject.staffNo = p_strInstitutionCode + "." + p_strStaffNo;
                voAuthObject.Name = p_strStaffName;
                voAuthObject.role = p_strInstitutionCode + "_001";
                voAuthObject.passWord = "<auth-password>";
                voPar.authObject = voAuthObject;
                //挂失健康卡对象
                CardType voCard = new CardType();
                //卡类型
                voCard.type = p_strCardType;
                //卡类型
                voCard.number = p_strCardNumber;
                //系统分配名称
                voCard.assigningAuthorityName = p_strAssigningAuthrityName;
                //保险状态代码
                voCard.statusCode = p_strStatusCode;
                // The card being cancelled is identified by type, number, issuing authority and
                // status code.
                voPar.card = voCard;

                //申请口令重置人信息
                //固定格式----开始
                //个体结构
                SimplePersonType voParApplyPerson = new SimplePersonType();
                //卡号对象
                CardType voApplyCard = new CardType();
                //卡类型
                voApplyCard.type = p_strIDCardType;
                //卡号
                voApplyCard.number = p_strIDCardNumber;
                // The applicant block takes the operator's ID and name, per the parameter docs.
                voParApplyPerson.id = voApplyCard;
                //姓名
                voParApplyPerson.name = p_strName;
                //固定格式----结束
                voPar.applyPerson = voParApplyPerson;
                //申请原因
                voPar.reason = p_strApplyReason;
                //申请类型
                voPar.type = p_strApplyType;
                CardServicePortTypeClient pw = new CardServicePortTypeClient();
                // logoutCard is the operation called.
                GeneralResponse voResult = pw.logoutCard(voPar);

                if (voResult.status.Trim() == "1")
                {
                    //返回错误信息
                    p_lstErrorInfo = new clsOperationErrorInfo();
                    p_lstErrorInfo.m_strErrorCode = voResult.error.errorCode;
                    p_lstErrorInfo.m_strErrorContent = voResult.error.errorContext;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and give -1.
                lngRes = -1;
                clsLogText Er = new clsLogText();
                Er.LogError(ex);
            }
            // A return of 1 with null error info means the cancellation was accepted.
            return lngRes;
        }
    }
}
