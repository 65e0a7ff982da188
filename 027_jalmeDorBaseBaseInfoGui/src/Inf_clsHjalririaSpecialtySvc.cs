/*
 * Specialty write contract: an add that links a specialty ID to a Hjalriria, and a delete keyed
 * only by p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsHjalririaSpecialtySvc")]
    public interface Inf_clsHjalririaSpecialtySvc
    {
        long m_lngAddNew(string p_strHjalririaSpecialtyID, string p_strHjalririaID);
        long m_lngDelete(string p_strHjalririaID);
    }
}
