using System;
using System.Runtime;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsSvc_AidAnaPreopsVisits_obdatix_Update")]
    public interface Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update
    {
        /// <summary>
        /// Add, update and delete all take the same clsVO_AidAnaPreopsVisits_obdatix, so one VO
        /// instance serves all three calls.
        /// </summary>
        Int64 m_lngAddAidAnaPreopsVisits(jalmeDor.Ana.ValueObject.clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId);

        Int64 m_lngUpdateAidAnaPreopsVisits(jalmeDor.Ana.ValueObject.clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId);

        Int64 m_lngDeleteAidAnaPreopsVisits(jalmeDor.Ana.ValueObject.clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId);


    }
}
