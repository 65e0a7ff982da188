/*
 * Declares six interfaces, each tagged with a ComImport attribute that names an assembly file and
 * a fully qualified class: five name Opd.Register.Rpt.Svc.dll and one names Base.BaseInfo.Svc.dll.
 * Every member is a signature with no body. Apart from m_dtmDateTimeNow, each member returns a
 * long and hands any data back through out parameters, mostly DataTables, sometimes value-object
 * arrays, strings, an int or a double. Most members take one or two hjalriria-id strings whose
 * positions shift from member to member, so arguments have to be matched to each signature rather
 * than copied between calls.
 */
using System;
using System.Security.Principal;
using System.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// The attribute's two arguments are plain strings, so a misspelt file or class name is not
    /// caught at compile time.
    /// </summary>
    [ComImport("Opd.Register.Rpt.Svc.dll", "jalmeDor.Opd.Register.Rpt.Svc.clsSvc_RegisterReport_Query")]
    public interface Inf_clsSvc_RegisterReport_Query
    {
        /// <summary>
        /// The two m_lngGetRegisterInvoInfo overloads differ in arity: this one takes a begin/end
        /// date range and a trailing bool, and the next takes a single BalDate; both fill out dt.
        /// </summary>
        long m_lngGetRegisterInvoInfo(
            string EmpID, string p_strBeginDate, string p_strEndDate, int Flag, string strHjalririaId, out  DataTable dt, bool p_blnIsNotContainsRegCert);
        long m_lngGetRegisterInvoInfo(string EmpID, string BalDate, int Flag, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Overloaded on the first parameter only (IPrincipal here, String in the later
        /// m_lngGetRegReportDoctPicture); a literal null first argument converts to both types, so
        /// the call is ambiguous and needs a cast.
        /// </summary>
        long m_lngGetRegReportDoctPicture(IPrincipal p_objPrincipal, String p_dtpStartDate, String p_dtpEndDate, String p_strHjalririaID, out DataTable p_outDatatable);
        long m_lngGetRegReportPicture(IPrincipal p_objPrincipal, String p_dtpStartDate, String p_dtpEndDate, String p_strHjalririaID, out DataTable p_outDatatable);
        /// <summary>
        /// Same pattern as above: this overload and the later one differ only in their first
        /// parameter, IPrincipal against String, so a null first argument needs a cast.
        /// </summary>
        long m_lngDepIncomerpt(IPrincipal p_objPrincipal, 
            String firstdate, String lastdate, String p_strHjalririaID ,out DataTable p_tabReport ,out DataTable depDt);
        /// <summary>
        /// Has the same signature as m_lngGetAllRptorder further down: only the hjalriria id in,
        /// one table out.
        /// </summary>
        long m_lngSelectAllRptorder(string p_strHjalririaID, out DataTable p_tabReport);
        long m_lngFindByDateReport(IPrincipal p_objPrincipal, String firstdate, String lastdate, String p_strHjalririaID, out DataTable p_tabReport);
        /// <summary>
        /// One of two members in this interface that return a value-object array rather than a
        /// DataTable; the other is m_lngGetRegType.
        /// </summary>
        long m_lngQulHistory(
            IPrincipal p_objPrincipal, string checkoutEmpNo, string fromDate, string toDate, String p_strHjalririaID, out clscheckoutreg_VO[] objResult);
        /// <summary>
        /// Has no out parameter, so the long return is its only result.
        /// </summary>
        long m_lngCheckEnd(IPrincipal p_objPrincipal, string strID, string strDate, string p_strHjalririaID);
        long m_lngGetCurRegisterByID(IPrincipal objPri, string strRegisterID, string p_strHjalririaID, out DataTable dtbSource);

        /// <summary>
        /// Two hjalriria-id strings appear here, second and sixth, their names differing only in
        /// case; all the leading strings are positional, so swapping any two still compiles.
        /// </summary>
        long m_lngEndReport_Rep2(
            IPrincipal p_objPrincipal, string strHjalririaId, out DataTable dtTolSource, string date, string strempno, string p_strHjalririaID, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert, out DataTable p_dtbPayType);

        /// <summary>
        /// The hjalriria-id strings sit in different places than in m_lngEndReport_Rep2 (second and
        /// ninth here), so the order from that call cannot be copied.
        /// </summary>
        long m_lngHistoryReport_Rep2(
            IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate,
            string strempno, out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert, string p_strHjalririaID, out DataTable p_dtbPayType);

        long m_lngGetHistorRegister(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId
            , out DataTable dt);
        long m_lngGetAllRptorder(string p_strHjalririaID, out DataTable p_tabReport);
        long m_lngGetRegNoBalance(string strHjalririaId, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngGetRegReportDoctPicture(String strHjalririaId, String p_dtpStartDate, String p_dtpEndDate, String p_strHjalririaID, out DataTable p_outDatatable);
        long m_lngDepIncomerpt(
            String strHjalririaId, String firstdate, String lastdate, String p_strHjalririaID, out DataTable p_tabReport, out DataTable depDt);

        /// <summary>
        /// The out table sits fourth, ahead of the pay-type int and eight more strings. The four
        /// fee-id strings (GHFID, ZLFID, GBFID, QTID) follow the same order as in
        /// m_lngRegisterStat. No parameter here has a default value, so both trailing bools must
        /// always be passed.
        /// </summary>
        long m_lngFindByDateReport2(
            String strHjalririaId, String firstdate, String lastdate, out DataTable p_tabReport, int p_intPayType, string p_strHjalririaID,
            string p_strGHFID, string p_strZLFID, string p_strGBFID, string p_strQTID, string p_strEmpId, string p_strDeptId,
            string p_strRegisterType, bool p_blnIsStatBALANCE, bool p_blnStopSchNoticeHisNotice);
        /// <summary>
        /// Keeps the first six parameters of m_lngFindByDateReport2 in the same order and drops the
        /// fee ids, filters and bools.
        /// </summary>
        long m_lngFindByDateReport2_Obdatix(String strHjalririaId, String firstdate, String lastdate, out DataTable p_tabReport, int p_intPayType, string p_strHjalririaID);
        /// <summary>
        /// Overloads m_lngFindByDateReport by adding a leading id string and an int flag before the
        /// dates, which pushes the hjalriria id from fourth to fifth place.
        /// </summary>
        long m_lngFindByDateReport(String strHjalririaId, int flag, String firstdate, String lastdate, String p_strHjalririaID, out DataTable p_tabReport);
        /// <summary>
        /// 登记业务统计
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="p_strDateBegin"></param>
        /// <param name="p_strDateEnd"></param>
        /// <param name="p_strRegEmpid"></param>
        /// <param name="p_strDeptid"></param>
        /// <param name="p_strRegtypeid"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtbResult"></param> 
        /// <param name="p_blnIsStatBALANCE">是否仅统计结账</param>
        /// <param name="p_intPayType"></param>
        /// <param name="m_blnStopSchNoticeHisNotice"></param>
        /// <returns></returns>
        long m_lngRegisterStat(string p_strHjalririaId, int p_intFlag, string p_strDateBegin, string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid, string p_strHjalririaID,
            out DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType,
            string p_strGHFID, string p_strZLFID, string p_strGBFID, string p_strQTID, bool m_blnStopSchNoticeHisNotice);
        /// <summary>
        /// m_lngRegisterStat_Obdatix and m_lngRegisterStat_Sollavio share one signature: the first
        /// seven parameters of m_lngRegisterStat, then the out table, the balance flag and the pay
        /// type, with no second hjalriria id and no fee ids.
        /// </summary>
        long m_lngRegisterStat_Obdatix(string p_strHjalririaId,
            int p_intFlag, string p_strDateBegin, string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid, out System.Data.DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType);
        long m_lngRegisterStat_Sollavio(string p_strHjalririaId,
            int p_intFlag, string p_strDateBegin, string p_strDateEnd, string p_strRegEmpid, string p_strDeptid, string p_strRegtypeid, out System.Data.DataTable dtbResult, bool p_blnIsStatBALANCE, int p_intPayType);
        long m_lngGetRegType(string p_strHjalririaID, out clsRegisterType_VO[] objResult);
        /// <summary>
        /// The int p_intDiffDate sits between the out table and the trailing hjalriria id.
        /// </summary>
        long m_lngGetCheckMan(IPrincipal p_objPrincipal, String strHjalririaId, out DataTable dtCheckMan, int p_intDiffDate , string p_strHjalririaID);
        long m_lngGetDayCheckCollect(String strStart, string strEnd, String p_strHjalririaID, out DataTable dtResult);
        long m_lngGetWorkloadCount(String strStart, string strEnd, String p_strHjalririaID, out DataTable dtResult);
        long m_lngGetRegisterWork(String strHjalririaId, String strStart, String strEnd, String p_strEmpNo, String p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// Takes exactly the same parameter list as m_lngGetRegisterWork above.
        /// </summary>
        long m_lngGetRegisterWork_Gxgy(String strHjalririaId, String strStart, String strEnd, String p_strEmpNo, String p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// Opens with an int flag; like the two members above it, it takes no leading
        /// strHjalririaId, only the trailing hjalriria id.
        /// </summary>
        long m_lngGetResgisterWorkLoad(int m_intFlag, string strStart, string strEnd
            , String p_strHjalririaID, out DataTable dtResult);
        long m_lngGetRegisterDepWork(String strHjalririaId, String strStart, String strEnd, String p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// strDocType, strDep and strDoc are positional strings between the date range and the
        /// hjalriria id, so swapping them would still compile.
        /// </summary>
        long m_lngGetRegisterDocWork(String strHjalririaId, String strStart, String strEnd, String strDocType, String strDep, String strDoc, String p_strHjalririaID, out DataTable dtResult);
        long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable m_dtDept);
        /// <summary>
        /// The out table comes first here, before DepId and DocType.
        /// </summary>
        long m_lngGetDocInfo(out DataTable m_dtDept, string DepId, string DocType, string p_strHjalririaID);
        long m_lngGetDrugInCount(String strHjalririaId, String strStart, String strEnd, String p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// The overload below adds a list of employee ids ahead of the end date; this one takes
        /// only the date and hjalriria id.
        /// </summary>
        long m_lngGetChargeNoBalanceEmpList(string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbNoBalanceList);
        long m_lngGetChargeNoBalanceEmpList(System.Collections.Generic.List<string> p_lstEmpIds,string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbNoBalanceList);
        /// <summary>
        /// Matches the first eight parameters of m_lngEndReport_Rep2 and stops at the bool, with no
        /// pay-type table.
        /// </summary>
        long m_lngEndReport_GxgyNew(IPrincipal p_objPrincipal, string strHjalririaId, out DataTable dtTolSource, string date, string strempno, string p_strHjalririaID,
    out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert);

        /// <summary>
        /// Drops the leading strHjalririaId that m_lngEndReport_GxgyNew takes, so the out table
        /// moves to second place and only p_strHjalririaID remains.
        /// </summary>
        long m_lngHistoryReport_GxgyNew(IPrincipal p_objPrincipal, out DataTable dtTolSource,
           string p_strBeginDate, string p_strEndDate, string strempno, string p_strHjalririaID,
           out DataTable dtRestoreDetail, bool p_blnIsNotContainsRegCert);
        /// <summary>
        /// The int report type comes first, before the date range.
        /// </summary>
        long m_lngRptRegisterFeeStat_Obdatix(int p_intRptType, string p_strDateBegin, string p_strDateEnd, string p_strHjalririaID, out DataTable dtbResult);
        /// <summary>
        /// Unlike most members here, the hjalriria id comes last, after the out table.
        /// </summary>
        long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, int intFlag, out DataTable p_dtbResult, String p_strHjalririaId);
    }
    /// <summary>
    /// Names the clsSvc_RegisterReport_Update class in the same assembly as the query interface.
    /// </summary>
    [ComImport("Opd.Register.Rpt.Svc.dll", "jalmeDor.Opd.Register.Rpt.Svc.clsSvc_RegisterReport_Update")]
    public interface Inf_clsSvc_RegisterReport_Update
    {
        /// <summary>
        /// Takes an array of ids together with the hjalriria id.
        /// </summary>
        long m_lngInsertAllRptorder(String[] p_IdArr, string p_strHjalririaID);
        /// <summary>
        /// There are three m_lngCheckOut overloads. This one takes only the operator and the
        /// hjalriria id. The next adds a record time and a second id string. The third drops the
        /// trailing p_strHjalririaID and adds a leading bool. Each returns CheckDate through an out
        /// string.
        /// </summary>
        long m_lngCheckOut(String OperID, string p_strHjalririaID, out string CheckDate);
        long m_lngCheckOut(String OperID, string p_strRecTime, String strHjalririaId, string p_strHjalririaID, out string CheckDate);
        long m_lngCheckOut(bool p_blnRecDateIdDbSysDate, String OperID, string p_strRecTime, String strHjalririaId, out string CheckDate);
        /// <summary>
        /// m_lngCheckOut_obdatix and m_lngCheckOut_ZenderoNew have the shape of the third
        /// m_lngCheckOut overload without its leading bool.
        /// </summary>
        long m_lngCheckOut_obdatix(String OperID, string p_strRecTime, String strHjalririaId, out String CheckDate);
        long m_lngCheckOut_ZenderoNew(String OperID, string p_strRecTime, String strHjalririaId, out string CheckDate);
    }
    [ComImport("Opd.Register.Rpt.Svc.dll", "jalmeDor.Opd.Register.Rpt.Svc.clsRegister_SupportedSvc")]
    public interface Inf_clsRegister_SupportedSvc
    {
        /// <summary>
        /// Differs from the same-named members in the query interface: it adds a leading id string
        /// and a trailing int p_intDiffDate. Int32 and int are the same type.
        /// </summary>
        long m_lngGetRegisterInvoInfo(String p_strHjalririaId, string EmpID, string p_strBeginDate, string p_strEndDate, Int32 Flag, string p_strHjalririaID, out DataTable dt, int p_intDiffDate);
        /// <summary>
        /// The hjalriria-id strings are second and sixth here but fifth and sixth in
        /// m_lngHistoryReport below, so the two calls are not interchangeable.
        /// </summary>
        long m_lngEndReport(IPrincipal p_objPrincipal, string p_strHjalririaID ,out DataTable dtTolSource, String date, string strempno, String strHjalririaId, out DataTable dtRestoreDetail, int p_intDeffDay);
        long m_lngHistoryReport(IPrincipal p_objPrincipal, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate,
            string strempno, String strHjalririaId, string p_strHjalririaID ,out DataTable dtRestoreDetail);

        /// <summary>
        /// The Obdatix pair adds an out double p_dblYbAcct after the detail table. It also moves
        /// the ids again: here p_strHjalririaID follows p_intDeffDay, while
        /// m_lngHistoryReport_Obdatix takes it second.
        /// </summary>
        long m_lngEndReport_Obdatix(IPrincipal p_objPrincipal, out DataTable dtTolSource, String date, string strempno, String strHjalririaId
            , out DataTable dtRestoreDetail, int p_intDeffDay, string p_strHjalririaID, out double p_dblYbAcct);
        long m_lngHistoryReport_Obdatix(IPrincipal p_objPrincipal, String p_strHjalririaID, out DataTable dtTolSource, string p_strBeginDate, string p_strEndDate
            , string strempno, String strHjalririaId, out DataTable dtRestoreDetail, out double p_dblYbAcct);
        long m_lngGetReckoningChargeDeptByEmp_obdatix(string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// Takes DateTime bounds rather than date strings, then six positional strings before the
        /// hjalriria id; the amount p_strMoney is passed as a string too.
        /// </summary>
        long m_lngGetVipCardBankReport(System.DateTime p_dteStart, System.DateTime p_dteEnd, string p_strVipCardNo, string p_strPatientCardId
            , string p_strUnitId, string p_strMoneyType, string p_strMoney, string p_strPatientName, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetPayType(string p_strHjalririaID, out DataTable p_dtbResult);
    }
    /// <summary>
    /// Names a different assembly, Base.BaseInfo.Svc.dll, with a class outside the register-report
    /// namespace.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.Global.Info.clsGetCurrentTime")]
    public interface Inf_clsGetCurrentTime
    {
        /// <summary>
        /// The only member in the file that returns its value directly, with no long and no out
        /// parameter.
        /// </summary>
        System.DateTime m_dtmDateTimeNow();
    }
    [ComImport("Opd.Register.Rpt.Svc.dll", "jalmeDor.Opd.Register.Rpt.Svc.clsRptCardModifyReck_Svc")]
    public interface Inf_clsRptCardModifyReck_Svc
    {
        /// <summary>
        /// Takes the date range as strings, whereas m_lngGetModCardCollect below takes DateTime
        /// values.
        /// </summary>
        long m_lngGetModCardDayReckTime(String p_strHjalririaId, String EmpID, String BeginDate, String EndDate, out DataTable dt);
        /// <summary>
        /// The one member in this interface whose out value is an int rather than a table.
        /// </summary>
        long m_lngGetModCardReckCount(string p_strHjalririaId, string EmpID, out int p_intNum);
        /// <summary>
        /// 获取修改卡日结时间
        /// </summary>
        /// <param name="p_strHjalririaId">患者医疗机构id</param>
        /// <param name="EmpID">查询人</param>
        /// <param name="IsRec">是否日结(true:日结；false：未日结)</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="RecTimeArr">日结时间列表</param>
        /// <param name="dtModNum">结果集</param>
        long m_lngGetModCardDayReckoning(String p_strHjalririaId, String EmpID, bool IsRec, string p_strHjalririaID, System.Collections.Generic.List<string> RecTimeArr, out DataTable dtModNum);
        long m_lngGetModCardCollect(String p_strHjalririaId, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaID, out DataTable dtModNum);
        /// <summary>
        /// The two out strings are interleaved with inputs: the employee id comes back second and
        /// the name last, with the hjalriria id passed between them.
        /// </summary>
        long m_lngGetEmployee(string p_strEmpNo, out string p_strEmpId, string p_strHjalririaID, out string p_strEmpName);
    }
    [ComImport("Opd.Register.Rpt.Svc.dll", "jalmeDor.Opd.Register.Rpt.Svc.clsRptCardModifyReckUpdate_Svc")]
    public interface Inf_clsRptCardModifyReckUpdate_Svc
    {
        /// <summary>
        /// Has no out parameter, so the long return is the only thing reported back.
        /// </summary>
        long m_lngModCardDayReckoning(String p_strHjalririaId, String EmpID, String RecDate);
    }
}
