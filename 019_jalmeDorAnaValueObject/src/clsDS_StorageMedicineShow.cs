/*
 * Serializable stock display row for one drug lot in a pharmacy department. It carries
 * descriptors, outpatient and inpatient prices and quantities, units, validity, in-storage data,
 * status, rack and charge figures. Prices are decimal and quantities are double.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 库存表
    /// </summary>
    [Serializable]
    public class clsDS_StorageMedicineShow : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strMEDICINEID_CHR;       //药品序列号
        public string m_strASSISTCODE_CHR;       //药品助记符
        public string m_strMEDICINENAME_VCHR;   //药品名称
        public string m_strMEDSPEC_VCHR;       //药品规格
        public string m_strLOTNO_VCHR;         //批号
        public decimal m_dcmOPRETAILPRICE_INT;    //门诊零售
        public decimal m_dcmIPRETAILPRICE_INT;    //住院零售
        public decimal m_dcmOPWHOLESALEPRICE_INT; //门诊批发
        public decimal m_dcmIPWHOLESALEPRICE_INT; //住院批发
        public double m_dblOPREALGROSS_INT;       //门诊库存数量
        public double m_dblIPREALGROSS_INT;       //住院库存数量
        /// <summary>
        /// Held apart from the real quantities above, so available and on-hand stock can differ for
        /// the same lot.
        /// </summary>
        public double m_dblOPAVAILAGROSS_INT;     //门诊可用库存数量/未发药预扣数
        public double m_dblIPAVAILAGROSS_INT;     //住院可用库存数量/未发药预扣数
        public string m_strOPUNIT_VCHR;        //门诊单位
        public string m_strIPUNIT_VCHR;        //住院单位
        public DateTime m_dtmVALIDPERIOD_DAT;     //有效期
        public string m_strPRODUCTORID_CHR;    //生产厂家序列号
        /// <summary>
        /// m_strINSTOREID_VCHR and m_strDSINSTOREID_VCHR carry the same label but are distinct
        /// fields; setting one does not fill the other.
        /// </summary>
        public string m_strINSTOREID_VCHR;     //入库单号
        public DateTime m_dtmINSTOREDATE_DAT;     //入库日期
        public double m_dblOutAmount;           //库存数量
        public long m_lngSERIESID_INT;
        public string m_strStorageseriesid_chr;//库存序号
        public string m_strMedicineTypeID_CHR;//药品类型
        public double m_dblPACKQTY_DEC;//转换系数
        /// <summary>
        /// A value of 1 marks the drug as disabled; a new instance starts at 0.
        /// </summary>
        public int m_intSTATUS;//药品状态 1 表示药品停用
        public string m_strSTORAGERACKID_CHR;//货架位置
        public string m_strDRUGSTOREID_CHR;//药剂科室Id
        public double m_dblOPCHARGEFLG_INT;//计费
        public double m_dblChargeAmount ;//收费数量
        public string m_strDSINSTOREID_VCHR;//入库单号
        public double m_dblIPCHARGEFLG_INT;//出库收费汇总计费计数
    }
}
