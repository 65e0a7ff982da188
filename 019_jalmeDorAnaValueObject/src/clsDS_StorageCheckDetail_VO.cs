using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科药品盘点明细
    /// </summary>
    [Serializable]    
    public class clsDS_StorageCheckDetail_VO : clsJALMEDOR_BaseVO
    {
        //关键SERIESID
        public long m_lngSERIESID_INT = 0;
        //关键SERIESID
        public long m_lngSERIESID2_INT = 0;
        //药剂科id
        public string m_strINDRUGSTOREID_VCHR = string.Empty;
        //药品id
        public string m_strMedicineCode = string.Empty;
        //药品名称
        public string m_strMEDICINENAME_VCHR = string.Empty;
        //药品规格
        public string m_strMEDSPEC_VCHR = string.Empty;
        //药品单位
        public string m_strOPUNIT_CHR = string.Empty;
        //效期
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        //状态
        public int m_intISZERO_INT;
        //药品批次
        public string m_strLOTNO_VCHR =string.Empty;
        //修改日期
        public DateTime m_dtmMODIFYDATE_DAT = DateTime.MinValue;
        //药品厂家
        public string m_strPRODUCTORID_CHR = string.Empty;
        //状态
        public int m_intSTATUS_INT = 0;
        //调整原因
        public string m_strCHECKREASON_VCHR = string.Empty;
        //最后调整者ID
        public string m_strMODIFIER_CHR = string.Empty;
        //包装系数
        public double m_dblPACKQTY_DEC = 0.00;
        //库房库存药品类型ID
        public string m_strMedicineTypeID = string.Empty;
        //配药收费单位
        public double m_dblOPCHARGEFLG_INT = 0.00;
        //住院收费单位
        public double m_dblIPCHARGEFLG_INT = 0.00;
        //药剂科住院核算结存数量
        public double m_dblIPREALGROSS_INT = 0.00;
        //药剂科配药核算结存数量
        public double m_dblOPREALGROSS_INT = 0.00;
        //药剂科住院盘点核算结存数量
        public double m_dblIPCHECKGROSS_INT = 0.00;
        //药剂科配药盘点核算结存数量
        public double m_dblOPCHECKGROSS_INT = 0.00;
        //盘盈亏住院核算数量
        public double m_dblIPCHECKRESULT_INT = 0.00;
        //盘盈亏配药核算数量
        public double m_dblOPCHECKRESULT_INT = 0.00;
        //住院药剂科零售价
        public double m_dblIPRETAILPRICE_INT = 0.00;
        //配药药剂科零售价
        public double m_dblOPRETAILPRICE_INT = 0.00;
        //住院药剂科计划价
        public double m_dblIPCALLPRICE_INT = 0.00;
        //配药药剂科计划价
        public double m_dblOPCALLPRICE_INT = 0.00;
        //住院药剂科核算单位
        public string m_strIPUNIT_CHR = string.Empty;
        //盘点日期
        public DateTime m_dtmDSINSTORAGEDATE_DAT = DateTime.MinValue;
        //库存货位
        public string m_strSTORAGERACKCODE_VCHR;
        //药剂科药品使用单位
        public string m_strUNIT_CHR = string.Empty;
    }
}
