/*
 * Declares the calls the GUI can make to a service class in another assembly, which the attribute
 * below binds it to. Lookups return a long and hand their rows back through out DataTable
 * parameters, while the save methods take only string inputs. The hjalriria id sits in a different
 * position from one method to the next, so place each argument by that method's own signature.
 */
namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Both arguments are plain strings, so the compiler does not check the assembly file or the
    /// type name against the service.
    /// </summary>
    [Base.ObjectGenerator.ComImport("Ins.ZENVIVAN.Svc.dll", "jalmeDor.Ins.ZENVIVAN.Svc.clsSunshineMedSvc")]
    public interface Inf_clsSunshineMedSvc
    {
        /// <summary>
        /// Parameter order must match the implementation exactly. Hjalriria id comes last here but
        /// before the out table in m_lngGetInpatientRecordByRegisterID.
        /// </summary>
        long m_lngGetIpdChargeByDate(System.String strDateStart, System.String strDateEnd, out System.Data.DataTable dt, System.String strStatus, System.String p_strHjalririaid);
        long m_lngGetLastName(System.String p_strHjalririaid, out System.Data.DataTable dtb1);
        long m_lngGetErrorMessage(System.String p_strKeyValue, out System.Data.DataTable dtb1, System.String p_strHjalririaid);
        /// <summary>
        /// Besides the long result, this call returns a filled SunshineMedPayVO and an error
        /// message string through its two out parameters.
        /// </summary>
        long m_lngGetIpdChargeDetail(System.String p_strJiGouBianHao, System.String p_strJiGouMingCheng, System.String p_strRegisterid, System.String p_strInvoiceno,System.String p_strMedNo, System.String p_strICD10, System.String p_strICDChuYuan, out jalmeDor.Ins.ValueObject.SunshineMedPayVO SunshineMedPayVO, out System.String strErrorMesssage, System.String p_strHjalririaid);
        long m_lngSaveSuessce(System.String p_strUpload, System.String p_strRegisterid, System.String strHjalririaid);
        long m_lngGetYBKeShi(System.String p_strHjalririaid, out System.Data.DataTable dtb1);
        /// <summary>
        /// Takes several register ids at once as a list.
        /// </summary>
        long m_lngGetInpatientRecordByRegisterID(System.Collections.Generic.List<System.String> listRegisterid, System.String strCaseID, System.String strCaseType, System.String strHjalririaid, out System.Data.DataTable dtb1);
        long m_logSaveYGloadByKey(System.String code, System.String recode, System.String result, System.String msg, System.String strInput, System.String strKeyValue, System.String strExtendResult, System.String strHjalririaid);

        long m_mthGetPatientChargeFeeCate(System.String registerId, System.String hjalririaId, out System.Data.DataTable dtFeeDetails);


        /// <summary>
        /// Same parameter list as m_lngSaveClinicMsg, and neither takes a hjalriria id.
        /// </summary>
        long m_logSaveClinic(System.String registerid, System.String clinicCode, System.String clinicName, System.String CYClinicCode, System.String CYClinicName);
        long m_logGetClinicMsg(System.String registerid, out System.Data.DataTable dtClinic);

        long m_lngSaveClinicMsg(System.String registerid, System.String clinicCode, System.String clinicName, System.String CYClinicCode, System.String CYClinicName);
        /// <summary>
        /// Unlike m_lngGetIpdChargeByDate, the case id comes before the out table, and there is no
        /// status argument.
        /// </summary>
        long m_lngGetIpdChargeByDate_yl(System.String strDateStart, System.String strDateEnd, System.String strCaseid, out System.Data.DataTable dt,  System.String p_strHjalririaid);
    }
}
