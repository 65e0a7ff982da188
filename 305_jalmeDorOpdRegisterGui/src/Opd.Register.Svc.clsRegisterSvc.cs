/*
 * Declares the members of the register service class named in the attribute. Every member returns
 * a long. Inputs arrive as DataRows, DataTables, value objects, DateTimes, lists, byte arrays and
 * strings, and outputs come back through out parameters. Several names are overloaded and differ
 * only in their parameter lists, so the argument types and their order decide which member a call
 * binds to.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Opd.ValueObject;
    using System;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegisterSvc")]
    public interface Inf_clsRegisterSvc
    {
        /// <summary>
        /// The new record comes in as a DataRow rather than a value object, and its ID comes back
        /// through newID.
        /// </summary>
        long m_lngAddNew(IPrincipal objPri, DataRow dtRow, string p_strHjalririaID, out string newID);
        long m_lngAddPatientIdTypeIdNo(IPrincipal p_objPrincipal, string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo, string p_strHjalririaID);
        /// <summary>
        /// All inputs and outputs sit in one long positional list. isNewPatient and isAppointMent
        /// are int flags, and both an enmHjalriria and a hjalriria ID string are passed.
        /// </summary>
        long m_lngAddNewPatientRegister(IPrincipal objPri, clsPatientRegister_VO objResult, out string strID, out string strNo, out string strOrderNo, out string strRegCount, clsPatient_VO clsPatientvo, int isNewPatient, string strCardID, out string outCardID, clsPatientDetail_VO[] PatientDetail_VO, string paytypeid, string patientidentityno, string p_strReserveId, string p_strReserveNo, string p_strReserveTime, string strClinic, enmHjalriria p_enmHjalriria, string p_strHjalririaID, string strRegisterId, int isAppointMent);
        /// <summary>
        /// This is the single-detail form. The array overload below also takes strID, so several
        /// details can be passed in one call.
        /// </summary>
        long m_lngAddNewRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientDetail_VO p_objRecord);
        long m_lngAddNewRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientDetail_VO[] p_objRecord, string strID);
        long m_lngModifyRegDetail(IPrincipal p_objPrincipal, string p_strHjalririaID, clsPatientDetail_VO p_objRecord);
        /// <summary>
        /// AccDate is a DateTime, whereas m_lngCancelReg below takes its return date as a string.
        /// </summary>
        long m_lngCancel(IPrincipal objPri, string strID, string acctID, DateTime AccDate, string p_strHjalririaID);
        /// <summary>
        /// Hands back newID through an out string; m_lngResetReg further down does the same and
        /// adds an int waitNO.
        /// </summary>
        long m_lngCancelReg(IPrincipal objPri, string strRegisterID, string strRturnRegEmpno, string strReturndate, string ConfirmID, string p_strHjalririaID, out string newID);
        long m_lngCancelYbRegister(string strRegisterId_YbTemp, string p_strHjalririaID);
        /// <summary>
        /// This overload returns CheckDate through out. The next one takes a DataTable plus name
        /// and date strings, and the long return is its only output.
        /// </summary>
        long m_lngCheckData(string OperID, string p_strHjalririaID, out string CheckDate);
        long m_lngCheckData(IPrincipal p_objPrincipal, DataTable dt, string CheckName, string CheckDate, string p_strHjalririaID);
        /// <summary>
        /// This CheckOut form takes two DataTables and the principal. The form on the next line
        /// takes no DataTable and returns CheckDate through out.
        /// </summary>
        long m_lngCheckOut(IPrincipal p_objPrincipal, string checkoutdate, string checkoutempid, string p_strHjalririaID, DataTable dtTolSource, DataTable dtRestoreDetail1);
        /// <summary>
        /// strHjalririaNO, strHjalririaId and p_strHjalririaID are three separate parameters.
        /// </summary>
        long m_lngCheckOut(string OperID, string p_strRecTime, out string CheckDate, string strHjalririaNO, string strHjalririaId, string p_strHjalririaID);
        long m_lngDoUpdPatientRegisterByID(IPrincipal objPri, string p_strHjalririaID, clsPatientRegister_VO objResult);
        long m_lngDropRegister(IPrincipal objPri, string strReturnEmp, string strRegID, string p_strHjalririaID);
        long m_blDeleteDetail(IPrincipal p_objPrincipal, string feild, string valueid, string p_strHjalririaID);
        long m_lngGetCheckIsbyzg(string m_strIDCard, string p_strHjalririaID, out bool isbyzg);
        long m_lngGetDayRegisteridUnsettled(string strPatientcardid, string p_strHjalririaID, out DataTable ResultTable);
        long m_lngGetInSURANCE(string insuranceid_chr, string p_strHjalririaID, out DataTable ResultTable);
        /// <summary>
        /// The pay-type IDs come as a List&lt;string&gt;, and with no out value the long return is
        /// the only output.
        /// </summary>
        long m_lngGetPatientRegisterNo(string p_strPatientId, DateTime p_dtpPreTime, string p_strDeptID, System.Collections.Generic.List<string> p_lstPayTypeIDs, string p_strHjalririaID);

        long m_lngGetRegisteridUnsettled(string strPatientcardid, string p_strHjalririaID, out DataTable ResultTable);
        long m_lngGetRegisterdetail(IPrincipal p_objPrincipal, string p_strHjalririaID);
        long m_lngInsertAllRptorder(string p_strHjalririaID, string[] p_IdArr);
        /// <summary>
        /// Two outputs, newID as a string and waitNO as an int; neither needs a starting value.
        /// </summary>
        long m_lngResetReg(IPrincipal objPri, string strRegisterID, string strResetRegEmpno, string strResetRegdate, string p_strHjalririaID, out string newID, out int waitNO);
        long m_lngReturnCar(IPrincipal p_objPrincipal, string OperType, string CarID, string patientNO, string p_strHjalririaID);
        long m_lngUpdatePStatus(IPrincipal objPri, string strStatus, string strRegID, string p_strHjalririaID);
        /// <summary>
        /// The only member in this interface with no hjalriria ID parameter under either spelling.
        /// </summary>
        long m_lngUpdatePatientIdTypeIdNo(IPrincipal p_objPrincipal, string p_strPATIENTID_CHR, string p_strPAYTYPEID_CHR, string p_strNo);
        long m_lngUpdateAppointStatus(string m_strextendid, string p_strHjalririaID);
        /// <summary>
        /// p_strHjalririaId and p_strHjalririaID are distinct parameters. C# names are
        /// case-sensitive, so named arguments must match the case exactly.
        /// </summary>
        long m_lngUpdateCar(IPrincipal p_objPrincipal, string p_strHjalririaId, string CarID, string patientNO, string strEmpID, string oldCardID, string p_strHjalririaID);
        /// <summary>
        /// The bool state comes last, after the hjalriria ID, so a positional call must put it
        /// there.
        /// </summary>
        long m_lngUpdateRegisterStates(string strRegisterid, string p_strHjalririaID, bool state);
        long m_lngUpdateStatus(string m_strextendid, string p_strHjalririaID);
        long m_lngUpdateStatusAtHisPay(string m_strextendid, string p_strHjalririaID);
        /// <summary>
        /// Takes the QR code as a Byte array, plus a DateTime and an int status. The last parameter
        /// is spelled p_strHjalririaId, so a named argument written p_strHjalririaID will not
        /// compile.
        /// </summary>
        long AddEInvoiceDetail(string batchCode, string invoiceNO, string randomCode, DateTime createTime, int status, string url, string url2, Byte[] qrcode, string p_strHjalririaId);

    }
}
