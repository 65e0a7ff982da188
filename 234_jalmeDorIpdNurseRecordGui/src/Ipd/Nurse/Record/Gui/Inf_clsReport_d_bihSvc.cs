/*
 * Declares the contract through which the inpatient nurse record screens fetch report data, mostly
 * as DataTables or entity arrays returned through out parameters. The attribute on the interface
 * carries an assembly file name and a full type name for the service class. Most queries filter by
 * ward area, a bed id string and either a DateTime range or a string begin date. Many also take an
 * enmHjalriria value ahead of the hjalriria ID. The members do not depend on one another, so no
 * call order is required.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data; 
namespace Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 业务逻辑接口
    /// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Nurse.Record.Svc.dll", "jalmeDor.Ipd.Nurse.Record.Svc.clsReport_d_bihSvc")]
    public interface Inf_clsReport_d_bihSvc
    {
        /// <summary>
        /// Every member takes the caller's IPrincipal first and p_strHjalririaID last. Result rows
        /// come back through out parameters, not through the return value.
        /// </summary>
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        /// <summary>
        /// This query bounds its range with two DateTime values. The beds arrive as one string,
        /// p_strBedIDarr, rather than as an array. It adds p_intHisPatient and p_orderType to the
        /// execute type and recruit flags.
        /// </summary>
        long m_lngGetBihExec_Bill(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int p_intHisPatient, int p_orderType, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);          
        /// <summary>
        /// Compared with its _notExec sibling below, this variant has the extra p_intHisPatient
        /// argument.
        /// </summary>
        long m_lngGetBihdroptie(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);         
        /// <summary>
        /// This signature has no p_intHisPatient argument, so callers cannot pass a patient-history
        /// choice here.
        /// </summary>
        long m_lngGetBihdroptie_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_ORDERID_VCHR, string p_strFileter, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);           
        /// <summary>
        /// Unlike the string-date drip queries, this one takes a DateTime range and no
        /// enmHjalriria. GetStopOrderList and m_lngGetVoidOrderList have the same parameter list.
        /// </summary>
        long m_lngGetBiheat(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord, string p_strHjalririaID);   
        /// <summary>
        /// This signature matches m_lngGetBiheatcare exactly, so overload rules cannot catch a call
        /// made to the wrong one of the two.
        /// </summary>
        long m_lngGetBihnewcare(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord, string p_strHjalririaID);
        long m_lngGetBiheatcare(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, out DataTable p_dtbRecord, string p_strHjalririaID);
        /// <summary>
        /// Bed rows come back as a clsBIHBed array, not a DataTable. strInputCode narrows the beds
        /// within strAreaID.
        /// </summary>
        long m_lngGetBihBedByArea(IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID);        
        /// <summary>
        /// This parameter list is the same as m_lngGetBihliquidseedetail and
        /// m_lngGetBihdrioppingTest_CP.
        /// </summary>
        long m_lngGetBihdriopping2(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetBihliquidseedetail(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// This adds p_dtPrintDate before the string begin date. Here p_intHisPatient comes after
        /// the order id, which is the reverse of its sibling's order.
        /// </summary>
        long m_lngGetBihliquidseedetail_notExec(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtPrintDate, string p_strBeginDate, int p_intSerchType, string p_strORDERID_VCHR, int p_intHisPatient, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// p_blnIsObdatix appears only here and in m_lngGetBihdriopping_hy. The _hy variant also takes
        /// an array of usage ids ahead of the hjalriria ID.
        /// </summary>
        long m_lngGetBihdriopping(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string p_strHjalririaID);
        /// <summary>
        /// The fully qualified enmHjalriria here is the same type the using directive imports for
        /// the other members.
        /// </summary>
        long m_lngGetBihdriopping_Med(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// This takes the same parameters as m_lngGetBiheat, and callers fill them the same way.
        /// </summary>
        long GetStopOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT,  out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// This query has no bed filter and no execute-type or recruit flags. It selects only by
        /// area and a DateTime range.
        /// </summary>
        long m_lngGetReport_d_bih_outHjalriria(IPrincipal p_objPrincipal, string p_strAreaID, DateTime m_dtBeginDate, DateTime m_dtEndDate, out DataTable p_dtbRecord, string p_strHjalririaID);
        /// <summary>
        /// p_intOrderState is the only extra filter compared with the stop and void order lists.
        /// </summary>
        long GetNewOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtBeginDate, DateTime p_dtEndDate, int p_intExecuteType, int p_intIsRecRuit, int p_intOrderState, out DataTable p_dtbRecord, string p_strHjalririaID);
        /// <summary>
        /// The bool comes before the area id here, and the query takes no date range or bed filter.
        /// </summary>
        long m_lngGetFeelOrderByAreaID(IPrincipal p_objPrincipal, bool p_blnGetPsOnly, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID );
        /// <summary>
        /// NEEDCONFIRM_INT adds a third int flag after the execute type and recruit flags.
        /// </summary>
        long m_lngGetBihCharge_zj(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime m_dtBeginDate, DateTime m_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, int NEEDCONFIRM_INT, out DataTable p_dtbRecord, string p_strHjalririaID);
        long m_lngGetVoidOrderList(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, DateTime p_dtBeginDate, DateTime p_dtEndDate, int m_intEXECUTETYPE, int ISRECRUIT_INT, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// This is keyed by a department id rather than a ward area.
        /// </summary>
        long m_lngQuerySiceReportInfo(IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// p_intTest and p_intScope are the only filters. No area or patient id is passed.
        /// </summary>
        long m_lngGetAllUsage(IPrincipal p_objPrincipal, int p_intTest, int p_intScope, out DataTable dtUsage, string p_strHjalririaID);
        /// <summary>
        /// The order id is passed as a string.
        /// </summary>
        long m_lngGetUsageByOrderid_int(IPrincipal p_objPrincipal, string strOrderid_int, out DataTable dtUsage, string p_strHjalririaID);
        long m_lngGetBihdrioppingTest_CP(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetTypeUsage(IPrincipal p_objPrincipal, string p_strTypeName, out DataTable dtUsage, string p_strHjalririaID);
        /// <summary>
        /// This takes no filter at all, only the principal and the hjalriria ID.
        /// </summary>
        long m_lngGetFilterType(IPrincipal p_objPrincipal, out DataTable dtFilterType, string p_strHjalririaID);
        long m_lngGetExecFreq(IPrincipal p_objPrincipal, out DataTable dtbFreq, string p_strHjalririaID);
        /// <summary>
        /// This is the only member that returns bool and has no out parameter. Its answer is the
        /// return value itself.
        /// </summary>
        bool m_blnPatIsBaby(IPrincipal p_objPrincipal, string p_strRegiserId, string p_strHjalririaID);
        /// <summary>
        /// Here the date bounds are strings, p_strBegin and p_strEnd, not DateTime values.
        /// </summary>
        long m_lngSkinTextItemQuery(IPrincipal p_objPrincipal, string p_strAreaId, string p_strBegin, string p_strEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Results are keyed by a patient register id, not by area or bed.
        /// </summary>
        long m_lngFeelResult(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbResult, string p_strHjalririaID);        
        /// <summary>
        /// m_strUsageid is the only array passed into the service. Every other array in this
        /// interface is an out result.
        /// </summary>
        long m_lngGetBihdriopping_hy(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDarr, string p_strBeginDate, int p_intSerchType, int p_intHisPatient, string p_strORDERID_VCHR, out DataTable p_dtbRecord, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string[] m_strUsageid, string p_strHjalririaID);
    }
}
