using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsDS_StorageCheckDetail_VO 药品报损验收明细的摘要说明。
    /// </summary>
    [Serializable]
    public class clsDS_StorageCheckDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品报损明细ＩＤ
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 报损单编号
        /// </summary>
        public long m_lngSERIESID2_INT;
        /// <summary>
        /// 药品代码
        /// </summary>
        public string m_strMedicineCode = string.Empty;
        /// <summary>
        /// 药品批次号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 有效期
        /// </summary>
        public System.DateTime m_dtmVALIDPERIOD_DAT;
        /// <summary>
        /// 报损量大于库存量标志
        /// </summary>
        public int m_intISZERO_INT;
        /// <summary>
        /// 修改时间
        /// </summary>
        public System.DateTime m_dtmMODIFYDATE_DAT;
        /// <summary>
        /// 报损药品明细状态
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 报损门诊合装系数
        /// </summary>
        public double m_dblPACKQTY_DEC;
        /// <summary>
        /// 报损门诊药品价格单位与发药单位转换系数
        /// </summary>
        public double m_dblOPCHARGEFLG_INT;
        /// <summary>
        /// 生成入库日期
        /// </summary>
        public System.DateTime m_dtmDSINSTORAGEDATE_DAT;
        /// <summary>
        /// 报损住院药品价格单位与发药单位转换系数
        /// </summary>
        public double m_dblIPCHARGEFLG_INT;
        /// <summary>
        /// 报损库位号
        /// </summary>
        public string m_strSTORAGERACKCODE_VCHR;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCHR = string.Empty;
        /// <summary>
        /// 药品规格及剂型
        /// </summary>
        public string m_strMEDSPEC_VCHR = string.Empty;
        /// <summary>
        /// 药品门诊发药单位
        /// </summary>
        public string m_strOPUNIT_CHR = string.Empty;
        /// <summary>
        /// 报损药品生产批号
        /// </summary>
        public string m_strPRODUCTORID_CHR = string.Empty;
        /// <summary>
        /// 变动原因
        /// </summary>
        public string m_strCHECKREASON_VCHR = string.Empty;
        /// <summary>
        /// 收货人的代码
        /// </summary>
        public string m_strMODIFIER_CHR = string.Empty;
        /// <summary>
        /// 入库药房代码
        /// </summary>
        public string m_strINDRUGSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 药品种类代码 0:西药,1:中成药,2:中药
        /// </summary>
        public string m_strMedicineTypeID = string.Empty;
        /// <summary>
        /// 药品住院发药单位
        /// </summary>
        public string m_strIPUNIT_CHR = string.Empty;
        /// <summary>
        /// 药品发药单位
        /// </summary>
        public string m_strUNIT_CHR = string.Empty;
        /// <summary>
        /// 住院实盘量
        /// </summary>
        public double m_dblIPREALGROSS_INT = 0;
        /// <summary>
        /// 门诊实盘量
        /// </summary>
        public double m_dblOPREALGROSS_INT = 0;
        /// <summary>
        /// 住院账面盘量
        /// </summary>
        public double m_dblIPCHECKGROSS_INT = 0;
        /// <summary>
        /// 门诊账面盘量
        /// </summary>
        public double m_dblOPCHECKGROSS_INT = 0;
        /// <summary>
        /// 住院报损盘量结果
        /// </summary>
        public double m_dblIPCHECKRESULT_INT = 0;
        /// <summary>
        /// 门诊报损盘量结果
        /// </summary>
        public double m_dblOPCHECKRESULT_INT = 0;
        /// <summary>
        /// 药品住院报损零售价格
        /// </summary>
        public double m_dblIPRETAILPRICE_INT = 0;
        /// <summary>
        /// 药品门诊报损零售价格
        /// </summary>
        public double m_dblOPRETAILPRICE_INT = 0;
        /// <summary>
        /// 药品住院报损批发价格
        /// </summary>
        public double m_dblIPCALLPRICE_INT = 0;
        /// <summary>
        /// 药品门诊报损批发价格
        /// </summary>
        public double m_dblOPCALLPRICE_INT = 0;
    }
}
