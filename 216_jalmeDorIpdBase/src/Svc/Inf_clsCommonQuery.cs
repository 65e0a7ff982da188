/*
 * Declares the signatures of a broad query service covering beds, patients, orders, charges, pay
 * types and prepayments, paired by its attribute with a class in "Ipd.Base.Svc.dll". Several
 * lookups come as overloads that differ by the key they take, such as area, nurse unit,
 * department, register ID or patient ID. Others differ by the shape of their result: a DataTable,
 * a Dictionary, a typed VO list or an array. The out parameter's position varies, and in some
 * members it sits before trailing filter arguments, so positional callers must follow each
 * signature exactly. m_lngGetPayType takes neither an IPrincipal nor a hjalriria ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// Members return a long and deliver data through out parameters, with the hjalriria ID normally
    /// last; the few returning string or bool carry their result directly.
    /// </summary>
    [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsCommonQuery")]
    public interface Inf_clsCommonQuery
    {
        /// <summary>
        /// 取得医生权限
        /// </summary>
        long m_lngGetEmpRole(IPrincipal p_objPrincipal, string EmpID, out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// This overload has no type argument, while the next declaration adds an int p_intType
        /// ahead of the out table, so the two are told apart by that argument alone.
        /// </summary>
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, out System.Data.DataTable dt,string p_strHjalririaID);

        // <summary>
        // 取得Paytype信息
        // </summary>
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, int p_intType, out System.Data.DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// 取得划价地点
        /// </summary>
        long m_lngGetDeptArea(IPrincipal p_objPrincipal, out System.Data.DataTable dt,int Flag, string p_strHjalririaID);

        /// <summary>
        /// Takes the same inputs as the DataTable overload above but delivers the areas as a
        /// string-to-string Dictionary, and here too the out parameter comes before Flag.
        /// </summary>
        long m_lngGetDeptArea(IPrincipal p_objPrincipal, out Dictionary<string, string> m_DicDeptArea, int Flag, string p_strHjalririaID);

        /// <summary>
        /// Both filters are strings, so the type is passed as text here, unlike the int type
        /// filters used elsewhere in this interface.
        /// </summary>
        long m_lngGetInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strtype, out DataTable p_dtbData, string p_strHjalririaID);

        // <summary>
        // 取得床位信息
        // </summary>
        long m_lngGetBedinfo(IPrincipal p_objPrincipal, string AreaID, int status,out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// Same shape as m_lngGetBedinfo, with the area argument replaced by a nurse unit, and
        /// status stays an int placed before the out table.
        /// </summary>
        long m_lngGetBedinfoByNurseUnit(IPrincipal p_objPrincipal, string NurseUnit, int status, out System.Data.DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// This third variant of the bed lookup is keyed by department ID, and callers choosing
        /// among the three must pick the one matching the key they hold.
        /// </summary>
        long m_lngGetBedinfoByDeptID(IPrincipal p_objPrincipal, string DeptID, int status, out System.Data.DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Returns its answer directly as a string from an area ID and a bed ID, with no long
        /// status and no out parameter.
        /// </summary>
        string m_strGetZyhByAreaAndBedID(IPrincipal p_objPrincipal, string AreaID, string BedID, string p_strHjalririaID);

        /// <summary>
        /// Department-keyed counterpart of the previous member, with the same string return and the
        /// same argument order.
        /// </summary>
        string m_strGetZyhByDeptIDAndBedID(IPrincipal p_objPrincipal, string DeptID, string BedID, string p_strHjalririaID);

        // <summary>
        // 取得病人信息
        // </summary>
        long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string no, out System.Data.DataTable dt, int type, string p_strHjalririaID);

        /// <summary>
        /// 取得病人信息
        /// </summary>
        long m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal, string no, out System.Data.DataTable dt, int flag, int type, string p_strHjalririaID);

        // <summary>
        // 取得床号
        // </summary>
        long m_lngGetDedNo(IPrincipal p_objPrincipal, string no, ref string p_strBedNo, string p_strHjalririaID);

        // <summary>
        // 取得病人信息
        // </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string SqlWhereZY , int Status , bool IsIncludeMZ, string SqlWhereMZ , clsCommonQueryDate_VO CommonQueryDate_VO, out System.Data.DataTable dt ,string p_strHjalririaID);

        /// <summary>
        /// 取得病人信息
        /// </summary>
        /// <param name="p_strName">住院号或卡号或登记号,或查询状态</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_blnIsMatch">匹配方式   true   全匹配  false 右边匹配 </param>
        /// <param name="p_blnInCludeMZ">返回的病人信息包含门诊的</param>
        /// <param name="p_strStartBirth">开始出生日期</param>
        /// <param name="p_strEndBirth">结束出生日期</param>
        /// <param name="p_dtResult">返回值</param>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, string p_strStartBirth, string p_strEndBirth, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Replaces the two birth-date strings of the overload above with one clsCommonQueryDate_VO
        /// and keeps every other argument in the same place.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, clsCommonQueryDate_VO p_objCQDVO, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// The shortest patient search overload drops p_intType, p_blnInCludeMZ and p_intStatus,
        /// keeping name, sex, match mode and the birth-date range.
        /// </summary>
        long m_lngGetPatientinfo(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 查询药品用法
        /// </summary>
        long m_lngGetUsageInfo(IPrincipal p_objPrincipal, out System.Data.DataTable dt,string p_strHjalririaID);

        // <summary>
        // 取得药品用法
        // </summary>
        long m_lngGetUsageAddItem(IPrincipal p_objPrincipal, out System.Data.DataTable dt , string PatType , string ApplyAreaID, string p_strHjalririaID);

        /// <summary>
        /// 取得选择性医嘱的大类
        /// </summary>
        long m_lngGetItemGroup(IPrincipal p_objPrincipal, string OperID,out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// 取得选择性医嘱的子项目
        /// </summary>
        long m_lngGetItemGroupDet(IPrincipal p_objPrincipal,out System.Data.DataTable dt , string PatType , string ApplyAreaID,string p_strHjalririaID);

        /// <summary>
        /// 取得医嘱
        /// </summary>
        long m_lngFindOrderByID(IPrincipal p_objPrincipal,string ID , out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// 取得医嘱
        /// </summary>
        long m_lngFindOrderByOrderdicID(IPrincipal p_objPrincipal,string ID , out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// 返回医嘱计算收费项目
        /// </summary>
        long m_lngGetChargeItemByOrderID(IPrincipal p_objPrincipal,string OrderID ,string PayTypeID, out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// Returns a bool directly rather than a long, and InvoCatArr is an untyped ArrayList, so
        /// its element type is not checked at compile time.
        /// </summary>
        bool m_blnCheckOrderDiscount(IPrincipal p_objPrincipal, string OrderID, ArrayList InvoCatArr, int SysType,int ItemNums,string p_strHjalririaID);

        /// <summary>
        /// Takes no filter besides the principal and the hjalriria ID, so nothing the caller passes
        /// narrows what is filled into dt.
        /// </summary>
        long m_lngGetBihPatient(IPrincipal p_objPrincipal,out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// Keyed by a Zyh string, like m_lngGetPatientinfoByZyh, and fills its DataTable through
        /// dt.
        /// </summary>
        long m_lngCheckBaby(IPrincipal p_objPrincipal,string Zyh,out System.Data.DataTable dt,string p_strHjalririaID);

        /// <summary>
        /// 检查新生儿不用缴费用
        /// </summary>
        /// <param name="p_strRelateRegisterId">新生儿母亲登记号</param>
        /// <param name="p_dtbResult">返回值</param>
        long m_lngCheckBabyNoPayCharge(IPrincipal p_objPrincipal, string p_strRelateRegisterId, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Starts from a register ID and returns rows in p_dtbBabyInfo, whereas
        /// m_lngCheckBabyNoPayCharge above is keyed by p_strRelateRegisterId instead.
        /// </summary>
        long m_lngGetBabyRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId, out System.Data.DataTable p_dtbBabyInfo, string p_strHjalririaID);

        /// <summary>
        /// This overload of the earlier m_lngGetPatientinfoByZyh omits the int type argument, and
        /// both put the out table right after the key.
        /// </summary>
        long m_lngGetPatientinfoByZyh(IPrincipal p_objPrincipal, string Zyh, out System.Data.DataTable dt, string p_strHjalririaID);

        // <summary>
        // 取得医嘱类型信息
        // </summary>
        long m_lngGetOrderCate(IPrincipal p_objPrincipal, out System.Data.DataTable dt, string p_strHjalririaID);

        // <summary>
        // 取得医嘱类型信息
        // </summary>
        long m_lngGetAidOrderCate(IPrincipal p_objPrincipal,string p_strText, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 按查询语句取文本框下拉列表的数据
        /// </summary>
        long m_lngGetCtlTextBoxItemInfo(IPrincipal p_objPrincipal, string p_strSQL, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 根据病人号取得收费项目
        /// </summary>
        /// <param name="p_objPrincipal">身份认证</param>
        /// <param name="p_strPatientID">病人ID</param>
        long m_lngGetChargeItemByPatientID(IPrincipal p_objPrincipal,string p_strPatientID ,out List<clsBihPatientCharge_VO> p_lstObjBihChargeVoArr,string p_strHjalririaID);

        /// <summary>
        /// Shares its first six inputs with m_lngGetChargeItem below, and both return a
        /// clsBihPatient_VO and p_strRecempName. This one delivers the rows as a DataTable instead
        /// of VO and date lists.
        /// </summary>
        long m_lngGetChargeClassify(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out DataTable p_dtbData, string p_strHjalririaID);

        /// <param name="p_strRegisterID">住院登记号</param>
        long m_lngGetChargeItem(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag,
            out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out List<clsBihPatientCharge_VO> p_lstObjBihChargeVoArr, out List<string> p_lststrDate, string p_strHjalririaID);

        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_dmlTotalMny">应收费用合计</param>
        /// <param name="p_dmlAcctMny">已收费用合计</param>
        long m_lngGetChargeTotalMnyByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out decimal p_dmlTotalMny, out decimal p_dmlAcctMny, string p_strHjalririaID);

        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dmlTotalMny">应收费用合计</param>
        /// <param name="p_dmlAcctMny">已收费用合计</param>
        long m_lngGetChargeTotalMnyByPatientID(IPrincipal p_objPrincipal, string p_strRegisterID, List<string> p_strPchargeidArr, out decimal p_dmlTotalMny, out decimal p_dmlAcctMny, string p_strHjalririaID);

        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID">病人ID</param>
        long m_lngCheckIsSplit(IPrincipal p_objPrincipal, string p_strPatientID, List<string> p_lstInvcateArr, out bool blSplitFlag, string p_strHjalririaID);

        /// <summary>
        /// Keyed by in-patient ID, while the next member gives the same DataTable output keyed by
        /// register ID.
        /// </summary>
        long m_lngGetHistoryItem(IPrincipal p_objPrincipal, string p_strInPatientID, out DataTable p_dtbData, string p_strHjalririaID);

        /// <summary>
        /// Register-ID counterpart of m_lngGetHistoryItem, with the same output parameter name and
        /// type.
        /// </summary>
        long m_lngGetHistoryItemByRegId(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbData, string p_strHjalririaID);

        /// <summary>
        /// p_strAreadID is spelled as it stands, and the next member fills a DataTable of the same
        /// parameter name but is keyed by in-patient ID.
        /// </summary>
        long m_lngGetBedNoByAreadID(IPrincipal p_objPrincipal, string p_strAreadID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetBedNoByInPatientID(IPrincipal p_objPrincipal, string p_strInPatientID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetLastPatientInfo(IPrincipal p_objPrincipal, string p_strInpatientId, out DataTable p_dtbData, string p_strHjalririaID);

        /// <summary>
        /// Fills one clsGTCharge_VO instead of a table, so the caller gets a single object for the
        /// register ID.
        /// </summary>
        long m_lngGetGTChaegeInfo(IPrincipal p_objPrincipal, string p_strRegisterId, out clsGTCharge_VO p_objChargeVO, string p_strHjalririaID);

        /// <summary>
        /// Takes no key at all, only the principal and the hjalriria ID, and fills p_dbtData.
        /// </summary>
        long m_lngGetArrearageType(IPrincipal p_objPrincipal, out DataTable p_dbtData, string p_strHjalririaID);

        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        long m_lngSelectLendBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<clsLendBedRecord_VO> p_lstObjLendBedArr, string p_strHjalririaID);

        /// <summary>
        /// Has no out parameter, so its only result is the returned long and callers must read the
        /// outcome from that value.
        /// </summary>
        long m_lngCheckIsOutCharge(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// Close to m_lngGetHistoryItem, with the same in-patient key and DataTable output under a
        /// different member name.
        /// </summary>
        long m_lngGetHistory(IPrincipal p_objPrincipal, string p_strInpatientID, out DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// Reports a yes or no answer through the out bool p_blFlag while still returning a long.
        /// </summary>
        long m_lngCheckPrepayInDept(IPrincipal p_objPrincipal, string p_strRegID, out bool p_blFlag, string p_strHjalririaID);

        /// <summary>
        /// Fills a single clsBIHpatientYbInfo_VO for the register ID instead of a table.
        /// </summary>
        long m_lngPatientYBInfo(IPrincipal p_objPrincipal, string p_strRegisterId, out clsBIHpatientYbInfo_VO p_PatientYB_VO, string p_strHjalririaID);

        /// <summary>
        /// intType sits after the list of charge IDs and before the out bool, so positional calls
        /// must keep that order.
        /// </summary>
        long m_lngCheckIsCharge(IPrincipal p_objPrincipal, string p_strRegID, List<string> p_lstPchargeIDArr, int intType, out bool p_blChargeFlag, string p_strHjalririaID);

        /// <summary>
        /// Returns p_dmlTimes as a decimal, not an int, from a date string and an in-patient ID.
        /// </summary>
        long m_lngGetYearZycs(IPrincipal p_objPrincipal, string p_strInhosDate,string p_strInpatientID, out decimal p_dmlTimes, string p_strHjalririaID);

        long m_lngGetYBExtenInfo(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// The only member with three out tables, all filled for a single charge number.
        /// </summary>
        long m_lngGetYBChargeBillInfo(IPrincipal p_objPrincipal, string p_strChargeNo, out DataTable p_dtbChagreInfo, out DataTable p_dtbInvoiceInfo, out DataTable p_dtbPayment, string p_strHjalririaID);

        /// <summary>
        /// The out table sits in the middle, between the date range and the pay type and register
        /// filters.
        /// </summary>
        long m_lngGetYbChargeByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbCharge, string strPayType, string strRegister, string p_strHjalririaID);

        long m_lngGetPatientOfDeptInfo(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbDept, string p_strHjalririaID);

        /// <summary>
        /// Same parameter list and order as m_lngGetYbChargeByDate, including the out table placed
        /// before strPayType.
        /// </summary>
        long m_lngGetYBChargeInfo_tornevel(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbCharge, string strPayType, string strRegister, string p_strHjalririaID);

        /// <summary>
        /// The input maps item IDs to ints and the output maps item IDs to strings, as the
        /// parameter names show.
        /// </summary>
        long m_lngCheckChangeSFLB(IPrincipal p_objPrincipal, Dictionary<string, int> p_gdicItemIDs, out Dictionary<string, string> p_gdicItemIDResult, string p_strHjalririaID);

        long m_lngGetSFLB_ForZjwsy(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes a list of charge IDs and fills three dictionaries at once, mapping to strings,
        /// decimals and string lists in that order.
        /// </summary>
        long m_lngGetPatientChargeSFLB(IPrincipal p_objPrincipal, List<string> m_glstPChargeID, out Dictionary<string, string> p_gdicItemIDResult, out Dictionary<string, decimal> p_gdicPatchAmount, out Dictionary<string, List<string>> p_gdicPatchList, string p_strHjalririaID);

        /// <summary>
        /// Gives its single result as the out string p_strPayNo for one pay type.
        /// </summary>
        long m_lngGetPatientPayTypeSFLBBH(IPrincipal p_objPrincipal, string p_strPayType, out string p_strPayNo, string p_strHjalririaID);

        long m_lngGetYBSetting_hy(IPrincipal p_objPrincipal, string p_strPayType, out DataTable p_dtbReulst, string p_strHjalririaID);

        long m_lngGetChargeDetail_cp(IPrincipal p_objPrincipal, string strRegID, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Keyed by the invoice string strInvo rather than by a register ID.
        /// </summary>
        long m_lngGetYBChargeInfo(IPrincipal p_objPrincipal, string strInvo, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 取得病人预交金
        /// </summary>
        long m_lngGetPrepayByRegID(IPrincipal p_objPrincipal,string RegID , int Type, out DataTable dt ,string p_strHjalririaID);

        /// <summary>
        /// 检查病人预交金单号是否已存在
        /// </summary>
        bool m_blnCheckPrepayBillNo(IPrincipal p_objPrincipal, string CurrNo, int Uptype, string p_strHjalririaID);

        /// <summary>
        /// 取得医保病人预交金可退金额
        /// </summary>
        long m_lngGetYbPrepayCanTjMoney_Obdatix(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strPayTypeId, decimal p_decPrepayMoney, out decimal p_decYbPrepayCanTjMoney, string p_strHjalririaID);

        /// <summary>
        /// 取得可以使用的虚拟定金
        /// </summary>
        long m_lngGetCanUseVirtualPrepay(IPrincipal p_objPrincipal, string RegisterId, out DataTable p_dtbVirtualPrepay, string p_strHjalririaID);

        /// <summary>
        /// 取得存储重大医保病种类别
        /// </summary>
        long m_lngGetCWDYbCblb_Obdatix(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strPayTypeId, out string p_strCblb, string p_strHjalririaID);

        /// <summary>
        /// Like the next member, returns a string directly from a register ID, with no long status.
        /// </summary>
        string m_strGetXHLReply_gy(IPrincipal p_objPrincipal, string strRegisterid, string p_strHjalririaID);

        string m_strGetDisease_gy(IPrincipal p_objPrincipal, string strRegisterid, string p_strHjalririaID);

        /// <summary>
        /// 取得病人状态
        /// </summary>
        long m_lngStatusByRegID(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtbData, string p_strHjalririaID);

        /// <summary>
        /// 取得病人状态 (返回状态值)
        /// </summary>
        int m_lngGetPatientinfoByNO(IPrincipal p_objPrincipal, string p_strRegID, string p_strHjalririaID);

        /// <summary>
        /// 取得付款方式 (不带 IPrincipal)
        /// </summary>
        long m_lngGetPayType(int p_intPayType, out DataTable dt);
    }
}
