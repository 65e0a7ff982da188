/*
 * Declares the read side of technician sign-off, which hands data back through out parameters
 * alongside a long result.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Pacs.Opr.Register.Svc.dll", "jalmeDor.Pacs.Opr.Register.Svc.clsTechnicianSign_QuerySvc")]
    public interface Inf_clsTechnicianSign_QuerySvc
    {
        /// <summary>
        /// The callee must assign the out list, so the caller does not need to create one first.
        /// </summary>
        long m_lngGetSign(string p_strOrderID, out List<jalmeDor.Pacs.ValueObject.clsCheckPartSign> p_lstSign, string p_strHjalririaID);
        long m_lngGetTechnicianName(string p_stReportID, out string p_strTechnician, string p_strHjalririaID);
    }
}
