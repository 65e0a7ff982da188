/*
 * Declares two contracts bound to Opd.Register.Svc.dll. Inf_clsPRWebSvc writes news,
 * phone-and-card bindings, evaluations and registration status. Inf_clsPRWeb_SupportedSvc reads
 * bindings, evaluations, news and hjalriria lists back as out DataTables. All inputs are plain
 * strings, including scores, so no type checks their format.
 */
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// Write calls return a long, and most take the hjalriria ID last.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPRWebSvc")]
    public interface Inf_clsPRWebSvc
    {
        long m_lngAddNewsInfo(string p_strTitle, string p_strImg, string p_strSummary, string p_strContent, string p_strHjalririaid);
        long m_lngDelNews(string p_strNewsId, string p_strStatus, string p_strHjalririaid);
        long m_lngAddBindInfo(string p_strCardID, string p_strPhone, string p_strName, string p_strPwd, string p_strHjalririaid);
        long m_lngAddBindCard(string p_strCardID, string p_strPhone, string p_strName, string p_strHjalririaid);
        long m_lngUpdateBindCardDefault(string p_strPhone, string p_strCard, string p_strHjalririaid);
        /// <summary>
        /// The three scores pass as strings, before the evaluation text and the doctor ID.
        /// </summary>
        long m_lngAddEvaluation(string p_strCardID,string p_strHosipitalenrscore,string p_strDoctorprescore,string p_strDoctoraudscore, string p_strEvaluation,string p_strDoctorid,string p_strHjalririaid);
        /// <summary>
        /// The hjalriria ID sits fourth here, before the four rating strings and the evaluation
        /// text.
        /// </summary>
        long m_lngAddDoctorEvaluation(string p_strPatientid,string p_strOutpatrecipeid,string p_strDoctorid,string p_strHjalririaid,string p_strServiceattitude,string p_strMedicallevel
            , string p_strMedicalenvironment, string p_strWaitingtime,string p_strEvaluation);
        long m_lngUpdateRegStatus(string p_strRegId, string p_strStatus, string p_strHjalririaid);
        /// <summary>
        /// Keyed by phone alone. Unlike the other binding calls, it takes no hjalriria ID.
        /// </summary>
        long m_lngUpdateBindPwd(string p_strPhone, string p_strPwd);
        long m_lngDeleteBindCard(string p_strPhone, string p_strCard, string p_strHjalririaid);
    }
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsPRWeb_SupportedSvc")]
    public interface Inf_clsPRWeb_SupportedSvc
    {
        long m_lngGetBindInfoByCardID(string p_strCardID, string strHjalririaId,out DataTable dtResult);
        long m_lngGetBindInfoByPhone(string p_strPhone, string strHjalririaId, out DataTable dtResult);
        long m_lngGetEvaluationList(string p_strPatientID, string strHjalririaId, out DataTable dtResult);
        long m_lngGetNewList(string strHjalririaId,out DataTable dtResult);
        /// <summary>
        /// Takes no key at all, only the out table.
        /// </summary>
        long m_lngGetHjalririaList(out DataTable dtResult);
        /// <summary>
        /// This call and the next two are keyed by phone alone, with no hjalriria ID.
        /// </summary>
        long m_lngGetBindHjalririaListByPhone(string p_strPhone, out DataTable dtResult);
        /// <summary>
        /// The only member here that returns bool rather than a long with an out table.
        /// </summary>
        bool m_boolGetBindPhone(string p_strPhone);
        long m_lngGetBindCardListByPhone(string p_strPhone, out DataTable dtResult);
    }
}
