/*
 * Serializable pharmacy stock row; the class summary describes it as the summarized stock of all
 * medicines rather than one medicine's detail. Fields carry real and available quantities, prices
 * and units in IP and OP pairs, quantities before a price adjustment, and links to related
 * inbound, return and dispensing records. Nothing here computes or checks them. Most fields
 * default explicitly to 0 or an empty string. The two available-quantity doubles and
 * m_dblPACKQTY_DEC start at 0 implicitly, and m_strPRODUCTORID_CHR starts null.
 * m_intSubStorageType starts at 1, which its comment labels returned medicine, so a purchase row
 * must set it to 0.
 */
using System;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂科药品库存明细--该表释义为药剂科所有药品的“汇总库存”。而非某一药品的库存明细
    /// </summary>
    [Serializable]
    public class clsDS_StorageDetail_VO : clsJALMEDOR_BaseVO
    {
        #region "药剂科药品库存明细变量"
        //关键SERIESID
        public long m_lngSERIESID_INT = 0;
        //药剂科ID
        public string m_strDRUGSTOREID_CHR = string.Empty;
        //药品ID
        public string m_strMEDICINEID_CHR = string.Empty;
        //药品名称
        public string m_strMEDICINENAME_VCHR = string.Empty;
        //规格
        public string m_strMEDSPEC_VCHR = string.Empty;
        //批号
        public string m_strLOTNO_VCHR =string.Empty;
        //住院核算
        public double m_dblIPREALGROSS_INT = 0.00;
        //配药核算
        public double m_dblOPREALGROSS_INT = 0.00;
        //住院核算单位
        public string m_strIPUNIT_CHR = string.Empty;
        //配药称量单位
        public string m_strOPUNIT_CHR = string.Empty;
        //有效日期
        public DateTime m_dtmVALIDPERIOD_DAT = DateTime.MinValue;
        //入出库单号
        public string m_strINSTOREID_VCHR = string.Empty;
        //入出库日期
        public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue;
        //住院价格
        public double m_dblIPRETAILPRICE_INT = 0.00;
        //配药价格
        public double m_dblOPRETAILPRICE_INT = 0.00;
        //住院批发价格
        public double m_dblIPWHOLESALEPRICE_INT = 0.00;
        //配药批发价格
        public double m_dblOPWHOLESALEPRICE_INT = 0.00;
        //调价人
        public string m_strADJUSTPRICEMAN_CHR = string.Empty;
        //调价日期
        public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;
        //状态
        public short STATUS = 0;
        //智能助记符
        public string m_strASSISTCODE_CHR = string.Empty;
        //类型
        public string m_strMEDICINETYPEID_CHR = string.Empty;
        //开药或退药号
        public string m_strDSINSTOREID_VCHR = string.Empty;
        //开药或退药日期
        public DateTime m_dtmDSINSTORAGEDATE_DAT = DateTime.MinValue;
        //配药可用数量
        public double m_dblOPAVAILABLEGROSS_NUM;
        //住院可用数量
        public double m_dblIPAVAILABLEGROSS_NUM;
        /// <summary>
        /// Declared short, like STATUS above, so assigning an int expression needs an explicit
        /// cast, and values must fit from -32768 to 32767.
        /// </summary>
        public short m_intType = 0;
        //住院核算单位调价前核算数量值(单位为配药单位)
        public double m_dblOldIPREALGROSS_INT = 0.00; 
        //配药核算单位调价前核算数量值(单位为配药单位)
        public double m_dblOldOPREALGROSS_INT = 0.00;     
        //住院包装系数
        public double m_dblPACKQTY_DEC;    
        //厂家
        public string  m_strPRODUCTORID_CHR; 
        //配药核算收费单元
        public double m_dblOPCHARGEFLG_INT = 0.00;        
        //住院核算收费单元
        public double m_dblIPCHARGEFLG_INT = 0.00;      
        /// <summary>
        /// 各类型入库和退药索引值
        /// </summary>
        public long m_lngRELATEDSERIESID_INT = 0;  
        /// <summary>
        /// 发药流水号
        /// </summary>
        public string m_strOutPatientRecipeid = string.Empty; 
        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// 0为采购药品，1为退药药品
        /// </summary>
        public int m_intSubStorageType = 1;
        /// <summary>
        /// 根据此字段（）
        /// </summary>
        public string m_strPutMedicineDetailid = string.Empty;
        /// <summary>
        /// 相关科室id
        /// </summary>
        public string m_strRelatedeptid = string.Empty;
        #endregion
    }
}
