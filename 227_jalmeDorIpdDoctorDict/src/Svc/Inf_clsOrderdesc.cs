/*
 * Declares the order-description service: list all, fetch one by id, insert, update and delete.
 * Every call takes the caller's IPrincipal and a p_strHjalririaID string and returns a long; reads
 * hand records back through out parameters.
 */
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using System.Security.Principal;

namespace jalmeDor.Ipd.Doctor.Dict.Svc
{
    /// <summary>
    /// Ties this interface to the clsOrderdesc class in Ipd.Doctor.Dict.Svc.dll, by assembly and
    /// type name.
    /// </summary>
    [ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsOrderdesc")]
    public interface Inf_clsOrderdesc
    {

        #region  医嘱用语管理
        long GetAllOrderdesc(IPrincipal p_objPrincipal, out clsOrderdescVO[] p_orderdescArr, string p_strHjalririaID);
        long GetOrderdescById(IPrincipal p_objPrincipal, string p_strDescId, out clsOrderdescVO p_orderdesc, string p_strHjalririaID);
        long InsertOrderdesc(IPrincipal p_objPrincipal, clsOrderdescVO p_objRecord, string p_strHjalririaID);
        long UpdateOrderdesc(IPrincipal p_objPrincipal, clsOrderdescVO p_objRecord, string p_strHjalririaID);
        /// <summary>
        /// Unlike insert and update, delete takes an operator string and a record id rather than a
        /// clsOrderdescVO.
        /// </summary>
        long DeleteDesc(IPrincipal p_objPrincipal,string p_strOperator, string p_strRecordID, string p_strHjalririaID);
        #endregion
    }
}
