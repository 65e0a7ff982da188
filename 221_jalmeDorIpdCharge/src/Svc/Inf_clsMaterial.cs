/*
 * Declares the contract for checking medicine and material stock and turning orders into material
 * charges. Both stock checks, m_lngCheckMediniceGross and m_lngGetMedGross, take the same input: a
 * dictionary from string keys to lists of string IDs. The first also returns storage records,
 * changed-medicine records and a code table. The order expansion, supplement lookup, material
 * application and shortfall check each take their own keys, such as a register ID, an order ID or
 * an item ID, together with the hjalriria ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// Results come back through out parameters, except OrderID in m_lngGeMaterialByDir, which is
    /// ref: the caller's variable is read on entry and may be reassigned on return. That method's
    /// ArrayList inputs are untyped, so the compiler checks none of their element types. Parameter
    /// order varies here, because m_lngGeMaterialByDir and m_lngCheckPatchNegative both place
    /// p_strHjalririaID before later arguments rather than last.
    /// </summary>
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsMaterial")]
    public interface Inf_clsMaterial
    {
        /// <summary>
        /// The output p_gdicStroage has exactly the type that m_lngGeMaterialByDir takes as
        /// p_dtnStorageVO, so it can be handed on unchanged. The input p_gdicDeptDefMedID has the
        /// same type as m_lngGetMedGross's input, so one dictionary can feed both checks.
        /// </summary>
        long m_lngCheckMediniceGross(IPrincipal p_objPrincipal,
                                       Dictionary<string, List<string>> p_gdicDeptDefMedID,
                                       int p_int1131,
                                       out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage,
                                       out Dictionary<string, clsMedChange_VO> p_gdicNewMed,
                                       out DataTable p_dtMedCodeInfo,/*房区分药品编码---用于查询药品相同编码*/
                                       string p_strHjalririaID);

        /// <summary>
        /// 药品库存根据相同药品判断相同编码药品库存总和
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_gdicDeptDefMedID"></param>
        /// <param name="dtMedSameCode"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long  m_lngGetMedGross(IPrincipal p_objPrincipal,
                                        Dictionary<string, List<string>> p_gdicDeptDefMedID,
                                       out DataTable dtMedSameCode,
                                        string p_strHjalririaID);

        /// <summary>
        /// 取得未能执行的卫材展开医嘱
        /// </summary>
        /// <param name="OrderDicArr"></param>
        /// <returns></returns>
        long m_lngGeMaterialByDir(IPrincipal p_objPrincipal,
                                        Dictionary<string, List<clsDsStorageVO>> p_dtnStorageVO,
                                        System.Collections.ArrayList OrderDicArr,
                                        System.Collections.ArrayList PatientChargeArr,
                                        int Type,
                                        ref string OrderID,
                                        string p_strHjalririaID,
                                        out string p_strMsg,
                                        string p_strEmpName);

        /// <summary>
        /// 获得需要补充物资
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngGetMaterialOfSupplement(IPrincipal p_objPrincipal,
                                                    string p_strRegID,
                                                    out DataTable p_dtbReulst,
                                                    string p_strHjalririaID);

        /// <summary>
        /// 向供应室进库进行物资申请(卫材申请选择界面)
        /// </summary>
        /// <param name="OrderID"></param>
        /// <param name="dt"></param>
        /// <param name="p_blInhjalriria"></param>
        long m_lngGetmaterial(IPrincipal p_objPrincipal,
                                    string OrderID, out DataTable dt,
                                    bool p_blInhjalriria,
                                    string p_strHjalririaID);

        /// <summary>
        /// 查询病人是否存在缺卫材，现金支付时提示
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_sreRegisterID"></param>
        /// <param name="p_strItemID"></param>
        /// <param name="p_dcmAmount">数量为负值时直接返回true</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_blnResult">是否存在缺卫材费用,true---存在   false----不存在</param>
        /// <param name="p_strMsg">返回结果信息</param>
        /// <returns></returns>
        long m_lngCheckPatchNegative(IPrincipal p_objPrincipal,
                                           string p_sreRegisterID,
                                          string p_strItemID,
                                          decimal p_dcmAmount,
                                          string p_strHjalririaID,
                                           out bool p_blnResult,
                                          out string p_strMsg);
    }
}
