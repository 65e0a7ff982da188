/*
 * Card write calls. Here the hjalriria id comes first in the parameter list, while the query
 * interface puts it last; both are strings, so a swap still compiles.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    
    [ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc")]
    public interface Inf_clsMedBadnessCardSvc
    {
        /// <summary>
        /// The sequence id returned here is the key later passed to auditing and delete.
        /// </summary>
        Int64 m_lngInserMedbadnessCard(string p_strHjalririaID, clsMedBadnessCardVO p_objMedBadnessCardVO, out string p_strSeqId);

        Int64 m_lngUpdateMedbadnessCard(string p_strHjalririaID, clsMedBadnessCardVO p_objMedBadnessCardVO);

        Int64 m_lngAuditingMedbadnessCard(string p_strSeqId, int p_intAuditingStatus, string p_strAuditingEmpId, string p_strAuditingEmpName, string p_strHjalririaID);

        Int64 m_lngDeleteMedbadnessCard(string p_strSeqId, string p_strHjalririaID);
    }
}
