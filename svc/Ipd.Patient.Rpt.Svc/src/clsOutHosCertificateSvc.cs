using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Patient.Rpt.Svc
{
    /// <summary>
    /// 出院证明(237 Inf_clsOutHosCertificateSvc): 与 220 的同名方法相同, 交给 Ipd.Bed.Svc 的 clsBihLeaHosSvc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOutHosCertificateSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Bed.Svc.clsBihLeaHosSvc().m_lngGetOutHosCertificate(p_objPrincipal, p_strRegisterID, out p_objOutHosCertificateVO, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Bed.Svc.clsBihLeaHosSvc().m_lngSaveOutHosCertificate(p_objPrincipal, p_strRegisterID, p_strOperatorID, p_objOutHosCertificateVO, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOutHosCerByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Bed.Svc.clsBihLeaHosSvc().m_lngGetOutHosCerByInpatientID(p_objPrincipal, p_strInpatientID, out p_objOutHosCertificateVO, p_strHjalririaID);
        }
    }
}
