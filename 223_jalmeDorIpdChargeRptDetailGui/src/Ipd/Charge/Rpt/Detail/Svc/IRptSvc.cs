/*
 * Declares six service contracts for inpatient charge reports and statistics. Each contract is
 * tied by an attribute to a class name inside the same assembly file. Callers pass date ranges,
 * department, employee or item filters and a hjalriria ID string. Results come back through out or
 * ref parameters, mostly DataTables, lists or value-object arrays, and every member but one
 * returns a long status. Most members take an IPrincipal first. clsDeptGroupVO is the value type
 * passed into the group add, modify and batch members of Inf_clsStatCollectRequiredSvc, and it is
 * also the element type of the list that m_lngGetDeptGroup in Inf_clsStatCollectionsSvc returns.
 * The interfaces declare no state, so any order between calls has to be kept by the caller.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// The attribute gives the assembly file and the full class name as plain strings, so the
    /// compiler cannot tell whether they still match a real file or type after a rename. The
    /// interface groups report queries over income classes, departments, insurance settlement,
    /// doctor workload, prepayments, arrears, surgery consumables and payment methods. Nearly all
    /// of them hand their rows back in an out DataTable.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport")]
    public interface Inf_clsReport
    {
        /// <summary>
        /// Two tables come back, dtMain and dtDet, and C# makes the implementation assign both
        /// before a normal return, so callers need not set them first. RepType and StatType are
        /// bare ints whose allowed values are not given here. BeginDate and EndDate are strings, so
        /// the caller and the implementation have to agree on the date format.
        /// </summary>
        long m_lngRptIncomeClass(IPrincipal p_objPrincipal, string BeginDate, string EndDate,
            int RepType, int StatType, out DataTable dtMain,
            out DataTable dtDet, string p_strHjalririaID);
        /// <summary>
        /// Department IDs go in as an untyped ArrayList, and the compiler does not check what kind
        /// of elements it holds. Group IDs come back as a typed List&lt;string&gt;.
        /// p_strReduceItemArr is a plain string array, and an empty array and null are different
        /// inputs to whatever reads it. p_intFlag is an int with no values listed here.
        /// </summary>
        long m_lngGetDeptIDArr(IPrincipal p_objPrincipal, int p_intFlag, string p_startDate, string p_strEndDate, ArrayList p_arlDeptIDArr,
            string[] p_strReduceItemArr, out List<string> p_lstGroupIDArr, string p_strHjalririaID);
        /// <summary>
        /// 医保结算情况
        /// </summary>
        long m_lngRptYBEntry(IPrincipal p_objPrincipal, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 临床统计报表--磁盘
        /// </summary>
        /// <param name="p_intQueryType">0-帐户统计1-费用统计</param>
        ///<param name="p_strHjalririaID">医院ID</param>
        long m_lngGetInpatientChargeForCP(IPrincipal p_objPrincipal, DateTime p_dtmStartTime,
            DateTime p_dtmEndTime, String p_strInPatientID, int p_intQueryType,
            out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Both an enmHjalriria value and a hjalriria ID string are passed, and nothing in the
        /// signature ties them together. Callers have to supply the two so that they agree.
        /// </summary>
        long m_lngRptGetIntroduceCount(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd,
            out DataTable p_dtbIntroduceCount, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// p_strCondition is a free-form string, so its syntax and whether an empty value means "no
        /// filter" are left to the implementation. m_lngGetZyDept takes the same parameters plus an
        /// employee ID.
        /// </summary>
        long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strCondition, string p_strHjalririaID);
        /// <summary>
        /// This is the smallest lookup shape in the interface: principal in, one out table, and the
        /// hjalriria ID.
        /// </summary>
        long m_lngGetType(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// 磁盘
        /// </summary>
        /// <param name="p_strRptType">0-门诊医生工作量统计1-住院医生工作量统计</param>
        /// <param name="RptID">病区</param>
        /// <param name="DeptIDArr">科室序列</param>
        long m_lngGetDoctorWorkCP(IPrincipal p_objPrincipal, int p_strRptType, string p_strStartDate,
            string p_strEndDate, string RptID, ArrayList DeptIDArr, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 临床医生开票、费用统计(可区分住院、门诊)(磁盘)
        /// </summary>
        long m_lngRptInvoiceSumCP(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate,
            string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The type selector p_strRptType is declared as an int, as in m_lngGetDoctorWorkCP, so
        /// callers pass a number. Money limits arrive as the string array strTotalMoney rather than
        /// decimals, so each implementation parses them itself. str_Arr and strDiagnose are further
        /// free strings, and their lengths and formats are not fixed by the signature.
        /// </summary>
        long m_lngGetSBcostCP(IPrincipal p_objPrincipal, int p_strRptType, string p_strStartDate, string p_strEndDate,
             string RptID, ArrayList DeptIDArr, string[] str_Arr, string strDiagnose, string[] strTotalMoney,
              out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// decScale sits between the out table and the hjalriria ID instead of before the outputs.
        /// Callers passing by position must keep this order, and moving it changes every caller and
        /// implementation.
        /// </summary>
        long m_lngGetBankCardChargeForCP(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime,
            string p_strEmpID, int p_intQueryType, bool p_blnStatFlag, out DataTable p_dtbResult, decimal decScale, string p_strHjalririaID);
        /// <summary>
        /// 根据工号查找人员姓名和列表、ID、 EmpNO 根据工号查找人员,返回人员姓名与ID(磁盘)
        /// </summary>
        long m_lngGetEmployee(IPrincipal p_objPrincipal, string EmpNo, out string EmpID, out string EmpName, string p_strHjalririaID);
        /// <summary>
        /// 工本费统计(磁盘)
        /// </summary>
        long m_lngGetChargePayment(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate,
            string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult,string[] p_strPayTypeIdArr, string p_strHjalririaID);
        /// <summary>
        /// 预交金统计表(门诊预交金缴纳统计)(磁盘)
        /// </summary>
        long m_mthGetPrepayChargeCP(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate,
            string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 预交金统计表(门诊预交金退款统计)(磁盘)
        /// </summary>
        long m_mthGetPrepayChargeCPReturn(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate,
            string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 预交金统计表(门诊预交金冲红统计)(磁盘)
        /// </summary>
        long m_mthGetPrepayChargeCPColl(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate,
            string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, out DataTable dtChongda, string p_strHjalririaID);
        /// <summary>
        /// 手术收费小类明细处方统计
        /// </summary>
        /// <returns>True: 执行成功Fasle :失败</returns>
        long GetoperationitemcaseHy(IPrincipal p_objPrincipal, string str_parmval, string p_strBeginDate,
                    string p_strEndDate, string StrdeptID, int intIsSquareup, ArrayList p_arrDept, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike most members here, the name has no m_lng prefix. It takes only a string date
        /// range and returns a single table.
        /// </summary>
        long GetRptpPrepaystat(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// 欠费明细表
        /// </summary>
        long m_lngRptOwePatientDetailCP(IPrincipal p_objPrincipal, string p_strDeptId, string p_strBeginDate,
            string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// This mirrors m_lngGetDept above but also takes an employee ID before the hjalriria ID.
        /// </summary>
        long m_lngGetZyDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strCondition, string p_strEmpId, string p_strHjalririaID);
        /// <summary>
        /// strtypeid is passed as one string, so a caller who wants several patient types has to
        /// make separate calls unless the implementation accepts a list inside the string.
        /// </summary>
        long m_lngGetPatienttype(IPrincipal p_objPrincipal, string strtypeid, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The parameter list matches m_mthGetPrepayChargeCP, its Return variant and
        /// m_lngRptInvoiceSumCP exactly: intIsRijie, string dates, operator, out table, hjalriria
        /// ID. Calls can therefore switch between these members by name alone. The Coll variant
        /// differs by adding a second out table.
        /// </summary>
        long m_mthGetPrepayChargedCP(IPrincipal p_objPrincipal, int intIsRijie, string p_strStartDate, string p_strEndDate, string p_strOperemp, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// There is no filter argument, so whatever rows the implementation selects for the
        /// hjalriria come back in dt.
        /// </summary>
        long m_lngGetPatientPayType(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// The admission date range is a pair of strings, and p_blnIsOutHos chooses between
        /// discharged and in-hjalriria patients as a bool.
        /// </summary>
        long m_lngRptPatientAccountingQuery(IPrincipal p_objPrincipal, bool p_blnIsOutHos, string p_strInPatientId, string p_strInPatDate_Start, string p_strInPatDate_End, string p_strInPatDeptId, string p_strInPatPayTypeId, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 手术室耗材追溯工作量统计[统计医生提成统计]
        /// </summary>
        /// <param name="p_dteStart">开始日期</param>
        /// <param name="p_dteEnd">截至日期</param>
        /// <param name="p_strDeptId">操作科室</param>
        /// <param name="p_intRptType">操作类型</param>
        /// <param name="p_lstMedCalcType">医生提成类型</param>
        /// <param name="p_lstOperDeptId">执行科室</param>
        /// <param name="dtbResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetMedScale_Obdatix(IPrincipal p_objPrincipal, DateTime p_dteStart, DateTime p_dteEnd, string p_strDeptId,
            int p_intRptType, List<string> p_lstMedCalcType, List<string> p_lstOperDeptId, out DataTable dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 手术室耗材追溯工作量统计[手术',请输入手术流水号]
        /// </summary>
        /// <param name="p_strBeginTime">开始时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_strEndTime">截至时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        long m_lngGetOPSItemData_Obdatix(IPrincipal p_objPrincipal, string p_strBeginTime,
            string p_strEndTime, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 手术室耗材追溯工作量统计[手术间消耗收费明细]
        /// </summary>
        /// <param name="p_strBeginDate">开始时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_strEndDate">截至时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_lstDeptId">开单科室</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        long m_lngOperatingRoomCostDetail(string p_strBeginDate, string p_strEndDate, List<string> p_lstDeptId,
            out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 母婴安登工作量统计[产科手术]
        /// </summary>
        /// <param name="p_strBeginDate">开始时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_strEndDate">截至时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_strDeptId">开单科室</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <param name="p_strHjalririaID">医院Id</param>
        long m_lngMaternalChildbirth(string p_strBeginDate, string p_strEndDate, string p_strDeptId,
            out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Takes neither a principal nor a hjalriria ID, so the SQL text alone decides which rows
        /// come back; any limit to one hjalriria has to be written into that text.
        /// </summary>
        long m_lngGetDataBysql(string sql, out DataTable dtResult);

        /// <summary>
        /// 获取住院缴费方式
        /// </summary>
        /// <param name="p_intInHosStatus">在院状态，1在院， 2出院， 空值查询所有</param>
        long m_lngGetZyPay(IPrincipal p_objPrincipal, int RptType, string InPatientID, DateTime beginDate,
            DateTime endDate, out DataTable p_dtResult, string p_strHjalririaID, int p_intInHosStatus);
        /// <summary>
        /// 获取医院信息
        /// </summary>
        long m_lngGetHjalririaInfo(string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// This member takes no principal, and its hjalriria ID, m_strHjalririaid_chr, comes before
        /// the out table instead of last as elsewhere. The compiler does not check the element type
        /// of the ArrayList.
        /// </summary>
        long m_lngGetDeptIncome(int Type, string RptID, string RptStyle, string BeginDate, string EndDate, ArrayList DeptIDArr,
           string str_parmval, string p_strReduceFlag, bool p_blnChild, string m_strHjalririaid_chr, out DataTable resultTable);
        /// <summary>
        /// p_intInHosStatus comes after the hjalriria ID. Because it is an int, it can never be
        /// null, so every caller has to pass some number.
        /// </summary>
        long m_lngGetAccountPay(IPrincipal p_objPrincipal, string InPatientID, DateTime beginDate,
            DateTime endDate, out DataTable p_dtResult, string p_strHjalririaID, int p_intInHosStatus);
    }
    /// <summary>
    /// The attribute binds this contract to clsStatCollectRequiredSvc in the same assembly file.
    /// Most members here return only a long and no data: group and entry add, modify and delete,
    /// report saving, pay-flag updates and cashier check-out. A few lookups return arrays of value
    /// objects through out parameters.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectRequiredSvc")]
    public interface Inf_clsStatCollectRequiredSvc
    {
        /// <summary>
        /// Only the group ID string identifies what to remove. Nothing in the signature states how
        /// entries attached to that group are handled.
        /// </summary>
        long m_lngDelDeptGroupRecord(IPrincipal p_objPrincipal, string p_strGroupID, string p_strHjalririaID);
        /// <summary>
        /// The whole group arrives as one clsDeptGroupVO. The same type is used for single entries
        /// and entry batches below, so its fields carry both group-level and entry-level data.
        /// </summary>
        long m_lngAddDeptGroup(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
        /// <summary>
        /// The group ID is passed as a separate string beside the VO. The signature does not say
        /// which one selects the row if the VO also carries an ID.
        /// </summary>
        long m_lngModifyDeptGroup(IPrincipal p_objPrincipal, string p_strGroupID, jalmeDor.Ipd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
        /// <summary>
        /// A list of VOs is sent in one call. An empty list is a valid argument, and the signature
        /// gives no per-item result, only the single long.
        /// </summary>
        long m_lngAddDeptEntry(IPrincipal p_objPrincipal, List<jalmeDor.Ipd.ValueObject.clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID);
        /// <summary>
        /// This is the single-VO counterpart of m_lngAddDeptEntry and takes the same value type.
        /// </summary>
        long m_lngInsertSingelEntry(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
        /// <summary>
        /// Batch removal takes the same List&lt;clsDeptGroupVO&gt; type that m_lngAddDeptEntry
        /// accepts, so one list built by a caller can be passed to either member.
        /// </summary>
        long m_lngDeleteEntryBatch(IPrincipal p_objPrincipal, List<jalmeDor.Ipd.ValueObject.clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID);
        /// <summary>
        /// Only a string date range and the hjalriria ID go in, and nothing comes back to the
        /// caller but the long status.
        /// </summary>
        long m_lngSaveEcoIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strHjalririaID);
        /// <summary>
        /// strReportID and strSumGroupID are added to the date range. Like the other save members,
        /// it returns no table.
        /// </summary>
        long m_lngSaveGroupIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strReportID, string strSumGroupID, string p_strHjalririaID);
        /// <summary>
        /// This takes the same inputs as m_lngSaveGroupIncomeReport without the summary group ID.
        /// </summary>
        long m_lngSaveDocIncomeReport(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strReportID, string p_strHjalririaID);
        /// <summary>
        /// 保存收费员交款文件
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>True:执行成功False:失败</returns>
        long m_lngSaveHjalririaEmpConfirmRec(IPrincipal p_objPrincipal, jalmeDor.Ipd.ValueObject.clsOPConfirmHjalririaEmp_VO[] p_objConfrimVO, List<string> p_lstChargeNo, string p_strHjalririaID);

        /// <summary>
        /// 更改收款记录中的交款标
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngUpdateIsPayFlag(IPrincipal p_objPrincipal, List<string> lstSeqid, string p_strHjalririaID);

        /// <summary>
        /// 收费员交款
        /// </summary>
        /// <param name="p_strRecTime">交款时间</param>
        /// <param name="CheckDate">交款成功时间</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>True:执行成功False:失败</returns>
        long m_lngCheckOut(
            IPrincipal p_objPrincipal,
            string OperID,
            string p_strRecTime,
            out string CheckDate,
            string p_strHjalririaID
            );

        /// <summary>
        /// 根据日期取开单科室
        /// </summary>
        long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal, string strDate, string strPerio, out jalmeDor.Ipd.ValueObject.clsDepartmentVO[] objDep, string p_strHjalririaID);

        /// <summary>
        /// 取得挂号类型
        /// </summary>
        long m_lngGetRegType(IPrincipal p_objPrincipal,out jalmeDor.Ipd.ValueObject.clsRegisterType_VO[] objResult, string p_strHjalririaID);

        /// <summary>
        /// 获取有效的费用大类列表
        /// </summary>
        long m_lngFindChargeItemCatList(IPrincipal p_objPrincipal, out jalmeDor.Ipd.ValueObject.clsCharegeItemCat_VO[] objResult, string p_strHjalririaID);
        /// <summary>
        /// 修改现金结帐类别
        /// </summary>
        /// <param name="p_objPrincipal">安全管理者</param>
        /// <param name="p_strCuycate">现金结帐类别代码</param>
        /// <param name="p_strPrepayId">预交金ID</param>
        /// <returns>True执行成功False:失败</returns>
        long MondifyCuycate(IPrincipal p_objPrincipal, string p_strCuycate, string p_strPrepayId, string p_strHjalririaID);
    }
    /// <summary>
    /// These members are bound to clsStatCollectionsSvc. Most of them are queries that return
    /// tables or lists for one hjalriria ID.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc")]
    public interface Inf_clsStatCollectionsSvc
    {
        /// <summary>
        /// This overload adds strEmpid before the department array. Overload resolution picks it
        /// whenever two strings precede the array, or one string and the array. Both overloads hand
        /// the result back as a List&lt;clsDepartmentVO&gt;.
        /// </summary>
        long m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, String strEmpid, String[] arrDept, out List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstAllDept, string p_strHjalririaID);
        /// <summary>
        /// The overload without an employee ID filters only by arrDept. A call passing a string
        /// array right after the principal resolves here.
        /// </summary>
        long m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, String[] arrDept, out List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstAllDept, string p_strHjalririaID);
        /// <summary>
        /// The lookup key is the text prefix strText, and the result is a DataTable. The next
        /// overload differs by one extra string, so the argument count decides which one runs.
        /// </summary>
        long m_lngGetItemsByInitChar(IPrincipal p_objPrincipal, string strText, out   System.Data.DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// strNotIn comes between the search text and the out table. How the implementation parses
        /// it is not set by the signature.
        /// </summary>
        long m_lngGetItemsByInitChar(IPrincipal p_objPrincipal, string strText, string strNotIn, out System.Data.DataTable dtbResult, string p_strHjalririaID);

        /// <summary>
        /// This has the same shape as the item and pharma-type prefix lookups: principal, one
        /// search string, out table, hjalriria ID.
        /// </summary>
        long m_lngGetDiagItemByInitChar(IPrincipal p_objPrincipal, string p_strInitChar, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 病种统计(病种收费统计只统计住院病人的病种)(磁盘)
        /// </summary>
        long m_lngDiagItemStatRpt(IPrincipal p_objPrincipal, string p_strItemKey, List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> lstchoseDeptVo, int intDateType, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID);
        //[磁盘]
        long m_lngDiagItemStatRpt(IPrincipal p_objPrincipal, string p_strItemID, Int32 intDeptType, List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> lstchoseDeptVo, int intDateType, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// This is the pharma-type member of the prefix-lookup family, with the same parameter
        /// order as m_lngGetDiagItemByInitChar.
        /// </summary>
        long m_lngGetPharmaTypeByInitChar(IPrincipal p_objPrincipal, string p_strInitChar, out   System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// The range is given as DateTime values rather than strings, so no date-format agreement
        /// is needed. p_strMedCatID and p_strDiag narrow the rows.
        /// </summary>
        long m_lngGetDiagMedCatRpt(IPrincipal p_objPrincipal, string p_strMedCatID, string p_strDiag, DateTime p_dtBegin, DateTime p_dtEnd, out   System.Data.DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 根据时间段统计收发WEB服务
        /// </summary>
        /// <param name="p_objPrincipal">安全管理者</param>
        /// <param name="p_lstDeptid">执行科室</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">截止日期</param>
        /// <param name="p_intHjalririaMode">医院经营性质</param>
        /// <returns>0：执行成功 -1：执行失败</returns>
        long m_lngStatInOutReport(IPrincipal p_objPrincipal, string p_strItemID, List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstDeptid, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, int p_intHjalririaMode, string p_strHjalririaID);
        /// <summary>
        /// 根据时间段统计收发WEB服务
        /// </summary>
        /// <param name="p_objPrincipal">安全管理者</param>
        /// <param name="p_lstDeptid">执行科室</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">截止日期</param>
        /// <param name="p_strContainsDrug">药品流水号中是否包含药品，1：包含，0：不包含</param>
        /// <param name="p_intHjalririaMode">医院经营性质</param>
        /// <returns>0：执行成功 -1：执行失败</returns>
        long m_lngStatInOutReportAll(IPrincipal p_objPrincipal, string p_strItemID, List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstDeptid, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult, string p_strContainsDrug, int p_intHjalririaMode, string p_strHjalririaID);

        /// <summary>
        /// The string is passed by ref, so the caller must give s a value before the call, and the
        /// implementation may read it and replace it. No principal is taken.
        /// </summary>
        long m_lngGetHjalririaName(ref string s, string p_strHjalririaID);
        /// <summary>
        /// 读取统计组
        /// </summary>
        long m_lngGetDeptGroup(IPrincipal p_objPrincipal, out List<jalmeDor.Ipd.ValueObject.clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID);
        /// <summary>
        /// 读取统计组
        /// </summary>
        /// <param name="p_strType">门诊或急诊</param>
        /// <param name="p_lstDeptGroup">返回统计组记录对象集合</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngGetDeptGroup(IPrincipal p_objPrincipal, String p_strType, out List<jalmeDor.Ipd.ValueObject.clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID);
        /// <summary>
        /// 负责读取统计组对应的科室记录
        /// </summary>
        long m_lngGetDeptGroupEntry(IPrincipal p_objPrincipal, string p_strGroupID, out List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstDept, string p_strHjalririaID);
        /// <summary>
        /// Because of ref, the variable must be definitely assigned before the call, and null
        /// satisfies that. The implementation can either fill the list passed in or point the
        /// variable at a new list.
        /// </summary>
        long m_lngGetPageCount(IPrincipal p_objPrincipal, ref List<int> p_lstpageCount, string p_strHjalririaID);
        /// <summary>
        /// This is a plain department list with no filter argument, returned as a DataTable.
        /// </summary>
        long m_lngGetDeptList(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 获取所有员工
        /// </summary>
        long m_lngGetAllEmpInfo(IPrincipal p_objPrincipal, out DataTable p_dtbEmp, string p_strHjalririaID);
        /// <summary>
        /// 挂号统计
        /// </summary>
        /// <param name="p_intFlag">0-挂号统计(挂号科室)1-挂号统计(开单科室)</param>
        /// <param name="p_strDateBegin">起始日期</param>
        /// <param name="p_strDateEnd">结束日期(不足一天按一天算)</param>
        /// <param name="p_strRegEmpid">收费员</param>
        /// <param name="p_strDeptid">科室ID</param>
        /// <param name="p_strRegtypeid">挂号类型ID</param>
        /// <param name="dtbResult">返回统计结果</param>
        /// <returns>True：执行成功False:失败</returns>
        long m_lngRegisterStat(
                IPrincipal p_objPrincipal,
                Int32 p_intFlag,
                String p_strDateBegin,
                String p_strDateEnd,
                String p_strRegEmpid,
                string p_strDeptid,
                string p_strRegtypeid,
                out DataTable dtbResult,
                string p_strHjalririaID
                );
         /// <summary>
        /// 收费统计(按科室) 
        /// </summary>
        /// <param name="flag">统计类型(1-开单科室2-执行科室)</param>
        /// <param name="p_strDateBegin">起始日期</param>
        /// <param name="p_strDateEnd">结束日期</param>
        /// <param name="p_arrRecType">费用类型数组(至少传递一个)</param>
        /// <param name="dtResult">返回统计结果集</param>
        /// <returns>True：执行成功False:失败</returns>
        long m_lngGetDeptCharitemStat(
                IPrincipal p_objPrincipal,
                string flag,
                string p_strDateBegin,
                string p_strDateEnd,
                string[] p_arrRecType,
                List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstDeptid,
                out DataTable dtResult,
                string p_strHjalririaID);

        /// <summary>
        /// 治疗单统计(领药)(磁盘)
        /// </summary>
        /// <param name="style">统计方式1-详细列表(显示单ID)2-含确认信息3-数量合并</param>
        /// <param name="printedflag">0-未统计1-含打印后已统计(含打印后收费退药记录)2-含未统计(含打印前收费退药记录)</param>
        /// <param name="strDateBegin">起始日期</param>
        /// <param name="strDateEnd">结束日期</param>
        /// <param name="dt">返回数据集</param>
        long m_lngTreatMedListsReport(
            IPrincipal p_objPrincipal,
            int style,
            int printedflag,
            List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> lstDept,
            string strDateBegin,
            string strDateEnd,
            out DataTable dt,
            string p_strHjalririaID

            );
        /// <summary>
        /// FillCollListData 治疗单统计(手术药品处方)(磁盘)
        /// </summary>
        /// <param name="style">统计方式1-详细列表(显示单ID)2-数量合并</param>
        /// <param name="printedflag">单据打印状态0-未打印1-已打印2-未打印和已打印</param>
        /// <param name="strMedStoreID">药剂科ID</param>
        /// <param name="strDateBegin">起始日期</param>
        /// <param name="strDateEnd">结束日期</param>
        /// <param name="dt">返回数据集</param>
        long m_lngOpRecipePrintReport(
            IPrincipal p_objPrincipal,
            int style,
            int printedflag,
            string strMedStoreID,
            List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> lstDept,
            string strDateBegin,
            string strDateEnd,
            out DataTable dt,
            string p_strHjalririaID
            );
        /// <summary>
        /// The range comes back as one out string, not two dates, so the caller parses it. flag is
        /// an int with no listed values.
        /// </summary>
        long m_lngGetHistortyRange(IPrincipal p_objPrincipal, int flag, out string strRange, string p_strHjalririaID);
        /// <summary>
        /// A string date range goes in and a single table comes back, the common query shape in
        /// this interface.
        /// </summary>
        long m_lngFindEmployeeTreatFeeData(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// A card number goes in and the patient name comes back as an out string. C# guarantees
        /// the string is assigned on a normal return, but it may be null or empty.
        /// </summary>
        long m_lngFindPatientByNO(IPrincipal p_objPrincipal, string strCardNO, out string strPatientName, string p_strHjalririaID);
        /// <summary>
        /// One invoice number yields three out strings: card number, patient name and charge
        /// number. All three are assigned on a normal return.
        /// </summary>
        long m_lngFindChargeNobyInvoNo(IPrincipal p_objPrincipal, string strInvoiNo, out string strCardNo, out string strPatientName, out string strChargeNO, string p_strHjalririaID);
        /// <summary>
        /// This overload takes ten parameters. strEmployeeName and p_strEmpNO come after the out
        /// table, and p_lstChargeNO is ref, so the caller supplies the list and may get a different
        /// one back. The other overload has six parameters, so the argument count alone decides
        /// between them.
        /// </summary>
        long m_lngGetThisHjalririaMedFee(IPrincipal p_objPrincipal, string strDateBegin, string strDateEnd, string strReportID, string strPaytypeID, out DataTable dtbResult, string strEmployeeName, string p_strEmpNO, ref List<string> p_lstChargeNO, string p_strHjalririaID);
        /// <summary>
        /// 读取所本院药费统计
        /// </summary>
        long m_lngGetThisHjalririaMedFee(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strEmpNO, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// This has the simplest lookup shape, principal and out table only, for the
        /// charge-employee list.
        /// </summary>
        long m_lngGetChargeEmpList(IPrincipal p_objPrincipal, out DataTable p_dtbChargeEmp, string p_strHjalririaID);
        /// <summary>
        /// 取得医保统计支付类型列表【无医保统计方式时取得支付类型】
        /// </summary>
        /// <param name="p_strPatientTypeList">病人类型IDStr</param>
        /// <param name="dtbTypeList">返回医保统计支付类型列表</param>
        /// <returns>True：执行成功False:失败</returns>
        long m_lngGetGovPayTypelist(IPrincipal p_objPrincipal, string[] p_strPatientTypeList, out DataTable dtbTypeList, string p_strHjalririaID);
        /// <summary>
        /// 查询医保统计资料
        /// </summary>
        /// <param name="strDateBegin">统计开始日期</param>
        /// <param name="strDateEnd">统计截至日期</param>
        /// <param name="strChargeEmpid">收费员ID</param>
        /// <param name="dtbSource">返回数据集</param>
        /// <returns>True：执行成功False:失败</returns>
        long m_lngSelectGovStatData(IPrincipal p_objPrincipal, string strDateBegin, string strDateEnd, string[] strTypeid, string strChargeEmpid, out DataTable dtbSource, string p_strHjalririaID);
        /// <summary>
        /// 挂号收入统计
        /// </summary>
        /// <param name="p_strDateBegin">开始日期</param>
        /// <param name="p_strDateEnd">截止日期</param>
        /// <param name="p_strMoney">挂号金额</param>
        /// <param name="dtbResult">值对象</param>
        long m_lngFindWmStatByMoney(IPrincipal p_objPrincipal, string p_strDateBegin, string p_strDateEnd, string p_strMoney, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// 抗菌药统计(明细)(磁盘)
        /// </summary>
        /// <param name="p_strTypeID">药品类型编号</param>
        long m_lngFindBacStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strTypeID, Boolean p_blnDateType, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 抗菌药统计(明细)(磁盘)
        /// </summary>
        /// <param name="p_strTypeID">药品类型编号</param>
        /// <param name="p_strMedstoreID">药剂科ID</param>
        long m_lngFindBacStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strTypeID, string p_strMedstoreID, string p_strMedID, out DataTable dtResult,string p_strHjalririaID);
        /// <summary>
        /// Two free strings, p_strkey and p_strType, narrow the query, and the result is a single
        /// table.
        /// </summary>
        long m_lngGetBacterins(IPrincipal p_objPrincipal, string p_strkey, string p_strType, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// A full class name and an operation string go in, and a form name comes back as an out
        /// string.
        /// </summary>
        long m_lngFindModeName(IPrincipal p_objPrincipal, string p_strFullClassName, string p_strOpeWay, out string p_strFormName, string p_strHjalririaID);
        /// <summary>
        /// Three tables come back at once. m_lngGetInvoiceByDate returns the last two of them for
        /// the same date range.
        /// </summary>
        long m_lngFindInvoiceStatDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out   System.Data.DataTable dtResult, out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge, string p_strHjalririaID);
        /// <param name="dtbInvoice">返回发票数据</param>
        /// <param name="dtCharge">返回根据发票查询出的收费数据</param>
        long m_lngGetInvoiceByDate(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge, string p_strHjalririaID);
        /// <summary>
        /// The outputs are the same as m_lngFindInvoiceStatDetail, but the range is a pair of
        /// invoice-number strings instead of dates. How such strings compare is up to the
        /// implementation.
        /// </summary>
        long m_lngFindInvoiceStatDetailByInvoNo(IPrincipal p_objPrincipal, string strBeginInvoNo, string strEndInvoNo, out   System.Data.DataTable dtResult, out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge, string p_strHjalririaID);
        /// <summary>
        /// 根据发票号查询指定发票信息
        /// </summary>
        /// <param name="dtbInvoice">返回发票数据</param>
        /// <param name="dtCharge">返回根据发票查询出的收费数据</param>
        long m_lngGetInvoiceByInvNo(IPrincipal p_objPrincipal, string p_strBeginInvNo, string p_strEndInvNo, out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge, string p_strHjalririaID);
        /// <summary>
        /// intFlag comes after both out tables, so callers passing arguments by position must place
        /// it there. Two tables come back: the main result and p_dtbRePrint.
        /// </summary>
        long m_lngGetInvoData(
                IPrincipal p_objPrincipal,
                string p_strStartInvo,
                string p_strEndInvo,
                out DataTable p_dtbResult,
                out DataTable p_dtbRePrint,
                Int32 intFlag,
                string p_strHjalririaID
                );
        /// <summary>
        /// 绿色通道统计(明细)
        /// </summary>
        long m_lngFindGreenChannelDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strTypeID, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This has the common dated shape: string begin and end dates, one out table, and the
        /// hjalriria ID.
        /// </summary>
        long m_lngFindOutPatintSortDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 查询静配药百分比(磁盘)
        /// </summary>
        /// <param name="p_objPrincipal">登录人信息</param>
        /// <param name="p_strCatIDs">药品类型</param>
        /// <param name="p_dtBegin">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="p_dtbResult">返回数据集</param>
        long m_lngGetOPDrugPercentRpt(IPrincipal p_objPrincipal, string p_strCatIDs, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The parameters are the same as m_lngFindOutPatintSortDetail apart from the spelled-out
        /// System.Data.DataTable type, which is the same type.
        /// </summary>
        long m_lngFindOutpatientCountSort(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out   System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// intType and p_strTypeID both come before the date strings, which differs from most dated
        /// queries where the dates come first.
        /// </summary>
        long m_lngFindCommunityMBalanceDetail(IPrincipal p_objPrincipal, int intType, string p_strTypeID, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This takes a DateTime range. Its signature is identical to
        /// m_lngGetOutPatientRefundmentde, so only the method name chooses between them.
        /// </summary>
        long m_lngGetOutPatientRefundmentSort(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This has the same parameters as m_lngGetOutPatientRefundmentSort, with the dates passed
        /// as DateTime values.
        /// </summary>
        long m_lngGetOutPatientRefundmentde(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// strQueryMode and strQueryText are free strings between the dates and the output. Their
        /// valid combinations are not fixed by the signature.
        /// </summary>
        long m_lngFindOutPatintSingleDisStat(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string strQueryMode, string strQueryText, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This is a dated query with no filter beyond the string range.
        /// </summary>
        long m_lngFindOutPatintDisStatTop10(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This has the same shape as m_lngFindOutPatintDisStatTop10: string dates, out table,
        /// hjalriria ID.
        /// </summary>
        long m_lngFindOutpatientAntibiotic(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// The date parameters are named strStart and strEnd, and intflag comes before the output.
        /// The result table is dtMZBankCard.
        /// </summary>
        long m_lngMZBankCard(IPrincipal p_objPrincipal, string strStart, string strEnd, int intflag, out System.Data.DataTable dtMZBankCard, string p_strHjalririaID);
        /// <summary>
        /// 病区子护士组打印工作量统计(磁盘)
        /// </summary>
        /// <param name="p_strDeptID">临床科室ID</param>
        /// <param name="p_dtStart">开始时间</param>
        /// <param name="p_dtEnd">截至时间</param>
        /// <param name="dtbResult">返回数据集</param>
        long m_lngGetNursePrintRecord(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtStart, DateTime p_dtEnd, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The string range is named strStart and strEnd, and the call returns one table.
        /// </summary>
        long m_lngGetDayCheckCollect(IPrincipal p_objPrincipal, string strStart, string strEnd, out System.Data.DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// 上肢骨科特需手术医生(组别)完成手术情况统计(磁盘)
        /// </summary>
        /// <param name="p_strDateBegin">起始日期</param>
        /// <param name="p_strDateEnd">结束日期</param>
        /// <param name="p_lstDeptid">科室序列（可传空）</param>
        /// <param name="dtResult">返回统计结果集</param>
        /// <returns>True：成功False:失败</returns>
        long m_lngMZExpertEspecialWorkRpt(IPrincipal p_objPrincipal, string p_strDateBegin, string p_strDateEnd, List<jalmeDor.Ipd.ValueObject.clsDepartmentVO> p_lstDeptid, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike most members, this takes a DateTime range, followed by doctor and report-ID
        /// strings and an Int32 type. Its single output table is the second-to-last argument.
        /// </summary>
        long m_lngYouHuiRecipeStat(
            IPrincipal p_objPrincipal,
            DateTime dtmStart,
            DateTime dtmEnd,
            string strDoctor,
            string strRptID,
            Int32 intType,
            out DataTable dtResult,
            string p_strHjalririaID
            );
        /// <summary>
        /// 单项统计
        /// </summary>
        long m_lngSingleItemEntry(
        IPrincipal p_objPrincipal,
        string strStart,
        string strEnd,
        string strRptID,
        string strRptGroupID,
        Int32 intType,
        out DataTable dtResult,
        string p_strHjalririaID);

        /// <summary>
        /// This is the only member whose return value is not a long. It returns an untyped
        /// ArrayList directly and takes no principal. str and sign are plain strings, and the
        /// element type of the returned list is not declared.
        /// </summary>
        ArrayList m_ArrGettoken(string str, string sign, string p_strHjalririaID);

        /// <summary>
        /// Four string filters follow the date range: area, zyh, apply ID and one more. Whether an
        /// empty filter is ignored is up to the implementation.
        /// </summary>
        long m_lngItemReturnApplyPatient(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate,string p_strAreaId,string p_strZyh,
            string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);
        /// <summary>
        /// The key parameter is named p_strRegisterId. Two tables come back, p_dtbDetail and
        /// p_dtbConfirm, and both are assigned before a normal return.
        /// </summary>
        long m_lngGetItemReturnDetailByApplyId(IPrincipal p_objPrincipal, string p_strRegisterId,
            out DataTable p_dtbDetail, out DataTable p_dtbConfirm, string p_strHjalririaID);
    }

    /// <summary>
    /// 科室收入WEB服务
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsSvc_DeptIncomecs")]
    public interface Inf_clsSvc_DeptIncomecs
    {
        /// <summary>
        /// A single call fills four out tables: dtGroup, dtRecNums, dtMz and dtZy. Type is an int
        /// selector with no listed values.
        /// </summary>
        long m_lngRptAllDeptIncome(IPrincipal p_objPrincipal, string BeginDate, string EndDate, int Type, 
            out DataTable dtGroup, out DataTable dtRecNums, out DataTable dtMz, out DataTable dtZy, string p_strHjalririaID);
        /// <summary>
        /// The List&lt;string&gt; it returns has the same type as the p_lstNurseId argument of
        /// m_lngGetDeptByNurseId in Inf_clsYJDeptIncomeSvc, so the result can be passed there
        /// without conversion.
        /// </summary>
        long m_lngGetNurseIdHaveOneMoreDept(IPrincipal p_objPrincipal, out List<string> p_lstNurseIdHaveOneMoreDept, string p_strHjalririaID);
    }
    /// <summary>
    /// 预交金缴纳情况统计表(银行区域)/WebService结口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsSvc_RptIpChargePayInStat_Sollavio")]
    public interface Inf_clsSvc_RptIpChargePayInStat_Sollavio
    {
        /// <summary>
        /// 预交金缴纳情况统计表(银行区域)取数
        /// </summary>
        /// <param name="p_objPrincipal">安全对象</param>
        /// <param name="p_strRptId">病区</param>
        /// <param name="p_dtDate_begin">开始时间</param>
        /// <param name="p_dtDate_end">结束时间</param>
        /// <param name="p_dtbPayIn">结果集</param>
        long m_lngGetIpChargePayIn_Sollavio(IPrincipal p_objPrincipal, string p_strRptId, DateTime p_dtDate_begin, DateTime p_dtDate_end,
            string BALANCEEMP, out DataTable p_dtbPayIn, string p_strHjalririaID);
    }
    /// <summary>
    /// The attribute binds this contract to clsYJDeptIncomeSvc. Both m_lngSearchResultData
    /// overloads and both m_lngSearchResultDataForOrderic overloads take an enmHjalriria value as
    /// well as the hjalriria ID string. The overload with p_strInhosptalNo is chosen whenever a
    /// string sits between the department list and the start date.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsYJDeptIncomeSvc")]
    public interface Inf_clsYJDeptIncomeSvc
    {
        /// <summary>
        /// 取得科室信息
        /// </summary>
        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult,string p_strHjalririaID);
        /// <summary>
        /// 查询返回被选中的数据dataTable
        /// </summary>
        /// <param name="p_objPrincipal">Windows身份安全标示安全管理者</param>
        /// <param name="p_lstDeptID">科室ID</param>
        /// <param name="p_dtmStart">起始日期</param>
        /// <param name="p_dtmEnd">截至日期</param>
        /// <param name="p_dtbResult">返回结果集</param>
        long m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart,
    DateTime p_dtmEnd, out DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// 查询返回统计DataTable(住院处有部分费用没有住院号，不能用住院号，只能用病人id查询)
        /// </summary>
        /// <param name="p_objPrincipal">Windows身份安全标示安全管理者</param>
        /// <param name="p_lstDeptID">科室ID</param>
        /// <param name="p_dtmStart">起始日期</param>
        /// <param name="p_dtmEnd">截至日期</param>
        /// <param name="p_dtbResult">返回结果集</param>
        long m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID,
            string p_strInhosptalNo, DateTime p_dtmStart,
    DateTime p_dtmEnd, out DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// 查询返回被选中的数据dataTable
        /// </summary>
        /// <param name="p_objPrincipal">Windows身份安全标示安全管理者</param>
        /// <param name="p_lstDeptID">科室ID</param>
        /// <param name="p_dtmStart">起始日期</param>
        /// <param name="p_dtmEnd">截至日期</param>
        /// <param name="p_dtbResult">返回结果集</param>
        long m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart,
    DateTime p_dtmEnd, out DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// 查询返回统计DataTable
        /// </summary>
        /// <param name="p_objPrincipal">Windows身份安全标示安全管理者</param>
        /// <param name="p_lstDeptID">科室ID</param>
        /// <param name="p_dtmStart">起始日期</param>
        /// <param name="p_dtmEnd">截至日期</param>
        /// <param name="p_dtbResult">返回结果集</param>
        long m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID,
            string p_strInhosptalNo, DateTime p_dtmStart,
    DateTime p_dtmEnd, out DataTable p_dtbResult, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);

         /// <summary>
        /// 医技开单科室的收入
        /// </summary>
        long m_lngGetYjDeptFee_Obdatix(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 医技开单科室的收入
        /// </summary>
        long m_lngGetYjDeptFeeTotal_Obdatix(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// This has the same parameter list as m_lngGetDeptInfo, employee ID in and one table out,
        /// so only the member name tells the two apart at a call site.
        /// </summary>
        long m_lngGetEmpAllDeptInfo(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Nurse IDs go in as a List&lt;string&gt;, for example the list returned by
        /// m_lngGetNurseIdHaveOneMoreDept. An empty list is still a valid argument.
        /// </summary>
        long m_lngGetDeptByNurseId(IPrincipal p_objPrincipal, List<string> p_lstNurseId, out DataTable p_dtbResult, string p_strHjalririaID);


        /// <summary>
        /// 医技所属科室的收入
        /// </summary>
        long m_lngGetYjDeptFeeBelogTo_Obdatix(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strBelogToDeptId, out DataTable p_dtbResult, string p_strHjalririaID);

    }
}
