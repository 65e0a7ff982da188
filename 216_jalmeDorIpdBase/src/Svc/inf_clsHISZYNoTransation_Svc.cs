/*
 * Declares a service contract bound by the ComImport attribute to a named type in
 * Ipd.Base.Svc.dll, made up mostly of lookups that return tables, value objects, arrays or
 * strings. Nearly every member takes the caller's IPrincipal first and the p_strHjalririaID string
 * last, and returns results through out parameters while the return value is a long, bool or
 * string. The interface holds no state and declares no order in which its members must be called,
 * so each call stands on its own. A C# implementation must assign every out parameter before it
 * returns normally, so each out variable holds an assigned value, possibly null, after a normal
 * return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// <para>文件名：clsHISZYNoTransation_Svc.cs </para>
    /// <para>功能说明：业务类无事物接口 </para>
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc")]
    public interface Inf_clsHISZYNoTransation_Svc
    {

        /// <summary>
        /// p_strVal is ref rather than out, so the caller must assign it before the call; the
        /// implementation can read that value, and anything it writes replaces the caller's string.
        /// </summary>
        long m_lngGetLocalSetting(IPrincipal p_objPrincipal, string p_strIP, string p_strKey, ref string p_strVal, string p_strHjalririaID);

        /// <summary>
        /// The only filter is the single p_strPayTypeID string, so each call covers one pay type
        /// and several pay types take one call each.
        /// </summary>
        long m_lngGetInsChargeitem(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPayTypeID, out DataTable p_dtbInsChargeItme, string p_strHjalririaID);

        /// <summary>
        /// This overload of m_lngCheckOrderStatus takes one order ID and returns a table; the
        /// List&lt;string&gt; overload further down takes many IDs and returns three lists instead.
        /// </summary>
        long m_lngCheckOrderStatus(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderId, out DataTable p_dtbOrder, string p_strHjalririaID);

        /// <summary>
        /// Two string inputs select the lookup, and the single answer comes back as the string
        /// p_strPatientAloneName rather than as a table.
        /// </summary>
        long m_lngBoolYBType(IPrincipal p_objPrincipal, string p_strAloneEntityCode, string p_strSelectType, out string p_strPatientAloneName, string p_strHjalririaID);

        /// <summary>
        /// Two outputs come back together, the bool p_blnExist and the text p_strMessage, and both
        /// are assigned on every normal return.
        /// </summary>
        long m_lngCheckContinuousPO(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strMessage, out bool p_blnExist, string p_strHjalririaID);

        /// <summary>
        /// p_intType and p_strChargeNo together select one clsYYTVO_CCBUNIONPAY object;
        /// m_lngGetICBCPayInfo has the same shape with a clsYYTVO_ICBC result.
        /// </summary>
        long m_lngGetCcbunionpay(IPrincipal p_objPrincipal, int p_intType, string p_strChargeNo, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID);

        long m_lngGetICBCPayInfo(IPrincipal p_objPrincipal, int p_intType, string p_strChargeNo, out clsYYTVO_ICBC p_objICBC, string p_strHjalririaID);

        /// <summary>
        /// Unlike m_lngGetCcbunionpay, this takes a single date string in place of type and charge
        /// number, so the date format is whatever the implementation parses.
        /// </summary>
        long m_lngGetReckingCcbunionpay(IPrincipal p_objPrincipal, string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID);

        long m_lngGetLastChargeInfoByEmp(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// Takes no filter, so every call returns the whole department table; callers that need a
        /// subset filter the table or use m_lngGetDeptInfo.
        /// </summary>
        long m_lngGetAllDeptInfo(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Unlike most members this takes no principal. The hjalriria ID also comes before the out
        /// table here, not last.
        /// </summary>
        long m_lngGetDepartmentpatientin(string AreaID, DateTime Startingtime, DateTime EndTime, string p_strHjalririaID, out DataTable dt);

        long m_lngGetDeptPayTypeOverDraftSet(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Takes the same inputs as m_blnCheckPatientBedStatus; this form returns a long status and
        /// puts the answer in p_blnLeveBed, while the bool form returns the answer with no separate
        /// status.
        /// </summary>
        long m_lngCheckPatientBedStatus(IPrincipal p_objPrincipal, string p_strRegId, out bool p_blnLeveBed, string p_strHjalririaID);

        /// <summary>
        /// Combines two lookups in one call: each input list has its own out table, p_dtEmployee
        /// for employees and p_dtOrderDic for the order dictionary.
        /// </summary>
        long m_lngGetPatchSubInfo(IPrincipal p_objPrincipal, List<string> p_glstEmployees, List<string> p_glstOrderDic, out DataTable p_dtEmployee, out DataTable p_dtOrderDic, string p_strHjalririaID);

        /// <summary>
        /// Has the same signature as m_lngQuertPatientByNameAndSex in
        /// Inf_clsRegisterFromMiddleTabSvc; the birth range is passed as two strings rather than as
        /// DateTime values.
        /// </summary>
        long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult, string p_strHjalririaID);

        bool m_blnCheckPatientBedStatus(IPrincipal p_objPrincipal, string p_strRegId, string p_strHjalririaID);

        /// <summary>
        /// 获取所有未确认的账目信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtmBegin">开始日期</param>
        /// <param name="p_dtmEnd">结束日期</param>
        /// <param name="p_strCalAreaid">计费科室ＩＤ</param>
        /// <param name="p_intFlag">0－我的病患</param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetUnConfirmPatient(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 根据账目表主健列表获取相应账目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glsOrderexecID"></param>
        /// <param name="dtResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetUnConfirmData(IPrincipal p_objPrincipal, List<string> p_glsOrderexecID, int p_intFlag, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Returns two outputs, a Dictionary of clsCancelCharge_VO keyed by string and the int
        /// intFlag; p_strOrderExecutID is a plain input placed between those outs.
        /// </summary>
        long m_lngCancelCharge(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, List<string> p_glsPChargeID, out Dictionary<string, clsCancelCharge_VO> p_gDicResult, string p_strOrderExecutID, out int intFlag, string p_strHjalririaID);

        /// <summary>
        /// The status comes back as a string in p_strStatus, not as a number.
        /// </summary>
        long m_lngGetPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strStatus, string p_strHjalririaID);

        /// <summary>
        /// Has the same parameter list as m_lngGetUnConfirmPatient, so a call site can switch
        /// between the two without other changes.
        /// </summary>
        long m_lngGetUnConfirmPatient_Obdatix(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out DataTable dtResult, string p_strHjalririaID);

        long m_lngGetYbDefCategory(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCityCode, out DataTable p_dtbReulst, string p_strHjalririaID);
        /// <summary>
        /// The two overloads of m_lngGetChargeInfoByID differ only by the int searchType that the
        /// second adds before the out table; m_lngGetChargeInfoByID_gy repeats that longer list
        /// under its own name.
        /// </summary>
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, out DataTable dt, string p_strHjalririaID);
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, out DataTable dt, string p_strHjalririaID);
        long m_lngGetChargeInfoByID_gy(IPrincipal p_objPrincipal, string ID, int type, int searchType, out DataTable dt, string p_strHjalririaID);
        long m_lngGetOrderPenoByRegID(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbOrder, string p_strHjalririaID);
        /// <summary>
        /// Follows the same pairing as m_lngGetChargeInfoByID: the next overload adds an int search
        /// type, named p_strSearchType even though it is an int.
        /// </summary>
        long m_lngGetChargeInfoByIDForBaby(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbCharge, string p_strHjalririaID);
        long m_lngGetChargeInfoByIDForBaby(IPrincipal p_objPrincipal, string p_strRegisterID,int p_strSearchType, out DataTable p_dtbCharge, string p_strHjalririaID);
        /// <summary>
        /// 获取LIS醫技類別 ID
        /// </summary>
        /// <param name="p_objPrincipal">用戶標識</param>
        /// <param name="m_strLisOrderCateID">返回的醫技類別ID。LIS：ORDERCAT03215400116B511E04416A4AD94F1A18.，PAC：ORDERCAT03215400116B511E04416A4AD94F1A17</param>
        /// <param name="p_strHjalririaID">醫院編碼</param>
        /// <returns>制御結果</returns>
        long m_lngGetLisOrderCateID(IPrincipal p_objPrincipal, out string m_strLisOrderCateID, string p_strHjalririaID);
        /// <summary>
        /// The ints p_intFlags and intScope come after the out array, so positional callers place
        /// them after the out argument; the result is a clsDeptCanAccessVO array rather than a
        /// table.
        /// </summary>
        long m_lngGetDeptOrNurseUnit(IPrincipal p_objPrincipal,string p_strEmpID,out clsDeptCanAccessVO[] p_objAreaArr,int p_intFlags,int intScope,string p_strHjalririaID);
        /// <summary>
        /// Fills five tables from one charge number in a single call; the other
        /// m_lngGetInvoiceByChargeNo overload further down takes the same input but fills only one
        /// table.
        /// </summary>
        long m_lngGetInvoiceByChargeNo(System.Security.Principal.IPrincipal p_objPrincipal,string ChargeNo, out DataTable dtMain, out DataTable dtDet, out DataTable dtPrepay, out DataTable dtPayMode, out DataTable dtItemDate, string p_strHjalririaID);
        long m_lngGetInvoiceByRegID(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, int Type, out DataTable dt, string p_strHjalririaID);
        long m_lngGetInvoiceInfoByInvonoNO(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInvonoNO, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The m_lngFindChargeItem overloads differ by argument count: this one takes FindStr and
        /// PatType, and the next takes only ItemID, so a call with a single string before the out
        /// binds to the ItemID form.
        /// </summary>
        long m_lngFindChargeItem(System.Security.Principal.IPrincipal p_objPrincipal, string FindStr, string PatType, out DataTable dt, string p_strHjalririaID);
         long m_lngFindChargeItem(System.Security.Principal.IPrincipal p_objPrincipal, string ItemID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// DiagArr is an ArrayList, so its element type is not checked at compile time; this
        /// overload fills two tables, while the other takes register, type, status, areas and a
        /// date range and fills one.
        /// </summary>
        long m_lngGetFeeItemByActiveType( System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.ArrayList DiagArr, out System.Data.DataTable dtNormal, out System.Data.DataTable dtRefundment, string p_strHjalririaID);
        /// <summary>
        /// BeginDate and EndDate are strings rather than DateTime values, so their format must
        /// match whatever the implementation parses.
        /// </summary>
        long m_lngGetFeeItemByActiveType(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, int ActiveType, string Pstatus, string AreaID, string p_strExecAreaID,string BeginDate, string EndDate, out System.Data.DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 背景：估价单打印 
        /// 功能简述：获取补费单项目
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetFeeItemOfSupplement(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbReulst, string p_strHjalririaID);
        long m_lngGetFeeItemByNotAcceptRefundMed(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID);
        long m_lngGetPatientChargeByID(System.Security.Principal.IPrincipal p_objPrincipal,string ID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The area ID is the string return value and the area name comes back through
        /// ExecAreaName, so this member reports no separate long status.
        /// </summary>
        string m_strGetChargeItemDefaultExecAreaID(System.Security.Principal.IPrincipal p_objPrincipal, string ItemID, string ApplyAreaID, out string ExecAreaName, string p_strHjalririaID);
        /// <summary>
        /// The date comes back as a string in FinallyDate; m_lngGetPrepLHDateByRegID has the same
        /// shape with PrepDate.
        /// </summary>
        long m_lngGetFinallyDiagFeeDateByRegID(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, out string FinallyDate, string p_strHjalririaID);
        long m_lngGetPrepLHDateByRegID(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, out string PrepDate, string p_strHjalririaID);
        long m_lngGetDayReckoningTime(System.Security.Principal.IPrincipal p_objPrincipal, string EmpID, string BeginDate, string EndDate, int p_intType, out System.Data.DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The int Type and OperID select the lookup, and the invoice number comes back as the
        /// string InvoNo.
        /// </summary>
        long m_lngGetOperInvoNO(System.Security.Principal.IPrincipal p_objPrincipal,string OperID,int Type,out string InvoNo, string p_strHjalririaID);
        long m_lngGetPatientFeeDetByPayType(System.Security.Principal.IPrincipal p_objPrincipal, string RegID, string PayTypeID, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Each of the four m_lngMz* members takes strings and returns one table: this one takes a
        /// date range, two take RecipeID, and m_lngMzGetChargeCat takes SeqID.
        /// </summary>
        long m_lngMzGetAcctRecipeID(IPrincipal p_objPrincipal, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID);
        long m_lngMzGetRecipeCat(IPrincipal p_objPrincipal, string RecipeID, out DataTable dt, string p_strHjalririaID);
        long m_lngMzGetSeqIDList(IPrincipal p_objPrincipal, string RecipeID, out DataTable dt, string p_strHjalririaID);
        long m_lngMzGetChargeCat(IPrincipal p_objPrincipal, string SeqID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// This takes both an enmHjalriria value and the hjalriria ID string.
        /// </summary>
        long m_lngEditPreferential(System.Security.Principal.IPrincipal p_objPrincipal, List<string> p_glstPcID, out DataTable dtResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Has the same parameter list as the List&lt;string&gt; overload of m_lngCheckOrderStatus
        /// below: a list of order IDs goes in and three lists come back through out.
        /// </summary>
        long m_lngCheckOrderStatus_Obdatix(IPrincipal p_objPrincipal, List<string> p_glsOrderID, out List<string> p_strApplyArr, out List<string> p_strAttarelaArr, out List<string> p_strOrderID, string p_strHjalririaID);

        long m_lngCheckOrderStatus(IPrincipal p_objPrincipal, List<string> p_glsOrderID, out List<string> p_strApplyArr, out List<string> p_strAttarelaArr, out List<string> p_strOrderID, string p_strHjalririaID);

        long m_lngGetDefChargeCat(IPrincipal p_objPrincipal, string Scope, string Status, out DataTable dt, string p_strHjalririaID);

        long m_lngGetExecArea(System.Security.Principal.IPrincipal p_objPrincipal, int Flag, string ItemID, out DataTable dtResult, string p_strHjalririaID);

        long m_lngGetIpdDoctor(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);

        long m_lngGetEmployee(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// The first two m_lngGetEmployee overloads differ only in their out type, DataTable or
        /// Dictionary, so the declared type of the caller's variable picks one; an untyped out var
        /// matches both and the compiler reports an ambiguous call.
        /// </summary>
        long m_lngGetEmployee(IPrincipal p_objPrincipal, out Dictionary<string, string> m_DicEmployee, string p_strHjalririaID);

        /// <summary>
        /// The third overload takes one EmpNo and returns two strings, EmpID and EmpName, through
        /// out.
        /// </summary>
        long m_lngGetEmployee(IPrincipal p_objPrincipal, string EmpNo, out string EmpID, out string EmpName, string p_strHjalririaID);

        long m_lngGetPatientDayaccountsByRegID(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID);

        long m_lngGetChargeItemCat(IPrincipal p_objPrincipal, int flag, out System.Data.DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Splits the same way as m_lngGetEmployee: the two overloads differ only in a DataTable or
        /// Dictionary out, so an untyped out var cannot choose between them.
        /// </summary>
        long m_lngGetChargeItemCat(IPrincipal p_objPrincipal, int flag, out Dictionary<string, string> m_DicItemCat, string p_strHjalririaID);

        /// <summary>
        /// Returns the answer directly as a bool, so no long status is available from this call.
        /// </summary>
        bool m_blnCheckChargeItemStatus(IPrincipal p_objPrincipal, string RegID, int status, string p_strHjalririaID);

        long m_lngGetChargeItemFee(IPrincipal p_objPrincipal, string RegID, int status, out DataTable dt, string p_strHjalririaID);

        bool m_blnCheckInvoiceNo(System.Security.Principal.IPrincipal p_objPrincipal, string CurrNo, string p_strHjalririaID);

        /// <summary>
        /// The bool p_blInhjalriria is an input flag placed just before p_strHjalririaID.
        /// </summary>
        long m_lngGetOrderDic(IPrincipal p_objPrincipal, string OrderID, out DataTable dt, bool p_blInhjalriria, string p_strHjalririaID);

        /// <summary>
        /// Takes the same filters as the longer m_lngGetFeeItemByActiveType overload except
        /// p_strExecAreaID.
        /// </summary>
        long m_lngGetFeeDiagItem(IPrincipal p_objPrincipal, string RegID, int ActiveType, string Pstatus, string AreaID, string BeginDate, string EndDate, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// The next member, for the mother-baby module, has exactly this parameter list, including
        /// the int DeptClass and Status.
        /// </summary>
        long m_lngGetFeeCatByDeptClass(IPrincipal p_objPrincipal, string RegID, int DeptClass, int Status, out DataTable dt, string p_strHjalririaID);
        //母婴模块收费项目统计
        long m_lngGetFeeCatByDeptClassForMortherBaby(IPrincipal p_objPrincipal, string RegID, int DeptClass, int Status, out DataTable dt, string p_strHjalririaID);
        //获取先收费后执行项目明细
        long m_lngGetBadChargeFeeInfo(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Has the same signature as m_lngGetBadChargeFeeInfo, so the two can be swapped at a call
        /// site.
        /// </summary>
        long m_lngGetBadChargeFeeInfoMotherBaby(IPrincipal p_objPrincipal, string RegID, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// The overload below adds an enmHjalriria before the out table.
        /// </summary>
        long m_lngGetFeeItemByPCID(System.Security.Principal.IPrincipal p_objPrincipal, List<string> p_glstPcid, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// This adds enmHjalriria before the out table. Otherwise it matches the overload above.
        /// </summary>
        long m_lngGetFeeItemByPCID(System.Security.Principal.IPrincipal p_objPrincipal, List<string> p_glstPcid, enmHjalriria p_enmHjalriria, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetPatientBedInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The second overload adds p_strInpatientId between the department ID and the int status,
        /// and returns the same clsOverDraftVO array.
        /// </summary>
        long m_lngGetOverDraftInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptID, int p_intInStatu, out clsOverDraftVO[] p_objOverDraftArr, string p_strHjalririaID);

        long m_lngGetOverDraftInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptID, string p_strInpatientId,int p_intInStatu, out clsOverDraftVO[] p_objOverDraftArr, string p_strHjalririaID);

        /// <summary>
        /// p_decPrepay is a decimal input that goes in alongside the register ID.
        /// </summary>
        long m_lngGetCost(IPrincipal p_objPrincipal, string p_strRegisterID, decimal p_decPrepay, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, string p_strHjalririaID);

        /// <summary>
        /// Takes no principal, like m_lngGetDepartmentpatientin; only the nurse-unit string and
        /// p_strHjalririaID go in, and the result is a clsDept array.
        /// </summary>
        long m_lngNurseunitGetDept(string p_strEmpNurseunit, out clsDept[] p_objDept, string p_strHjalririaID);

        /// <summary>
        /// Of the three m_lngGetOverDraftHistory overloads, this one returns a table; the two array
        /// forms put int p_intFlags after the out array, and the last also adds p_strInpatientId
        /// and an out p_strDeptName.
        /// </summary>
        long m_lngGetOverDraftHistory(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetOverDraftHistory(System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out clsOverDraftVO[] p_objOverDraftArr, int p_intFlags, string p_strHjalririaID);

        long m_lngGetOverDraftHistory(System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, string p_strInpatientId, out clsOverDraftVO[] p_objOverDraftArr, int p_intFlags, out string p_strDeptName, string p_strHjalririaID);

        /// <summary>
        /// Takes an untyped ArrayList of department IDs, a TimeSpan and a List&lt;string&gt; of
        /// parameter values, and returns a typed list of clsStopOrder_VO.
        /// </summary>
        long m_lngGetStopOrder(IPrincipal p_objPrincipal, System.Collections.ArrayList p_arrDeptID, System.TimeSpan m_tsPutMedTime, string m_strRegID, List<string> m_glsParamValue, out List<clsStopOrder_VO> p_objStopVo, string p_strHjalririaID);

        /// <summary>
        /// intSendBackCount is passed by value but dclSendBackCount is ref, so the caller must
        /// initialize the decimal, and any change the implementation makes is visible to the caller
        /// afterwards.
        /// </summary>
        long m_lngGetStopPutInfo(IPrincipal p_objPrincipal, clsCurrentPutMedBase_VO objTmp, out List<clsCurrentPutMed_VO> p_glsPutMedDetial, int intSendBackCount, ref decimal dclSendBackCount, string p_strHjalririaID);

        /// <summary>
        /// Returns three results from one list: a clsRefundOrder_VO list, a decimal amount per
        /// string key, and a list of strings per string key.
        /// </summary>
        long m_lngGetFeeItemByExecID(IPrincipal p_objPrincipal, List<string> DiagArr, out List<clsRefundOrder_VO> p_glsRefund, out Dictionary<string, decimal> p_DicRefCharge, out Dictionary<string, List<string>> p_DicRefPChargeID, string p_strHjalririaID);

        long m_lngGetParm(IPrincipal p_objPrincipal, out string p_strInjection, string p_strHjalririaID);

        long m_lngGetOrderCateVOArr(IPrincipal p_objPrincipal, out Dictionary<string, clsT_aid_bih_ordercate_VO> p_gDicVO, string p_strHjalririaID);

        long m_lngGetPayTypeByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo, out string p_strPayType, string p_strHjalririaID);

        /// <summary>
        /// This one-table overload has the same signature as m_lngGetInvoiceByChargeNo_tornevel,
        /// and m_lngGetYBFloorLevel_tornevel has the same shape.
        /// </summary>
        long m_lngGetInvoiceByChargeNo(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID);

        long m_lngGetInvoiceByChargeNo_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbInvoiceDate, string p_strHjalririaID);

        long m_lngGetYBFloorLevel_tornevel(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbFloor, string p_strHjalririaID);

        long m_lngGetSpecorderCate(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID);

        /// <summary>
        /// The date range here is two DateTime values rather than strings, and three lists filter
        /// the query, which fills two out tables.
        /// </summary>
        long m_lngGetMedOrderCharge(IPrincipal p_objPrincipal, string p_strEmpID, string m_strRegisterID, List<string> p_glsOrderCateID, List<string> p_glsDeptID, List<string> p_glstUsageType, DateTime dtmBegin, DateTime dtmEnd, out DataTable dtDiag, out DataTable dtCharge, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetDeptCanAccess has the same signature, and both return a single ID string through
        /// out.
        /// </summary>
        long m_lngGetNurseUnitCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out string p_strDeptId, string p_strHjalririaID);
        long m_lngGetDeptCanAccess(IPrincipal p_objPrincipal, string p_strEmpID, out string p_strDeptId, string p_strHjalririaID);

        long m_lngGetRefundMedInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbRefundMedDoc, string p_strHjalririaID);

        //在切换医嘱医师时，用于新增收费项目
        long m_lngNewChargeItemInfo(IPrincipal p_objPrincipal, string p_strPchargeId, out int p_intPstatus, string p_strHjalririaID);
        /// <summary>
        /// 检核当前收费单据状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strChargeNo"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intResult"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngCheckBillStatus(IPrincipal p_objPrincipal, string p_strChargeNo, string p_strEmpID, out int p_intResult, string p_strHjalririaID);
        /// <summary>
        /// p_dtbReulst is neither out nor ref, so the caller must pass an existing table; the
        /// implementation can change that table's rows and columns but cannot replace the caller's
        /// reference.
        /// </summary>
        long m_lngGetGTYbSendCharge(IPrincipal p_objPrincipal, string p_strRegID, DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// A single invoice number yields four strings through out: inpatient ID, name, pay type
        /// name and department name.
        /// </summary>
        long m_lngGetPatientInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNo, out string p_strInpatientID, out string p_strLastName, out string p_strPayTypeName, out string p_strDetpName, string p_strHjalririaID);
    }
}
