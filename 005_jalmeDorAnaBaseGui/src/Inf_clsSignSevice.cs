/*
 * Service contract, bound by ComImport to clsSignSevice in Ana.Base.Svc.dll, for storing a
 * collection of clsEmrSigns_VO signs under a long sequence and for finding the sequence linked to
 * an anaesthesia ID.
 */
using System.Collections.Generic;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Base.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    /// <summary>
    /// Inf_clsSignSevice 的摘要说明。
    /// </summary>
    [ComImport("Ana.Base.Svc.dll", @"jalmeDor.Ana.Base.Svc.clsSignSevice")]
    public interface Inf_clsSignSevice
    {
        long m_lngAddSign(long p_lngSeq, ICollection<clsEmrSigns_VO> p_lstSign, string p_strHospitlid_chr);
        /// <summary>
        /// This is the only call here without p_strHospitlid_chr. It returns the long value that
        /// m_lngAddSign takes as p_lngSeq.
        /// </summary>
        long m_lngGetSequence(out long p_lngSequence);
        long m_lngGetSignByAnaID(int p_intAnaesthesiaID, out long p_lngSeq, string p_strHospitlid_chr);
    }
}
