/*
 * Serializable detail line of a pharmacy outbound form: medicine, quantities and prices under OP
 * and IP prefixes, lot and validity, status, and links to inbound, prescription and operator
 * records. It is a bare field container on clsJALMEDOR_BaseVO. m_intSTATUS has no initializer, so
 * a fresh instance holds 0, the value its comment marks as refused, until a caller sets it.
 */
using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    ///药剂科出库单明细
    /// </summary>
    [Serializable]	
	public class clsDS_Outstorage_Detail: clsJALMEDOR_BaseVO
	{
        //关键SERIESID
        public long m_lngSERIESID_INT=0;	
        //药剂科药品SERIESID
        public long m_lngSERIESID2_INT =0;	
        //药品代码
		public string m_strMEDICINEID_CHR;	
        //药品名称
		public string m_strMEDICINENAME_VCHR;	
        //药品规格
		public string m_strMEDSPEC_VCHR;	
        //申请数量
		public double m_dblOPAMOUNT_INT=0.00;	
        //核算单位
		public string m_strOPUNIT_CHR;	
        //可用数量
		public double m_dblIPAMOUNT_INT=0.00;		
        //核算单位
		public string m_strIPUNIT_CHR;				
        //包装系数
        public double m_dblPACKQTY_DEC = 0.00;
        //销售单价
		public double m_dblOPWHOLESALEPRICE_INT=0.00;	
        //批发价格
		public double m_dblIPWHOLESALEPRICE_INT=0.00;	
        //零售单价
		public double m_dblOPRETAILPRICE_INT=0.00;	
        //零售单价
		public double m_dblIPRETAILPRICE_INT=0.00;		
        //批号
		public string m_strLOTNO_VCHR;	
        //有效期
		public DateTime m_datVALIDPERIOD_DAT=DateTime.MinValue;	
        //状态 0拒绝出库 1允许出库
		public int m_intSTATUS;	
        //拒绝原因
        public string m_strRejectReason;
        //入库流水号
        public string m_strInStorageid;
        //入库日期
        public DateTime m_dtmINSTORAGEDATE_DAT = System.DateTime.MinValue;
        //入库类型
        public string m_intSTORAGESERIESID_CHR;
        //生产厂家
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// 使用药剂科的药品对应的出库流水号
        /// </summary>
        public string m_strDSInStorageid;
        /// <summary>
        /// 出库的SUBSTORAGETYPE=1的时候，出库操作会传入处方号。因为出库会拿着这个处方号更改其对应处方对应的药品库存流水号发药日期到处方上
        /// </summary>
        public string m_strOutPatientRecipeid = string.Empty;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// Starts as an empty string, unlike the same-named field in clsDS_Instorage_Detail, which
        /// starts null.
        /// </summary>
        public string m_strMedicineTypeid = string.Empty;
		
	}
}
