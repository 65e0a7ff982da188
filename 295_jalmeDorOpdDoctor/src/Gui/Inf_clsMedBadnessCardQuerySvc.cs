/*
 * Card search and lookup calls. The ComImport here names the same class as
 * Inf_clsMedBadnessCardSvc, so both interfaces are tagged with one class name.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using System.Collections.Generic;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    
    [ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc")]
    public interface Inf_clsMedBadnessCardQuerySvc
    {
        Int64 m_lngQueryMedbadnessCard(DateTime p_dtBegin, DateTime p_dtEnd, string p_strPatientCard, int p_intAuditing, string p_strHjalririaID, out List<clsMedBadnessCardVO> p_lstCard);

        Int64 m_lngMedBadnessCard_MedQuery(string p_strKey, string p_strHjalririaID, out List<clsMedBadnessCardMedVO> p_lstMed);

        Int64 m_lngMedBadnessCard_MedUsageQuery(string p_strItemId, string p_strKey, string p_strHjalririaID, out List<clsUsageType_VO> p_lstUsageId);

        Int64 m_lngGetPatientRace(string p_strPatientId, string p_strHjalririaID, out string p_strRace);

        /// <summary>
        /// Unlike the other calls here, this returns a Boolean instead of a long code. It takes the
        /// sequence id that m_lngInserMedbadnessCard hands back.
        /// </summary>
        Boolean m_blnCheckCode(string p_strSeqId, string p_strCode, string p_strHjalririaID);
    }
}
