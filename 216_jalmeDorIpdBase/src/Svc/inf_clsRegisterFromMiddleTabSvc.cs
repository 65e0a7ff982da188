/*
 * Declares patient lookups bound by the ComImport attribute to a named type in Ipd.Base.Svc.dll:
 * two return one clsPatient_VO for an ID string, and two return matching rows as a DataTable.
 */
using System.Security.Principal;
using jalmeDor.Base.ValueObject;
using System.Data;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// <para>文件名：clsRegisterFromMiddleTabSvc.cs</para>
    /// <para>功能说明：根据患者信息查找患者的的接口。</para>
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsRegisterFromMiddleTabSvc")]
    public interface Inf_clsRegisterFromMiddleTabSvc
    {
        /// <summary>
        /// Takes the inpatient ID; the next member takes the patient ID instead and returns the
        /// same clsPatient_VO type.
        /// </summary>
        long m_lngGetPatientByInPateitID(IPrincipal p_objPrincipal, string p_strInPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        long m_lngGetPatientByPateitID(IPrincipal p_objPrincipal, string p_strPatientID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// Has the same signature as the member of the same name in Inf_clsHISZYNoTransation_Svc.
        /// </summary>
        long m_lngQuertPatientByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult,string p_strHjalririaID);
        /// <summary>
        /// Takes four filter strings in one call, the inpatient ID, name, sex and ID card, and
        /// returns a single table.
        /// </summary>
        long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIdCard, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
