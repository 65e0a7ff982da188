/*
 * Declares single-item edits under one Cp ID and node: add, update and delete of nurse, treatment
 * and order entries, plus saving and deleting lis and check items. Orders are later addressed by
 * the sequence string and recipe number that m_lngAddOrder returns.
 */
namespace Cp.Dict.Svc
{
    using jalmeDor.Cp.ValueObject;
    using System.Runtime.InteropServices;

    [jalmeDor.Base.ObjectGenerator.ComImport("Cp.Dict.Svc.dll", "jalmeDor.Cp.Dict.Svc.clsCpDictRequireSvc_Dalvaria")]
    public interface Inf_clsCpDictRequireSvc_Dalvaria
    {
        long m_lngAddNewNurse(string p_strCpId, int intNode, clsCpNurseDic_VO objCpNurseVO, string p_strHjalririaID);
        long m_lngAddNewTreatment(string p_strCpId, int intNode, clsCpTreatDic_VO objCptreatVO, string p_strHjalririaID);
        /// <summary>
        /// p_intRecipeNo and strOrderSeq are the only outputs in this contract. A caller must keep
        /// them, because m_lngDelOrder, m_lngUpdateOrder and m_lngUpdateChildOrder take them to
        /// find the order.
        /// </summary>
        long m_lngAddOrder(string p_strCpId, int intNode, clsCpOrderDict_VO objCpOrderVO, out int p_intRecipeNo, out string strOrderSeq, string p_strHjalririaID);
        long m_lngDelNurse(string p_strCpId, int intNode, string strNurse, string p_strHjalririaID);
        long m_lngDelTreat(string p_strCpId, int intNode, string strTreat, string p_strHjalririaID);
        long m_lngDelOrder(string p_strOrderSeq, string p_strHjalririaID);
        long m_lngUpdateOrder(string p_strCpId, int p_intOrderNode, int p_intRecipeNo, string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, string p_strHjalririaID);
        /// <summary>
        /// Finds a child order by the parent's sequence string plus intChild, with no Cp ID or
        /// node.
        /// </summary>
        long m_lngUpdateChildOrder(string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, int intChild, string p_strHjalririaID);
        /// <summary>
        /// The clsClinic_Item_dict_VO array saved here has the type the supported contract's lis
        /// and check lookups return. The delete methods remove one entry by node, number and item
        /// code.
        /// </summary>
        long m_lngSaveLisItem(string p_strCpId, int intNode, clsClinic_Item_dict_VO[] lstLisVO, string p_strHjalririaID);
        long m_lngDelCpNodeLis(string p_strCpId, int intNode, int intLisNo, string strLisItemCode, string p_strHjalririaID);
        long m_lngSaveCheckItem(string p_strCpId, int intNode, clsClinic_Item_dict_VO[] lstCheckVO, string p_strHjalririaID);
        long m_lngDelCpNodeCheck(string p_strCpId, int intNode, int intCheckNo, string strCheckItemCode, string p_strHjalririaID);
    }
}
