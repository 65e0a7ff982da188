/*
 * Declares the lookups behind the booking and registration screens. These cover check categories
 * and parts, booking orders by status or by conditions, counters, check numbers, departments,
 * doctors, nurses, patient and apply records, machines, the hospital id, and refund or green
 * patient checks. Most methods return a long and pass data back through out DataTable, string, int
 * or array parameters. m_lngGetMaxBookingOrderByCondition returns an int, and the m_blnIs methods
 * return a bool directly. Date ranges come in as DateTime in some methods and as strings in
 * others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// PACS登记查询中间件接口: 预约登记界面(frmPacsBookingManage/frmEnregister/frmPacsBookingQuery)调用的查询方法
    /// </summary>
    [ComImport("Pacs.Opr.Register.Svc.dll", "jalmeDor.Pacs.Opr.Register.Svc.clsPACS_QuerySvc")]
    public interface Inf_clsPACS_QuerySvc
    {
        long m_lngGetAllCheckCategory(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbCheckCategory);
        long m_lngGetAllCheckPartByCategoryID(IPrincipal p_objPrincipal, string p_strCategoryID, out DataTable p_dtbCheckPart, string p_strHjalririaID);
        long m_lngGetAllCheckPart(string p_strApplyTypeID, out DataTable p_dtbCheckPart, string p_strHjalririaID);
        /// <summary>
        /// This method and m_lngQueryPartByPartName take identical arguments and have no out
        /// parameter, so the returned long is the only result a caller receives.
        /// </summary>
        long m_lngQueryPart(IPrincipal p_objPrincipal, string strPartName, string CategoryID, string p_strHjalririaID);
        long m_lngQueryPartByPartName(IPrincipal p_objPrincipal, string strPartName, string CategoryID, string p_strHjalririaID);
        /// <summary>
        /// This takes DateTime bounds and puts p_strCategoryID after the out table.
        /// m_lngGetCounterBycheckTypeAndTime, below, takes the same status filter with string dates
        /// and returns an out int count.
        /// </summary>
        long m_mthGetBookingInfoByPStatus(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_intStatus, DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbBooking, string p_strCategoryID);
        long m_lngGetCounterBycheckTypeAndTime(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_status, string strBeginDate, string strEndDate, string p_strCategoryID, out int Count, string p_strHjalririaID);
        long m_lngGetBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID, out DataTable p_dtbBooking, string p_strHjalririaID);
        long m_lngGetCheckType(IPrincipal p_objPrincipal, out DataTable CheckType, string p_strHjalririaID);
        long m_lngGetCheckTypeIDByName(IPrincipal p_objPrincipal, string p_strCategoryName, out string p_strCategoryID, string p_strHjalririaID);
        long m_lngGetPartName(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID);
        long m_lngGetPartIDByName(IPrincipal p_objPrincipal, string p_strPartName, out string p_strPartID, string p_strHjalririaID);
        /// <summary>
        /// Nine string filters come before the out array, running from strFromDat to
        /// strEXAMINEPROMPT. Because all of them are strings, an argument shifted by one place
        /// still compiles.
        /// </summary>
        long m_lngGetPASBookingOrderByCondition(IPrincipal p_objPrincipal, string strFromDat, string strToDat, string strCheckpart, string strPatientName, string strCategory, string strCheckNo, string strdept, string strInpatientNo, string strEXAMINEPROMPT, out clsPacsBookingOrder[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// The name carries an lng prefix, but the method returns an int directly.
        /// </summary>
        int m_lngGetMaxBookingOrderByCondition(string strCheckN0, string p_strHjalririaID);
        long m_lngQueryPatientInfo(string p_strCondition, int p_intType, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_mthGetApplTypeID(out DataTable objDT, string p_strHjalririaID);
        long m_lngCheckNo(IPrincipal p_objPrincipal, string p_strCheckNo, out string p_STRCount, string p_strHjalririaID);
        long m_lngGetdeptdescData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID);
        long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID);
        long m_lngGetNurseData(IPrincipal p_objPrincipal, out DataTable p_dtbNurse, string p_strHjalririaID);
        /// <summary>
        /// Six string inputs sit between the out check number and the out p_blnIsNew flag. Passing
        /// them in the wrong order still compiles.
        /// </summary>
        long m_lngGetCheckNoByNameSexAge(IPrincipal p_objPrincipal, out string p_strCheckNo, string p_strPName, string p_strSex, string p_strAge, string p_strPATIENT_CarID_CHR, string p_strINPATIENT_NO_CHR, string p_strCategoryID, out bool p_blnIsNew, string p_strHjalririaID);
        /// <summary>
        /// The table is passed by ref, so the caller's DataTable variable may refer to a different
        /// table after the call. No Hjalriria id is taken.
        /// </summary>
        long m_lngGetData(string p_strSQL, ref DataTable p_dtRecords);
        /// <summary>
        /// Two out strings come back for one card id: a patient id and an issue date.
        /// </summary>
        long m_lngGetInfoByPatientcard(IPrincipal p_objPrincipal, string p_strPATIENTCARDID_CHR, out string p_strPATIENTID_CHR, out string p_strISSUE_DATE, string p_strHjalririaID);
        long m_lngGetMachinesInfoByCategoryName(string p_strCategoryName, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetHospId(out string p_strHospId, string p_strHjalririaID);
        /// <summary>
        /// m_lngGetApplyInfo_pn has exactly this parameter list, so it needs its own name. The
        /// string-date overload of m_lngGetApplyInfo below adds card, name and in-patient filters.
        /// </summary>
        long m_lngGetApplyInfo(DateTime fromDate, DateTime toDate, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs);
        long m_lngGetApplyInfo_pn(DateTime fromDate, DateTime toDate, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs);
        long m_lngGetApplyInfo(string p_strStartDate, string p_strEndDate, string p_strCardID, string p_strName, string p_strInPatientID, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs);
        bool m_blnIsRefund(string p_strID, string p_strHjalririaID);
        bool m_blnIsGreenPatient(string orderID, string p_strHjalririaID);
        bool m_blnIsGreenPatientPay(string p_applyID, string p_strHjalririaID);
        /// <summary>
        /// Unlike m_blnIsGreenPatientPay above, which takes a single apply id, this takes an int
        /// p_intSysfrom and a source item id.
        /// </summary>
        bool m_blnIsGreenPatienPay(int p_intSysfrom, string p_strSourceitemID, string p_strHjalririaID);
        /// <summary>
        /// Takes no Hjalriria id and returns the id through its only parameter.
        /// </summary>
        long m_lngGetScheprostepId(out string p_strScheprostepId);
    }
}
