/*
 * Declares the write side of the Cp dictionary service. It has calls that add, save, delete, stop
 * and re-enable data keyed by a Cp ID string, plus save and delete calls for the Varia type, Varia
 * effect, result, type and explanation lists. m_lngAddNewCp is the only method that hands a value
 * back, through its ref parameter.
 */
namespace Cp.Dict.Svc
{
    using jalmeDor.Cp.ValueObject;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [jalmeDor.Base.ObjectGenerator.ComImport("Cp.Dict.Svc.dll", "jalmeDor.Cp.Dict.Svc.clsCpDictRequireSvc")]
    public interface Inf_clsCpDictRequireSvc
    {
        /// <summary>
        /// strCpId is ref, so the caller passes a string in and must read it back afterwards. The
        /// other five inputs are the group m_lngGetCpBasicRelationInfo returns, with node data as
        /// clsCpNodeInfo[] instead of a table.
        /// </summary>
        long m_lngAddNewCp(clsCpDict_VO objBasicVO, clsCpDictInFull_VO[] lstInfullVO, clsCpDictOutFull_VO[] lstOutfullVO, clsCpNodeInfo[] lstNodeInfoVO, clsCpAlias_VO[] lstAliasVO, ref string strCpId, string p_strHjalririaID);
        /// <summary>
        /// These four take a whole list for one stage; the Dalvaria contract has single-item methods
        /// under the same names.
        /// </summary>
        long m_lngAddNewEmr(string p_strCpId, int intNode, List<clsCpEmrDic_VO> p_lstCpEmrVO, string p_strHjalririaID);
        long m_lngAddNewNurse(string p_strCpId, int intNode, List<clsCpNurseDic_VO> lstCpNurseVO, string p_strHjalririaID);
        long m_lngAddNewTreatment(string p_strCpId, int intNode, List<clsCpTreatDic_VO> lstCptreatVO, string p_strHjalririaID);
        long m_lngAddOrder(string p_strCpId, int intNode, List<clsCpOrderDict_VO> lstlstCpOrderVO, string p_strHjalririaID);
        /// <summary>
        /// Takes the nurse, treatment, order and emr lists for one Cp ID and node in a single call.
        /// These are the same four list types the separate add methods take.
        /// </summary>
        long m_lngSaveCpAllInfo(string p_strCpId, int intNode, List<clsCpNurseDic_VO> p_lstCpNurseVO, List<clsCpTreatDic_VO> p_lstCptreatVO, List<clsCpOrderDict_VO> p_lstCpOrderVO, List<clsCpEmrDic_VO> p_lstCpEmrVo, string p_strHjalririaID);
        long m_lngCpInfoAllDel(string p_strCpId, string p_strHjalririaID);
        /// <summary>
        /// Stop and use form a pair that takes only the Cp ID. No status value is passed, so the
        /// choice of method sets the direction.
        /// </summary>
        long m_lngCpUpdateStop(string p_strCpId, string p_strHjalririaID);
        long m_lngCpUpdateUse(string p_strCpId, string p_strHjalririaID);
        long m_lngCpVariaTypeSave(clsCpVariaType_VO objCpVariaType, string p_strHjalririaID);
        /// <summary>
        /// This and m_lngExplainInfoSave share the id, description and code shape, and
        /// m_lngCpTypeSave adds an int code. Each matching delete below takes a single ID string.
        /// </summary>
        long m_lngCpResultSave(string strId, string strDes, string strCode, string p_strHjalririaID);
        long m_lngExplainInfoSave(string strId, string strDes, string strCode, string p_strHjalririaID);
        long m_lngCpTypeSave(string strId, string strDes, string strCode, int intVariaCode, string p_strHjalririaID);
        long m_lngCpVariaEffectSave(clsCpVariaEffect_VO objCpVariaEffect, string p_strHjalririaID);
        long m_lngVariaTypeDel(string strVariaTypeID, string p_strHjalririaID);
        long m_lngVariaEffectDel(string strVariaTypeID, string p_strHjalririaID);
        long m_lngCpResultDel(string strResultId, string p_strHjalririaID);
        long m_lngCpTypeDel(string strResultId, string p_strHjalririaID);
        long m_lngExplainDel(string strResultId, string p_strHjalririaID);
    }
}
