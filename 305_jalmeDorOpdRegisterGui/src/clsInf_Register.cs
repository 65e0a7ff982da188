/*
 * Sends a new outpatient registration to the register service in a single call. The call adds the
 * current hjalriria enum and ID from global state. If the proxy or the call throws, the exception
 * is logged without being rethrown and the method returns 0.
 */
namespace jalmeDor.Opd.Register.Gui
{
    using System;

    public class clsInf_Register
    {
        public long m_lngAddNewPatientRegister(System.Security.Principal.IPrincipal objPri, jalmeDor.Opd.ValueObject.clsPatientRegister_VO objResult, out string strID, out string strNo, out string strOrderNo, out string strRegCount, jalmeDor.Opd.ValueObject.clsPatient_VO clsPatientvo, int isNewPatient, string strCardID, out string outCardID, jalmeDor.Opd.ValueObject.clsPatientDetail_VO[] PatientDetail_VO, string paytypeid, string patientidentityno, string p_strReserveId, string p_strReserveNo, string p_strReserveTime, string strClinic, string strRegisterId, int isAppointMent)
        {
            // All out values are set to null first, so they stay null when the proxy or the call
            // throws. Callers should check the 0 result before using strID, strNo, strOrderNo,
            // strRegCount or outCardID.
            strID = null;
            strNo = null;
            strOrderNo = null;
            strRegCount = null;
            outCardID = null;
            // 0 is the result when the service call never completes. The number the service
            // returns is passed back as it is, with no check.
            long num = 0L;
            Inf_clsRegisterSvc svc = null;
            try
            {
                svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRegisterSvc>();
                // The current hjalriria's enum and ID are added from global state, so callers never
                // pass them.
                num = svc.m_lngAddNewPatientRegister(objPri, objResult, out strID, out strNo, out strOrderNo, out strRegCount, clsPatientvo, isNewPatient, strCardID, out outCardID, PatientDetail_VO, paytypeid, patientidentityno, p_strReserveId, p_strReserveNo, p_strReserveTime, strClinic, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strRegisterId, isAppointMent);
            }
            catch (Exception exception)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件Inf_clsRegisterSvc)操作异常，" + exception.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return num;
        }
    }
}
