/*
 * Opens the LIS report for a patient by passing the patient record and the global
 * m_strHJALRIRIAID_CHR to the client-side clsLisInterface in jalmeDor.Mt.Interface.Client.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Mt.Interface.Client;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Base.Interface
{
    /// <summary>
    /// 接口类
    /// </summary>
    public class clsLisInterface
    {
        /// <summary>
        /// 实现LIS对接的接口
        /// </summary>
        /// <param name="p_objPatient">病人基本信息</param>
        public static void s_mthShowResult(clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            // A null patient, or an empty patient ID or name, returns quietly and nothing is
            // shown.
            if (p_objPatient == null ||
                string.IsNullOrEmpty(p_objPatient.m_strPatientID) ||
                string.IsNullOrEmpty(p_objPatient.m_strName))
            {
                return;
            }

            // global:: is needed because this class has the same name as the client type it calls.
            global::jalmeDor.Mt.Interface.Client.clsLisInterface l_clsLisInterface = new global::jalmeDor.Mt.Interface.Client.clsLisInterface();
            l_clsLisInterface.m_strShowLisReport(p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
