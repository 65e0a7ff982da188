/*
 * Declares a service contract, bound by its attribute to a class in a separate assembly, for
 * charge items and the departments that bill them. Each member returns a long status and takes the
 * hjalriria id string last. Lookups hand back arrays, a dictionary or value objects through out
 * parameters.
 */
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;


namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 业务服务：发生科室变更
    /// </summary>
    [ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHOrderChangeService")]
    public interface Inf_clsBIHOrderChangeService
    {
        /// <summary>
        /// 获得项目信息
        /// </summary>
        long m_GetItemByUsageID(IPrincipal p_objPrincipal, string p_strOrderID, out clsChargeItem_VO[] objResult, string p_strHjalririaID);

        /// <summary>
        /// 按医嘱ID查找项目对应的核算数据名单
        /// </summary>
        long m_lngGetOrderdicChargeByOrderID(IPrincipal p_objPrincipal, string p_strOrderID, 
            out Dictionary<clsT_aid_bih_orderdic_charge_VO, clsORDERCHARGEDEPT_VO> p_objResultArr, string p_strHjalririaID);


        /// <summary>
        /// Fills two out values for one sequence string: the charge item and its executed order.
        /// </summary>
        long m_GetORDERCHARGEDEPT(IPrincipal p_objPrincipal, string p_strSeq_int, out clsBIHChargeItem objResult, out clsBIHExecOrder order, 
            string p_strHjalririaID);

        /// <summary>
        /// Stores m_strClacarea_chr against the entry named by p_strSeq_int.
        /// </summary>
        long  SaveTheDeptChange(IPrincipal p_objPrincipal, string p_strSeq_int, string m_strClacarea_chr, string p_strHjalririaID);
    }
}
