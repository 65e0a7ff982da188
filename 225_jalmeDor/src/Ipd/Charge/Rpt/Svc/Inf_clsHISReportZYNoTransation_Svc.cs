/*
 * Declares a broad set of inpatient report queries; the ComImport attribute pairs the interface
 * with an assembly file and a class name. Each method takes an IPrincipal first, returns Int64 and
 * hands its results back through out or ref parameters, mostly DataTables, so an implementation
 * must assign every out parameter before it returns normally. Many queries come as overloads that
 * differ only by one added filter argument, so leaving out that argument quietly selects the other
 * form. Some members fit together by signature: one fills string arrays that another takes as
 * input, in the same order.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace Ipd.Charge.Rpt.Svc
{
   
    /// <summary>
    /// The bound class name is clsHISReportZYNoTransation_Svc, not the file name. Every method here
    /// takes the hjalriria ID as its last argument.
    /// </summary>
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsHISReportZYNoTransation_Svc")]
    public interface Inf_clsHISReportZYNoTransation_Svc
    {
        /// <summary>
        /// DeptIDArr is an untyped ArrayList, so the compiler does not check what callers put in
        /// it, and this contract does not fix the element type.
        /// </summary>
        System.Int64 m_lngRptItemDetailStat(IPrincipal p_objPrincipal, string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dt,string p_strHjalririaID);
        /// <summary>
        /// Both the value object and the result table are passed by ref. The caller must initialise
        /// them before the call, and the implementation may read them and may replace either
        /// reference the caller holds.
        /// </summary>
        System.Int64 m_lngGetGroupInComeByDoctor(IPrincipal p_objPrincipal, ref com.obsania.jalmeDor.ValueObject.clsGroupInComeByDoctorOrArea_VO objvalue_Param, ref System.Data.DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Yields an array of clsBIHArea rather than a table, and strCode is the only filter
        /// besides the hjalriria ID.
        /// </summary>
        System.Int64 m_lngFindArea(IPrincipal p_objPrincipal, String strCode, out clsBIHArea[] arrArea,string p_strHjalririaID);
        /// <summary>
        /// Overloaded with the next member: this form has no int argument, while the other adds
        /// p_intType before the out table.
        /// </summary>
        System.Int64 m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, out DataTable dt,string p_strHjalririaID);
        System.Int64 m_lngGetPayTypeInfo(IPrincipal p_objPrincipal,int p_intType, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Flag comes after the out table, so positional callers must pass it in that slot.
        /// </summary>
        System.Int64 m_lngGetDeptArea(IPrincipal p_objPrincipal, out DataTable dt, int Flag, string p_strHjalririaID);
        System.Int64 m_lngGetBedinfo(IPrincipal p_objPrincipal, String AreaID, int status, out System.Data.DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Overloaded with m_lngGetPatientinfoByZyh further down. This form puts an int type after
        /// the out table, while the other takes only the key string, so dropping the int silently
        /// calls the other overload.
        /// </summary>
        System.Int64 m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string no, out DataTable dt, int type, string p_strHjalririaID);
        /// <summary>
        /// Takes two separate filter strings, a Status int, an IsIncludeMZ flag and a
        /// clsCommonQueryDate_VO, all before the out table. None has a default, so each must be
        /// supplied on every call.
        /// </summary>
        System.Int64 m_lngGetPatientinfo(IPrincipal p_objPrincipal, String SqlWhereZY, int Status, bool IsIncludeMZ, String SqlWhereMZ, clsCommonQueryDate_VO CommonQueryDate_VO, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Two overloads share this name: this one puts strEmpid ahead of arrDept, and the next
        /// takes only arrDept. Both fill a List of clsDepartmentVO through the out parameter.
        /// </summary>
        System.Int64 m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string strEmpid, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID);
        System.Int64 m_lngGetAllDeptByEmpid(IPrincipal p_objPrincipal, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept, string p_strHjalririaID);
        /// <summary>
        /// Returns its result as a DataTable rather than the typed list used by
        /// m_lngGetAllDeptByEmpid. It has the same parameter shape as m_lngGetDeptInfo.
        /// </summary>
        System.Int64 m_lngGetDepartmentList(IPrincipal p_objPrincipal, String p_strEmpID, out DataTable p_dtbDept, string p_strHjalririaID);
        System.Int64 m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, String Zyh, out System.Data.DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// The two m_lngFindChargeItem overloads differ by argument count: two strings (FindStr,
        /// PatType) select this one, and a single ItemID string selects the next.
        /// </summary>
        System.Int64 m_lngFindChargeItem(IPrincipal p_objPrincipal, string FindStr, string PatType, out System.Data.DataTable dt, string p_strHjalririaID);
        System.Int64 m_lngFindChargeItem(IPrincipal p_objPrincipal, string ItemID, out System.Data.DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// RegID and PayTypeID are both plain strings, so swapping them still compiles.
        /// </summary>
        System.Int64 m_lngGetPatientFeeDetByPayType(IPrincipal p_objPrincipal, string RegID, string PayTypeID, out System.Data.DataTable dt, string p_strHjalririaID);



        /// <summary>
        /// GetPatientBihStatistics and GetPatientLeftStatistics each have a second overload that
        /// inserts strPaytypeId between the end date and the out table. All four take DateTime
        /// bounds, unlike the string-date members.
        /// </summary>
        System.Int64 GetPatientBihStatistics(IPrincipal p_objPrincipal, DateTime dtStartime, DateTime dtEndTime, out DataTable dtbResult, string p_strHjalririaID);
        System.Int64 GetPatientLeftStatistics(IPrincipal p_objPrincipal, DateTime dtStartime, DateTime dtEndTime, out DataTable dtbResult, string p_strHjalririaID);
        System.Int64 GetPatientBihStatistics(IPrincipal p_objPrincipal, DateTime dtStartime, DateTime dtEndTime, string strPaytypeId, out DataTable dtbResult, string p_strHjalririaID);
        System.Int64 GetPatientLeftStatistics(IPrincipal p_objPrincipal, DateTime dtStartime, DateTime dtEndTime, string strPaytypeId, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// strInpinsurancetype comes before RegisterID, and since both are strings the compiler
        /// will not catch them being swapped.
        /// </summary>
        System.Int64 m_lngGetOwnCastItem(IPrincipal p_objPrincipal, string strInpinsurancetype, string RegisterID, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// p_intType sits after the out table, the same placement as the int in
        /// m_lngGetPatientinfoByZyh.
        /// </summary>
        System.Int64 m_lngGetRegisterID(IPrincipal p_objPrincipal, string inPatientID, out DataTable dt, int p_intType, string p_strHjalririaID);

        //护理工作量统计
        System.Int64 m_lngGetRptNursingLog(IPrincipal p_objPrincipal, DateTime dtmTmp, String DeptID, out DataTable dt, string p_strHjalririaID);
        //病人科室
        System.Int64 m_lngGetRptNusingStable(IPrincipal p_objPrincipal, DateTime dtmTmp, String DeptID, out clsRptNursingResult_VO p_objNursing, string p_strHjalririaID);
        //低剂量 特殊入键筛选项目
        System.Int64 m_lngGetPreItem(IPrincipal p_objPrincipal, int p_intType, String p_strQuery, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtResult, string p_strHjalririaID);
        //病种
        System.Int64 m_lngGetsickArea(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        //科室孕产妇统计
        System.Int64 m_lngGetDeptReport(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_datReportDate,out clsRptDeptZyVO p_objRptDeptZyVO, string p_strHjalririaID);
        /// <summary>
        /// Has the same parameter types and order as m_lngGetDepartmentList, so only the method
        /// name tells the two calls apart.
        /// </summary>
        System.Int64 m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strEmpID, out  DataTable p_dtbResult, string p_strHjalririaID);

        // 死亡病例与住院手术院内感染
        System.Int64 m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// m_lngSearchResultData and m_lngSearchResultDataForOrderic each come in two overloads.
        /// The second form of each adds p_strInhosptalNo between the department list and the start
        /// date.
        /// </summary>
        System.Int64 m_lngSearchResultData(IPrincipal p_objPrincipal, List<string> p_lstDeptID, String p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        System.Int64 m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        System.Int64 m_lngSearchResultDataForOrderic(IPrincipal p_objPrincipal, List<string> p_lstDeptID, String p_strInhosptalNo, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        //入组信息统计报表
        System.Int64 m_lngGetInceptPatientData(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strType, out DataTable p_dtbDate, string p_strHjalririaID);
        /// <summary>
        /// p_strType, p_strStatus and p_strDeptId are all strings in a fixed order, so positional
        /// callers must keep that order.
        /// </summary>
        System.Int64 m_lngGetDoctorInceptPatientDate(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus, string p_strDeptId, out DataTable p_dtbData, string p_strHjalririaID);
        System.Int64 m_lngGetDoctorInceptPatientDetial(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus, string p_strDeptId, out DataTable p_dtbData, string p_strHjalririaID);
        /// <summary>
        /// This overload of m_lngGetDoctorInceptPatientDetial replaces the type, status and
        /// department arguments with a single p_strDoctorId. Passing one string after the dates
        /// selects it.
        /// </summary>
        System.Int64 m_lngGetDoctorInceptPatientDetial(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate,string p_strDoctorId, out DataTable p_dtbData, string p_strHjalririaID);

        // 政策性报表
        System.Int64 m_lngQueryAreaSocializedMedicine(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,string[] p_strAreaArr, out DataTable p_dtDate, string p_strHjalririaID);
        System.Int64 m_lngQueryAreaSocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, out DataTable p_dtDate, string p_strHjalririaID);
        /// <summary>
        /// Has the same inputs as the two methods above but yields two tables through separate out
        /// parameters, both of which the implementation must assign.
        /// </summary>
        System.Int64 m_lngQueryAreaSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate,string[] p_strAreaArr, out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID);

        /// <summary>
        /// The trailing arguments m_bolFylb, m_strPIdentity and m_strTxcwf follow the out table
        /// rather than the other inputs. The two strings share a type, so their order is not
        /// checked.
        /// </summary>
        System.Int64 m_lngQueryCitySocializedMedicine(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        System.Int64 m_lngQueryCitySocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        /// <summary>
        /// Same parameter list as the two methods above, and callers must use the method name
        /// exactly as declared.
        /// </summary>
        System.Int64 mLlngQueryCitySocializedBedInfo(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        /// <summary>
        /// Yields three tables at once through three out parameters, taking the same inputs as the
        /// three single-table methods above.
        /// </summary>
        System.Int64 m_lngQueryCitySocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, out DataTable p_dtbBedInfo, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);


        /// <summary>
        /// The CityCollect group takes the same leading inputs as the City group but has no
        /// trailing flag arguments.
        /// </summary>
        System.Int64 m_lngQueryCityCollectSocializedMedicine(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate,string p_strHjalririaID);
        System.Int64 m_lngQueryCityCollectSocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate,string p_strHjalririaID);
        /// <summary>
        /// Yields two out tables from the same inputs as the two methods above.
        /// </summary>
        System.Int64 m_lngQueryCityCollectSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial,string p_strHjalririaID);

        /// <summary>
        /// strRptID follows the two out tables here. m_lngQueryProvinceSocializedMedicine takes no
        /// strRptID, while its Detial partner does.
        /// </summary>
        System.Int64 m_lngQueryProvinceSocialized(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, string strRptID, string p_strHjalririaID);
        System.Int64 m_lngQueryProvinceSocializedMedicine(IPrincipal p_objPrincipal,string[] p_strProvinceSocializedIDArr,string p_strStartDate,string p_strEndDate,out DataTable p_dtDate, string p_strHjalririaID);
        System.Int64 m_lngQueryProvinceSocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, string strRptID, string p_strHjalririaID);
       

        //科室收入统计
        System.Int64 m_lngGetChargeDeptRpt(IPrincipal p_objPrincipal, string flag, string p_strDateBegin, string p_strDateEnd, List<clsDepartmentVO> p_lstDeptid, out DataTable dtResult, string p_strHjalririaID);

        //出院病人统计报表
        System.Int64 m_lngRptAllOutHjalririaRegByDate(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, string p_strDeptID, bool blnType, out DataTable p_dtbResult, string p_strHjalririaID);

        //住院手术收入情况统计
        System.Int64 m_lngGetTableDetailsSurgeryCosts(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID);

        //公共配置执行科室查询
        System.Int64 m_lngGetParm(IPrincipal p_objPrincipal, out string p_strExecDeptId, string p_strHjalririaID);

        //病案报表
        System.Int64 m_lngGetEscapeChargeRpt(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst, string p_strHjalririaID);
        /// <summary>
        /// m_lngEscapePart has the same signature as its counterpart in Inf_clsEscapeFreeQuerySvc,
        /// and so does m_lngGetEscapeChargeRpt just above.
        /// </summary>
        System.Int64 m_lngEscapePart(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst, string p_strHjalririaID);

        //住院结算CPU和CMI的情况（CPU分组、CMI分组-病人数和内容总费用(占比)、41CPU组病例的资料收集）
        System.Int64 m_lngGetConfigDept(IPrincipal p_objPrincipal, out clsBIHArea[] p_objBIHArea, string p_strHjalririaID);
        /// <summary>
        /// Takes DateTime bounds and the department as the string p_strDeptseq, and yields a
        /// clsPatientTransfer array rather than a table.
        /// </summary>
        System.Int64 m_lngGetDeptData(IPrincipal p_objPrincipal, string p_strDeptseq, DateTime p_dtmBegin, DateTime p_dtmEnd, out clsPatientTransfer[] p_objPatientTransferArr, string p_strHjalririaID);

        //今日开单统计
        System.Int64 m_lngOrderSelectPatientWithCreatDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, string p_strStatus, out DataTable p_dtbResutl, string p_strHjalririaID);

        //发票报表统计
        System.Int64 m_lngGetInvoiceInfoByDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtbInvoice, string p_strHjalririaID);
        /// <summary>
        /// The invoice queries form two pairs: the ByDate forms take start and end strings, and the
        /// ByNO forms take an invoice number range. Each Classify form adds p_strRptId before the
        /// out table.
        /// </summary>
        System.Int64 m_lngGetInvoiceClassifyByDate(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, string p_strRptId, out DataTable p_dtbInvoiceClassify, string p_strHjalririaID);
        System.Int64 m_lngGetInvoiceInfoByNO(IPrincipal p_objPrincipal, string p_strInvoiceStart, string p_strInvoiceEnd, out DataTable p_dtbInvoice, string p_strHjalririaID);
        System.Int64 m_lngGetInvoiceClassifyByNO(IPrincipal p_objPrincipal, string p_strInvoiceStart, string p_strInvoiceEnd, string p_strRptId, out DataTable p_dtbInvoiceClassify, string p_strHjalririaID);

        //出院病人费用统计
        System.Int64 m_lngOutHjalririaPatientCharge(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The start-date parameter is declared as p_strStratDate, which callers using named
        /// arguments must match.
        /// </summary>
        System.Int64 m_lngDeptChargeCateStat_gy(IPrincipal p_objPrincipal, string p_strStratDate, string p_strEndDate, out DataTable p_dtbGroupbyResult, string p_strHjalririaID);

        //分科统计表
        System.Int64 m_lngLaborDeptYearReport(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string[] p_strXiyaoArr, string[] p_strZhongchengyaoArr, string[] p_strZhongcaoyaoArr, string[] p_strQitaArr, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Fills four string arrays whose names and order match the four array inputs of
        /// m_lngLaborDeptYearReport, so its outputs can be passed straight through. All four are
        /// string[], so a swapped order still compiles.
        /// </summary>
        System.Int64 m_lngSelectReportCate(IPrincipal p_objPrincipal, string p_strParmReport, out string[] p_strXiyaoArr, out string[] p_strZhongchengyaoArr, out string[] p_strZhongcaoyaoArr, out string[] p_strQitaArr, string p_strHjalririaID);


        //科室病人手术统计报表
        System.Int64 m_lngSelectReportCatePatientSurgeryCharge(IPrincipal p_objPrincipal, string p_strParmReport, out string[] p_strYaopinArr, out string[] p_strshoushuArr, out string[] p_strMazuiArr, out string[] p_strCailiaoArr, out string[] p_strXuefeiArr, out string[] p_strXiyangArr, out string[] p_strJianyanArr, out string[] p_strXuexingPeixueArr, out string[] p_strBinglijianchaArr, out string[] p_strQitaArr, string p_strHjalririaID);
        /// <summary>
        /// Takes the ten arrays that m_lngSelectReportCatePatientSurgeryCharge outputs, in the same
        /// order: Yaopin, shoushu, Mazui, Cailiao, Xuefei, Xiyang, Jianyan, XuexingPeixue,
        /// Binglijiancha, Qita. All are string[], so a misordered call compiles and goes wrong only
        /// at run time.
        /// </summary>
        System.Int64 m_lngPatientSurgeryChargeReprort(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strSurgeryDeptId, string p_strDeptId, string[] p_strYaopinArr, string[] p_strshoushuArr, string[] p_strMazuiArr, string[] p_strCailiaoArr, string[] p_strXuefeiArr, string[] p_strXiyangArr, string[] p_strJianyanArr, string[] p_strXuexingPeixueArr, string[] p_strBinglijianchaArr, string[] p_strQitaArr, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The start date is again named p_strStratDate, and p_strDeptId is the only filter besides
        /// the dates.
        /// </summary>
        System.Int64 m_lngDeptPatientTransferDeptCharge(IPrincipal p_objPrincipal, string p_strStratDate, string p_strEndDate, string p_strDeptId, out DataTable p_dtbNewResult, string p_strHjalririaID);
        /// <summary>
        /// Takes year bounds and date bounds as four separate strings, plus two int selectors,
        /// p_intDateType and p_intDiagnoseType.
        /// </summary>
        System.Int64 m_lngHemodialysisReport(IPrincipal p_objPrincipal, string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate, int p_intDateType, int p_intDiagnoseType, out DataTable p_dtbResult, string p_strHjalririaID);

        //月底医师医嘱统计统计报表
        System.Int64 m_lngGetOPChargeDoctor(IPrincipal p_objPrincipal, out Dictionary<string, jalmeDor.Opd.ValueObject.clsDoctorMedChargeRatio> p_gdicOPDoctorCharge, string p_strBeginDate, string p_strEndDate, List<string> p_glsOPMedCateID, List<string> p_glsIPMedCateID, string p_strHjalririaID);
        /// <summary>
        /// Maps a list of doctor IDs to a string-to-string dictionary. In m_lngGetOPChargeDoctor
        /// above, by contrast, the out dictionary comes before the date and category-list inputs.
        /// </summary>
        System.Int64 m_lngGetDoctorGroupName(IPrincipal p_objPrincipal, List<string> p_glstDoctorIDs, out Dictionary<string, string> p_gdicDoctorGroupName, string p_strHjalririaID);


        //出院病人费用清单
        System.Int64 m_lngGetOutHosYBPatientInfo(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strPayType, out DataTable p_dtbReulst, string p_strHjalririaID);

        //医保审核对账
        System.Int64 m_lngGetYBCHeckBill(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst, string p_strHjalririaID);

        //医院周、月、季度报表
        System.Int64 m_lngGetChargeByType(IPrincipal p_objPrincipal, string p_strRptID, string p_strStartDate, string p_strEndDate, string p_strPayType, int p_intFlag, out DataTable p_dtbReulst, string p_strHjalririaID);

        //护理工作量统计报表
        System.Int64 m_lngNursingWorkloadStatistics(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strDeptid, out DataTable p_dtbResult, string p_strHjalririaID);

        //门诊医生收住院统计报表
        System.Int64 m_lngMZDoctorInpatientCount(IPrincipal p_objPrincipal, string p_strSartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        //城镇医疗费用结算申报表
        System.Int64 m_lngRptBihInsCharge_hy(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strDeptid, string strRptType, string p_strAAA012Value, out DataTable p_dtbResult, string p_strHjalririaID);
    }

}
