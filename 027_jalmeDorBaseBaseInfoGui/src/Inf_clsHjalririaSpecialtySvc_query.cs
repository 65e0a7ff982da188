/*
 * Single query that returns one Hjalriria's specialties as a DataTable, with the out parameter
 * placed first.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsHjalririaSpecialtySvc_query")]
    public interface Inf_clsHjalririaSpecialtySvc_query
    {
        long m_lngGetHjalririaSpecialty(out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
