/*
 * Declares the read-side service contract that is bound to a class in the service DLL. Each method
 * takes p_strHjalririaID, returns a long code, and hands its rows back through an out DataTable.
 */
using System.Data;
using Valrilor.PhysioTech.ValueObject;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
namespace Valrilor.PhysioTech.Gui {
    /// <summary>
    /// Binds this interface to the named class in Valrilor.PhysioTech.Svc.dll, so renaming either
    /// breaks the binding.
    /// </summary>
    [ComImport("Valrilor.PhysioTech.Svc.dll", "Valrilor.PhysioTech.Svc.clsPhysioTech_Svc")]
    public interface Inf_PhysioTech_Query_Svc
    {
        long m_lngGetDept(string p_strHjalririaID, out DataTable dtDept);
        long m_lngPhysioTechList(string p_strHjalririaID, string p_strDevName, string p_strDevModel, out DataTable dtPhysioTech);
        long m_lngGetPhysioTechInfo(string p_strHjalririaID, string p_strphyId, out System.Data.DataTable dt);
        /// <summary>
        /// dat1 and dat2 are plain strings, so the caller sets their text format.
        /// </summary>
        long m_lngGetRecordList(string strPatientName, string dat1, string dat2, string p_strHjalririaID, out DataTable m_dtResult);
        long m_lngGetDetailByRecordId(string strRecordId, string p_strHjalririaID, out DataTable dtRecordDetail);
    }
}
