/*
 * Passes patient searches, diagnosis and medical-history lookups, and disease-flag updates
 * straight to cls_DclDiseaseaudit. It returns the domain's long result unchanged and stores no
 * result of its own.
 */
using System.Data;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public class clsCtl_Diseaseaudit : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 视图
        /// </summary>
        private ctlDiseaseaudit m_objView;

        /// <summary>
        /// 领域
        /// </summary>
        private cls_DclDiseaseaudit m_objDomain;

        public clsCtl_Diseaseaudit()
        {
            m_objDomain = new cls_DclDiseaseaudit();
        }


        /// <summary>
        /// The name, ID and home address are passed through as they are, so the domain decides how
        /// empty values narrow the search.
        /// </summary>
        internal long m_lngGetJDPatient(string p_patientName, string p_strID,string strHomeAdress, out DataTable dtResult)
        {
            return m_objDomain.m_lngGetJDPatient(p_patientName, p_strID, strHomeAdress, out dtResult);
        }


        /// <summary>
        /// A single domain call fills both out tables for the same patient id.
        /// </summary>
        internal long m_lngGetZDAndBS(string p_patientidID, out DataTable dtHisDate, out DataTable dtmembermedical)
        {
            return m_objDomain.m_lngGetZDAndBS(p_patientidID, out dtHisDate, out dtmembermedical);
        }

        /// <summary>
        /// The flag value is handed to the domain unchanged, and the result code is the caller's
        /// only sign of success.
        /// </summary>
        internal long m_lngUpdateDiseaseFlag(string p_patientidID, int m_intDiseaseFlag)
        {
            return m_objDomain.m_lngUpdateDiseaseFlag(p_patientidID, m_intDiseaseFlag);
        }
    }
}
