/*
 * Declares a service contract, bound by its attribute to a class in a separate assembly, for
 * changing stored orders and their charge settings. Each member returns a long status. The members
 * take a principal plus an order array, a single order, a patient or a sequence string. Only the
 * order status check reports a result back through a ref argument.
 */
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// Every member takes the hjalriria id last and returns a long status.
    /// </summary>
    [ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHORDERCHARGEDService")]
    public interface Inf_clsBIHORDERCHARGEDService
    {
        /// <summary>
        /// Removes one charge-department entry, chosen by its sequence string.
        /// </summary>
        long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID);

        /// <summary>
        /// Writes the limit rate for the patient passed in objPatient.
        /// </summary>
        long m_lngUpdateLIMITRATE(IPrincipal p_objPrincipal, clsBIHPatientInfo objPatient, string p_strHjalririaID);

        /// <summary>
        /// Here the hjalriria id comes before the employee id and name, so callers that pass
        /// arguments by position must keep that order.
        /// </summary>
        long m_lngUpdateOrderBeginDate2(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, string p_strHjalririaID, string p_strEmpID, string p_strEmpName);

        /// <summary>
        /// Updates the end date of each order in the array.
        /// </summary>
        long m_lngUpdateOrderEndDate(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, string p_strHjalririaID);

        /// <summary>
        /// Uses the hjalriria enum value and the patient along with the orders.
        /// </summary>
        long m_lngUpdateOrderATTACHTIMES(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, 
            string p_strHjalririaID);

        /// <summary>
        /// 根据入院登记号和数量修改医嘱执行数量
        /// </summary>
        long m_lngUpdateOrderAmount(IPrincipal p_objPrincipal, clsBIHOrder[] m_arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, 
            string p_strHjalririaID);
        /// <summary>
        /// Saves the remark of a single order.
        /// </summary>
        long m_lngUpdateOrderREMARK_VCHR(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHjalririaID);

        /// <summary>
        /// The two lists go in side by side, and Exist comes back through ref.
        /// </summary>
        long m_lngCheckOrderStatus(IPrincipal p_objPrincipal, List<string> arrOrderID, List<int> ArrFlag, ref bool Exist, string p_strHjalririaID);
    }

}
