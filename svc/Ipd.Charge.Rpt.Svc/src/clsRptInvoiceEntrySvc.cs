using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院发票明细(225 Inf_clsRptInvoiceEntrySvc): 所调用的方法在首个提交的中间层类里已有, 交给它们
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptInvoiceEntrySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetInvoiceInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNO, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetInvoiceInfoByInvonoNO(p_objPrincipal, p_strInvonoNO, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISZYNoTransation_Svc (Ipd.Base.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientInfoByInvonoNO(IPrincipal p_objPrincipal, string p_strInvonoNo, out string p_strInpatientID, out string p_strLastName, out string p_strPayTypeName, out string p_strDetpName, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Base.Svc.clsHISZYNoTransation_Svc().m_lngGetPatientInfoByInvonoNO(p_objPrincipal, p_strInvonoNo, out p_strInpatientID, out p_strLastName, out p_strPayTypeName, out p_strDetpName, p_strHjalririaID);
        }

        /// <summary>
        /// 交给 clsHISBeInHjalririaNoTransation_Svc (Ipd.Patient.Svc) 的同名方法
        /// </summary>
        [AutoComplete]
        public long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string InvoiceNO, out DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngRptInvoiceEntry2(p_objPrincipal, InvoiceNO, out dt, p_strHjalririaID);
        }
    }
}
