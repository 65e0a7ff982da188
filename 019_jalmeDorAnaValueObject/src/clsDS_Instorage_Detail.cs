/*
 * Serializable detail line of a pharmacy inbound record: medicine identity, quantities and prices
 * in fields with OP and IP prefixes, lot, validity date and status, with no methods. Strings
 * without initializers start null, while m_strINSTOREID_VCHR and m_strStorageSeriesID start empty
 * and m_intFormType starts at 1, so callers that the existing notes excuse from setting it get
 * that value. m_intSTATUS has no initializer, so a new line reads 0 until set.
 */
using System;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject 
{
    /// <summary>
    /// 药剂科入库单明细
    /// </summary>
    [Serializable]
    public class clsDS_Instorage_Detail : clsJALMEDOR_BaseVO
    {
        //关键serieseid
        public long m_lngSERIESID_INT = 0;
        //关键serieseid
        public long m_lngSERIESID2_INT = 0;
        //药品代码
        public string m_strMEDICINEID_CHR;  
        //药品名称 
        public string m_strMEDICINENAME_VCHR;  
        //药品规格
        public string m_strMEDSPEC_VCHR;     
        //申请数量
        public double m_dblOPAMOUNT_INT = 0.00; 
        //核算单位
        public string m_strOPUNIT_CHR;
        //可用数量
        public double m_dblIPAMOUNT_INT = 0.00; 
        //核算单位
        public string m_strIPUNIT_CHR;
        //包装系数
        public double m_dblPACKQTY_DEC = 0.00;
        //销售单价
        public double m_dblOPWHOLESALEPRICE_INT = 0.00; 
        //批发价格
        public double m_dblIPWHOLESALEPRICE_INT = 0.00;        
        //零售单价
        public double m_dblOPRETAILPRICE_INT = 0.00;
        //零售单价
        public double m_dblIPRETAILPRICE_INT = 0.00; 
       //批号 
        public string m_strLOTNO_VCHR;
        //有效期
        public DateTime m_datVALIDPERIOD_DAT = DateTime.MinValue;
        //状态 0拒绝出库 1允许出库
        public int m_intSTATUS;
        //生产厂家
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// Has no initializer, so it is null unless set, unlike m_strINSTOREID_VCHR below, which
        /// starts empty.
        /// </summary>
        public string m_strMedicineTypeid;
        /// <summary>
        /// 药剂科入库单药品出库单流水号原来为intvalue，后来该字段会put“西药处方药”或“中药处方药”例如住院发药入库要该字段为“西药处方药”或“中药处方药”无入库成功后会将该字段修改为入库的seriesid2
        /// </summary>
        public string m_strINSTOREID_VCHR = string.Empty;
        /// <summary>
        /// 入库日期此字段java不作修改
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT = DateTime.MinValue;
        /// <summary>i核算fm直接赋值1不需要java赋值
        /// 入库类型
        /// </summary>
        public int m_intFormType = 1;
        /// <summary>
        /// 记录入库记账时候具体的发药，退药信息。记账时由java赋值，其他地方调用MS_AccountToStockCom函数不需要赋值
        /// </summary>
        public string m_strStorageSeriesID = string.Empty;

    }

}
