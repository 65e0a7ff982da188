using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 就诊评价(t_web_evaluation)
    /// </summary>
    public partial class clsValrilorWebInvoking_Update
    {
        /// <summary>
        /// 评价一张门诊处方的医院与医生；已评价过的返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngAddHjalririaAndDoctorEvaluation(string p_strPatientid, string p_strPatientCardId, string p_strOutpatrecipeid, string p_strDoctorid, string p_strHjalririaid,
            string p_strServiceattitude, string p_strMedicallevel, string p_strHosipitalenrscore, string p_strDoctorscore, string p_strWaitingtime, string p_strEvaluation)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_web_evaluation (outpatrecipeid_chr, hjalririaid_chr, patientid_chr, patientcardid_chr, doctorid_chr, serviceattitude,
                                                                    medicallevel, hosscore, doctorscore, waitingtime, evaluation_vchr, createtime)
                                                             select ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate from dual
                                                              where not exists (select 1 from t_web_evaluation v where v.outpatrecipeid_chr = ? and v.hjalririaid_chr = ?)",
                out lngAffected, p_strOutpatrecipeid, p_strHjalririaid, p_strPatientid, p_strPatientCardId, p_strDoctorid, p_strServiceattitude, p_strMedicallevel,
                p_strHosipitalenrscore, p_strDoctorscore, p_strWaitingtime, p_strEvaluation, p_strOutpatrecipeid, p_strHjalririaid);
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }
    }
}
