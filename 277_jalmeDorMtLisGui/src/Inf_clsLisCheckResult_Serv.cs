/*
 * Declares a lab-result query contract tagged with an assembly file name and a full type name.
 * Each method returns a long code and hands back arrays of main or sub result value objects
 * through out parameters, keyed by a patient ID or an apply ID.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;


namespace jalmeDor.Mt.Lis.Gui
{
    [ComImportAttribute("Mt.Lis.Svc.dll", "jalmeDor.Mt.Lis.Svc.clsLisCheckResult_Serv")]
    public  interface Inf_clsLisCheckResult_Serv
    {
        long m_lngGetLabMainInfo(string p_strPatientID, out clsLabCheckResultMain_VO[] p_objLibMainArr);
        /// <summary>
        /// Same signature as m_lngGetLabMainInfo. Only the _3y suffix tells the two apart, so
        /// callers choose the variant by name.
        /// </summary>
        long m_lngGetLabMainInfo_3y(string p_strPatientID, out clsLabCheckResultMain_VO[] p_objLibMainArr);
        long m_lngGetLabItemInfo(string p_strApplyId, out clsLabCheckResultSub_VO[] p_objLibMSubArr);
        /// <summary>
        /// 根据PatientId获取有报告的所有Lis报告
        /// </summary>
        /// <param name="p_strPateintID"></param>
        /// <param name="p_objLibMainArr"></param>
        /// <returns></returns>
        long m_lngGetLisMainInfo(string p_strPateintID, out clsLabCheckResultMain_VO[] p_objLibMainArr);

        long m_lngGetLisChcekResultInfo(string p_strApplyId, out clsLabCheckResultSub_VO[] p_objLibMSubArr);
    }
}
