/*
 * Declares the automatic-charging contract: posting continued charge items for one registration on
 * a fee date, and reading day-account rows and the latest account date, each scoped by a hjalriria
 * ID.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Bed.Svc
{
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsAutoCharge")]
    public interface Inf_clsAutoCharge
    {
        Int64 AutoChargeContinueItem(IPrincipal p_objPrincipal, string FeeDate, string OperID, string RegID, string p_strHjalririaID);
        long GetDayAccountsInfo(IPrincipal p_objPrincipal, out System.Data.DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The registration ID comes before the hjalriria ID here, unlike the methods above, where
        /// it is the last argument.
        /// </summary>
        string GetDayAccountsMaxDate(IPrincipal p_objPrincipal, string RegID, string p_strHjalririaID);
    }
}
