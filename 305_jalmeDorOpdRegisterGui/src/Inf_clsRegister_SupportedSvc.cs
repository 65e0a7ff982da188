using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Register;
using jalmeDor.Opd.Register.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Data;
using System.Data;
using System.Security.Principal;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegister_SupportedSvc")]
    public interface Inf_clsRegister_SupportedSvc
    {
        /// <summary>
        /// The patient card comes back only through the out parameter, so the implementation has to
        /// assign it on every normal return. The long result is the only status this signature
        /// offers, and a caller should test it before using the card. The VIP card number and the
        /// campus are both plain strings. Swapping them still compiles.
        /// </summary>
        long m_lngFindPatientByVipCard(string p_strVipCard, string p_strHjalririaID, out string p_strPatientCard);
        /// <summary>
        /// This lookup is keyed on the patient id, not on a card number like the lookups next to
        /// it. Both are strings, so passing a card number here compiles without complaint. The
        /// yes/no answer comes back only through the out bool and has to be read together with the
        /// returned long.
        /// </summary>
        long m_lngCheckPatientIsRegFree(string p_strPatientId, string p_strHjalririaID, out bool p_blnIsRegFree);
        #region 是否公费挂号
        /// <summary>
        /// 是否公费挂号
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <returns></returns>
        /// /// <param name="p_strHjalririaID">医院id</param>
        long m_lngIsGovRegisterToday(string p_strPatientCard, string p_strHjalririaID, out bool p_blnIsGovRegister);

        #endregion

        #region 根据银行卡号查询病历号

        /// <summary>
        /// 根据银行卡号查询病历号
        /// </summary>
        /// <param name="p_objPri">更新用户</param>
        /// <param name="p_strBankCardNo">银行卡号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="dtResult">病历号</param>
        /// <returns></returns>
        long m_lngGetPatientCardID(string p_strBankCardNo, string p_strHjalririaID, out DataTable dtResult);
        #endregion

        /// <summary>
        /// The only result is a string whose name marks it as a date, even though the method name
        /// speaks of a number. It reaches the caller as text, and any parsing or format check is
        /// the caller's job. Unlike the card lookups above, this call also takes the current
        /// principal and an employee id.
        /// </summary>
        long m_lngGetPayItemNum(IPrincipal objPri, string empid_chr, string p_strHjalririaID, out string strItemsDate);

        #region 查询住院档案保护病人信息
        /// <summary>
        /// 查询住院档案保护病人信息
        /// </summary>
        /// <param name="p_strPatientID">病历号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        long m_lngFindOldSysPatient(string p_strPatientID, string p_strHjalririaID, out System.Data.DataTable p_dtRecord);


        #endregion

        #region 取得指定的付费方式挂号费比例
        /// <summary>
        /// 取得指定的付费方式挂号费比例
        /// </summary>
        /// <param name="p_strPayTypeID">付费方式ID</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_decRegScale">挂号费比例</param>
        long m_lngGetPayTypeRegScale(string p_strPayTypeID, string p_strHjalririaID, ref decimal p_decRegScale);

        #endregion

        /// <summary>
        /// 取病人信息(用于穿透读卡)
        /// </summary>
        long m_lngGetPatByCardID(bool isGH, IPrincipal objPri, string CardID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatient_VO clsResult,
            string registerDate, out string DepName, out string doctorName, out int reCordtime);

        /// <summary>
        /// registerDate is passed as a string, so its format is an agreement with the service that
        /// the compiler cannot check. The count comes back as an int through the out parameter.
        /// Read it only together with the returned long, because a failed call can still leave the
        /// int set.
        /// </summary>
        long m_lngGetPatientMonthRegCount(string p_strCardID, string registerDate, string p_strHjalririaID, out int p_intRegcounts);

        /// <summary>
        /// 找病员类型
        /// </summary>
        long m_lngFindType(IPrincipal objPri, string strTypeid, string p_strHjalririaID, out string command);

        /// <summary>
        /// 取病员类型
        /// </summary>
        long m_lngGetPatType(IPrincipal objPri, string p_strHjalririaID, out clsPatientType_VO[] clsResult);

        /// <summary>
        /// 取病人资料（返回dt）
        /// </summary>
        /// <param name="p_strCardID">病历号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="p_dtRecord"></param>
        /// <returns></returns>
        long m_lngGetPatientInfoByCardID(string p_strCardID, string p_strHjalririaID, out System.Data.DataTable p_dtRecord);

        #region 挂号调整
        /// <summary>
        /// 查找挂号列表(无排班, 则取当前时间前一个小时的登记.
        /// </summary>
        long m_lngGetCurRegisterByID(IPrincipal objPri, string strRegisterID, string p_strHjalririaID,
           out System.Data.DataTable dtbSource);

        /// <summary>
        /// This sits beside m_lngGetCurRegisterByID but has a different shape. It takes a date
        /// string as well as the id, and it returns one clsPatientRegister_VO instead of a
        /// DataTable. Code that switches from one to the other has to change how it reads the
        /// result, not just which method it calls.
        /// </summary>
        long m_lngGetCurRegisterByNo(IPrincipal objPri, string strRegisterID, string strDate, string p_strHjalririaID,
            out clsPatientRegister_VO objreg);

        /// <summary>
        /// 查找同一天在病人所挂相同的科室接诊病人人数
        /// </summary>
        long m_lngGetDocTakeCount(IPrincipal objPri, string strDocID, string strRegDate, string p_strHjalririaID,
            out int p_Count);

        #endregion

        #region 挂号信息查询

        /// <summary>
        /// Here the out DataTable comes before the date range, while most calls in this interface
        /// put their outs last. firstdate and lastdate are both strings and sit side by side, so
        /// passing them in reverse order compiles. The variants below add an employee, a scope and
        /// several campus arguments.
        /// </summary>
        long m_lngQulRegByDate(IPrincipal objPri, out DataTable dtRegister, String firstdate, String lastdate, string p_strHjalririaID);

        /// <summary>
        /// 历史数据统计
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="checkMan"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetHistorRegister(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId, out DataTable dt);

        /// <summary>
        /// 查询挂号信息
        /// </summary>
        long m_lngQulRegByDateNew(IPrincipal objPri, out DataTable dtRegister, String firstdate, String lastdate,
            string EmpID, string Scope, enmHjalriria p_enmHjalriria, string strHjalririaId, string p_strHjalririaID);

        /// <summary>
        /// 2023-11-18 门诊挂号根据病历号查询挂号记录
        /// </summary>
        long m_lngQulRegByCardID(IPrincipal objPri, out DataTable dtRegister, string p_strCardID, string EmpID,
            string strHjalririaId, string p_strHjalririaID, int p_intIsOver, int p_intReFlag, int p_intPayFlag);

        /// <summary>
        /// 微信支付查询挂号信息
        /// </summary>
        long m_lngGetWeiXinZFDD(IPrincipal objPri, out DataTable dtRegister, String firstdate, String lastdate,
           enmHjalriria p_enmHjalriria,string strHjalririaId, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// This has exactly the same parameter list as m_lngQulRegByDateNew, so a call to one
        /// compiles as a call to the other. Both take two campus strings, strHjalririaId and
        /// p_strHjalririaID, plus an enmHjalriria value. These are three separate inputs that the
        /// caller must keep consistent, because nothing in the signature ties them together.
        /// </summary>
        long m_lngQulRegByDateNew_obdatix(IPrincipal objPri, out DataTable dtRegister, String firstdate, String lastdate,
           string EmpID, string Scope, enmHjalriria p_enmHjalriria, string strHjalririaId, string p_strHjalririaID);

        #region  按照指定字段查照挂号
        /// <summary>
        /// 按照指定字段查照挂号
        /// </summary>
        /// <param name="m_strArr"></param>
        long m_lngQulRegByFieldNew(IPrincipal objPri, string[] m_strArr, string p_strHjalririaID,
            out System.Data.DataTable dt);

        #endregion

        #region 新挂号管理

        /// <summary>
        /// 判断病人是否结束看诊 根据挂号记录关联的3y单据状态
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="strID">挂号ID</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <returns></returns>
        long m_lngCheckEnd(IPrincipal p_objPrincipal, string strID, string strDate, string p_strHjalririaID);

        /// <summary>
        /// 按照指定字段查照挂号
        /// </summary>
        /// <param name="p_objPrincipal">父窗体</param>
        /// <param name="dtRegister">病人数据DB</param>
        /// <param name="strFeild">查询字段</param>
        /// <param name="strValue">值</param>
        /// <param name="Option">选择</param>
        /// <param name="p_strHjalririaID">医院id</param>
        long m_lngQulRegByCol(IPrincipal objPri, out System.Data.DataTable dtRegister, string strFeild, string strValue, string Option, string p_strHjalririaID);

        /// <summary>
        /// This has the same parameters as m_lngQulRegDetailByIDFind on the next line, and the two
        /// differ only by name. The compiler cannot catch a call to the wrong one. Unlike
        /// m_lngQulRegByCol above, the out table comes last here.
        /// </summary>
        long m_lngQulRegDetailByID(IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out System.Data.DataTable dtRegister);
        /// <summary>
        /// The signature is identical to m_lngQulRegDetailByID, so choosing between the two depends
        /// only on the name. Callers must pick deliberately.
        /// </summary>
        long m_lngQulRegDetailByIDFind(IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out System.Data.DataTable dtRegister);


        #endregion

        /// <summary>
        /// 检查是否担保没钱的人。
        /// </summary>
        long m_lngCheckRegister(IPrincipal p_objPrincipal, string registerID, string p_strHjalririaID,
            out bool isReMoney, out string outint);

        #region 挂号统计

        /// <summary>
        /// 统计列表
        /// </summary>
        /// <param name="p_objPrincipal">报表类型</param>
        /// <param name="dtTolSource">统计</param>
        /// <param name="date">病人id</param>
        /// <param name="strempno">统计员工号</param>
        /// <param name="strHjalririaId">统计员工号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="dtRestoreDetail">交费</param>
        long m_lngEndReport(IPrincipal p_objPrincipal, out System.Data.DataTable dtTolSource,
            string date, string strempno, string strHjalririaId, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out DataTable dtRestoreDetail);

        /// <summary>
        /// This is the date-range form of m_lngEndReport. It replaces the single date with
        /// p_strBeginDate and p_strEndDate and keeps the same two out tables. Like m_lngEndReport,
        /// it takes both strHjalririaId and p_strHjalririaID as well as an enmHjalriria, so all three
        /// campus inputs have to agree.
        /// </summary>
        long m_lngHistoryReport(IPrincipal p_objPrincipal, out System.Data.DataTable dtTolSource,
            string p_strBeginDate, string p_strEndDate, string strempno, string strHjalririaId, enmHjalriria p_enmHjalriria, string p_strHjalririaID, out DataTable dtRestoreDetail);
        #endregion

        #region 获得当前用户和所有收费员
        /// <summary>
        /// This is overloaded by a later m_lngGetCheckMan. This form takes three arguments with the
        /// out table last. The other takes four, places the out table second and adds
        /// strINTERNALFLAG. The compiler chooses by argument count, so dropping the flag quietly
        /// switches to this form.
        /// </summary>
        long m_lngGetCheckMan(IPrincipal p_objPrincipal, string strHjalririaId, out System.Data.DataTable dtCheckMan);
        #endregion

        #region 报表（挂号统计）

        /// <summary>
        /// The operator id and both dates are strings placed next to each other. Swapping any two
        /// of them still compiles. The result table is the last parameter.
        /// </summary>
        long m_lngGetRegisterStatData(IPrincipal p_objPrincipal, string p_strOperatorId, string p_strStartDate, string p_strEndDate
            , string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 通过开票日期查询挂号记录
        /// </summary>
        long GetRegisterBillReprintByDate(IPrincipal p_objPrincipal, string p_strHjalririaId, string p_strOperatorId, string p_strStartDate, string p_strEndDate, out System.Data.DataTable p_dtResult);

        #endregion

        #region PRINT INVOICE

        /// <summary>
        /// 得到所有的科室表
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="m_dtDept"></param>
        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out System.Data.DataTable m_dtDept, string strINTERNALFLAG);
        #endregion
        /// <summary>
        /// 2016-08-05,组织增加类型为内转外
        /// </summary>
        long m_lngGetPatTypeFLAG(IPrincipal p_objPrincipal, string strTypeID, string p_strHjalririaID, out int intType);

        /// <summary>
        /// 检查票据号是否止于当前病人
        /// </summary>
        long m_lngCheckNO(IPrincipal p_objPrincipal, string strNO, string p_strHjalririaID, out System.Data.DataTable dt);


        /// <summary>
        /// 根据选择查询挂号相关信息
        /// </summary>
        /// <param name="p_strHjalririaId">院区</param>
        /// <param name="EmpID">收款员</param>
        /// <param name="p_strBeginDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="Flag">挂号类型</param>
        /// <param name="dt">数据集</param>
        /// <returns></returns>
        long m_lngGetRegisterInvoInfo(string p_strHjalririaId, string EmpID, string p_strBeginDate, string p_strEndDate, int Flag, out DataTable dt);

        #region 挂号统计
        /// <summary>
        /// 当前收费员当前还没有结帐的
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dtSource"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="date"></param>
        /// <param name="strempno"></param>
        /// <returns></returns>
        long m_lngGetCheckOutRegP(IPrincipal p_objPrincipal, out System.Data.DataTable dtSource,
             string p_strHjalririaID, string date, string strempno
             , out DataTable dtSourceDetail, out string regNo);
        /// <summary>
        /// 获得付费汇总  (付费汇总表 付费统计表 结帐时放入付费汇总表中的数据)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="OPREMPID"></param>
        /// <param name="strDate"></param>
        /// <param name="dtPayType"></param>
        /// <param name="p_dtRecipesumde"></param>
        /// <param name="p_dtCheckOut"></param>
        /// <param name="p_dtRecipeinv"></param>
        /// <returns></returns>
        long m_lngGetPayTypeAndCheckOutData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID,
            out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv);
        /// <summary>
        /// 新增查询使用收费员
        /// </summary>
        /// <param name="objPrincipal"></param>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="RptID"></param>
        /// <param name="RptType"></param>
        /// <param name="intRecFlag"></param>
        /// <param name="OPREMPID"></param>
        /// <param name="strDate"></param>
        /// <param name="dtRecipesumde"></param>
        /// <param name="dtCheckOut"></param>
        /// <param name="dtRecipeinv"></param>
        /// <returns></returns>
        long m_lngGetCheckOutOfData(IPrincipal objPrincipal,string p_strHjalririaId, string RptID, int RptType, int intRecFlag, string OPREMPID, string[] strDate,
            out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv);
        /// <summary>
        /// 银行结帐  传入单日的记录
        /// </summary>
        /// <param name="strDate"></param>
        /// <param name="strRptId"></param>
        /// <param name="dtCheckOut"></param>
        /// <returns></returns>
        long GetCheckOutData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string strRptId, string p_strHjalririaID, out DataTable dtCheckOut);

        /// <summary>
        /// 根据条件来查询需要统计的数据
        /// </summary>
        /// <param name="m_intStatDateType">统计日期类型</param>
        /// <param name="m_strCheckManID">统计人ID</param>
        /// <param name="m_strBeginTime">开始时间</param>
        /// <param name="m_strEndTime">结束时间</param>
        /// <param name="strRptId">统计类型</param>
        /// <param name="m_dtCheckOutData">统计数据</param>
        /// <returns></returns>
        /// 开始时间结束时间在数据库匹配
        long m_lngGetCheckedOutDataByCondition(IPrincipal p_objPrincipal, int m_intStatDateType, string m_strCheckManID, string m_strBeginTime, string m_strEndTime,
          string strRptId, string p_strHjalririaID, out DataTable m_dtCheckOutData);

        /// <summary>
        /// 历史数据统计
        /// </summary>
        long m_lngGetHistor(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId, out DataTable dt);

        /// <summary>
        /// 根据查询需要的工号、时间获得该时间内的  付款方式得到相应数据 (付款方式)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strDate"></param>
        /// <param name="strempno"></param>
        /// <param name="dtPayType"></param>
        /// <param name="p_dtCheckOut"></param>
        /// <param name="p_dtRecipesumde"></param>
        /// <param name="p_dtRecipeinv"></param>
        /// <returns></returns>
        long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strDate, string BALANCEEMP,
             out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv);

        /// <summary>
        /// This overload differs from the one above by its string[] of dates and int RptType. It
        /// returns no dtPayType. It also takes a second campus string, p_strHjalririaNo, after the
        /// out tables, so a caller must fill both p_strHjalririaId and p_strHjalririaNo.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string RptID, int RptType, string[] strDateArr, string BALANCEEMP,
            out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv, string p_strHjalririaNo);

        /// <summary>
        /// 联合查询表得到需要的结帐数据
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="dt">结果集</param>
        /// <param name="strCheckDate">结帐时间</param>
        /// <param name="strCheckManID">结帐</param>
        /// <param name="dtCheckOut">结帐</param>
        /// <param name="dtCheckOutDe"></param>
        /// <returns></returns>
        long m_lngGetAllRecipeinvInfo(IPrincipal p_objPrincipal, string strCheckDate, string strCheckManID, string p_strHjalririaID, out DataTable dtbAllRecipeinv);
        /// <summary>
        /// 历史结帐查询  传入时间段记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strDate"></param>
        /// <param name="strRptId"></param>
        /// <param name="dtCheckOut"></param>
        /// <returns></returns>
        long GetCheckOutHistory(IPrincipal p_objPrincipal, string strDate, string BALANCEEMP, string strRptId, string p_strHjalririaID, out DataTable dtCheckOut);

        /// <summary>
        /// 联合查询表得到需要的结帐数据
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="dt">结果集</param>
        /// <param name="strCheckDate">结帐时间</param>
        /// <param name="strCheckManID">结帐</param>
        /// <param name="dtCheckOut">结帐</param>
        /// <param name="dtCheckOutDe"></param>
        /// <returns></returns>
        long m_lngGetOneDayData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID, out DataTable dtCheckOut);


        /// <summary>
        /// This overload of m_lngGetCheckMan puts the out table before the campus and adds
        /// strINTERNALFLAG. The compiler tells it apart from the three-argument form only by
        /// argument count.
        /// </summary>
        long m_lngGetCheckMan(IPrincipal p_objPrincipal, out DataTable dtEmpAll, string p_strHjalririaID, string strINTERNALFLAG);
        #endregion

        #region 门诊辅助统计
        /// <summary>
        /// 汇总统计表
        /// </summary>
        /// <param name="dtPayType">付费方式</param>
        /// <param name="dtCheckOut">结帐</param>
        /// <param name="dtEmp">统计人</param>
        /// <param name="startDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="strCheckManName">查询人</param>
        /// <returns></returns>
        long m_lngGetPayTypeAndCheckOutBetWeenDay(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strHjalririaID,
            out DataTable dtPayType, out DataTable dtCheckOut, out DataTable dtRecipesumde, out DataTable dtPayment, out DataTable dtEmp, string strINTERNALFLAG, string strCheckManName);


        /// <summary>
        /// 汇总付费统计表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strBeginDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtPayType"></param>
        /// <param name="p_dtRecipesumde"></param>
        /// <param name="p_dtPayment"></param>
        /// <param name="dtCheckOut"></param>
        /// <param name="dtEmp"></param>
        /// <returns></returns>
        long m_lngGetPayTypeAndCheckOutBetOfDept(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,
            out DataTable dtPayType, out DataTable p_dtRecipesumde, out DataTable p_dtPayment, out DataTable dtCheckOut, out DataTable dtEmp, string strINTERNALFLAG, string strDeptID, string p_strHjalririaID);

        /// <summary>
        /// This name differs from m_lngGetPayTypeAndCheckOutBetWeenDay only by Date versus Day, and
        /// the two have different shapes. This one has no recipe-summary or payment tables and
        /// takes the campus last. A wrong pick fails to compile rather than returning the wrong
        /// tables.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutBetWeenDate(IPrincipal p_objPrincipal, string startDate, string EndDate, out DataTable dtPayType,
            out DataTable dtCheckOut, out DataTable dtEmp, string strINTERNALFLAG, string strCheckManName, string p_strHjalririaID);
        /// <summary>
        /// 综合统计表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="startDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dtPayType"></param>
        /// <param name="dtCheckOut"></param>
        /// <param name="dtCheckOutDe"></param>
        /// <param name="dtEmp"></param>
        /// <param name="isOne"></param>
        /// <param name="isfull"></param>
        /// <returns></returns>
        long m_lngGetIatrical(IPrincipal p_objPrincipal, string startDate, string EndDate, out DataTable dtPayType, out DataTable dtCheckOut,
            out DataTable dtCheckOutDe, out DataTable dtEmp, string isOne, string isfull, string p_strHjalririaID);

        /// <summary>
        /// 得到所有结账收费员
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngReturnAllBALANCEEMP(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 公费记账统计表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetPublicMoney(IPrincipal p_objPrincipal, string startDate, string endDate, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// 获得待上交财务金额
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetGopRla(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt);
        #endregion

        #region 352计数
        /// <summary>
        /// 一次获取 五个统计表的数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="CheckDate"></param>
        /// <param name="checkMan"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt1"></param>
        /// <param name="dtDe1"></param>
        /// <param name="dt2"></param>
        /// <param name="dtDe2"></param>
        /// <param name="dt3"></param>
        /// <param name="dtDe3"></param>
        /// <param name="dt4"></param>
        /// <param name="dtDe4"></param>
        /// <param name="dtType"></param>
        /// <returns></returns>
        long m_lngGetDataAllOfStat(IPrincipal p_objPrincipal, string CheckDate, string checkMan, string p_strHjalririaID,
            out DataTable dt1, out DataTable dtDe1, out DataTable dt2, out DataTable dtDe2,
            out DataTable dt3, out DataTable dtDe3, out DataTable dt4, out DataTable dtDe4,
            out DataTable dtType);

        #endregion

        #region 是否有数据在使用
        /// <summary>
        /// 是否有数据在使用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="feild"></param>
        /// <param name="valueid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetIsUsing(IPrincipal p_objPrincipal, string feild, string valueid, string p_strHjalririaID);

        /// <summary>
        ///1：有在使用 0：没有在使用
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="feild"></param>
        /// <param name="valueid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetIsUsingChargeType(IPrincipal p_objPrincipal, string feild, string valueid, string p_strHjalririaID);


        #endregion

        #region 退费历史及挂号报表

        /// <summary>
        /// 门诊退费历史数据查询
        /// </summary>
        long m_lngQulHistory(IPrincipal p_objPrincipal, string checkoutEmpNo, string fromDate, string toDate, string p_strHjalririaID, out clscheckoutreg_VO[] objResult);
        /// <summary>
        /// 门诊退费历史数据明细查询
        /// </summary>
        long m_lngQulHistoryDetial(IPrincipal p_objPrincipal, string checkoutEmpNo, string findDate, string p_strHjalririaID, out DataTable p_datCheckoutDetial);

        /// <summary>
        /// 分科室挂号报表
        /// </summary>
        long m_lngFindByDateReport(string strHjalririaId, IPrincipal p_objPrincipal, int flag, string firstdate, string lastdate, string p_strHjalririaID, out System.Data.DataTable p_tabReport);

        /// <summary>
        /// 分科室挂号报表---分日统计
        /// </summary>
        /// <param name="strHjalririaId"></param>
        /// <param name="p_objPrincipal"></param>
        /// <param name="firstdate"></param>
        /// <param name="lastdate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_tabReport"></param>
        /// <returns></returns>
        long m_lngFindByDateReport2(string strHjalririaId, IPrincipal p_objPrincipal, string firstdate, string lastdate, string p_strHjalririaID, out System.Data.DataTable p_tabReport);

        /// <summary>
        /// 查询分科的帐目
        /// </summary>
        long m_lngDepIncomerpt(string strHjalririaId, IPrincipal p_objPrincipal, string firstdate, string lastdate, string p_strHjalririaID, out System.Data.DataTable p_tabReport, out System.Data.DataTable depDt);

        /// <summary>
        /// 查询病历本身挂号费用
        /// </summary>
        long m_lngSelectAllRptorder(string p_strHjalririaID, out System.Data.DataTable p_tabReport);

        /// <summary>
        /// 查询分科的帐目图片
        /// </summary>
        long m_lngGetRegReportPicture(string strHjalririaId, IPrincipal p_objPrincipal, string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out System.Data.DataTable p_outDatatable);

        /// <summary>
        /// 查询分医生挂号帐目图片
        /// </summary>
        long m_lngGetRegReportDoctPicture(string strHjalririaId, IPrincipal p_objPrincipal, string p_dtpStartDate, string p_dtpEndDate, string p_strHjalririaID, out System.Data.DataTable p_outDatatable);
        /// <summary>
        /// 得到所有的数据（院区为空的）返回dt
        /// </summary>
        /// <param name="objPri">当前用户</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="dt">结果集</param>
        /// <returns></returns>
        long m_lngGetAllData(IPrincipal objPri, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// 通过病历本编号查找数据
        /// </summary>
        /// <param name="objPri">当前用户</param>
        /// <param name="strNO">病历本编号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="dtEmp">结果集</param>
        /// <returns></returns>
        long m_lngfindEmp(IPrincipal objPri, string strNO, string p_strHjalririaID, out System.Data.DataTable dtEmp);
        #endregion

        #region 获取病人数据
        /// <summary>
        /// 获取病人数据
        /// </summary>
        /// <param name="objPri">当前用户</param>
        /// <param name="strNO">病历本编号</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <param name="dtEmp">结果集</param>
        /// <returns></returns>
        long m_lngFindNoByPatientIdAndTypeId(IPrincipal p_objPrincipal, string p_strPATIENTID_CHR,
            string p_strPAYTYPEID_CHR, string p_strHjalririaID,
             out string p_strNo, out string p_strResultPAYTYPEID_CHR, out string p_strPAYTYPENAME_VCHR,
             out string p_strINTERNALFLAG_INT);
        /// <summary>
        /// 是否开立处方
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strRegisterID">挂号记录Id</param>
        /// <returns></returns>
        bool m_blnCheckIsRecipe(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID);
        #endregion
        #region
        /// <summary>
        /// 获取病人银行账户信息
        /// </summary>
        /// <param name="PatCardNo"></param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <returns></returns>
        long m_lngGetPatCardAndlncInfo(string PatCardNo, string p_strHjalririaID, out DataTable dtRecord);
        #endregion

        #region 公用方法--根据传入的病人卡号和挂号单号组合查询是否有挂号记录，同时返回某一挂号的挂号和收费单据的打印信息
        /// <summary>
        /// 返回当前需调整,返回当前调整次数和退号次数
        /// </summary>
        void m_mthGetTimesByRegitsterNO(string strRegisterNO,string strPatientCardNo, string p_strHjalririaID, ref int returntimes, ref int restoretimes);

        /// <summary>
        /// 查询医生当前是否有挂号。
        /// </summary>
        /// <param name="strEmpID">医生ID</param>
        /// <returns>-1:异常   0:没有挂号信息 1:有挂号信息,可以接诊 2:有挂号信息,不可以接诊，接诊数达到最大值</returns>
        int m_intGetDoctorStatus(string strEmpID, string strPeriod, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// 根据结帐人和日期获得挂号信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strBeginDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        long m_lngGetRegNoBalance(string strHjalririaId, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID,
            out DataTable p_dtResult);

        /// <summary>
        /// 病历卡是否已被使用
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_blnIsUsed"></param>
        /// <returns></returns>
        long m_lngPateintCardIsUsed(string p_strPatientCard, string p_strHjalririaID, out bool p_blnIsUsed);
        /// <summary>
        /// 病历卡，陪护证，特殊，临时病历，是否有效
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_blnIsUsed"></param>
        /// <returns></returns>
        long m_lngPateintCardIsEffect(string p_strPatientCard, string p_strHjalririaID, out bool p_blnIsEffect);

        /// <summary>
        /// 根据身份证获取生日
        /// </summary>
        /// <param name="p_strPatientCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="strDate"></param>
        /// <returns></returns>
        long m_lngGetBirthdayByPatientCard(string p_strPatientCard, string p_strHjalririaID, out string strDate);

        /// <summary>
        /// 根据挂号Id获取预约时间段
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetRegDatePeriodByRegId(string p_strRegisterId, string p_strHjalririaID, out string p_strDatePeriod);
        /// <summary>
        /// 查询是否接入互联网医院（需预约）
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetReservePlatformNeed(string p_strRegisterId, string p_strHjalririaID, out string p_strReserveId);

        /// <summary>
        /// 获取院区列表
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> m_dictGetHjalririaList();
        #region 预约挂号


        /// <summary>
        /// The out table sits between the date range and the two filters, strCardID and strName.
        /// Callers that fill arguments by position must keep this order. All filters are strings,
        /// so swapping the card and the name compiles.
        /// </summary>
        long m_lngGetCarData(IPrincipal p_objPrincipal, string startDate, string endDate, out DataTable dt,
            string strCardID, string strName, string p_strHjalririaID);

        /// <summary>
        /// 验证身份证是否重复
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="CarID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngCheckCarID(IPrincipal p_objPrincipal, string CarID, string p_strHjalririaID);

        /// <summary>
        /// 是否存在预约
        /// </summary>
        /// <returns></returns>
        bool m_blnIsExistsReserve(DateTime p_dtDate, string p_strPatientCard, string p_strHjalririaID);
        /// <summary>
        /// 是否存在预约
        /// </summary>
        /// <returns></returns>
        bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientCard, string p_strHjalririaID, out  string p_strIDCard);
        /// <summary>
        /// 存在预约，不需要IDCard
        /// </summary>
        /// <param name="p_dtDate"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strIDCard"></param>
        /// <returns></returns>
        bool m_blnIsExistsNewReserve(DateTime p_dtDate, string p_strPatientName, string p_strDoctorID, string p_strHjalririaID, out string p_strIDCard);
        /// <summary>
        /// 根据id获取该预约状态
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="strIDCard"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="strTempStatus"></param>
        /// <param name="strTempPayType"></param>
        long m_lngGetNewReserveStatus(DateTime dateTime, string strIDCard, string strDoctorID, string p_strHjalririaID, out string strTempStatus, out string m_strMoney1, out string m_strMoney2);

        /// <summary>
        /// Only the campus goes in, and the number comes back through the out parameter. Nothing in
        /// the call ties the number to a patient or an operator, so the caller has to link it to a
        /// registration itself.
        /// </summary>
        long m_lngCreateRegCertNo(string p_strHjalririaID, out string p_strRegCertNo);
        #endregion

        #region 挂号计划任务生成脚本

        /// <summary>
        /// 获取当前挂号用计划信息
        /// </summary>
        /// <param name="strRegisterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="m_strextendid"></param>
        /// <param name="m_strFee"></param>
        /// <returns></returns>
        long m_lngGetNewPlanInfo(string strRegisterID, string p_strHjalririaID, out string m_strextendid, out string m_strFee);

        /// <summary>
        /// This has the same signature as m_lngGetNewPlanInfo above, and the two are told apart
        /// only by the name suffix. The fee comes back as a string, not a decimal, so any
        /// arithmetic needs the caller to parse it.
        /// </summary>
        long m_lngGetNewPlanInfo_Not3y(string strRegisterID, string p_strHjalririaID, out string m_strextendid, out string m_strFee);

        /// <summary>
        /// This is one of two overloads. This form looks up by patient, period, department and
        /// doctor, and returns an extend id, a status and two money strings. The compiler picks
        /// between the overloads by argument count: five inputs here, two in the other form.
        /// </summary>
        long m_lngGetNewAppointmentInfo(string p_strPatientID, string p_stPeriod, string p_strDeptID, string p_strDoctID, string p_strHjalririaID, out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2);

        /// <summary>
        /// This overload starts from an existing reserve extend id rather than patient details.
        /// Compared with the other form it also returns m_strCompanyCode. As in the other form,
        /// both money values are strings.
        /// </summary>
        long m_lngGetNewAppointmentInfo(string p_strReserveExtendId, string p_strHjalririaID, out string m_strextendid, out string m_strStatus, out string m_strMoney1, out string m_strMoney2, out string m_strCompanyCode);




        #endregion

        #region  Webdisk和微信需要接口

        /// <summary>
        /// The payment type comes back as an id string through the out parameter. Callers need the
        /// returned long to tell a failed lookup apart from an empty id.
        /// </summary>
        long m_lngGetRegisterPayTypeId(string p_strRegisterId, string p_strHjalririaID, out string p_strPayTypeId);
        #endregion

        #region 门诊新增临时票据号判断
        /// <summary>
        /// This takes no campus argument. Apart from m_dictGetHjalririaList, it is the only call in
        /// this interface without one, so the number it returns is not scoped to a campus by
        /// anything in the signature.
        /// </summary>
        long m_lngGetTempInvoiceNO(out string p_strTmpInvoNo);
        #endregion

        /// <summary>
        /// 根据Webdisk传入手机号获取CardID
        /// </summary>
        long m_lngGetCardIDByPhone(string p_strPhoneID, string p_strHjalririaID, out string p_strCardID);
    }
}
