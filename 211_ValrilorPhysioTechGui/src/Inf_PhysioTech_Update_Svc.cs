/*
 * Declares the write contract for clsPhysioTech_VO: saving also returns a sequence id through an
 * out parameter, while updating returns only a long code.
 */
using Valrilor.PhysioTech.ValueObject;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
namespace Valrilor.PhysioTech.Gui {
    [ComImport("Valrilor.PhysioTech.Svc.dll", "Valrilor.PhysioTech.Svc.clsPhysioTechUpdate_Svc")]
    public interface Inf_PhysioTech_Update_Svc
    {
        long m_lngSavePhysioTech(clsPhysioTech_VO p_objPhysioTech, out long p_lngSeqId);
        long m_lngUpdatePhysioTech(clsPhysioTech_VO p_objPhysioTech);
    }
}
