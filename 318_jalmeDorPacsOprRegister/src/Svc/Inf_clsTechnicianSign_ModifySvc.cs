/*
 * Declares the write side of technician sign-off for the check parts of an order, and the
 * attribute ties it to a named implementation type.
 */
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Pacs.Opr.Register.Svc.dll", "jalmeDor.Pacs.Opr.Register.Svc.clsTechnicianSign_ModifySvc")]
    public interface Inf_clsTechnicianSign_ModifySvc
    {
        long m_lngUpdateSign(string p_strOrderID, List<jalmeDor.Pacs.ValueObject.clsCheckPartSign> p_lstSign, string p_strHjalririaID);
        /// <summary>
        /// This takes the same inputs as m_lngUpdateSign plus a report ID.
        /// </summary>
        long m_lngUpdateSignSZ(string p_strOrderID, List<jalmeDor.Pacs.ValueObject.clsCheckPartSign> p_lstSign, string p_strReportID, string p_strHjalririaID);
    }
}
