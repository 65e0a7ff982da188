/*
 * Declares the remote store service that clsDiscScanner and clsStoreProvider obtain through
 * clsServiceProxyFactory. Both calls take the hospital id string and return a long status code,
 * where 1 is treated as success.
 */
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.IsolatedStore
{
    [ComImport("Ana.Base.IsolatedStore.Svc.dll", "jalmeDor.Ana.Base.IsolatedStore.Svc.clsStoreService")]
    public interface Inf_clsStoreService
    {
        long m_lngRecover(clsStoreContent objContent, string p_strHospitlid_chr);

        long m_lngEndCollection(clsAnaesthesiaRecord p_objContent, string p_strHospitlid_chr);
    }
}
