/*
 * Declares the steps a running path must perform: saving variations and the patient record,
 * dropping a patient out, logging execution steps, and storing or reading the order gene of a
 * node. No method here takes an IPrincipal. Every method takes p_strHjalririaID last and returns a
 * long.
 */
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace Cp.Opr.Svc
{
    /// <summary>
    /// 路径运行过程必须项
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpRequired_Svc")]
    public interface Inf_clsCpRequired_Svc
    {
        long m_lngSaveCpVariation(List<clsCpVariation_VO> lstCpVarVO, string p_strHjalririaID);
        long m_lngSaveCpPatient(clsCpPatient_VO objCpPatient, string p_strHjalririaID);
        /// <summary>
        /// arrComplication is a non-generic ArrayList, so the compiler does not check its element
        /// types. The reason text and the reason type travel as two separate strings beside
        /// intOutStat.
        /// </summary>
        long m_lngCpDropOut(string strRegisterID, string strCpId, string strReason, string strReasonType, int intOutStat, clsOutDetailInfo_VO objOutDetailVO, System.Collections.ArrayList arrComplication, string p_strHjalririaID);
        long m_lngInsertCpExecuteProcess(clsCpExecuteProcess_VO objExeProVO, string p_strHjalririaID);
        /// <summary>
        /// Order ids go in as a string array for one register id, path and current node.
        /// m_lngQueryNodeOrderGene below reads by the same three keys.
        /// </summary>
        long m_lngUpdateNodeOrderGene(string p_strRegisterId, string p_strCpId, int p_intNowNode, string[] p_strOderIDArr, string p_strHjalririaID);
        long m_lngCpVariaRecordFromCpManager(List<clsCpVariation_VO> objVariaVO, int intFlag, string p_strSeq, string p_strHjalririaID);
        /// <summary>
        /// Adding and removing variation records take the same List&lt;clsCpVariation_VO&gt; type.
        /// </summary>
        long m_lngAddVariaRecord(List<clsCpVariation_VO> lstlstCpOrderVO, string p_strHjalririaID);
        long m_lngRemoveVariaRecord(List<clsCpVariation_VO> lstlstCpOrderVO, string p_strHjalririaID);

        /// <summary>
        /// 查询医嘱基因
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCpId"></param>
        /// <param name="p_intNowNode"></param>
        /// <returns></returns>
        long m_lngQueryNodeOrderGene(string p_strRegisterId, string p_strCpId, int p_intNowNode, out long p_intEffet, string p_strHjalririaID);
        /// <summary>
        /// It takes an inpatient order object from the Ipd value objects, with the node and the
        /// path passed as strings. Other methods here pass the node as an int.
        /// </summary>
        long m_lngSaveDeleteReason(clsBIHOrder order, string m_strOrderNode, string m_strCpid, string p_strHjalririaID);
    }
}
